// Stand-in for the DevExpress WinForms suite (XtraTab): a TabControl whose headers show an image and
// a close button; the close button or a middle click raises CloseButtonClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode
    {
        Default,
        InActiveTabPageHeader,
        InAllTabPageHeaders
    }

    [Flags]
    public enum TabButtons
    {
        None = 0,
        Close = 4,
        Default = 8
    }

    public enum TabButtonShowMode
    {
        Default,
        Always,
        Never
    }

    public class XtraTabPage : TabPage
    {
        private Image image;
        private DefaultBoolean showCloseButton = DefaultBoolean.Default;

        public Image Image
        {
            get => image;
            set { image = value; TabControl?.Invalidate(); }
        }

        public DefaultBoolean ShowCloseButton
        {
            get => showCloseButton;
            set { showCloseButton = value; TabControl?.Invalidate(); }
        }

        /// <summary>
        /// PageVisible is only stored and nothing here reads it, so a page set to false keeps its
        /// header and can still be selected, whereas in DevExpress setting it to false hides the
        /// page's header.
        /// </summary>
        public bool PageVisible { get; set; } = true;

        public XtraTabControl TabControl => Parent as XtraTabControl;
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly TabControl.TabPageCollection pages;

        internal XtraTabPageCollection(TabControl.TabPageCollection pages) => this.pages = pages;

        public int Count => pages.Count;

        public XtraTabPage this[int index] => (XtraTabPage)pages[index];

        public XtraTabPage Add()
        {
            XtraTabPage page = new XtraTabPage();
            pages.Add(page);
            return page;
        }

        public void Remove(XtraTabPage page) => pages.Remove(page);

        public IEnumerator<XtraTabPage> GetEnumerator() => pages.OfType<XtraTabPage>().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private const int CloseSize = 14;

        public XtraTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Padding = new Point(22, 4);
            TabPages = new XtraTabPageCollection(base.TabPages);
        }

        public new XtraTabPageCollection TabPages { get; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        /// <summary>
        /// HeaderAutoFill, HeaderButtons and HeaderButtonsShowMode are only stored in this stub and
        /// never affect drawing or mouse handling, whereas in DevExpress HeaderAutoFill stretches
        /// the headers across the control and HeaderButtons adds buttons such as close to the
        /// header area.
        /// </summary>
        public DefaultBoolean HeaderAutoFill { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set
            {
                if (value >= 0 && value < TabCount)
                    SelectedIndex = value;
            }
        }

        public event EventHandler CloseButtonClick;

        private bool ShowsClose(XtraTabPage page)
        {
            if (page.ShowCloseButton != DefaultBoolean.Default)
                return page.ShowCloseButton == DefaultBoolean.True;
            return ClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPageHeaders
                || (ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageHeader && page == SelectedTab);
        }

        private Rectangle CloseBounds(int index)
        {
            Rectangle tab = GetTabRect(index);
            return new Rectangle(tab.Right - CloseSize - 4, tab.Top + (tab.Height - CloseSize) / 2, CloseSize, CloseSize);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabCount || !(base.TabPages[e.Index] is XtraTabPage page))
                return;
            Rectangle bounds = e.Bounds;
            Color back = page == SelectedTab ? ControlPaint.Light(page.BackColor) : page.BackColor;
            using (Brush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, bounds);
            int x = bounds.Left + 4;
            if (page.Image != null)
            {
                e.Graphics.DrawImage(page.Image, new Rectangle(x, bounds.Top + (bounds.Height - 16) / 2, 16, 16));
                x += 20;
            }
            bool close = ShowsClose(page);
            Rectangle text = new Rectangle(x, bounds.Top, bounds.Right - x - (close ? CloseSize + 6 : 2), bounds.Height);
            TextRenderer.DrawText(e.Graphics, page.Text, Font, text, page.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (close)
                TextRenderer.DrawText(e.Graphics, "×", Font, CloseBounds(e.Index), page.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // Mono leaves the page selected in place of a removed one hidden.
            if (SelectedIndex >= 0 && SelectedIndex < TabCount)
                ((Control)SelectedTab).Visible = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < TabCount; i++)
            {
                if (!GetTabRect(i).Contains(e.Location) || !(base.TabPages[i] is XtraTabPage page) || !ShowsClose(page))
                    continue;
                if (e.Button == MouseButtons.Left && CloseBounds(i).Contains(e.Location))
                    CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(page));
                return;
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(object page) => Page = page;

        public object Page { get; }
    }
}
