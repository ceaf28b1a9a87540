using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace VelleTix
{
    /// <summary>
    /// Page navigation under a list: First, Pre, Next and Last buttons around "page / pages".
    /// </summary>
    public class PageControl : XtraUserControl
    {
        private readonly Dictionary<EnumNavPage, SimpleButton> buttons = new Dictionary<EnumNavPage, SimpleButton>();
        private readonly LabelControl lblPage = new LabelControl();

        public PageControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            string[] texts = { "|<", "<", ">", ">|" };
            foreach (EnumNavPage nav in Enum.GetValues(typeof(EnumNavPage)))
            {
                SimpleButton button = new SimpleButton { Text = texts[(int)nav], Width = 48 };
                button.Click += (s, e) => NavPageClick?.Invoke(nav);
                buttons.Add(nav, button);
                panel.Controls.Add(button);
                if (nav == EnumNavPage.Pre)
                {
                    lblPage.Padding = new Padding(8, 6, 8, 0);
                    panel.Controls.Add(lblPage);
                }
            }
            Controls.Add(panel);
            SetPage(1, 1);
        }

        /// <summary>
        /// Raised by a click on one of the buttons.
        /// </summary>
        public event Action<EnumNavPage> NavPageClick;

        /// <summary>
        /// Shows the page (from 1) of pageCount and enables the buttons that lead elsewhere.
        /// </summary>
        public void SetPage(int page, int pageCount)
        {
            lblPage.Text = $"{page} / {pageCount}";
            buttons[EnumNavPage.First].Enabled = buttons[EnumNavPage.Pre].Enabled = page > 1;
            buttons[EnumNavPage.Next].Enabled = buttons[EnumNavPage.Last].Enabled = page < pageCount;
        }
    }
}
