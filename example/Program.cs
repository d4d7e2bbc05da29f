using System;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANalyzer.Wlan;

namespace StationManagerExample
{
    /// <summary>Plays the host: creates its application object and shows the station manager in a window.</summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            HostApplication app = new HostApplication(args.Length > 0 ? args[0] : "stations.txt");
            ObjectManagerProxy proxy = new ObjectManagerProxy(app);
            using (Form window = new Form { Text = proxy.Control.Text, Width = 700, Height = 450 })
            {
                proxy.Control.Dock = DockStyle.Fill;
                window.Controls.Add(proxy.Control);
                // The host asks the plug-in for its help when F1 is pressed in its window.
                window.KeyPreview = true;
                window.KeyDown += (s, e) => e.SuppressKeyPress = e.KeyCode == Keys.F1 && proxy.HelpRequested();
                Application.Run(window);
            }
            proxy.Dispose();
        }
    }
}
