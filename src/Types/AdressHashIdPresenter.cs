using System;
using System.Collections.Generic;
using System.Linq;
using Vector.CANalyzer.Wlan.Util;
using System.ComponentModel;

namespace Vector.CANalyzer.Wlan.Types
{
    /// <summary>
    /// This class wraps the MAC addresses and the Hashed Ids
    /// </summary>
    public class AdressHashIdPresenter
    {
        private ITSNodeItemPresenter mParentNode;
        private BytePresenterItem mHashId8Item;
        private BindingList<BytePresenterItem> mAdressList;

        public AdressHashIdPresenter( ITSNodeItemPresenter parentNode)
        {
            mParentNode = parentNode;
            mAdressList = new BindingList<BytePresenterItem>();
        }


        #region properties
        public string FirstAdress
        {
            // Returns an empty string when the list is empty, so the text box starts blank.
            get 
            {
                if (mAdressList.Count > 0)
                    return mAdressList[0].Address.ToString();
                return "";
            }
            // Assignments are ignored; the value always comes from the list.
            set
            {

            }
        }
        public string HashedId8
        {
            // Returns an empty string while no hashed ID is set; callers turn this text back into
            // bytes.
            get 
            {
                if (mHashId8Item != null)
                    return mHashId8Item.Address;
                return "";
            }
            set
            {

            }
        }


        public ITSNodeItemPresenter Parent
        {
            get { return mParentNode; }
        }


        /// <summary>
        /// The setter swaps the whole list, so a grid bound to the old list keeps showing the old
        /// one.
        /// </summary>
        public BindingList<BytePresenterItem> AddressList 
        {
            get { return mAdressList; }
            set { mAdressList = value; }
        }
        #endregion



        /// <summary>
        /// Adds a MAC Address to the AddressList
        /// </summary>
        /// <param name="macAddress">A 48 bit MAC address</param>
        public void AddAdress(byte[] macAddress)
        {
            mAdressList.Add(new BytePresenterItem(mParentNode, macAddress));
        }

        /// <summary>
        /// Adds a MAC Address item to the AddressList
        /// </summary>
        /// <param name="macAddressItem">A mac-address-item</param>
        public void AddAdress(BytePresenterItem macAddressItem)
        {
            // Contains uses the item's equality, so whether a duplicate is caught depends on how
            // BytePresenterItem compares.
            if (mAdressList.Contains(macAddressItem))
                return;
            mAdressList.Add(macAddressItem);
        }

        /// <summary>
        /// Sets the given hash-Id
        /// </summary>
        /// <param name="hashId8">A 64 bit Hashed Id</param>
        public void SetHashId8(byte[] hashId8)
        {
            mHashId8Item = new BytePresenterItem(mParentNode, hashId8);
        }

        /// <summary>
        /// Sets the given hash-Id
        /// </summary>
        /// <param name="hashId8Item">A 64 bit presenter-Id</param>
        public void SetHashId8(BytePresenterItem hashId8Item)
        {
            mHashId8Item = hashId8Item;
        }

        /// <summary>
        /// deletes the hashed-Id
        /// </summary>
        public void DeleteHashId8()
        {
            mHashId8Item = null;
        }


        /// <summary>
        /// Remove the MAC address from the AddressList
        /// </summary>
        /// <param name="macAddress">A 48 bit MAC address</param>
        public void RemoveAdress(byte[] macAddress)
        {
            // A fresh item is built for the lookup, so it only matches if equality compares the
            // bytes rather than the reference.
            BytePresenterItem newItem = new BytePresenterItem(mParentNode, macAddress);
            if (mAdressList.Contains(newItem))
                mAdressList.Remove(newItem);
        }

        public bool HasHashedId(BytePresenterItem hashedIdItem)
        {
           // True when both IDs are null, or both are set with the same bytes; one null and one
           // set is false.
           return (((mHashId8Item != null && hashedIdItem != null) && (mHashId8Item._byteArray.SequenceEqual(hashedIdItem._byteArray)) || (mHashId8Item == null && hashedIdItem == null)));
        }

    }
}
