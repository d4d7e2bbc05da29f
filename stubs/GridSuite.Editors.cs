// Stand-in for the grid component suite's editors, repository items and containers, built on Windows
// Forms controls: only the types and members the plug-in uses; options that change nothing the plug-in
// needs are plain settable properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click }
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }

    /// <summary>The options of the suite's views, columns, appearances and looks, all in one bag.</summary>
    public class OptionsSet
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool AllowMove { get; set; }
        public bool AllowShowHide { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowZoomDetail { get; set; }
        public bool EnableMasterViewMode { get; set; }
        public bool ShowDetailTabs { get; set; }
        public bool SmartDetailExpand { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowFindPanel { get; set; }
        public bool EnableColumnMenu { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public OptionsSet Options { get; } = new OptionsSet();
        public OptionsSet TextOptions { get; } = new OptionsSet();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool SaveLiteral { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo }
    public enum CheckStyles { Standard, Style15 }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public class EditorButton
    {
        /// <summary>
        /// The kind is dropped here, whereas the suite's EditorButton keeps it in its Kind property
        /// and draws the matching button.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class ImageComboBoxItem
    {
        /// <summary>
        /// The image index is dropped, unlike the suite's item, which keeps it as ImageIndex.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
        }
        public string Description { get; }
        public object Value { get; }
        public override string ToString() { return Description; }
    }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings, kept on a column; the view builds the editor from them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public event EventHandler CheckedChanged;
        public CheckStyles CheckStyle { get; set; }
        internal void RaiseCheckedChanged(object editor) { CheckedChanged?.Invoke(editor, EventArgs.Empty); }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public event EventHandler SelectedIndexChanged;
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        /// <summary>
        /// SmallImages is never read, so lists and cells show only the descriptions, without the
        /// images the suite draws beside them.
        /// </summary>
        public ImageList SmallImages { get; set; }
        internal void RaiseSelectedIndexChanged(object editor) { SelectedIndexChanged?.Invoke(editor, EventArgs.Empty); }

        /// <summary>The text a cell with this value shows: the description of the item holding it.</summary>
        internal string GetDescription(object value)
        {
            ImageComboBoxItem item = Items.FirstOrDefault(i => Equals(i.Value, value));
            return item == null ? "" : item.Description;
        }
    }

    public class RepositoryItemColorPickEdit : RepositoryItem
    {
        public DevExpress.Utils.HorzAlignment ColorAlignment { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItem { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItem
    {
        public DevExpress.XtraEditors.PopupContainerControl PopupControl { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool CloseOnLostFocus { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowPopupCloseButton { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraGrid.Views.Base;

    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }
        /// <summary>
        /// SplitterPosition is not passed on to SplitterDistance, so setting it does not move the
        /// splitter as it does in the suite.
        /// </summary>
        public int SplitterPosition { get; set; }
        public SplitCollapsePanel CollapsePanel { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A panel that a popup editor drops down under its cell.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        internal ColumnView Owner;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Owner != null && Owner.ActiveEditor is PopupContainerEdit)
                Owner.HideEditor();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && Owner != null)
            {
                Owner.HideEditor();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>The editor open on a cell; EditValue is what a post writes into the row.</summary>
    public class BaseEdit : Panel
    {
        string mErrorText;
        readonly ToolTip mTip = new ToolTip();
        public virtual object EditValue { get; set; }

        /// <summary>A refused value's reason, shown under the editor.</summary>
        public string ErrorText
        {
            get { return mErrorText; }
            // The suite marks an editor's error with an icon and a hint. Here the editor's parts
            // turn MistyRose and a tooltip shows the text below the editor.
            set
            {
                mErrorText = value;
                foreach (Control part in Controls)
                    part.BackColor = string.IsNullOrEmpty(value) ? SystemColors.Window : Color.MistyRose;
                if (string.IsNullOrEmpty(value))
                    mTip.Hide(this);
                else if (IsHandleCreated)
                    mTip.Show(value, this, 0, Height);
            }
        }
    }

    public class PopupContainerEdit : BaseEdit
    {
        public PopupContainerEdit(RepositoryItemPopupContainerEdit properties) { Properties = properties; }
        public RepositoryItemPopupContainerEdit Properties { get; }
        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Convert.ToString(EditValue), Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A text box; with SaveLiteral off, the mask's literal characters are left out of the value.</summary>
    class TextEditor : BaseEdit
    {
        readonly TextBox mBox = new EditBox { Dock = DockStyle.Fill };
        readonly RepositoryItemTextEdit mItem;

        /// <summary>Keeps Enter and Escape for the editor, so the grid does not move the focus first.</summary>
        class EditBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                return keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);
            }
        }

        public TextEditor(RepositoryItemTextEdit item)
        {
            mItem = item;
            Controls.Add(mBox);
        }

        public TextBox Box { get { return mBox; } }

        public override object EditValue
        {
            get
            {
                string text = mBox.Text;
                // Unlike the suite's masked editor, nothing is enforced while typing, whatever the
                // MaskType. The mask only strips from the value every character of it that is not
                // one of these placeholder signs.
                if (mItem != null && !mItem.Mask.SaveLiteral && mItem.Mask.EditMask != null)
                {
                    foreach (char literal in mItem.Mask.EditMask.Where(c => !"09#L?&CAa<>|\\".Contains(c)))
                        text = text.Replace(literal.ToString(), "");
                }
                return text;
            }
            set { mBox.Text = Convert.ToString(value); }
        }
    }

    /// <summary>A drop-down list of the item descriptions; a choice raises SelectedIndexChanged.</summary>
    class ComboEditor : BaseEdit
    {
        readonly ComboBox mBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly RepositoryItemImageComboBox mItem;

        public ComboEditor(RepositoryItemImageComboBox item, object value)
        {
            mItem = item;
            mBox.Items.AddRange(item.Items.ToArray());
            mBox.SelectedIndex = item.Items.FindIndex(i => Equals(i.Value, value));
            mBox.SelectedIndexChanged += (s, e) => item.RaiseSelectedIndexChanged(this);
            Controls.Add(mBox);
        }

        public ComboBox Box { get { return mBox; } }

        public override object EditValue
        {
            get { return mBox.SelectedIndex < 0 ? null : mItem.Items[mBox.SelectedIndex].Value; }
            // A set value is ignored. Unlike the suite's image combo box, the selection comes only
            // from the value given to the constructor or from the user.
            set { }
        }
    }
}
