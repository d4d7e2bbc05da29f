// Stand-in for the host application that loads the plug-in: its application object, configuration,
// options, help, station manager access and settings, and the attributes and interface it asks of a
// plug-in. It is not the real host: it keeps state in memory and records what it was asked to show.
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Vector.CANalyzer.Serialization
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VersionableAttribute : Attribute
    {
        public VersionableAttribute(int major, int minor, int build) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequiredApplicationVersionAttribute : Attribute
    {
        public RequiredApplicationVersionAttribute(int version) { }
    }
}

namespace Vector.CANalyzer
{
    using Vector.CANalyzer.Wlan;

    public interface IApplication
    {
        Configuration Configuration { get; }
        Options Options { get; }
    }

    public class Configuration
    {
        public event EventHandler ConfigurationOpened;
        public bool Modified { get; private set; }
        public void SetModified() { Modified = true; }
        /// <summary>The host opens a configuration.</summary>
        public void Open() { Modified = false; ConfigurationOpened?.Invoke(this, EventArgs.Empty); }
    }

    public class Options
    {
        public event EventHandler OptionsChanged;
        /// <summary>The host tells its plug-ins that the options changed.</summary>
        public void Change() { OptionsChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The host's help viewer is not rebuilt: the topic asked for is recorded and printed.</summary>
    public static class Help
    {
        public static string LastTopic { get; private set; }
        public static bool ShowHelp(string topic)
        {
            LastTopic = topic;
            Console.WriteLine("Help topic " + topic + " asked for.");
            return true;
        }
    }

    /// <summary>
    /// The application object, for both the general and the WLAN interface. A serialized reference
    /// to it comes back as the running application, as the host restores a configuration.
    /// </summary>
    [Serializable]
    public class HostApplication : IApplication, IWlanApplication, ISerializable
    {
        static HostApplication sRunning;
        readonly Car2xDataManager mDataManager;
        readonly ITSStationManagerAccess mStationManagerAccess = new ITSStationManagerAccess();

        public HostApplication(string userCacheFile)
        {
            mDataManager = new Car2xDataManager(userCacheFile);
            sRunning = this;
        }

        public Configuration Configuration { get; } = new Configuration();
        public Options Options { get; } = new Options();
        public ITSStationManagerSettings ITSStationManagerSettings { get; } = new ITSStationManagerSettings();

        public ICar2xDataManager GetCar2xDataManager() { return mDataManager; }
        public ITSStationManagerAccess GetITSStationManagerAccess() { return mStationManagerAccess; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.SetType(typeof(RunningApplication));
        }

        [Serializable]
        sealed class RunningApplication : IObjectReference
        {
            public object GetRealObject(StreamingContext context) { return sRunning; }
        }
    }
}

namespace Vector.CANalyzer.Wlan
{
    public interface IWlanApplication
    {
        ICar2xDataManager GetCar2xDataManager();
        ITSStationManagerAccess GetITSStationManagerAccess();
        ITSStationManagerSettings ITSStationManagerSettings { get; }
    }

    /// <summary>What the host asks of a plug-in that shows a control and follows measurements.</summary>
    public interface IControlProvider : IDisposable, ISerializable
    {
        Control Control { get; }
        void InitMeasurement();
        void StartMeasurement();
        void StopMeasurement();
        void EndMeasurement();
        bool HelpRequested();
    }

    public class ITSStationManagerEventArgs : EventArgs
    {
        public ITSStationManagerEventArgs(uint deviceId) { DeviceId = deviceId; }
        public uint DeviceId { get; }
    }

    public class ITSStationManagerAccess
    {
        public event EventHandler<ITSStationManagerEventArgs> OnITSStationManagerOpened;
        /// <summary>Another part of the host opens the station manager for one station.</summary>
        public void Open(uint deviceId) { OnITSStationManagerOpened?.Invoke(this, new ITSStationManagerEventArgs(deviceId)); }
    }

    /// <summary>The host's settings dialog is not rebuilt: a request is counted and printed.</summary>
    public class ITSStationManagerSettings
    {
        public int OpenCount { get; private set; }
        public void OpenITSStationManagerSettings()
        {
            OpenCount++;
            Console.WriteLine("Station manager settings asked for.");
        }
    }
}
