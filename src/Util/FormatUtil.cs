using System;
using System.Text.RegularExpressions;

namespace Vector.CANalyzer.Wlan.Util
{
    /// <summary>
    /// Conversions between hex text and the byte arrays of addresses and hashed IDs.
    /// </summary>
    public static class FormatUtil
    {
        /// <summary>
        /// Turns hex text, two digits a byte, into bytes; colons between the bytes are skipped and
        /// an empty text gives an empty array.
        /// </summary>
        public static byte[] GetBytes(string hexText)
        {
            string digits = hexText.Replace(":", "");
            byte[] result = new byte[digits.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Convert.ToByte(digits.Substring(2 * i, 2), 16);
            }
            return result;
        }

        /// <summary>
        /// True for a 48 bit address written as six two-digit hex bytes joined by the separator.
        /// </summary>
        public static bool IsHexAddress(string text, string separator)
        {
            string sep = Regex.Escape(separator);
            return Regex.IsMatch(text, @"\A[0-9A-Fa-f]{2}(" + sep + @"[0-9A-Fa-f]{2}){5}\z");
        }
    }
}
