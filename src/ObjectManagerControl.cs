/*
 * Shows the stations the data manager reports as a master-detail grid: each station row has a
 * detail list of address groups keyed by hashed ID, and a combo of database nodes a station can be
 * assigned to. The constructor subscribes to data-manager, station-manager, configuration and
 * option events, and UnbindEvents detaches them again. Node events build the presenter list
 * mITSNodes, which is the grid's data source. Moves, merges and deletions of addresses are sent to
 * the data manager as frame-info add and delete calls rather than applied to the list here; only
 * station removal also edits the list directly. The assignment mode (Clear, Keep, Specific) maps
 * to two cache flags in the global options and drives the toolbar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Vector.CANalyzer.Wlan.Types;
using Vector.CANalyzer.Wlan.Util;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Vector.Common.DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Vector.CANalyzer.Wlan.Controls;

namespace Vector.CANalyzer.Wlan
{
	public partial class ObjectManagerControl : UserControl
	{
		#region Fields

		/// <summary>
		/// Every data-manager, application and option access goes through this proxy; it is set
		/// once in the constructor.
		/// </summary>
		private ObjectManagerProxy mObjMgrProxy;
		/// <summary>
		/// One presenter per ITS node. It is filled only by node-created events, emptied on reset
		/// and shrunk by RemoveStation.
		/// </summary>
		private ITSNodePresenterList mITSNodes = new ITSNodePresenterList();
		private XtraGridGeneralService mGridService;
		/// <summary>
		/// Hit info of the left-button press that may start a drag. Both views write it, so only
		/// the latest press counts; it is cleared when a drag starts or a new press begins.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo mDownHitInfo;
		/// <summary>
		/// The row recorded on press for a pending drag. DragDrop reads it, and DragDrop and
		/// DragLeave clear it.
		/// </summary>
		AdressHashIdPresenter mCurrentDragMacHashItem;
		ITSNodeItemPresenter mCurrentDragItsNode;

		/// <summary>
		/// Current mode, changed only through SetAssignmentType. The drop-down handler compares
		/// against it, so picking the active mode again does nothing.
		/// </summary>
		private EAssignmentType _assignmentType;

		#endregion

		#region Constructor / Destructor

		/// <summary>
		/// InitializeComponent has to run before the grid service and DataSource lines, because
		/// they use the designer-created fields.
		/// </summary>
		public ObjectManagerControl(ObjectManagerProxy objMgrProxy)
		{
			Text = "Car2x Station Manager";
			mObjMgrProxy = objMgrProxy;
			InitializeComponent();

			mGridService = new XtraGridGeneralService(mGridViewITSNodes);

			// Each subscription here has a matching removal in UnbindEvents. Keep the two lists in
			// step, or the publishers keep a reference to this control.
			objMgrProxy.Car2xDataManager.OnCar2xDatamanagerNodeUpdate += new EventHandler<Car2xNodeEventArgs>(Car2xDataManager_OnCar2xDatamanagerNodeUpdate);
			objMgrProxy.Car2xDataManager.OnCar2xDatamanagerReset += new EventHandler(Car2xDataManager_OnCar2xDatamanagerReset);

			objMgrProxy.WlanApplication.GetITSStationManagerAccess().OnITSStationManagerOpened +=
				new EventHandler<ITSStationManagerEventArgs>(ObjectManagerControl_OnITSStationManagerOpened);

			// Opening a configuration and changing options both re-read the mode and the trace
			// column visibility.
			objMgrProxy.Application.Configuration.ConfigurationOpened += new EventHandler(OnGlobalOptionsChanged);
			objMgrProxy.Application.Options.OptionsChanged += new EventHandler(OnGlobalOptionsChanged);

			mGridITSNodes.DataSource = mITSNodes;
			// The toolbar starts in the mode stored in the options, without writing the options
			// back.
			SetAssignmentType(AssignmentTypeFromConfig());
		}

		/// <summary>
		/// Removal works with new delegate instances because delegate equality compares target and
		/// method. Any exception from these calls is caught and discarded, so the caller never sees
		/// it.
		/// </summary>
		internal void UnbindEvents()
		{
			try
			{
				mObjMgrProxy.Car2xDataManager.OnCar2xDatamanagerNodeUpdate -= new EventHandler<Car2xNodeEventArgs>(Car2xDataManager_OnCar2xDatamanagerNodeUpdate);
				mObjMgrProxy.Car2xDataManager.OnCar2xDatamanagerReset -= new EventHandler(Car2xDataManager_OnCar2xDatamanagerReset);

				mObjMgrProxy.WlanApplication.GetITSStationManagerAccess().OnITSStationManagerOpened -=
					new EventHandler<ITSStationManagerEventArgs>(ObjectManagerControl_OnITSStationManagerOpened);

				mObjMgrProxy.Application.Configuration.ConfigurationOpened -= new EventHandler(OnGlobalOptionsChanged);
				mObjMgrProxy.Application.Options.OptionsChanged -= new EventHandler(OnGlobalOptionsChanged);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Walks the visible rows in display order and converts each index to a row handle, so
		/// sorting is respected. The first row whose node DeviceId matches becomes the only
		/// selected and focused row.
		/// </summary>
		void ObjectManagerControl_OnITSStationManagerOpened(object sender, ITSStationManagerEventArgs e)
		{
			for (int rowCounter = 0; rowCounter < mGridViewITSNodes.RowCount; ++rowCounter)
			{
				int rowHandle = mGridViewITSNodes.GetRowHandle(rowCounter);
				ITSNodeItemPresenter pres = mGridViewITSNodes.GetRow(rowHandle) as ITSNodeItemPresenter;
				if (e.DeviceId == pres.Car2xNode.DeviceId)
				{
					mGridViewITSNodes.ClearSelection();
					mGridViewITSNodes.FocusedRowHandle = rowHandle;
					mGridViewITSNodes.SelectRow(rowHandle);
					return;
				}
			}
		}

		#endregion

		/// <summary>
		/// The combo is rebuilt with one empty entry that has no value and image index -1, so a
		/// station can show "no node". Database nodes come back only through later node-created
		/// events. Setting DataSource again rebinds the grid to the emptied list.
		/// </summary>
		private void Car2xDataManager_OnCar2xDatamanagerReset(object sender, EventArgs e)
		{
			riImgComboNodes.Items.Clear();
			ImageComboBoxItem comboItem = new ImageComboBoxItem("", null, -1);
			riImgComboNodes.Items.Add(comboItem);
			mITSNodes.Clear();
			mGridITSNodes.DataSource = mITSNodes;
		}

		/// <summary>
		/// EventType is a bit set, so for an existing station one event can apply both the ADDFI
		/// and the STATUSUPDATE branch. For non-ITS nodes only creation matters, and it adds a
		/// combo entry.
		/// </summary>
		private void Car2xDataManager_OnCar2xDatamanagerNodeUpdate(object sender, Car2xNodeEventArgs e)
		{
			if (e.Node.IsItsNode)
			{
				if ((e.EventType & Car2xEventType.CSBT_CAR2XNODE_CREATED) != 0)
				{
					// The new presenter's group list is cleared and rebuilt from the node's frame
					// infos.
					ITSNodeItemPresenter station = new ITSNodeItemPresenter(mObjMgrProxy.Car2xDataManager, e.Node);
					station.AdressHashedIds.Clear();
					foreach (ICar2xFrameInfo fi in e.Node.FrameInfos)
					{
						// A frame info without HashedId8 passes a null hashed item, so it is
						// grouped by its address alone.
						BytePresenterItem itemhashedId = (fi.HashedId8 == null) ? null : new BytePresenterItem(station, fi.HashedId8);
						AddAdressHashTuple(station, new BytePresenterItem(station, fi.GnMacAddress), itemhashedId);
					}
					mITSNodes.Add(station);
					mGridViewITSNodes.RefreshData();
				}
				else
				{
					// Update events for nodes that have no presenter are ignored. Car2xNode is
					// replaced so later calls use the newest node object.
					ITSNodeItemPresenter station = PresensterUtillity.GetPresenter(e.Node, mITSNodes);
					if (station != null)
					{
						station.Car2xNode = e.Node;
						if ((e.EventType & Car2xEventType.CSBT_CAR2XNODE_ADDFI) != 0)
						{
							// The groups are rebuilt from scratch rather than merged, so groups no
							// longer present in the node disappear.
							station.AdressHashedIds.Clear();
							foreach (ICar2xFrameInfo fi in e.Node.FrameInfos)
							{
								BytePresenterItem itemhashedId = (fi.HashedId8 == null) ? null : new BytePresenterItem(station, fi.HashedId8);
								AddAdressHashTuple(station, new BytePresenterItem(station, fi.GnMacAddress), itemhashedId);
							}
							mGridViewITSNodes.RefreshData();
						}
						if ((e.EventType & Car2xEventType.CSBT_CAR2XNODE_STATUSUPDATE) != 0)
						{
							station.UpdateColor(e.Node.Color);
							mGridViewITSNodes.RefreshData();
						}
					}
				}
			}
			else
			{
				if ((e.EventType & Car2xEventType.CSBT_CAR2XNODE_CREATED) != 0)
				{
					AddComboItemNode(e.Node);
				}
			}
		}

		/// <summary>
		/// Skipped only when both the address bytes and the hashed item are missing. When the
		/// lookup returns a group for this hash, the address joins that group; otherwise a new
		/// group is appended, with its hash set only if one exists. Example: if (A, H1) created
		/// H1's group and the lookup finds it for (B, H1), that group then lists A and B.
		/// </summary>
		private void AddAdressHashTuple(ITSNodeItemPresenter itsNode, BytePresenterItem macItem, BytePresenterItem hashedItem)
		{
			if (macItem._byteArray == null && hashedItem == null)
			{
				return;
			}
			AdressHashIdPresenter presenter = itsNode.TryGetMACHashedIdPresenter(hashedItem);
			if (presenter == null)
			{
				presenter = new AdressHashIdPresenter(itsNode);
				if (hashedItem != null)
				{
					presenter.SetHashId8(hashedItem._byteArray);
				}
				itsNode.AdressHashedIds.Add(presenter);
			}
			presenter.AddAdress(macItem);
		}

		/// <summary>
		/// The grid service applies its appearance at Load, after the constructor has created it.
		/// </summary>
		private void ObjectManagerControl_Load(object sender, EventArgs e)
		{
			mGridService.InitAppearance();
		}

		/// <summary>
		/// Paints the Color column's cell text transparent, which hides it.
		/// </summary>
		private void mGridViewITSNodes_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			if (e.Column == colColor)
			{
				e.Appearance.ForeColor = Color.Transparent;
			}
		}

		/// <summary>
		/// Display text is database and node name joined by "::", for example "DB1::Car". The value
		/// is a DbNodeItemPresenter, and image 0 is the first image in the node image list.
		/// </summary>
		private void AddComboItemNode(ICar2xNode node)
		{
			DbNodeItemPresenter presenterItem = new DbNodeItemPresenter(node);
			ImageComboBoxItem comboItem = new ImageComboBoxItem(node.DatabaseName + "::" + node.Name, presenterItem, 0);
			riImgComboNodes.Items.Add(comboItem);
		}

		#region UI functions

		public void UpdateUI(bool measurementStart)
		{
			// Reset, import, export and the assignment mode are all locked while a measurement
			// runs. Afterwards import stays off in Clear mode.
			tsResetToDefaults.Enabled = !measurementStart;
			tsImportData.Enabled = !measurementStart && _assignmentType != EAssignmentType.Clear;
			tsExportData.Enabled = !measurementStart;
			tsDrDwnAssignments.Enabled = !measurementStart;
		}

		#endregion

		/// <summary>
		/// Selecting a node commits at once, so ValidatingEditor can rename the station
		/// immediately.
		/// </summary>
		private void repositoryItemImageComboNodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			PostEditorImmediately();
		}

		/// <summary>
		/// Posts the editor value to the row instead of waiting for the cell to lose focus, then
		/// refreshes and closes the editor.
		/// </summary>
		private void PostEditorImmediately()
		{
			mGridViewITSNodes.PostEditor();
			mGridViewITSNodes.RefreshData();
			mGridViewITSNodes.HideEditor();
		}

		/// <summary>
		/// The Color column uses the Custom sort mode. Each comparison is marked handled without
		/// setting Result, so clicking its header does not reorder rows by color.
		/// </summary>
		private void mGridViewITSNodes_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			if (e.Column == colColor)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// An empty grid skips the question and does nothing.
		/// </summary>
		private void tsResetToDefaults_Click(object sender, EventArgs e)
		{
			if (mGridViewITSNodes.DataRowCount > 0)
			{
				DialogResult result =  MessageBox.Show(Properties.Resources.strReallyClearStationManagerContent,Properties.Resources.strCaptionReallyClearStationManagerContent, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					ResetToDefaults();
				}
			}
		}

		/// <summary>
		/// Only resets the data manager. The grid is emptied by the reset handler when the data
		/// manager raises its reset event.
		/// </summary>
		private void ResetToDefaults()
		{
			mObjMgrProxy.Car2xDataManager.Reset();
		}

		/// <summary>
		/// BeginInvoke queues the call on the UI thread, so the settings open after this click
		/// handler has returned.
		/// </summary>
		private void tbGlobalOptions_Click(object sender, EventArgs e)
		{
			BeginInvoke(new OpenITSStationManagerSettingsDelegate(OpenITSStationManagerSettings));
		}

		public delegate void OpenITSStationManagerSettingsDelegate();

		public void OpenITSStationManagerSettings()
		{
			mObjMgrProxy.WlanApplication.ITSStationManagerSettings.OpenITSStationManagerSettings();
		}

		/// <summary>
		/// Returns the popup's first child as UC_MACAddresses, or null when the popup has no
		/// children or the child has another type. The designer adds uC_MACAddresses as the popup's
		/// only child.
		/// </summary>
		private UC_MACAddresses GetMACControl(PopupContainerEdit containerEdit)
		{
			if (containerEdit.Properties.PopupControl.Controls.Count > 0)
			{
				return containerEdit.Properties.PopupControl.Controls[0] as UC_MACAddresses;
			}
			return null;
		}

		/// <summary>
		/// When the address cell editor opens, the popup control is loaded with the data manager
		/// and the focused group. Rows that are not groups are ignored.
		/// </summary>
		private void mGridViewMACHAshId_MD_ShownEditor(object sender, EventArgs e)
		{
			ColumnView xtraView = sender as ColumnView;

			AdressHashIdPresenter currentPresenter = xtraView.GetFocusedRow() as AdressHashIdPresenter;
			if (currentPresenter == null)
			{
				return;
			}

			if (xtraView.FocusedColumn.FieldName == "FirstAdress")
			{
				PopupContainerEdit containerCtrl = xtraView.ActiveEditor as PopupContainerEdit;
				UC_MACAddresses macControls = GetMACControl(containerCtrl);
				if (macControls == null)
				{
					return;
				}
				macControls.Init(mObjMgrProxy.Car2xDataManager, currentPresenter);
			}
		}

		private void mGridViewITSNodes_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			if (e.HitInfo.InRow)
			{
				Point p = Control.MousePosition;
				contextMenuITS.Show(p);
			}
		}

		/// <summary>
		/// The menu is rebuilt on every opening. The assign submenu lists every station except the
		/// group's own parent, and it appears only when more than one station exists. Example:
		/// stations A, B and C, with the focused group under B, give a submenu with A and C.
		/// Outside rows the grid's own menu is suppressed.
		/// </summary>
		private void mGridViewMACHAshId_MD_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			if (e.HitInfo.InRow)
			{
				contextMenuMACHash.Items.Clear();
				GridView view = mGridITSNodes.FocusedView as GridView;
				if (view == null)
				{
					return;
				}
				AdressHashIdPresenter macHashPresen = view.GetFocusedRow() as AdressHashIdPresenter;
				if (macHashPresen != null)
				{
					ToolStripMenuItem miRemoveHashedIt = new ToolStripMenuItem(Properties.Resources.strMACHashRemove, null, new EventHandler(menuItemRemoveHashedIt_Clicked));
					contextMenuMACHash.Items.Add(miRemoveHashedIt);
					if (mITSNodes.Count > 1)
					{
						ToolStripMenuItem miAssignStation = new ToolStripMenuItem(Properties.Resources.strAssignStation);
						foreach (ITSNodeItemPresenter it in mITSNodes)
						{
							if (it != macHashPresen.Parent)
							{
								ToolStripMenuItem item = new ToolStripMenuItem(it.Name, null, new EventHandler(menuItemStation_Clicked));
								item.Tag = it;
								miAssignStation.DropDownItems.Add(item);
							}
						}
						contextMenuMACHash.Items.Add(miAssignStation);
					}
					contextMenuMACHash.Show(Control.MousePosition);
				}
			}
			else
			{
				e.Allow = false;
			}
		}

		/// <summary>
		/// The target station comes from the item's Tag, and the group from the focused row of the
		/// focused detail view.
		/// </summary>
		private void menuItemStation_Clicked(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			if (item != null)
			{
				ITSNodeItemPresenter itsItem = item.Tag as ITSNodeItemPresenter;

				if (itsItem != null)
				{
					GridView view = mGridITSNodes.FocusedView as GridView;
					AdressHashIdPresenter hashId = view.GetFocusedRow() as AdressHashIdPresenter;
					MacHashIdItemToITSNode(itsItem, hashId);
				}
			}
		}

		/// <summary>
		/// All deletions finish before any addition. Each address is removed from the old node
		/// together with the group's hash, then re-added to the new node with the same hash. The
		/// lists are snapshots, so later changes to the group cannot disturb the loops.
		/// </summary>
		private void MacHashIdItemToITSNode(ITSNodeItemPresenter newItsItem, AdressHashIdPresenter macHashItem)
		{
			ITSNodeItemPresenter oldItsNode = macHashItem.Parent;
			byte[] hashedId = Vector.CANalyzer.Wlan.Util.FormatUtil.GetBytes(macHashItem.HashedId8);
			List<BytePresenterItem> adressList = new List<BytePresenterItem>(macHashItem.AddressList);

			foreach (BytePresenterItem item in adressList)
			{
				mObjMgrProxy.Car2xDataManager.NodeDelFrameInfo(oldItsNode.Car2xNode, null, hashedId, item._byteArray, VFrameInfoMask.HashedId | VFrameInfoMask.Adress);
			}
			foreach (BytePresenterItem item in adressList)
			{
				mObjMgrProxy.Car2xDataManager.NodeAddFrameInfo(newItsItem.Car2xNode, item._byteArray, hashedId, item._byteArray);
			}
		}

		/// <summary>
		/// A drag is recorded only when at most one row is selected. With a multi-row selection the
		/// press is left to the grid.
		/// </summary>
		private void mGridViewMACHAshId_MD_MouseDown(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			mDownHitInfo = null;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
			if (hitInfo == null)
			{
				return;
			}
			if (view.GetSelectedRows().Length > 1)
			{
				return;
			}
			if (e.Button == MouseButtons.Left && hitInfo.InRow)
			{
				mDownHitInfo = hitInfo;
				mCurrentDragMacHashItem = view.GetRow(mDownHitInfo.RowHandle) as AdressHashIdPresenter;
			}
		}

		private void mGridViewMACHAshId_MD_MouseMove(object sender, MouseEventArgs e)
		{
			CheckDoDragDrop(sender, e);
		}

		private void mGridViewITSNodes_MouseDown(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			mDownHitInfo = null;
			// A hashed-ID row pressed earlier without a drag must not take priority over this one.
			mCurrentDragMacHashItem = null;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
			if (hitInfo == null)
			{
				return;
			}
			if (view.GetSelectedRows().Length > 1)
			{
				return;
			}
			if (e.Button == MouseButtons.Left && hitInfo.InRow)
			{
				mDownHitInfo = hitInfo;
				mCurrentDragItsNode = view.GetRow(mDownHitInfo.RowHandle) as ITSNodeItemPresenter;
			}
		}

		private void mGridViewITSNodes_MouseMove(object sender, MouseEventArgs e)
		{
			CheckDoDragDrop(sender, e);
		}

		/// <summary>
		/// The drag starts once the pointer leaves a system DragSize rectangle centred on the press
		/// point. Example: DragSize 4x4 and a press at (100,50) give the rectangle (98,48) to
		/// (102,52); moving to (103,50) starts the drag. Clearing mDownHitInfo means one press
		/// starts at most one drag.
		/// </summary>
		private void CheckDoDragDrop(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			if (e.Button == MouseButtons.Left && mDownHitInfo != null)
			{
				Size dragSize = SystemInformation.DragSize;
				Rectangle dragRect = new Rectangle(new Point(mDownHitInfo.HitPoint.X - dragSize.Width / 2,
					mDownHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

				if (!dragRect.Contains(new Point(e.X, e.Y)))
				{
					view.GridControl.DoDragDrop(mDownHitInfo, DragDropEffects.All);
					mDownHitInfo = null;
				}
			}
		}

		/// <summary>
		/// A drag that leaves the grid forgets its source, so a later drop after coming back does
		/// nothing.
		/// </summary>
		private void mGridITSNodes_DragLeave(object sender, EventArgs e)
		{
			mCurrentDragMacHashItem = null;
			mCurrentDragItsNode = null;
		}

		/// <summary>
		/// Drop coordinates arrive in screen space and are converted to grid client space. Only
		/// drops onto the top-level station view are handled.
		/// </summary>
		private void mGridITSNodes_DragDrop(object sender, DragEventArgs e)
		{
			Point p = mGridITSNodes.PointToClient(new Point(e.X, e.Y));
			GridView view = mGridITSNodes.GetViewAt(p) as GridView;
			if (view != mGridViewITSNodes)
			{// drag on nodes just allowed
				return;
			}
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(p);
			ITSNodeItemPresenter toItsNode = view.GetRow(hitInfo.RowHandle) as ITSNodeItemPresenter;
			if (toItsNode != null)
			{
				// A dragged hashed-ID row takes priority. A station row is merged only when no
				// hashed-ID row was recorded, and never into itself.
				if (mCurrentDragMacHashItem != null)
				{
					MacHashIdItemToITSNode(toItsNode, mCurrentDragMacHashItem);
				}
				else if (mCurrentDragItsNode != null && mCurrentDragItsNode != toItsNode)
				{
					ITSNodeItemToITSNode(mCurrentDragItsNode, toItsNode);
				}
			}
			mCurrentDragMacHashItem = null;
			mCurrentDragItsNode = null;
		}

		/// <summary>
		/// Every address of every group goes to the target with that group's hash, and then the
		/// source station is deleted. The group list is copied first so the loop runs over a
		/// snapshot.
		/// </summary>
		private void ITSNodeItemToITSNode(ITSNodeItemPresenter currentDragNode, ITSNodeItemPresenter toItsNode)
		{
			List<AdressHashIdPresenter> macHashIds = new List<AdressHashIdPresenter>(currentDragNode.AdressHashedIds);
			foreach (AdressHashIdPresenter item in macHashIds)
			{
				List<BytePresenterItem> adressList = new List<BytePresenterItem>(item.AddressList);
				byte[] hashedId = Vector.CANalyzer.Wlan.Util.FormatUtil.GetBytes(item.HashedId8);
				foreach (BytePresenterItem add in adressList)
				{
					mObjMgrProxy.Car2xDataManager.NodeAddFrameInfo(toItsNode.Car2xNode, add._byteArray, hashedId, add._byteArray);
				}
			}
			RemoveStation(currentDragNode);
		}

		/// <summary>
		/// The effect stays None unless the pointer is over a row whose object is a station
		/// presenter; detail rows do not qualify.
		/// </summary>
		private void mGridITSNodes_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			Point p = new Point(e.X, e.Y);
			p = mGridITSNodes.PointToClient(p);
			GridView view = mGridITSNodes.GetViewAt(p) as GridView;
			if (view == null)
			{
				return;
			}
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(p);
			if (hitInfo.InRow || hitInfo.InRowCell)
			{
				ITSNodeItemPresenter toItsNode = view.GetRow(hitInfo.RowHandle) as ITSNodeItemPresenter;
				if (toItsNode != null)
				{
					e.Effect = DragDropEffects.Move;
				}
			}
		}

		/// <summary>
		/// The Name column must pass IsNameValid and IsUniqueName. Every other column is treated as
		/// the node column: choosing a database node renames the station to that node's name, made
		/// unique.
		/// </summary>
		private void mGridViewITSNodes_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			GridView view = sender as GridView;

			ITSNodeItemPresenter currentITSNodePresenter = view.GetFocusedRow() as ITSNodeItemPresenter;

			if (view != null && currentITSNodePresenter != null)
			{
				if (view.FocusedColumn.FieldName == "Name")
				{
					if (!IsNameValid(e.Value.ToString()))
					{
						e.Valid = false;
						e.ErrorText = Properties.Resources.strValidName;
						return;
					}
					if (!IsUniqueName(e.Value.ToString(), currentITSNodePresenter, mITSNodes))
					{
						e.Valid = false;
						e.ErrorText = Properties.Resources.strUniqueName;
						return;
					}
					e.Valid = true;
				}
				else // Node column
				{
					DbNodeItemPresenter nodePresenter = e.Value as DbNodeItemPresenter;
					if (nodePresenter != null)
					{
						currentITSNodePresenter.Name = GetUniqueName(nodePresenter.Car2xNode.Name, currentITSNodePresenter);
					}
				}
			}
		}

		/// <summary>
		/// Tries the name itself, then the name with 1, 2 and so on appended, and ignores the
		/// station being renamed. Example: with "Car" and "Car1" taken, "Car" becomes "Car2". The
		/// loop ends because the list is finite.
		/// </summary>
		private string GetUniqueName(string name, ITSNodeItemPresenter item)
		{
			int count = 0;
			string result = name;
			while (true)
			{
				if (count > 0)
				{
					result = name + count;
				}
				if (IsUniqueName(result, item, mITSNodes))
				{
					break;
				}
				count++;
			}
			return result;
		}

		/// <summary>
		/// Uses string ==, which is ordinal and case-sensitive, so "car" and "Car" count as
		/// different names.
		/// </summary>
		private bool IsUniqueName(string newName, ITSNodeItemPresenter item, ITSNodePresenterList itsNodes)
		{
			foreach (ITSNodeItemPresenter pres in itsNodes)
			{
				if (item != pres && pres.Name == newName)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Requires one or more ASCII letters, digits, underscores or spaces. An empty string
		/// fails, and so does "Car-1".
		/// </summary>
		private bool IsNameValid(string name)
		{
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9_ ]{1,}$");
			return regex.IsMatch(name);
		}

		private void mGridViewITSNodes_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				DialogResult result = MessageBox.Show(Properties.Resources.strReallyClearSelectedStationManagerContent, Properties.Resources.strCaptionReallyClearStationManagerContent, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					RemoveSelectedITSStation();
				}
			}
		}

		/// <summary>
		/// Presenters are collected before any removal, because removing items from the bound list
		/// shifts the row handles.
		/// </summary>
		private void RemoveSelectedITSStation()
		{
			int[] handles = mGridViewITSNodes.GetSelectedRows();
			List<ITSNodeItemPresenter> selectedRows = new List<ITSNodeItemPresenter>();
			foreach (int rowHandle in handles)
			{
				ITSNodeItemPresenter item = mGridViewITSNodes.GetRow(rowHandle) as ITSNodeItemPresenter;
				if (item != null)
				{
					selectedRows.Add(item);
				}
			}
			foreach (ITSNodeItemPresenter item in selectedRows)
			{
				RemoveStation(item);
			}
		}

		/// <summary>
		/// The row leaves the list only if NodeDelete returns true; otherwise it stays.
		/// </summary>
		private void RemoveStation(ITSNodeItemPresenter item)
		{
			if (item != null)
			{
				if (mObjMgrProxy.Car2xDataManager.NodeDelete(item.Car2xNode))
				{
					mITSNodes.Remove(item);
				}
			}
		}

		/// <summary>
		/// Unlike the station view, Delete here removes the selected groups without asking.
		/// </summary>
		private void mGridViewMACHAshId_MD_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				RemoveSelectedMACHashedIds();
			}
		}

		private void menuItemRemoveHashedIt_Clicked(object sender, EventArgs e)
		{
			RemoveSelectedMACHashedIds();
		}

		/// <summary>
		/// Acts on the selection of the focused view and skips rows that are not groups.
		/// </summary>
		private void RemoveSelectedMACHashedIds()
		{
			GridView view = mGridITSNodes.FocusedView as GridView;
			List<AdressHashIdPresenter> selectedRows = new List<AdressHashIdPresenter>();
			if (view != null)
			{
				int[] handles = view.GetSelectedRows();

				foreach (int rowHandle in handles)
				{
					AdressHashIdPresenter item = view.GetRow(rowHandle) as AdressHashIdPresenter;
					if (item != null)
					{
						selectedRows.Add(item);
					}
				}
			}
			foreach (AdressHashIdPresenter item in selectedRows)
			{
				DeleteMacHashId(item.Parent, item);
			}
		}

		/// <summary>
		/// Each address gets its own delete with the hash-and-address mask. A group with no
		/// addresses gets one delete by hash alone. Address bytes come from the Address text here,
		/// not from _byteArray.
		/// </summary>
		private void DeleteMacHashId(ITSNodeItemPresenter parentNode, AdressHashIdPresenter item)
		{
			byte[] itemhashedId = FormatUtil.GetBytes(item.HashedId8);
			BindingList<BytePresenterItem> addresses = item.AddressList;
			if (addresses.Count > 0)
			{
				foreach (BytePresenterItem add in addresses)
				{
					mObjMgrProxy.Car2xDataManager.NodeDelFrameInfo(parentNode.Car2xNode, null, itemhashedId, FormatUtil.GetBytes(add.Address), VFrameInfoMask.HashedId | VFrameInfoMask.Adress);
				}
			}
			else
			{
				mObjMgrProxy.Car2xDataManager.NodeDelFrameInfo(parentNode.Car2xNode, null, itemhashedId, null);
			}
		}

		/// <summary>
		/// Same commit sequence as PostEditorImmediately, so a checkbox change reaches the row at
		/// once.
		/// </summary>
		private void riCheckTrace_CheckedChanged(object sender, EventArgs e)
		{
			mGridViewITSNodes.PostEditor();
			mGridViewITSNodes.RefreshData();
			mGridViewITSNodes.HideEditor();
		}

		private void ObjectManagerControl_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			mObjMgrProxy.HelpRequested();
		}

		private void removeStationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(Properties.Resources.strReallyClearSelectedStationManagerContent, Vector.CANalyzer.Wlan.Properties.Resources.strCaptionReallyClearStationManagerContent, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				RemoveSelectedITSStation();
			}
		}

		/// <summary>
		/// The trace column is shown only while TraceHighlightStation is set.
		/// </summary>
		private void OnGlobalOptionsChanged(object sender, EventArgs e)
		{
			SetAssignmentType(AssignmentTypeFromConfig());
			colTrace.Visible = mObjMgrProxy.WlanApplication.GetCar2xDataManager().GetGlobalOptions().TraceHighlightStation;
		}

		/// <summary>
		/// Each menu item's Tag holds "Clear", "Keep" or "Specific", which is parsed to the enum.
		/// Only a real change updates the UI and writes the options.
		/// </summary>
		private void tsDrDwnAssignments_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			EAssignmentType assignmentType = (EAssignmentType)Enum.Parse(typeof(EAssignmentType), e.ClickedItem.Tag.ToString());
			if (assignmentType != _assignmentType)
			{
				SetAssignmentType(assignmentType);
				ChangeOptions();
			}
		}

		/// <summary>
		/// Neither flag set gives Clear, and only the node cache gives Keep. Every other
		/// combination, including both flags set, gives Specific.
		/// </summary>
		private Types.EAssignmentType AssignmentTypeFromConfig()
		{
			bool cache = mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeCacheEnabled;
			bool userCache = mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeUserCacheEnabled;

			if (!cache && !userCache)
			{
				return EAssignmentType.Clear;
			}
			else if (cache && !userCache)
			{
				return EAssignmentType.Keep;
			}
			else
			{
				return EAssignmentType.Specific;
			}
		}

		/// <summary>
		/// Manages changes of options.
		/// </summary>
		private void ChangeOptions()
		{
			// Writes the two flags for the mode. Clear also resets the stations, Specific imports
			// the user cache, and Keep leaves the stations as they are. Marking the configuration
			// modified records the change.
			switch (_assignmentType)
			{
				case Types.EAssignmentType.Clear:
					mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeCacheEnabled = false;
					mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeUserCacheEnabled = false;
					ResetToDefaults();
					break;
				case Types.EAssignmentType.Keep:
					mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeCacheEnabled = true;
					mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeUserCacheEnabled = false;
					break;
				case Types.EAssignmentType.Specific:
					mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeCacheEnabled = false;
					mObjMgrProxy.Car2xDataManager.GetGlobalOptions().NodeUserCacheEnabled = true;
					DoImport();
					break;
				default:
					break;
			}
			mObjMgrProxy.Application.Configuration.SetModified();
		}

		/// <summary>
		/// Updates only the field, the tag, the button image taken from the matching menu item, and
		/// import availability. It writes no options; ChangeOptions does that.
		/// </summary>
		private void SetAssignmentType(EAssignmentType assignmentType)
		{
			_assignmentType = assignmentType;
			tsDrDwnAssignments.Tag = assignmentType;
			switch (_assignmentType)
			{
				case EAssignmentType.Clear:
					tsDrDwnAssignments.Image = clearAssignToolStripMenuItem.Image;
					tsImportData.Enabled = false;
					break;
				case EAssignmentType.Keep:
					tsDrDwnAssignments.Image = keepAssignToolStripMenuItem.Image;
					tsImportData.Enabled = true;
					break;
				case EAssignmentType.Specific:
					tsDrDwnAssignments.Image = specificAssignToolStripMenuItem.Image;
					tsImportData.Enabled = true;
					break;
				default:
					break;
			}
			tsImportData.Enabled = _assignmentType != EAssignmentType.Clear;
		}

		private void tsSaveExport_Click(object sender, EventArgs e)
		{
			mObjMgrProxy.Car2xDataManager.SaveNodeUserCacheFile();
		}

		private void tsImportData_Click(object sender, EventArgs e)
		{
			DoImport();
		}

		/// <summary>
		/// The reset runs first, so the load starts from an empty data manager.
		/// </summary>
		private void DoImport()
		{
			mObjMgrProxy.Car2xDataManager.Reset();
			mObjMgrProxy.Car2xDataManager.LoadNodeUserCacheFile();
		}

		#region Component Designer
		/// <summary>
		/// Disposes the container that owns the image lists and context menus. Event subscriptions
		/// are removed only by UnbindEvents, not here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
