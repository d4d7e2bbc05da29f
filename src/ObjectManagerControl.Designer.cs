using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Vector.CANalyzer.Wlan.Controls;
using Vector.CANalyzer.Wlan.Types;

namespace Vector.CANalyzer.Wlan
{
	partial class ObjectManagerControl
	{
		private IContainer components;

		private ToolStrip mToolStrip;
		private UC_MACAddresses uC_MACAddresses;
		private ImageList imgListNetwork;
		private ToolStripButton tsResetToDefaults;
		private StatusStrip statusStrip;
		private ImageList imgListNodes;
		private GridControl mGridITSNodes;
		private GridView mGridViewITSNodes;
		private GridColumn colPin;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheckTrace;
		private GridColumn colITSName;
		private GridColumn ColStationType;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riImgComboNodes;
		private GridColumn colColor;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit riColorPick;
		private GridColumn colNode;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riImgComboStationType;
		private Panel mainPanel;
		private DevExpress.XtraEditors.SplitContainerControl splitContainer;
		private GridControl mGridMACHashedId;
		private GridView mGridViewMACHashedId;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
		private GridView mGridViewMACHAshId_MD;
		private GridColumn gridColOriginator;
		private GridColumn gridColHashedId;
		private System.Windows.Forms.ToolStripButton tbGlobalOptions;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit riPopupMACContainer;
		private DevExpress.XtraEditors.PopupContainerControl puCntrMACs;
		private DevExpress.XtraGrid.Columns.GridColumn colTrace;
		private ToolStripButton tsExportData;
		private ToolStripButton tsImportData;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripStatusLabel statusLabel;
		private ToolStripStatusLabel tsStatus;
		private ContextMenuStrip contextMenuMACHash;
		private ContextMenuStrip contextMenuITS;
		private ToolStripMenuItem removeStationToolStripMenuItem;
		private ToolStripDropDownButton tsDrDwnAssignments;
		private ToolStripMenuItem keepAssignToolStripMenuItem;
		private ToolStripMenuItem specificAssignToolStripMenuItem;
		private ToolStripMenuItem clearAssignToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectManagerControl));
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
			this.mGridMACHashedId = new DevExpress.XtraGrid.GridControl();
			this.mGridViewMACHashedId = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imgListNodes = new System.Windows.Forms.ImageList(this.components);
			this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.repositoryItemColorPickEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
			this.mGridViewMACHAshId_MD = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColHashedId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColOriginator = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riPopupMACContainer = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.puCntrMACs = new DevExpress.XtraEditors.PopupContainerControl();
			this.uC_MACAddresses = new Vector.CANalyzer.Wlan.Controls.UC_MACAddresses();
			this.mGridITSNodes = new DevExpress.XtraGrid.GridControl();
			this.mGridViewITSNodes = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPin = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riCheckTrace = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colITSName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColStationType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riImgComboNodes = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riColorPick = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
			this.colTrace = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riImgComboStationType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.mToolStrip = new System.Windows.Forms.ToolStrip();
			this.tsDrDwnAssignments = new System.Windows.Forms.ToolStripDropDownButton();
			this.clearAssignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.keepAssignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.specificAssignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsImportData = new System.Windows.Forms.ToolStripButton();
			this.tsExportData = new System.Windows.Forms.ToolStripButton();
			this.tsResetToDefaults = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbGlobalOptions = new System.Windows.Forms.ToolStripButton();
			this.imgListNetwork = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.contextMenuMACHash = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuITS = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removeStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGridMACHashedId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridViewMACHashedId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridViewMACHAshId_MD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riPopupMACContainer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.puCntrMACs)).BeginInit();
			this.puCntrMACs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGridITSNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridViewITSNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riCheckTrace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riImgComboNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riColorPick)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riImgComboStationType)).BeginInit();
			this.mToolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.contextMenuITS.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
			this.splitContainer.Horizontal = false;
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.mGridMACHashedId);
			resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
			this.splitContainer.SplitterPosition = 66;
			// 
			// mGridMACHashedId
			// 
			this.mGridMACHashedId.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			resources.ApplyResources(this.mGridMACHashedId, "mGridMACHashedId");
			this.mGridMACHashedId.LookAndFeel.UseDefaultLookAndFeel = false;
			this.mGridMACHashedId.LookAndFeel.UseWindowsXPTheme = true;
			this.mGridMACHashedId.MainView = this.mGridViewMACHashedId;
			this.mGridMACHashedId.Name = "mGridMACHashedId";
			this.mGridMACHashedId.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2,
            this.repositoryItemColorPickEdit1,
            this.repositoryItemComboBox1});
            this.mGridMACHashedId.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mGridViewMACHashedId});
            // 
            // mGridViewMACHashedId
            // 
            this.mGridViewMACHashedId.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mGridViewMACHashedId.Appearance.HideSelectionRow.BackColor")));
            this.mGridViewMACHashedId.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.mGridViewMACHashedId.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn5});
            this.mGridViewMACHashedId.GridControl = this.mGridMACHashedId;
            this.mGridViewMACHashedId.Name = "mGridViewMACHashedId";
            this.mGridViewMACHashedId.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.mGridViewMACHashedId.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.mGridViewMACHashedId.OptionsCustomization.AllowColumnMoving = false;
            this.mGridViewMACHashedId.OptionsCustomization.AllowFilter = false;
            this.mGridViewMACHashedId.OptionsDetail.EnableMasterViewMode = false;
            this.mGridViewMACHashedId.OptionsFilter.AllowFilterEditor = false;
            this.mGridViewMACHashedId.OptionsFind.AllowFindPanel = false;
            this.mGridViewMACHashedId.OptionsMenu.EnableColumnMenu = false;
            this.mGridViewMACHashedId.OptionsSelection.MultiSelect = true;
            this.mGridViewMACHashedId.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mGridViewMACHashedId.OptionsView.ShowGroupPanel = false;
            this.mGridViewMACHashedId.PaintStyleName = "WindowsXP";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.ColumnEdit = this.repositoryItemComboBox1;
            this.gridColumn2.FieldName = "FirstAdress";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMove = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "HashedId8";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style15;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imgListNodes;
            // 
            // imgListNodes
            // 
            this.imgListNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListNodes.ImageStream")));
            this.imgListNodes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListNodes.Images.SetKeyName(0, "nodeWlan.png");
            // 
            // repositoryItemImageComboBox2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons"))))});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // repositoryItemColorPickEdit1
            // 
            resources.ApplyResources(this.repositoryItemColorPickEdit1, "repositoryItemColorPickEdit1");
            this.repositoryItemColorPickEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorPickEdit1.Buttons"))))});
            this.repositoryItemColorPickEdit1.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemColorPickEdit1.Name = "repositoryItemColorPickEdit1";
            // 
            // mGridViewMACHAshId_MD
            // 
            this.mGridViewMACHAshId_MD.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColHashedId,
            this.gridColOriginator});
            this.mGridViewMACHAshId_MD.GridControl = this.mGridITSNodes;
            this.mGridViewMACHAshId_MD.Name = "mGridViewMACHAshId_MD";
            this.mGridViewMACHAshId_MD.OptionsCustomization.AllowColumnMoving = false;
            this.mGridViewMACHAshId_MD.OptionsCustomization.AllowFilter = false;
            this.mGridViewMACHAshId_MD.OptionsCustomization.AllowGroup = false;
            this.mGridViewMACHAshId_MD.OptionsCustomization.AllowQuickHideColumns = false;
            this.mGridViewMACHAshId_MD.OptionsDetail.AllowZoomDetail = false;
            this.mGridViewMACHAshId_MD.OptionsDetail.EnableMasterViewMode = false;
            this.mGridViewMACHAshId_MD.OptionsDetail.ShowDetailTabs = false;
            this.mGridViewMACHAshId_MD.OptionsDetail.SmartDetailExpand = false;
            this.mGridViewMACHAshId_MD.OptionsMenu.EnableColumnMenu = false;
            this.mGridViewMACHAshId_MD.OptionsSelection.MultiSelect = true;
            this.mGridViewMACHAshId_MD.OptionsView.ShowDetailButtons = false;
            this.mGridViewMACHAshId_MD.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mGridViewMACHAshId_MD.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.mGridViewMACHAshId_MD.OptionsView.ShowGroupPanel = false;
            this.mGridViewMACHAshId_MD.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mGridViewMACHAshId_MD_PopupMenuShowing);
            this.mGridViewMACHAshId_MD.ShownEditor += new System.EventHandler(this.mGridViewMACHAshId_MD_ShownEditor);
            this.mGridViewMACHAshId_MD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mGridViewMACHAshId_MD_KeyDown);
            this.mGridViewMACHAshId_MD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mGridViewMACHAshId_MD_MouseDown);
            this.mGridViewMACHAshId_MD.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mGridViewMACHAshId_MD_MouseMove);
            // 
            // gridColHashedId
            // 
            resources.ApplyResources(this.gridColHashedId, "gridColHashedId");
            this.gridColHashedId.FieldName = "HashedId8";
            this.gridColHashedId.Name = "gridColHashedId";
            this.gridColHashedId.OptionsColumn.ReadOnly = true;
            // 
            // gridColOriginator
            // 
            resources.ApplyResources(this.gridColOriginator, "gridColOriginator");
            this.gridColOriginator.ColumnEdit = this.riPopupMACContainer;
            this.gridColOriginator.FieldName = "FirstAdress";
            this.gridColOriginator.Name = "gridColOriginator";
            // 
            // riPopupMACContainer
            // 
            this.riPopupMACContainer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riPopupMACContainer.Buttons"))))});
            this.riPopupMACContainer.CloseOnLostFocus = false;
            this.riPopupMACContainer.Name = "riPopupMACContainer";
            this.riPopupMACContainer.PopupControl = this.puCntrMACs;
            this.riPopupMACContainer.PopupSizeable = false;
            this.riPopupMACContainer.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riPopupMACContainer.ShowPopupCloseButton = false;
            // 
            // puCntrMACs
            // 
            resources.ApplyResources(this.puCntrMACs, "puCntrMACs");
            this.puCntrMACs.Controls.Add(this.uC_MACAddresses);
            this.puCntrMACs.Name = "puCntrMACs";
            // 
            // uC_MACAddresses
            // 
            resources.ApplyResources(this.uC_MACAddresses, "uC_MACAddresses");
            this.uC_MACAddresses.Name = "uC_MACAddresses";
            // 
            // mGridITSNodes
            // 
            this.mGridITSNodes.AllowDrop = true;
            this.mGridITSNodes.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.mGridITSNodes, "mGridITSNodes");
            gridLevelNode1.LevelTemplate = this.mGridViewMACHAshId_MD;
            gridLevelNode1.RelationName = "AdressHashedIds";
            this.mGridITSNodes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.mGridITSNodes.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mGridITSNodes.LookAndFeel.UseWindowsXPTheme = true;
            this.mGridITSNodes.MainView = this.mGridViewITSNodes;
            this.mGridITSNodes.Name = "mGridITSNodes";
            this.mGridITSNodes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCheckTrace,
            this.riImgComboNodes,
            this.riImgComboStationType,
            this.riColorPick,
            this.riPopupMACContainer});
            this.mGridITSNodes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mGridViewITSNodes,
            this.mGridViewMACHAshId_MD});
            this.mGridITSNodes.DragDrop += new System.Windows.Forms.DragEventHandler(this.mGridITSNodes_DragDrop);
            this.mGridITSNodes.DragOver += new System.Windows.Forms.DragEventHandler(this.mGridITSNodes_DragOver);
            this.mGridITSNodes.DragLeave += new System.EventHandler(this.mGridITSNodes_DragLeave);
            // 
            // mGridViewITSNodes
            // 
            this.mGridViewITSNodes.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mGridViewITSNodes.Appearance.HideSelectionRow.BackColor")));
            this.mGridViewITSNodes.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.mGridViewITSNodes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPin,
            this.colITSName,
            this.ColStationType,
            this.colColor,
            this.colTrace,
            this.colNode});
            this.mGridViewITSNodes.GridControl = this.mGridITSNodes;
            this.mGridViewITSNodes.Name = "mGridViewITSNodes";
            this.mGridViewITSNodes.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.mGridViewITSNodes.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.mGridViewITSNodes.OptionsCustomization.AllowColumnMoving = false;
            this.mGridViewITSNodes.OptionsCustomization.AllowFilter = false;
            this.mGridViewITSNodes.OptionsDetail.AllowZoomDetail = false;
            this.mGridViewITSNodes.OptionsDetail.ShowDetailTabs = false;
            this.mGridViewITSNodes.OptionsFilter.AllowFilterEditor = false;
            this.mGridViewITSNodes.OptionsFind.AllowFindPanel = false;
            this.mGridViewITSNodes.OptionsMenu.EnableColumnMenu = false;
            this.mGridViewITSNodes.OptionsSelection.MultiSelect = true;
            this.mGridViewITSNodes.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mGridViewITSNodes.OptionsView.ShowGroupPanel = false;
            this.mGridViewITSNodes.PaintStyleName = "WindowsXP";
            this.mGridViewITSNodes.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.mGridViewITSNodes_RowCellStyle);
            this.mGridViewITSNodes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mGridViewITSNodes_PopupMenuShowing);
            this.mGridViewITSNodes.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.mGridViewITSNodes_CustomColumnSort);
            this.mGridViewITSNodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mGridViewITSNodes_KeyDown);
            this.mGridViewITSNodes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mGridViewITSNodes_MouseDown);
            this.mGridViewITSNodes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mGridViewITSNodes_MouseMove);
            this.mGridViewITSNodes.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.mGridViewITSNodes_ValidatingEditor);
            // 
            // colPin
            // 
            resources.ApplyResources(this.colPin, "colPin");
            this.colPin.ColumnEdit = this.riCheckTrace;
            this.colPin.FieldName = "Pin";
            this.colPin.Name = "colPin";
            this.colPin.OptionsColumn.AllowMove = false;
            this.colPin.OptionsColumn.AllowShowHide = false;
            this.colPin.OptionsColumn.AllowSize = false;
            this.colPin.OptionsColumn.FixedWidth = true;
            this.colPin.OptionsColumn.ShowCaption = false;
            // 
            // riCheckTrace
            // 
            resources.ApplyResources(this.riCheckTrace, "riCheckTrace");
            this.riCheckTrace.Name = "riCheckTrace";
            this.riCheckTrace.CheckedChanged += new System.EventHandler(this.riCheckTrace_CheckedChanged);
            // 
            // colITSName
            // 
            resources.ApplyResources(this.colITSName, "colITSName");
            this.colITSName.FieldName = "Name";
            this.colITSName.Name = "colITSName";
            this.colITSName.OptionsColumn.AllowMove = false;
            // 
            // ColStationType
            // 
            this.ColStationType.ColumnEdit = this.riImgComboNodes;
            this.ColStationType.FieldName = "StationType";
            this.ColStationType.Name = "ColStationType";
            this.ColStationType.OptionsColumn.AllowEdit = false;
            this.ColStationType.OptionsColumn.AllowFocus = false;
            this.ColStationType.OptionsColumn.AllowMove = false;
            this.ColStationType.OptionsColumn.AllowShowHide = false;
            this.ColStationType.OptionsColumn.AllowSize = false;
            this.ColStationType.OptionsColumn.FixedWidth = true;
            this.ColStationType.OptionsColumn.ShowCaption = false;
            this.ColStationType.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.ColStationType, "ColStationType");
            // 
            // riImgComboNodes
            // 
            resources.ApplyResources(this.riImgComboNodes, "riImgComboNodes");
            this.riImgComboNodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riImgComboNodes.Buttons"))))});
            this.riImgComboNodes.Name = "riImgComboNodes";
            this.riImgComboNodes.SmallImages = this.imgListNodes;
            this.riImgComboNodes.SelectedIndexChanged += new System.EventHandler(this.repositoryItemImageComboNodes_SelectedIndexChanged);
            // 
            // colColor
            // 
            this.colColor.AppearanceHeader.Options.UseTextOptions = true;
            this.colColor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colColor.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.colColor, "colColor");
            this.colColor.ColumnEdit = this.riColorPick;
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowMove = false;
            this.colColor.OptionsColumn.AllowShowHide = false;
            this.colColor.OptionsColumn.AllowSize = false;
            this.colColor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colColor.OptionsColumn.FixedWidth = true;
            this.colColor.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // riColorPick
            // 
            resources.ApplyResources(this.riColorPick, "riColorPick");
            this.riColorPick.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riColorPick.Buttons"))))});
            this.riColorPick.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riColorPick.Name = "riColorPick";
            // 
            // colTrace
            // 
            this.colTrace.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrace.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrace, "colTrace");
            this.colTrace.ColumnEdit = this.riCheckTrace;
            this.colTrace.FieldName = "TraceHighlight";
            this.colTrace.MaxWidth = 120;
            this.colTrace.Name = "colTrace";
            // 
            // colNode
            // 
            resources.ApplyResources(this.colNode, "colNode");
            this.colNode.ColumnEdit = this.riImgComboNodes;
            this.colNode.FieldName = "AssignedNode";
            this.colNode.Name = "colNode";
            this.colNode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // riImgComboStationType
            // 
            resources.ApplyResources(this.riImgComboStationType, "riImgComboStationType");
            this.riImgComboStationType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riImgComboStationType.Buttons"))))});
            this.riImgComboStationType.Name = "riImgComboStationType";
            // 
            // mToolStrip
            // 
            this.mToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDrDwnAssignments,
            this.toolStripSeparator1,
            this.tsImportData,
            this.tsExportData,
            this.tsResetToDefaults,
            this.toolStripSeparator2,
            this.tbGlobalOptions});
            resources.ApplyResources(this.mToolStrip, "mToolStrip");
            this.mToolStrip.Name = "mToolStrip";
            // 
            // tsDrDwnAssignments
            // 
            this.tsDrDwnAssignments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearAssignToolStripMenuItem,
            this.keepAssignToolStripMenuItem,
            this.specificAssignToolStripMenuItem});
            this.tsDrDwnAssignments.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.save_on;
            resources.ApplyResources(this.tsDrDwnAssignments, "tsDrDwnAssignments");
            this.tsDrDwnAssignments.Name = "tsDrDwnAssignments";
            this.tsDrDwnAssignments.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsDrDwnAssignments_DropDownItemClicked);
            // 
            // clearAssignToolStripMenuItem
            // 
            this.clearAssignToolStripMenuItem.AutoToolTip = true;
            this.clearAssignToolStripMenuItem.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.del_content;
            this.clearAssignToolStripMenuItem.Name = "clearAssignToolStripMenuItem";
            resources.ApplyResources(this.clearAssignToolStripMenuItem, "clearAssignToolStripMenuItem");
            this.clearAssignToolStripMenuItem.Tag = "Clear";
            // 
            // keepAssignToolStripMenuItem
            // 
            this.keepAssignToolStripMenuItem.AutoToolTip = true;
            this.keepAssignToolStripMenuItem.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.save_on;
            this.keepAssignToolStripMenuItem.Name = "keepAssignToolStripMenuItem";
            resources.ApplyResources(this.keepAssignToolStripMenuItem, "keepAssignToolStripMenuItem");
            this.keepAssignToolStripMenuItem.Tag = "Keep";
            // 
            // specificAssignToolStripMenuItem
            // 
            this.specificAssignToolStripMenuItem.AutoToolTip = true;
            this.specificAssignToolStripMenuItem.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.ImportSettings;
            this.specificAssignToolStripMenuItem.Name = "specificAssignToolStripMenuItem";
            resources.ApplyResources(this.specificAssignToolStripMenuItem, "specificAssignToolStripMenuItem");
            this.specificAssignToolStripMenuItem.Tag = "Specific";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsImportData
            // 
            this.tsImportData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsImportData.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.arrowImport_16;
            resources.ApplyResources(this.tsImportData, "tsImportData");
            this.tsImportData.Name = "tsImportData";
            this.tsImportData.Click += new System.EventHandler(this.tsImportData_Click);
            // 
            // tsExportData
            // 
            this.tsExportData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsExportData.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.arrowImportExport_16;
            resources.ApplyResources(this.tsExportData, "tsExportData");
            this.tsExportData.Name = "tsExportData";
            this.tsExportData.Click += new System.EventHandler(this.tsSaveExport_Click);
            // 
            // tsResetToDefaults
            // 
            this.tsResetToDefaults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsResetToDefaults.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.Clear;
            resources.ApplyResources(this.tsResetToDefaults, "tsResetToDefaults");
            this.tsResetToDefaults.Name = "tsResetToDefaults";
            this.tsResetToDefaults.Click += new System.EventHandler(this.tsResetToDefaults_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tbGlobalOptions
            // 
            this.tbGlobalOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbGlobalOptions.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.GlobalOptions;
            resources.ApplyResources(this.tbGlobalOptions, "tbGlobalOptions");
            this.tbGlobalOptions.Name = "tbGlobalOptions";
            this.tbGlobalOptions.Click += new System.EventHandler(this.tbGlobalOptions_Click);
            // 
            // imgListNetwork
            // 
            this.imgListNetwork.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListNetwork.ImageStream")));
            this.imgListNetwork.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListNetwork.Images.SetKeyName(0, "databaseWlan.png");
            this.imgListNetwork.Images.SetKeyName(1, "messageWlan.png");
            this.imgListNetwork.Images.SetKeyName(2, "nodeWlan.png");
            this.imgListNetwork.Images.SetKeyName(3, "TXmessageWlan.png");
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.tsStatus});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
            // 
            // tsStatus
            // 
            this.tsStatus.Name = "tsStatus";
            resources.ApplyResources(this.tsStatus, "tsStatus");
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.puCntrMACs);
            this.mainPanel.Controls.Add(this.mGridITSNodes);
            this.mainPanel.Controls.Add(this.splitContainer);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // contextMenuMACHash
            // 
            this.contextMenuMACHash.Name = "contextMenuMACHash";
            resources.ApplyResources(this.contextMenuMACHash, "contextMenuMACHash");
            // 
            // contextMenuITS
            // 
            this.contextMenuITS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeStationToolStripMenuItem});
            this.contextMenuITS.Name = "contextMenuITS";
            resources.ApplyResources(this.contextMenuITS, "contextMenuITS");
            // 
            // removeStationToolStripMenuItem
            // 
            this.removeStationToolStripMenuItem.Name = "removeStationToolStripMenuItem";
            resources.ApplyResources(this.removeStationToolStripMenuItem, "removeStationToolStripMenuItem");
            this.removeStationToolStripMenuItem.Click += new System.EventHandler(this.removeStationToolStripMenuItem_Click);
            // 
            // ObjectManagerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mToolStrip);
            this.Name = "ObjectManagerControl";
            this.Load += new System.EventHandler(this.ObjectManagerControl_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ObjectManagerControl_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGridMACHashedId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewMACHashedId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewMACHAshId_MD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPopupMACContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.puCntrMACs)).EndInit();
            this.puCntrMACs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGridITSNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewITSNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckTrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riImgComboNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riColorPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riImgComboStationType)).EndInit();
            this.mToolStrip.ResumeLayout(false);
            this.mToolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.contextMenuITS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion
		}
	}
