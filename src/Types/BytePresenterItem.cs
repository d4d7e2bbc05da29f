using System;
using System.Linq;
using Vector.CANalyzer.Wlan.Util;

namespace Vector.CANalyzer.Wlan.Types
{
    /// <summary>
    /// This class represents the visualization of 48 bit MAC-Addresses
    /// and 64 bit hashedIds
    /// </summary>
    public class BytePresenterItem : ItemPresenter
    {
        /// <summary>
        /// Creates a new instance of the class BytePresenterItem
        /// </summary>
        /// <param name="parentItem">A reference to the ITSNodePresenter</param>
        /// <param name="byteArray">A 48 or 64 bit byte Array</param>
        public BytePresenterItem(ITSNodeItemPresenter parentItem, byte[] byteArray)
        {
            Address = Id = "";

            _byteArray = byteArray;
            _parent = parentItem;

           
            if (_byteArray != null)
            {
                // Only 6-byte arrays get colons, e.g. 00:1A:2B:3C:4D:5E; an 8-byte hashed ID is
                // shown as 16 hex digits with no separator.
                Boolean isMacAddr = byteArray.Length == 6; //mac addr. are printed with colons
                string seperator = isMacAddr ? ":" : "";
                Address = string.Join<String>(seperator, 
                    byteArray.Select<byte, String>(z => z.ToString("X2")).ToArray());
                Id = Address;
            }
        }


        #region properties
        public string Address
        {
            get;
            set;
        }

        public ITSNodeItemPresenter Parent { get { return _parent; } }
        #endregion


        #region private members
        ITSNodeItemPresenter _parent;
        /// <summary>
        /// The raw bytes are kept as given, so edits to the caller's array show here too.
        /// </summary>
        internal byte[] _byteArray; //internal access is needed
        #endregion

    }
}
