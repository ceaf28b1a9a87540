// Stand-in for the DevExpress WinForms suite (XtraBars, XtraBars.Ribbon): bar items shown as
// tool strip items in menus, tool bars, status bars, the ribbon's quick toolbar and popup menus.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        Caption = 1,
        PaintStyle = 2
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionGlyph
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) => Item = item;

        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        private readonly BarItem owner;
        private Image image;

        internal BarItemImageOptions(BarItem owner) => this.owner = owner;

        public Image Image
        {
            get => image;
            set { image = value; owner.Refresh(); }
        }

        /// <summary>
        /// LargeImage is stored but never drawn, because views show only Image. DevExpress uses the
        /// large image for large ribbon buttons.
        /// </summary>
        public Image LargeImage { get; set; }
    }

    /// <summary>
    /// One appearance of an item in a bar, menu or quick toolbar.
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        /// <summary>
        /// The user-defined flags and paint style are dropped here, so the link shows the item's
        /// own caption and image. DevExpress applies the paint style to this link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
            : this(item, false)
        {
        }

        /// <summary>
        /// Only item and beginGroup are kept. The per-link caption, visibility, enabled state,
        /// width, image and paint style that DevExpress applies to this link are ignored.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible,
            bool enabled, int width, object image, BarItemPaintStyle paintStyle)
            : this(item, beginGroup)
        {
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class LinkCollection : NotifyingCollection<LinkPersistInfo>
    {
        public LinkPersistInfo Add(BarItem item) => Add(item, false);

        public LinkPersistInfo Add(BarItem item, bool beginGroup)
        {
            LinkPersistInfo link = new LinkPersistInfo(item, beginGroup);
            Add(link);
            return link;
        }

        internal void Fill(ToolStripItemCollection target, bool inMenu)
        {
            Clear(target);
            foreach (LinkPersistInfo link in this)
            {
                if (link.Item == null)
                    continue;
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(inMenu));
            }
        }

        private static void Clear(ToolStripItemCollection target)
        {
            List<ToolStripItem> old = target.Cast<ToolStripItem>().ToList();
            target.Clear();
            foreach (ToolStripItem view in old)
            {
                if (view is ToolStripDropDownItem dropDown)
                    Clear(dropDown.DropDownItems);
                view.Dispose();
            }
        }
    }

    public abstract class BarItem : Component
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;

        protected BarItem() => ImageOptions = new BarItemImageOptions(this);

        public string Caption
        {
            get => caption;
            set { caption = value; Refresh(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; Refresh(); }
        }

        public BarItemVisibility Visibility
        {
            get => visibility;
            set { visibility = value; Refresh(); }
        }

        public BarItemImageOptions ImageOptions { get; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AllowRightClickInMenu { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => OnClick();

        protected virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        protected abstract ToolStripItem CreateViewCore(bool inMenu);

        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = CreateViewCore(inMenu);
            view.Click += (s, e) => OnClick();
            view.Disposed += (s, e) => views.Remove(view);
            views.Add(view);
            UpdateView(view);
            return view;
        }

        internal void Refresh()
        {
            foreach (ToolStripItem view in views.ToArray())
                UiThread.Run(view.Owner, () => UpdateView(view));
        }

        protected IEnumerable<ToolStripItem> Views => views.ToArray();

        protected virtual void UpdateView(ToolStripItem view)
        {
            view.Text = Caption;
            view.Image = ImageOptions.Image;
            view.ImageScaling = view is ToolStripMenuItem ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None;
            view.DisplayStyle = ImageOptions.Image == null ? ToolStripItemDisplayStyle.Text
                : string.IsNullOrEmpty(Caption) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            view.Enabled = Enabled;
            view.Available = Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;
        }
    }

    public class BarButtonItem : BarItem
    {
        protected override ToolStripItem CreateViewCore(bool inMenu)
            => inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
    }

    public class BarCheckItem : BarButtonItem
    {
        private bool isChecked;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Refresh();
            }
        }

        public bool BindableChecked
        {
            get => Checked;
            set => Checked = value;
        }

        /// <summary>
        /// A click toggles Checked, then raises ItemClick.
        /// </summary>
        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem menuItem)
                menuItem.Checked = Checked;
            else if (view is ToolStripButton button)
                button.Checked = Checked;
        }
    }

    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem CreateViewCore(bool inMenu)
            => new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo.Changed += () =>
            {
                foreach (ToolStripItem view in Views)
                    UiThread.Run(view.Owner, () => LinksPersistInfo.Fill(((ToolStripDropDownItem)view).DropDownItems, true));
            };
        }

        public LinkCollection LinksPersistInfo { get; } = new LinkCollection();

        public LinkPersistInfo AddItem(BarItem item) => LinksPersistInfo.Add(item);

        protected override void OnClick() { }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            LinksPersistInfo.Fill(view.DropDownItems, true);
            view.DropDownOpening += (s, e) => UserLookAndFeel.Apply(view.DropDown);
            return view;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>
    /// A tool strip (a status strip when docked at the bottom) placed in the dock control that matches
    /// its dock style.
    /// </summary>
    public class Bar
    {
        private ToolStrip strip;
        private BarDockStyle dockStyle = BarDockStyle.Top;
        private StandaloneBarDockControl standaloneBarDockControl;

        public Bar()
        {
            LinksPersistInfo.Changed += () =>
            {
                if (strip != null)
                    UiThread.Run(strip, () => LinksPersistInfo.Fill(strip.Items, false));
            };
        }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinkCollection LinksPersistInfo { get; } = new LinkCollection();

        public BarDockStyle DockStyle
        {
            get => dockStyle;
            set { dockStyle = value; Place(); }
        }

        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get => standaloneBarDockControl;
            set { standaloneBarDockControl = value; Place(); }
        }

        public LinkPersistInfo AddItem(BarItem item) => LinksPersistInfo.Add(item);

        internal void Place()
        {
            BarDockControl host = DockStyle == BarDockStyle.Standalone ? StandaloneBarDockControl : Manager?.GetDockControl(DockStyle);
            if (host == null)
                return;
            // Any bar docked at the bottom becomes a status strip here, whether or not it is the
            // manager's StatusBar. In DevExpress a bottom-docked toolbar stays a toolbar, and only
            // the StatusBar bar is drawn as a status bar.
            bool status = DockStyle == BarDockStyle.Bottom;
            if (strip == null || strip is StatusStrip != status)
            {
                strip?.Dispose();
                strip = status ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                LinksPersistInfo.Fill(strip.Items, false);
            }
            host.Host(strip);
        }
    }

    public class BarCollection : Collection<Bar>
    {
        private readonly BarManager manager;

        internal BarCollection(BarManager manager) => this.manager = manager;

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
                Add(bar);
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
            item.Place();
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private Bar statusBar;

        public BarManager() => Bars = new BarCollection(this);

        public BarManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public BarCollection Bars { get; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowItemAnimatedHighlighting { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool DockingEnabled { get; set; }

        public Control Form
        {
            get => form;
            set { form = value; PlaceBars(); }
        }

        public Bar StatusBar
        {
            get => statusBar;
            set
            {
                statusBar = value;
                if (value == null)
                    return;
                if (!Bars.Contains(value))
                    Bars.Add(value);
                value.DockStyle = BarDockStyle.Bottom;
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            PlaceBars();
        }

        private void PlaceBars()
        {
            foreach (Bar bar in Bars)
                bar.Place();
        }

        internal BarDockControl GetDockControl(BarDockStyle style)
        {
            // None falls back to the top edge here, so a bar with BarDockStyle.None docks at the
            // top instead of floating at FloatLocation as in DevExpress. DockRow and DockCol are
            // ignored as well.
            DockStyle dock = style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right
                : style == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
            BarDockControl found = DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == dock);
            if (found == null && Form != null)
            {
                found = new BarDockControl { Dock = dock, Manager = this, Height = 0 };
                DockControls.Add(found);
                Form.Controls.Add(found);
            }
            return found;
        }
    }

    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }

        internal void Host(ToolStrip strip)
        {
            if (strip.Parent != this)
            {
                strip.Dock = DockStyle.Top;
                strip.SizeChanged += (s, e) => FitStrips();
                Controls.Add(strip);
            }
            FitStrips();
        }

        private void FitStrips() => Height = Controls.OfType<ToolStrip>().Sum(s => s.Height);
    }

    public class StandaloneBarDockControl : BarDockControl
    {
    }

    /// <summary>
    /// A context menu of its links opened at a screen point.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu() { }

        public PopupMenu(IContainer container) => container?.Add(this);

        public LinkCollection ItemLinks { get; } = new LinkCollection();
        public string Name { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public DefaultBoolean ShowNavigationHeader { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public BarManager Manager { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            if (menu == null)
                menu = new ContextMenuStrip();
            ItemLinks.Fill(menu.Items, true);
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
            {
                menu.Items.Insert(0, new ToolStripSeparator());
                menu.Items.Insert(0, new ToolStripLabel(MenuCaption) { Font = new Font(menu.Font, FontStyle.Bold) });
            }
            UserLookAndFeel.Apply(menu);
            menu.Show(screenPoint);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                menu?.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonCaptionAlignment
    {
        Default,
        Left,
        Right
    }

    public enum ShowPageHeadersMode
    {
        Default,
        Show,
        Hide
    }

    public class RibbonQuickToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>
    /// A strip docked at the top of the form showing the quick toolbar links as a menu.
    /// </summary>
    public class RibbonControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Only the quick toolbar links are shown, as a menu strip of fixed height. The pages,
        /// groups, application button and caption options that DevExpress draws are not rendered.
        /// </summary>
        private readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 27;
            Controls.Add(menu);
            QuickToolbarItemLinks.Changed += () => UiThread.Run(menu, () => QuickToolbarItemLinks.Fill(menu.Items, true));
        }

        public List<BarItem> Items { get; } = new List<BarItem>();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public LinkCollection QuickToolbarItemLinks { get; } = new LinkCollection();
        public RibbonQuickToolbar Toolbar { get; } = new RibbonQuickToolbar();
        public int MaxItemId { get; set; }
        public string ApplicationCaption { get; set; }
        public RibbonCaptionAlignment RibbonCaptionAlignment { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public bool ShowItemCaptionsInQAT { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public bool AllowKeyTips { get; set; }
        public bool AllowMdiChildButtons { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public bool AllowTrimPageText { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Setting Ribbon only stores it here. A DevExpress RibbonForm draws the ribbon into its
        /// own title bar.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
    }
}
