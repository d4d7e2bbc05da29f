using System.Drawing;

namespace Vector.CANalyzer.Wlan.Util
{
    /// <summary>
    /// The data manager keeps a node's colour as a uint laid out 0x00RRGGBB; the top byte is not
    /// used, and a colour read back is opaque.
    /// </summary>
    public static class ColorUtil
    {
        public static Color UInt32ToColor(uint color)
        {
            return Color.FromArgb(255, (int)((color >> 16) & 0xFF), (int)((color >> 8) & 0xFF), (int)(color & 0xFF));
        }

        public static uint ColorToUInt(Color color)
        {
            return ((uint)color.R << 16) | ((uint)color.G << 8) | color.B;
        }
    }
}
