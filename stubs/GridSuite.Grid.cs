// Stand-in for the grid component suite's grid control and views, built on the Windows Forms
// DataGridView: each view shows its rows in a DataGridView inside the GridControl, a level's template
// view shows the focused main row's child list below the main rows, and editors open over the cells.
// Points in the views' mouse events and hit tests are the GridControl's client coordinates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        object mDataSource;
        bool mBuilt;

        public BaseView MainView { get; set; }
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public OptionsSet LookAndFeel { get; } = new OptionsSet();
        public BaseView FocusedView { get; internal set; }

        public object DataSource
        {
            get { return mDataSource; }
            // Only an IList gives rows. A source such as a DataTable, which the suite binds
            // through IListSource, shows none here.
            set
            {
                mDataSource = value;
                Build();
                ((ColumnView)MainView).SetRows(value as IList);
            }
        }

        public void BeginInit() { }
        public void EndInit() { Build(); }

        /// <summary>The view whose rows lie under a point of this control.</summary>
        public BaseView GetViewAt(Point point)
        {
            return ViewCollection.OfType<ColumnView>().FirstOrDefault(v => v.Grid.Parent == this && v.Grid.Visible && v.Grid.Bounds.Contains(point));
        }

        void Build()
        {
            if (mBuilt || MainView == null)
                return;
            mBuilt = true;
            ColumnView main = (ColumnView)MainView;
            // Each level overwrites Detail and RelationName, so only the last top-level node stays
            // linked and nested levels are never built. The suite shows every relation.
            foreach (GridLevelNode level in LevelTree.Nodes)
            {
                ColumnView detail = (ColumnView)level.LevelTemplate;
                main.Detail = detail;
                main.RelationName = level.RelationName;
                detail.Grid.Dock = DockStyle.Bottom;
                detail.Grid.Height = Math.Max(120, Height * 2 / 5);
                Attach(detail);
            }
            main.Grid.Dock = DockStyle.Fill;
            Attach(main);
            main.Grid.BringToFront();
            FocusedView = main;
        }

        void Attach(ColumnView view)
        {
            view.GridControl = this;
            view.Grid.AllowDrop = AllowDrop;
            view.Grid.DragOver += (s, e) => OnDragOver(e);
            view.Grid.DragDrop += (s, e) => OnDragDrop(e);
            view.Grid.DragLeave += (s, e) => OnDragLeave(e);
            Controls.Add(view.Grid);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        bool mVisible = true;
        int mWidth = 75;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// VisibleIndex only orders the columns when they are first built. Unlike in the suite, -1
        /// does not hide a column and a later change does not move it.
        /// </summary>
        public int VisibleIndex { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public OptionsSet OptionsColumn { get; } = new OptionsSet();
        public OptionsSet OptionsFilter { get; } = new OptionsSet();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        internal DataGridViewColumn Shown;

        public bool Visible
        {
            get { return mVisible; }
            // Hiding a column leaves VisibleIndex as it is, whereas the suite sets it to -1.
            set { mVisible = value; if (Shown != null) Shown.Visible = value; }
        }

        public int Width
        {
            get { return mWidth; }
            set { mWidth = value; if (Shown != null) Shown.Width = value; }
        }

        internal bool Editable
        {
            // A read-only column gets no editor here, while the suite opens one in which the value
            // cannot be changed.
            get { return OptionsColumn.AllowEdit && OptionsColumn.AllowFocus && !OptionsColumn.ReadOnly; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public string PaintStyleName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A view of rows in a DataGridView. Row handles are the indices of the shown rows; with a sort
    /// on a column they map to the list through the sort order.
    /// </summary>
    public class ColumnView : BaseView
    {
        IList mRows;
        List<int> mOrder = new List<int>();
        GridColumn mFocusedColumn, mSortColumn;
        BaseEdit mEditor;
        int mEditorRow;
        GridColumn mEditorColumn;
        internal readonly DataGridView Grid = new DataGridView
        {
            VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            EditMode = DataGridViewEditMode.EditProgrammatically, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window,
        };
        internal ColumnView Detail;
        internal string RelationName;

        public ColumnView()
        {
            Grid.CellValueNeeded += (s, e) => e.Value = GetRowCellValue(e.RowIndex, (GridColumn)Grid.Columns[e.ColumnIndex].Tag);
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.CurrentCellChanged += (s, e) => Grid_CurrentCellChanged();
            Grid.CellClick += (s, e) => OpenEditorByMouse(e.RowIndex, e.ColumnIndex, false);
            Grid.CellDoubleClick += (s, e) => OpenEditorByMouse(e.RowIndex, e.ColumnIndex, true);
            Grid.ColumnHeaderMouseClick += (s, e) => SortBy((GridColumn)Grid.Columns[e.ColumnIndex].Tag);
            Grid.Enter += (s, e) => TakeFocus();
            Grid.KeyDown += Grid_KeyDown;
            Grid.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            Grid.MouseDown += (s, e) => { TakeFocus(); if (mEditor is PopupContainerEdit) HideEditor(); MouseDown?.Invoke(this, Translate(e)); };
            Grid.MouseMove += (s, e) => MouseMove?.Invoke(this, Translate(e));
            Grid.MouseUp += Grid_MouseUp;
        }

        public event EventHandler ShownEditor;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CustomColumnSortEventHandler CustomColumnSort;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public OptionsSet OptionsBehavior { get; } = new OptionsSet();
        public OptionsSet OptionsCustomization { get; } = new OptionsSet();
        public OptionsSet OptionsDetail { get; } = new OptionsSet();
        public OptionsSet OptionsFilter { get; } = new OptionsSet();
        public OptionsSet OptionsFind { get; } = new OptionsSet();
        public OptionsSet OptionsMenu { get; } = new OptionsSet();
        public OptionsSet OptionsSelection { get; } = new OptionsSet();
        public OptionsSet OptionsView { get; } = new OptionsSet();

        public int RowCount { get { return mOrder.Count; } }
        public int DataRowCount { get { return mOrder.Count; } }
        public BaseEdit ActiveEditor { get { return mEditor; } }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public int GetRowHandle(int visibleIndex) { return visibleIndex; }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < mOrder.Count ? mRows[mOrder[rowHandle]] : null;
        }

        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        internal object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
            return property == null ? null : property.GetValue(row);
        }

        public int FocusedRowHandle
        {
            get { return mEditor != null ? mEditorRow : Grid.CurrentCell == null ? -1 : Grid.CurrentCell.RowIndex; }
            set
            {
                if (value < 0 || value >= Grid.RowCount)
                    return;
                GridColumn column = mFocusedColumn != null && mFocusedColumn.Visible ? mFocusedColumn : Columns.FirstOrDefault(c => c.Visible);
                Grid.CurrentCell = Grid[column.Shown.Index, value];
            }
        }

        public GridColumn FocusedColumn
        {
            get { return mEditor != null ? mEditorColumn : mFocusedColumn; }
            set
            {
                mFocusedColumn = value;
                if (Grid.CurrentCell != null && value != null && value.Visible)
                    Grid.CurrentCell = Grid[value.Shown.Index, Grid.CurrentCell.RowIndex];
            }
        }

        public void SelectRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < Grid.RowCount)
                Grid.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection() { Grid.ClearSelection(); }

        /// <summary>The selected rows in order; with none selected, the focused row.</summary>
        public int[] GetSelectedRows()
        {
            int[] rows = Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return rows.Length > 0 || FocusedRowHandle < 0 ? rows : new[] { FocusedRowHandle };
        }

        /// <summary>Shows the rows' current values.</summary>
        public void RefreshData() { Sync(); }

        /// <summary>Opens the editor of the focused cell.</summary>
        public void ShowEditor()
        {
            HideEditor();
            int row = FocusedRowHandle;
            GridColumn column = mFocusedColumn;
            if (row < 0 || column == null || !column.Editable)
                return;
            object value = GetRowCellValue(row, column);
            RepositoryItem item = column.ColumnEdit;
            BaseEdit editor = item is RepositoryItemImageComboBox ? new ComboEditor((RepositoryItemImageComboBox)item, value)
                : item is RepositoryItemPopupContainerEdit ? new PopupContainerEdit((RepositoryItemPopupContainerEdit)item)
                : item is RepositoryItemCheckEdit || item is RepositoryItemColorPickEdit ? new BaseEdit()
                : (BaseEdit)new TextEditor(item as RepositoryItemTextEdit);
            if (!(editor is ComboEditor))
                editor.EditValue = value;
            editor.Bounds = Grid.GetCellDisplayRectangle(column.Shown.Index, row, false);
            mEditor = editor;
            mEditorRow = row;
            mEditorColumn = column;
            Grid.Controls.Add(editor);
            editor.Focus();
            if (editor is TextEditor)
            {
                TextBox box = ((TextEditor)editor).Box;
                box.KeyDown += (s, e) => EditorKeyDown(editor, e);
                // Only text editors raise CellValueChanging here. Check, list and colour editors
                // do not, as they would in the suite.
                box.TextChanged += (s, e) => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, column, editor.EditValue));
                box.Leave += (s, e) => { if (mEditor == editor && PostEditor()) HideEditor(); };
                box.Focus();
            }
            ShownEditor?.Invoke(this, EventArgs.Empty);
            // The popup drops down as soon as the editor opens. ShowDropDown, CloseOnLostFocus,
            // PopupSizeable and ShowPopupCloseButton are never read.
            PopupContainerControl popup = editor is PopupContainerEdit ? ((PopupContainerEdit)editor).Properties.PopupControl : null;
            if (popup != null && mEditor == editor)
            {
                Point below = popup.Parent.PointToClient(Grid.PointToScreen(new Point(editor.Left, editor.Bottom)));
                popup.Location = new Point(Math.Max(0, Math.Min(below.X, popup.Parent.Width - popup.Width)), Math.Max(0, Math.Min(below.Y, popup.Parent.Height - popup.Height)));
                popup.Owner = this;
                popup.Visible = true;
                popup.BringToFront();
                popup.SelectNextControl(popup, true, true, true, true);
            }
        }

        /// <summary>Validates the open editor's value and writes it into the row; false when refused.</summary>
        public bool PostEditor()
        {
            BaseEdit editor = mEditor;
            // A popup editor's value is never validated or written into the row here, unlike the
            // suite's PostEditor, which posts any open editor.
            if (editor == null || editor is PopupContainerEdit)
                return true;
            int row = mEditorRow;
            GridColumn column = mEditorColumn;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(editor.EditValue);
            ValidatingEditor?.Invoke(this, args);
            editor.ErrorText = args.Valid ? null : args.ErrorText;
            if (row >= 0 && column.Shown != null)
                Grid[column.Shown.Index, row].ErrorText = editor.ErrorText;
            if (!args.Valid)
                return false;
            object target = GetRow(row);
            PropertyDescriptor property = target == null ? null : TypeDescriptor.GetProperties(target)[column.FieldName];
            if (property != null && !property.IsReadOnly)
                property.SetValue(target, args.Value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, column, args.Value));
            Sync();
            return true;
        }

        public void HideEditor()
        {
            BaseEdit editor = mEditor;
            mEditor = null;
            if (editor == null)
                return;
            editor.ErrorText = null;
            if (mEditorRow < Grid.RowCount && mEditorColumn.Shown != null)
                Grid[mEditorColumn.Shown.Index, mEditorRow].ErrorText = "";
            PopupContainerControl popup = editor is PopupContainerEdit ? ((PopupContainerEdit)editor).Properties.PopupControl : null;
            if (popup != null)
                popup.Visible = false;
            Grid.Controls.Remove(editor);
            if (Grid.IsHandleCreated)
                Grid.BeginInvoke(new Action(editor.Dispose));
            Grid.Focus();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            DataGridView.HitTestInfo hit = Grid.HitTest(point.X - Grid.Left, point.Y - Grid.Top);
            return new GridHitInfo
            {
                HitPoint = point, RowHandle = hit.RowIndex, InRow = hit.RowIndex >= 0, InRowCell = hit.Type == DataGridViewHitTestType.Cell,
            };
        }

        internal void SetRows(IList rows)
        {
            IBindingList old = mRows as IBindingList;
            if (old != null)
                old.ListChanged -= Rows_ListChanged;
            mRows = rows;
            IBindingList list = rows as IBindingList;
            if (list != null)
                list.ListChanged += Rows_ListChanged;
            HideEditor();
            Sync();
        }

        void Rows_ListChanged(object sender, ListChangedEventArgs e)
        {
            HideEditor();
            Sync();
        }

        /// <summary>Brings the shown rows, their order and the detail rows in line with the list.</summary>
        void Sync()
        {
            if (Grid.Columns.Count == 0)
                BuildColumns();
            int count = mRows == null ? 0 : mRows.Count;
            mOrder = Enumerable.Range(0, count).ToList();
            if (mSortColumn != null)
                mOrder = mOrder.OrderBy(i => i, Comparer<int>.Create(CompareRows)).ToList();
            if (Grid.RowCount != count)
                Grid.RowCount = count;
            GridView grid = this as GridView;
            // Any non-empty EvenRow colour applies here. The suite uses EvenRow only when
            // OptionsView.EnableAppearanceEvenRow is set.
            if (grid != null && !grid.Appearance.EvenRow.BackColor.IsEmpty)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = grid.Appearance.EvenRow.BackColor;
            Grid.Invalidate();
            UpdateDetail();
        }

        void BuildColumns()
        {
            Grid.MultiSelect = OptionsSelection.MultiSelect;
            foreach (GridColumn column in Columns.OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn shown = column.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                shown.HeaderText = column.OptionsColumn.ShowCaption ? column.Caption : "";
                shown.Width = column.Width;
                shown.Visible = column.Visible;
                shown.Tag = column;
                shown.SortMode = column.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                column.Shown = shown;
                Grid.Columns.Add(shown);
            }
        }

        void UpdateDetail()
        {
            if (Detail == null)
                return;
            object row = GetFocusedRow();
            PropertyDescriptor relation = row == null ? null : TypeDescriptor.GetProperties(row)[RelationName];
            IList children = relation == null ? null : relation.GetValue(row) as IList;
            if (children != Detail.mRows)
                Detail.SetRows(children);
            else
                Detail.Sync();
        }

        void SortBy(GridColumn column)
        {
            if (column.OptionsColumn.AllowSort == DefaultBoolean.False)
                return;
            // Each header click sorts ascending. Unlike in the suite, a second click does not
            // reverse the order, and no sort glyph is drawn.
            mSortColumn = column;
            Sync();
        }

        int CompareRows(int first, int second)
        {
            CustomColumnSortEventArgs args = new CustomColumnSortEventArgs
            {
                Column = mSortColumn,
                Value1 = TypeDescriptor.GetProperties(mRows[first])[mSortColumn.FieldName]?.GetValue(mRows[first]),
                Value2 = TypeDescriptor.GetProperties(mRows[second])[mSortColumn.FieldName]?.GetValue(mRows[second]),
            };
            if (mSortColumn.SortMode == ColumnSortMode.Custom)
                CustomColumnSort?.Invoke(this, args);
            // Without a handled custom sort, values compare as text in the current culture, so 10
            // sorts before 9. The suite compares Default and Value sorts by value.
            return args.Handled ? args.Result : string.Compare(Convert.ToString(args.Value1), Convert.ToString(args.Value2), StringComparison.CurrentCulture);
        }

        void TakeFocus()
        {
            if (GridControl != null)
                GridControl.FocusedView = this;
        }

        void Grid_CurrentCellChanged()
        {
            if (Grid.CurrentCell != null)
                mFocusedColumn = (GridColumn)Grid.CurrentCell.OwningColumn.Tag;
            UpdateDetail();
        }

        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = (GridColumn)Grid.Columns[e.ColumnIndex].Tag;
            RepositoryItemImageComboBox combo = column.ColumnEdit as RepositoryItemImageComboBox;
            if (combo != null)
                e.Value = combo.GetDescription(e.Value);
            if (e.Value is Color)
            {
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = (Color)e.Value;
                e.Value = "";
            }
            RowCellStyleEventArgs args = new RowCellStyleEventArgs(e.RowIndex, column);
            args.Appearance.ForeColor = e.CellStyle.ForeColor;
            OnRowCellStyle(args);
            // Only the handler's ForeColor reaches the cell. A BackColor set in RowCellStyle is
            // dropped, unlike in the suite.
            e.CellStyle.ForeColor = args.Appearance.ForeColor;
        }

        internal virtual void OnRowCellStyle(RowCellStyleEventArgs e) { }
        internal virtual void OnPopupMenuShowing(PopupMenuShowingEventArgs e) { }

        void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            TakeFocus();
            GridHitInfo hit = CalcHitInfo(Translate(e).Location);
            if (hit.InRow && !Grid.Rows[hit.RowHandle].Selected)
            {
                FocusedRowHandle = hit.RowHandle;
                ClearSelection();
                SelectRow(hit.RowHandle);
            }
            // No menu of the suite's own is shown and Allow is never read, so a handler that wants
            // a menu must show it itself.
            OnPopupMenuShowing(new PopupMenuShowingEventArgs(hit));
        }

        void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
            // Only F2 and Enter open the editor. Typing a character does not, as it would in the
            // suite.
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter)
            {
                ShowEditor();
                e.Handled = true;
            }
        }

        void EditorKeyDown(BaseEdit editor, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && PostEditor())
                HideEditor();
            else if (e.KeyCode == Keys.Escape)
                HideEditor();
        }

        /// <summary>
        /// A click opens check, list and colour editors: a check box flips, a list drops down, a
        /// colour is picked. A double click opens text and popup editors.
        /// </summary>
        void OpenEditorByMouse(int row, int columnIndex, bool doubleClick)
        {
            if (row < 0 || columnIndex < 0)
                return;
            RepositoryItem item = ((GridColumn)Grid.Columns[columnIndex].Tag).ColumnEdit;
            bool byClick = item is RepositoryItemCheckEdit || item is RepositoryItemImageComboBox || item is RepositoryItemColorPickEdit;
            // OptionsBehavior.EditorShowMode is never read. Text and popup cells always need a
            // double click, and check, list and colour cells a single one.
            if (byClick == doubleClick)
                return;
            ShowEditor();
            BaseEdit editor = mEditor;
            if (editor == null)
                return;
            if (item is RepositoryItemCheckEdit)
            {
                editor.EditValue = !(editor.EditValue is bool && (bool)editor.EditValue);
                ((RepositoryItemCheckEdit)item).RaiseCheckedChanged(editor);
            }
            else if (editor is ComboEditor)
                ((ComboEditor)editor).Box.DroppedDown = true;
            else if (item is RepositoryItemColorPickEdit)
            {
                // A Windows colour dialog stands in for the suite's drop-down palette. A cancel
                // leaves the row as it was, and the editor closes either way.
                using (ColorDialog dialog = new ColorDialog { Color = (Color)editor.EditValue })
                {
                    if (dialog.ShowDialog(Grid) == DialogResult.OK)
                    {
                        editor.EditValue = dialog.Color;
                        PostEditor();
                    }
                }
                HideEditor();
            }
        }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo) { HitInfo = hitInfo; }
        public GridHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        public event RowCellStyleEventHandler RowCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        internal override void OnRowCellStyle(RowCellStyleEventArgs e)
        {
            RowCellStyle?.Invoke(this, e);
        }

        internal override void OnPopupMenuShowing(PopupMenuShowingEventArgs e) { PopupMenuShowing?.Invoke(this, e); }
    }
}
