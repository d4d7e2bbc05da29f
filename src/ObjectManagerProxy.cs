/*
 * Wraps a CANalyzer application as a control provider that hosts an ObjectManagerControl and
 * passes measurement start and stop on to it. The constructor casts the application to
 * IWlanApplication and gets the Car2x data manager before it builds the control, which receives
 * this proxy. Only the application reference is serialized, and deserialization reruns the normal
 * constructor, so the data manager and control are created anew.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Vector.CANalyzer.Serialization;

namespace Vector.CANalyzer.Wlan
{
    [Serializable]
    [Versionable(1, 0, 0)]
    [RequiredApplicationVersion(82)]
    public class ObjectManagerProxy : IControlProvider
    {
        Vector.CANalyzer.IApplication mApplication;
        ObjectManagerControl mControl;
        ICar2xDataManager mCar2xDataMgr;
        IWlanApplication mWlanApplication;

        public ObjectManagerProxy(Vector.CANalyzer.IApplication application)
        {
            mApplication = application;
            // The cast throws InvalidCastException if the application does not implement
            // IWlanApplication.
            mWlanApplication = (IWlanApplication)mApplication;
            mCar2xDataMgr = mWlanApplication.GetCar2xDataManager();
            // The control is created last, so the three fields above are already set when it
            // receives this proxy.
            mControl = new ObjectManagerControl(this);
        }

        public ObjectManagerProxy(SerializationInfo info, StreamingContext context) : this((Vector.CANalyzer.IApplication)(info.GetValue("Application", typeof(Vector.CANalyzer.IApplication)))){}

        #region properties

        public Vector.CANalyzer.IApplication Application { get { return mApplication; } }
        public IWlanApplication WlanApplication { get { return mWlanApplication; } }
        public ICar2xDataManager Car2xDataManager { get { return mCar2xDataMgr; } }

        #endregion

        #region IDisposable

        /// <summary>
        /// Events are unbound before the control is disposed.
        /// </summary>
        public void Dispose()
        {
            mControl.UnbindEvents();
            mControl.Dispose(); 
        }

        #endregion

        #region IControlProvider

        public Control Control
        {
            get
            {
                return mControl;
            }
        }

        #endregion

        #region IMeasurementClient

        public void EndMeasurement()
        {}

        public bool HelpRequested()
        {
            return Help.ShowHelp("333");
        }

        public void InitMeasurement()
        {}

        public void StartMeasurement()
        {
            // Measurement start locks reset, import, export and the mode dropdown; stop unlocks them.
            mControl.UpdateUI(true);         
        }

        public void StopMeasurement()
        {
            mControl.UpdateUI(false);         
        }

        #endregion 

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The "Application" key must match the one read by the deserialization constructor.
            info.AddValue("Application", mApplication);
        }

        #endregion
    }
}
