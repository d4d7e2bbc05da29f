/*
 * User control that edits the MAC addresses of one hashed-ID pairing of an ITS node. Init must run
 * first: it stores the data manager and the pairing, then binds the grid to the pairing's
 * AddressList. The add button, grid cell edits, the remove button and the Delete key do not change
 * that list themselves. Each sends add or delete frame-info requests to the data manager for the
 * parent node's Car2xNode, tagged with the pairing's hashed-ID bytes. Bad input is shown through
 * the ErrorProvider or the grid's validation text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Vector.CANalyzer.Wlan.Types;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using Vector.CANalyzer.Wlan.Util;
using DevExpress.XtraGrid.Columns;

namespace Vector.CANalyzer.Wlan.Controls
{
    public class UC_MACAddresses : UserControl
    {
        private ICar2xDataManager mCar2xDataMgr = null;
        private AdressHashIdPresenter mAdressHashIdItem = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMAC;
        private DevExpress.XtraGrid.GridControl mGridAddresses;
        private DevExpress.XtraGrid.Views.Grid.GridView mGridViewAddresses;
        private DevExpress.XtraGrid.Columns.GridColumn gridColMACAdresses;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.MaskedTextBox mtAddress;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riMaskMAC;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMAC;

        public UC_MACAddresses()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every handler below dereferences both stored references, so this must be called before
        /// the control is used. The text box is seeded with the first address, or an empty string
        /// when the list is empty. The grid is bound to the BindingList itself, so list changes
        /// made elsewhere show up in the grid.
        /// </summary>
        public void Init(ICar2xDataManager car2xDataManager, AdressHashIdPresenter adressHashIdItem)
        {
            mCar2xDataMgr = car2xDataManager;
            mAdressHashIdItem = adressHashIdItem;

            mtAddress.Text = mAdressHashIdItem.FirstAdress;
            mGridAddresses.DataSource = mAdressHashIdItem.AddressList;
        }

        #region Events
        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedItems();
        }

        private void RemoveSelectedItems()
        {
            // The total row count is taken before any deletion, because the comparison after the
            // loop needs the count from before the deletes.
            int iRowCount = mGridViewAddresses.RowCount;
            if (iRowCount == 0 || mGridViewAddresses.SelectedRowsCount == 0)
            {
                    return;
            }

            int iLastIndex = 0;
            int iDeletedItems = 0;
            byte[] hashIdArray = FormatUtil.GetBytes(mAdressHashIdItem.HashedId8);
            for (int i = 0; i < mGridViewAddresses.SelectedRowsCount; i++)
            {
                // GetSelectedRows yields row handles, which GetRow maps back to the bound
                // BytePresenterItem. Rows that do not cast are skipped and not counted.
                iLastIndex = mGridViewAddresses.GetSelectedRows()[i];
                BytePresenterItem entry = mGridViewAddresses.GetRow(iLastIndex) as BytePresenterItem;

                if (entry != null)
                {
                    // Each selected address is removed from the node with the hashed-ID and address
                    // mask; the hashed ID is passed so only this pairing is targeted.
                    mCar2xDataMgr.NodeDelFrameInfo(mAdressHashIdItem.Parent.Car2xNode, null, hashIdArray, entry._byteArray, VFrameInfoMask.HashedId | VFrameInfoMask.Adress);
                    iDeletedItems++;
                }
            }

            //hashedId needs to be set seperatly and only if all items are deleted
            if (iRowCount == iDeletedItems)
            {
                mCar2xDataMgr.NodeAddFrameInfo(mAdressHashIdItem.Parent.Car2xNode, null, hashIdArray, null);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddMacHashItem();
        }

        /// <summary>
        /// The text box value is validated with ':' as the separator, and the colons are stripped
        /// before conversion to bytes. The same address bytes are passed as both the second and the
        /// fourth argument.
        /// </summary>
        private void AddMacHashItem()
        {
            if (!FormatUtil.IsHexAddress(mtAddress.Text, ":"))
            {
                errorProvider.SetError(mtAddress, "Please enter a valid MAC address");

                return;
            }

            errorProvider.Clear();

            string strMacAddress = mtAddress.Text.Replace(":", "");
            byte[] newAddress = FormatUtil.GetBytes(strMacAddress);

            byte[] hashIdArray = FormatUtil.GetBytes(mAdressHashIdItem.HashedId8);

            mCar2xDataMgr.NodeAddFrameInfo(mAdressHashIdItem.Parent.Car2xNode, newAddress, hashIdArray, newAddress);
        }

        private void mGridViewMACAddresses_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            
        }

        private void mGridViewMACAddresses_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }


        private void mGridViewMACAddresses_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            // The edit value is validated as hex with no separator and converted directly, unlike
            // the text box path, which strips colons first.
            GridView view = sender as GridView;
            BytePresenterItem macpresenterItem = view.GetFocusedRow() as BytePresenterItem;
            if (macpresenterItem != null)
            {
                if (!FormatUtil.IsHexAddress(e.Value.ToString(), ""))
                {
                    e.Valid = false;
                    e.ErrorText = "Please enter a valid MAC address";
                    return; 
                }

                e.Valid = true;
                byte[] hashIdArray = FormatUtil.GetBytes(mAdressHashIdItem.HashedId8);
                byte[] macAddressArray = macpresenterItem._byteArray;
                string strValue = e.Value as string;
                byte[] newMACAddrArray = FormatUtil.GetBytes(strValue);

                // The old address is deleted before the new one is added, both under the same
                // hashed ID, so the edit replaces the pairing entry rather than adding a second
                // one.
                mCar2xDataMgr.NodeDelFrameInfo(mAdressHashIdItem.Parent.Car2xNode, null, hashIdArray, macAddressArray, VFrameInfoMask.HashedId | VFrameInfoMask.Adress);
                mCar2xDataMgr.NodeAddFrameInfo(mAdressHashIdItem.Parent.Car2xNode, newMACAddrArray, hashIdArray, newMACAddrArray);
            } 
        }


        private void mGridViewMACAddresses_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete follows the same path as the remove button.
            if (e.KeyCode == Keys.Delete)
            {
                RemoveSelectedItems();
            }
        }

        private void mGridViewMACAddresses_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // This causes devexpress to completely ignore the menu strip. CANoe constantly tries to draw the menu otherwise
            e.Allow = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, texts and the cell mask are loaded from resources. MultiSelect is enabled, which
        /// lets RemoveSelectedItems act on several rows at once. The single column binds to the
        /// Address property of each BytePresenterItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MACAddresses));
            this.lblMAC = new System.Windows.Forms.Label();
            this.mGridAddresses = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStripMAC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mGridViewAddresses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColMACAdresses = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riMaskMAC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.mtAddress = new System.Windows.Forms.MaskedTextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mGridAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMaskMAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMAC
            // 
            resources.ApplyResources(this.lblMAC, "lblMAC");
            this.lblMAC.Name = "lblMAC";
            // 
            // mGridAddresses
            // 
            this.mGridAddresses.ContextMenuStrip = this.contextMenuStripMAC;
            resources.ApplyResources(this.mGridAddresses, "mGridAddresses");
            this.mGridAddresses.MainView = this.mGridViewAddresses;
            this.mGridAddresses.Name = "mGridAddresses";
            this.mGridAddresses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riMaskMAC});
            this.mGridAddresses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mGridViewAddresses});
            // 
            // contextMenuStripMAC
            // 
            this.contextMenuStripMAC.Name = "contextMenuStripMAC";
            resources.ApplyResources(this.contextMenuStripMAC, "contextMenuStripMAC");
            // 
            // mGridViewAddresses
            // 
            this.mGridViewAddresses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColMACAdresses});
            this.mGridViewAddresses.GridControl = this.mGridAddresses;
            this.mGridViewAddresses.Name = "mGridViewAddresses";
            this.mGridViewAddresses.OptionsSelection.MultiSelect = true;
            this.mGridViewAddresses.OptionsView.ShowGroupPanel = false;
            this.mGridViewAddresses.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mGridViewMACAddresses_PopupMenuShowing);
            this.mGridViewAddresses.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mGridViewMACAddresses_CellValueChanged);
            this.mGridViewAddresses.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mGridViewMACAddresses_CellValueChanging);
            this.mGridViewAddresses.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mGridViewMACAddresses_KeyUp);
            this.mGridViewAddresses.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.mGridViewMACAddresses_ValidatingEditor);
            // 
            // gridColMACAdresses
            // 
            resources.ApplyResources(this.gridColMACAdresses, "gridColMACAdresses");
            this.gridColMACAdresses.ColumnEdit = this.riMaskMAC;
            this.gridColMACAdresses.FieldName = "Address";
            this.gridColMACAdresses.Name = "gridColMACAdresses";
            this.gridColMACAdresses.OptionsFilter.AllowAutoFilter = false;
            this.gridColMACAdresses.OptionsFilter.AllowFilter = false;
            // 
            // riMaskMAC
            // 
            resources.ApplyResources(this.riMaskMAC, "riMaskMAC");
            this.riMaskMAC.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("riMaskMAC.Mask.AutoComplete")));
            this.riMaskMAC.Mask.EditMask = resources.GetString("riMaskMAC.Mask.EditMask");
            this.riMaskMAC.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("riMaskMAC.Mask.MaskType")));
            this.riMaskMAC.Mask.SaveLiteral = ((bool)(resources.GetObject("riMaskMAC.Mask.SaveLiteral")));
            this.riMaskMAC.Name = "riMaskMAC";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // mtAddress
            // 
            resources.ApplyResources(this.mtAddress, "mtAddress");
            this.mtAddress.Name = "mtAddress";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // UC_MACAddresses
            // 
            this.Controls.Add(this.mtAddress);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.mGridAddresses);
            this.Controls.Add(this.lblMAC);
            this.Name = "UC_MACAddresses";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mGridAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMaskMAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
