/*
 * Binds one ICar2xNode to the UI. Getters read from the node, except Color and AssignedNode, which
 * are cached here. Setters send a request to the data manager only when the value differs from the
 * current one, and Pin, TraceHighlight and Name never write to the node directly. The node also
 * holds the MAC/hashed-ID pairings, which can be searched by hashed ID.
 */
using System.Drawing;
using Vector.CANalyzer.Wlan.Types;
using Vector.CANalyzer.Wlan.Util;
using System.ComponentModel;

namespace Vector.CANalyzer.Wlan.Types
{
    public class ITSNodeItemPresenter : ItemPresenter
    {
        private ICar2xDataManager mDataManager;
        private DbNodeItemPresenter mAssignedNode;
        private ICar2xNode mCar2xNode;
        /// <summary>
        /// Created at declaration, so it is empty but not null until the setter replaces it.
        /// </summary>
        private BindingList<AdressHashIdPresenter> mMacHashedIdList = new BindingList<AdressHashIdPresenter>();
        private Color mColor = Color.Red;

        public ITSNodeItemPresenter(ICar2xDataManager dataManager, ICar2xNode node)
        {
            mDataManager = dataManager;

            // This must come before the color read below, because that read goes through
            // mCar2xNode. The setter also builds the assigned-node presenter.
            Car2xNode = node;

            Id = node.DeviceId.ToString();

            mColor = ColorUtil.UInt32ToColor(mCar2xNode.Color);
        }


        #region properties
        public DbNodeItemPresenter AssignedNode 
        {
            get { return mAssignedNode; }
            // When clearing, mAssignedNode cannot be null here, because it differs from the null
            // value. Its Car2xNode is passed to NodeAssign before the field is cleared. When
            // assigning, the field is set first and the new node is linked to this one.
            set 
            {
                if (value != mAssignedNode)
                {
                    //the node will no longer being rendered with another node, so remove assignment.
                    if (value == null)
                    {
                        //remove assignment
                        mDataManager.NodeAssign(mAssignedNode.Car2xNode, null);
                        mAssignedNode = value;
                    }
                    else
                    {
                        mAssignedNode = value;
                        mDataManager.NodeAssign(mAssignedNode.Car2xNode, this.Car2xNode);
                    }
                }

            }
        }

        public ICar2xNode Car2xNode 
        {
            get { return mCar2xNode; }
            // A new DbNodeItemPresenter is built on every assignment, without notifying the data
            // manager.
            set 
            { 
                mCar2xNode = value;

                if (mCar2xNode.AssignedNode != null)
                    mAssignedNode = new DbNodeItemPresenter(mCar2xNode.AssignedNode);
                else
                    mAssignedNode = null;
            } 
        }

        public BindingList<AdressHashIdPresenter> AdressHashedIds
        {
            get { return mMacHashedIdList; }
            set { mMacHashedIdList = value; }
        }

        public bool TraceHighlight
        {
            get
            {
                return mCar2xNode.TraceHighlight;
            }
            set
            {
                if (value != mCar2xNode.TraceHighlight)
                {
                    mDataManager.NodeSetTraceHighlight(mCar2xNode, value);
                }
            }
        }

        public bool Pin
        {
            get
            {
                return mCar2xNode.Pin;
            }
            set
            {
                if (value != mCar2xNode.Pin)
                {
                    mDataManager.NodePin(mCar2xNode, value);
                }
            }
        }

        public Color Color
        {
            // The color is cached locally and converted to a uint before it is sent.
            get
            {
                return mColor;
            }
            set
            {
                if (value != mColor)
                {
                    mColor = value;
                    uint uiColor = ColorUtil.ColorToUInt(mColor);
                    mDataManager.NodeSetColor(mCar2xNode, uiColor);
                }
            }
        }


        //Updates the color without informing the DM
        public void UpdateColor(uint uiColor)
        {
            mColor = ColorUtil.UInt32ToColor(uiColor);
        }

        public override string Name
        {
            get
            {
                return mCar2xNode.Name;
            }
            set
            {
                if (value != mCar2xNode.Name)
                {
                    mDataManager.NodeRename(mCar2xNode, value);
                }
            }
        }
        #endregion


        /// <summary>
        /// Returns a MAC-Hashed Id presenter if the hashed Id already exists for this ITS Node
        /// </summary>
        /// <param name="hashItem">item to search for</param>
        /// <returns>MAC-Hashed Id Presenter</returns>
        internal AdressHashIdPresenter TryGetMACHashedIdPresenter(BytePresenterItem hashItem)
        {
            foreach (AdressHashIdPresenter item in this.AdressHashedIds)
            {
                if (item.HasHashedId(hashItem))
                {
                    return item;
                }

            }
            return null;

        }

    }
}
