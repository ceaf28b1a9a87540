/*
 * Extension methods that walk the WinForms parent chain: one tries to bring a control into view by
 * selecting tab pages, showing it or activating it in a data layout, moving up to the parent when
 * that isn't enough; the other finds the outermost container.
 */
using BLCommon;
using DevExpress.XtraDataLayout;
using DevExpress.XtraTab;
using System.Windows.Forms;

namespace VelleTix
{
    public static class ControlExtension
    {
        public static bool ActiveSelf(this Control c)
        {
            if (c.Visible)
                return true;

            if (c is XtraTabPage)
            {
                XtraTabPage page = c as XtraTabPage;
                // Selecting the page is how a tab page becomes visible; if the tab control refuses
                // the selection, the method gives up with false.
                page.TabControl.SelectedTabPage = page;
                if (page.TabControl.SelectedTabPage == page)
                {
                    if (page.PageVisible)
                        return true;
                    else
                        return page.TabControl.ActiveSelf();
                }
                else
                    return false;
            }
            c.Show();

            if (c.Visible)
                return true;

            // A control stays invisible while an ancestor is hidden, so the attempt moves to the
            // parent.
            if (c.Parent != null)
            {
                if (c.Parent is DataLayoutControl)
                {
                    (c.Parent as DataLayoutControl).ActiveControl = c;
                    return true;
                }
                else
                {
                    return c.Parent.ActiveSelf();
                }
            }
            else
                return false;

        }

        /// <summary>
        /// 获取最上层的窗口
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static Control GetTopLevelControl(this Control c)
        {
            if (c.TopLevelControl != null)
                return c.TopLevelControl;
            else if (c.Parent == null)
                return c;
            else
                return c.Parent.GetTopLevelControl();
        }
    }
}
