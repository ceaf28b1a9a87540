// Stand-in for the DevExpress WinForms suite (XtraEditors): forms, message box, buttons, labels and
// editors, each a plain WinForms control or a control hosting one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleLeft,
        MiddleCenter
    }

    public enum LabelAutoSizeMode
    {
        Default,
        Horizontal,
        Vertical,
        None
    }

    public enum SplitCollapsePanel
    {
        None,
        Panel1,
        Panel2
    }

    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    /// <summary>
    /// A form that takes the active skin's colours when it loads.
    /// </summary>
    public class XtraForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            UserLookAndFeel.Apply(this);
            base.OnLoad(e);
        }
    }

    public class XtraUserControl : UserControl
    {
    }

    /// <summary>
    /// Shows the system message box in this stub, unlike DevExpress, which draws its own skinned
    /// dialog.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
            => MessageBox.Show(text, caption, buttons);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button owner;

        internal SimpleButtonImageOptions(Button owner) => this.owner = owner;

        public Image Image
        {
            get => owner.Image;
            set
            {
                owner.Image = value;
                owner.ImageAlign = ContentAlignment.MiddleLeft;
                owner.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        /// <summary>
        /// Location is ignored in this stub, and setting Image always puts the image left of the
        /// text. In DevExpress, MiddleCenter centres the image.
        /// </summary>
        public ImageLocation Location { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() => ImageOptions = new SimpleButtonImageOptions(this);

        public SimpleButtonImageOptions ImageOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool AllowFocus
        {
            get => GetStyle(ControlStyles.Selectable);
            set => SetStyle(ControlStyles.Selectable, value);
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl() => AutoSize = true;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                // Vertical turns auto-size off in this stub. In DevExpress, Vertical keeps the
                // width, wraps the text and grows the height.
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    /// <summary>
    /// A label whose whole text is a link; a click on it raises HyperlinkClick.
    /// </summary>
    public class HyperlinkLabelControl : LinkLabel
    {
        public HyperlinkLabelControl() => AutoSize = true;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event HyperlinkClickEventHandler HyperlinkClick;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            LinkArea = new LinkArea(0, Text?.Length ?? 0);
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs());
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// Two panels; SplitterPosition is the size of the fixed panel (Panel1 unless Panel2 is fixed).
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int position = -1;
        private bool applying;
        private bool collapsed;

        public SplitContainerControl()
        {
            SplitterMoved += (s, e) =>
            {
                if (!applying)
                    position = FixedPanel == SplitFixedPanel.Panel2 ? Total - SplitterDistance - SplitterWidth : SplitterDistance;
            };
        }

        public SplitCollapsePanel CollapsePanel { get; set; }

        public new SplitFixedPanel FixedPanel
        {
            get => (SplitFixedPanel)base.FixedPanel;
            set => base.FixedPanel = (FixedPanel)value;
        }

        public int SplitterPosition
        {
            get => position;
            set { position = value; ApplyPosition(); }
        }

        public bool Collapsed
        {
            get => collapsed;
            set
            {
                collapsed = value;
                Panel1Collapsed = value && CollapsePanel == SplitCollapsePanel.Panel1;
                Panel2Collapsed = value && CollapsePanel == SplitCollapsePanel.Panel2;
            }
        }

        /// <summary>
        /// The parent's: bindings of the controls inside wait for the page's context, as in a panel.
        /// </summary>
        public override BindingContext BindingContext
        {
            get => Parent?.BindingContext;
            set { }
        }

        private int Total => Orientation == Orientation.Vertical ? Width : Height;

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyPosition();
        }

        private void ApplyPosition()
        {
            if (position < 0)
                return;
            int distance = FixedPanel == SplitFixedPanel.Panel2 ? Total - position - SplitterWidth : position;
            if (distance < Panel1MinSize || distance > Total - Panel2MinSize - SplitterWidth)
                return;
            applying = true;
            try
            {
                SplitterDistance = distance;
            }
            finally
            {
                applying = false;
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class BaseEdit : Control
    {
        private object editValue;

        public virtual object EditValue
        {
            get => editValue;
            set { editValue = value; OnEditValueChanged(); }
        }

        public object MenuManager { get; set; }
        public string ToolTip { get; set; }

        protected override Size DefaultSize => new Size(100, 20);

        public event EventHandler EditValueChanged;

        protected void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        protected void Host(Control inner)
        {
            inner.Dock = DockStyle.Fill;
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(inner);
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box = new TextBox();
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
            : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.Changed += ApplyProperties;
            Box.TextChanged += (s, e) =>
            {
                OnTextChanged(e);
                OnEditValueChanged();
            };
            Host(Box);
            Height = Box.PreferredHeight;
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties => properties;

        public override string Text
        {
            get => Box.Text;
            set => Box.Text = value;
        }

        /// <summary>
        /// Assigned values are stored as their text here, so an int set here reads back as a
        /// string. DevExpress keeps the assigned object until the user edits it.
        /// </summary>
        public override object EditValue
        {
            get => Box.Text;
            set => Box.Text = value?.ToString() ?? "";
        }

        protected virtual void ApplyProperties()
        {
            Box.ReadOnly = properties.ReadOnly;
            Box.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
            : base(new RepositoryItemMemoEdit())
        {
            Box.Multiline = true;
            Box.WordWrap = true;
            // Mono's dock layout keeps a docked TextBox at one line inside a plain Control.
            Resize += (s, e) => Box.Height = ClientSize.Height;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Box.ScrollBars = Properties.ScrollBars;
        }
    }

    /// <summary>
    /// A text box with the buttons of Properties.Buttons beside it; a click raises ButtonClick.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> buttons = new List<Button>();

        public ButtonEdit()
            : this(new RepositoryItemButtonEdit())
        {
        }

        protected ButtonEdit(RepositoryItemButtonEdit properties)
            : base(properties)
        {
            properties.Buttons.Changed += BuildButtons;
            BuildButtons();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // DisableTextEditor is treated as Standard in this stub, so typing stays allowed. In
            // DevExpress it blocks typing while the buttons still work.
            Box.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
        }

        private void BuildButtons()
        {
            foreach (Button old in buttons)
                old.Dispose();
            buttons.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible)
                    continue;
                // Kind is ignored in this stub: any button without a caption or image shows an
                // ellipsis. DevExpress draws a glyph per kind, such as a cross for Close.
                Button button = new Button
                {
                    Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = editorButton.Width > 0 ? editorButton.Width : 24,
                    Text = editorButton.Caption == "" && editorButton.ImageOptions.Image == null ? "…" : editorButton.Caption,
                    Image = editorButton.ImageOptions.Image,
                    Enabled = editorButton.Enabled
                };
                button.Click += (s, e) => Properties.RaiseButtonClick(this);
                buttons.Add(button);
                Controls.Add(button);
            }
        }
    }

    /// <summary>
    /// A path box: PathChanged follows a new Path or Enter in the box.
    /// </summary>
    public class BreadCrumbEdit : TextEdit
    {
        public BreadCrumbEdit()
        {
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    PathChanged?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        public string Path
        {
            get => Text;
            set
            {
                Text = value;
                PathChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler PathChanged;
    }

    /// <summary>
    /// A picture box; EditValue is an Image or the bytes of one.
    /// </summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox box = new PictureBox();
        private object editValue;

        public PictureEdit()
        {
            Properties.Changed += () => box.SizeMode = RepositoryItemPictureEdit.ToBoxMode(Properties.SizeMode);
            Host(box);
            box.SizeMode = RepositoryItemPictureEdit.ToBoxMode(Properties.SizeMode);
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public Image Image
        {
            get => box.Image;
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                UiThread.Run(this, () => box.Image = RepositoryItemPictureEdit.ToImage(value));
                OnEditValueChanged();
            }
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox();

        public CheckEdit()
        {
            box.CheckedChanged += (s, e) => OnEditValueChanged();
            Host(box);
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public bool Checked
        {
            get => box.Checked;
            set => box.Checked = value;
        }

        public override string Text
        {
            get => box.Text;
            set => box.Text = value;
        }

        public override object EditValue
        {
            get => box.Checked;
            set => box.Checked = value is bool b && b;
        }
    }

    /// <summary>
    /// A column of radio buttons, one per item of Properties.Items; EditValue is the chosen item's value.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel
        {
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoScroll = true
        };
        private object editValue;
        private bool syncing;

        public RadioGroup()
        {
            Properties.Items.Changed += () => UiThread.Run(this, BuildButtons);
            Host(panel);
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public override object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                UiThread.Run(this, SyncChecks);
                OnEditValueChanged();
            }
        }

        private void BuildButtons()
        {
            while (panel.Controls.Count > 0)
                panel.Controls[0].Dispose();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton button = new RadioButton { Text = item.Description, Tag = item, AutoSize = true };
                button.CheckedChanged += (s, e) =>
                {
                    if (button.Checked && !syncing)
                        EditValue = item.Value;
                };
                panel.Controls.Add(button);
            }
            SyncChecks();
        }

        private void SyncChecks()
        {
            syncing = true;
            foreach (RadioButton button in panel.Controls)
                button.Checked = Equals(((RadioGroupItem)button.Tag).Value, editValue);
            syncing = false;
        }
    }

    /// <summary>
    /// A checked list of the objects of DataSource: each shows its DisplayMember and its check is its
    /// CheckMember property, both ways.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private object dataSource;
        private IList list;
        private string displayMember;
        private string checkMember;
        private bool syncing;
        private readonly List<INotifyPropertyChanged> watched = new List<INotifyPropertyChanged>();

        private class Entry
        {
            public CheckedListBoxControl Owner;
            public object Item;

            public override string ToString()
                => (FieldAccessor.GetValue(Item, Owner.displayMember) ?? Item)?.ToString() ?? "";
        }

        public new object DataSource
        {
            get => dataSource;
            set
            {
                if (list is IBindingList oldList)
                    oldList.ListChanged -= List_ListChanged;
                dataSource = value;
                list = value as IList ?? (value as IListSource)?.GetList();
                if (list is IBindingList newList)
                    newList.ListChanged += List_ListChanged;
                Rebuild();
            }
        }

        public new string DisplayMember
        {
            get => displayMember;
            set { displayMember = value; Rebuild(); }
        }

        public new string ValueMember { get; set; }

        public string CheckMember
        {
            get => checkMember;
            set { checkMember = value; Rebuild(); }
        }

        /// <summary>
        /// Raised after a check changed and was written to the item's CheckMember.
        /// </summary>
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        public void CheckAll() => SetAll(true);

        public void UnCheckAll() => SetAll(false);

        private void SetAll(bool value)
        {
            for (int i = 0; i < Items.Count; i++)
                SetItemChecked(i, value);
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (syncing)
                return;
            syncing = true;
            FieldAccessor.SetValue(((Entry)Items[ice.Index]).Item, checkMember, ice.NewValue == CheckState.Checked);
            syncing = false;
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs());
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
                Rebuild();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (syncing)
                return;
            UiThread.Run(this, () =>
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((Entry)Items[i]).Item != sender)
                        continue;
                    syncing = true;
                    SetItemChecked(i, IsChecked(sender));
                    Items[i] = Items[i];
                    syncing = false;
                }
            });
        }

        private bool IsChecked(object item) => FieldAccessor.GetValue(item, checkMember) is bool b && b;

        private void Rebuild()
        {
            UiThread.Run(this, () =>
            {
                foreach (INotifyPropertyChanged item in watched)
                    item.PropertyChanged -= Item_PropertyChanged;
                watched.Clear();
                syncing = true;
                BeginUpdate();
                Items.Clear();
                if (list != null)
                {
                    foreach (object item in list)
                    {
                        Items.Add(new Entry { Owner = this, Item = item }, IsChecked(item));
                        if (item is INotifyPropertyChanged notify)
                        {
                            notify.PropertyChanged += Item_PropertyChanged;
                            watched.Add(notify);
                        }
                    }
                }
                EndUpdate();
                syncing = false;
            });
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Ellipsis,
        Close,
        Right,
        Left,
        Search,
        Delete,
        OK
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        Squeeze
    }

    public enum CameraMenuItemVisibility
    {
        Auto,
        Never
    }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind) => Kind = kind;

        /// <summary>
        /// The shortcut, appearances, super tip and tool tip anchor are dropped in this stub. In
        /// DevExpress, the shortcut presses the button from the keyboard.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            ToolTip = toolTip;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public string ToolTip { get; set; }
        public object Tag { get; set; }

    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
    }

    /// <summary>
    /// Carries no Button in this stub, so handlers cannot tell which button was pressed. DevExpress
    /// passes it as e.Button.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) => EditValue = editValue;

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>
    /// Empty in this stub, unlike DevExpress, whose arguments give the item's Index and new State.
    /// </summary>
    public class ItemCheckEventArgs : EventArgs
    {
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class RadioGroupItem
    {
        private string description;

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            this.description = description;
        }

        internal RadioGroupItemCollection Owner { get; set; }
        public object Value { get; set; }

        public string Description
        {
            get => description;
            set { description = value; Owner?.OnChanged(); }
        }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        protected override void InsertItem(int index, RadioGroupItem item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }
    }
}
