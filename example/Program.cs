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
                Application.Run(window);
            }
            proxy.Dispose();
        }
    }
}
