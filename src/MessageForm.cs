/*
 * Shows a short tip, either as plain text from SetDescription or built from resource keys sent
 * through ProcessCommand. The keys are kept, so each ResManager.LangChaged event rebuilds the text
 * in the new language. The constructor subscribes to that static event, and Dispose removes the
 * handler again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLCommon;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace VelleTix
{
    /// <summary>
    /// An info or warning tip; a tip given resource keys follows language changes.
    /// </summary>
    public class MessageForm : WaitForm, IResetRes
    {
        private List<string> resKeys;

        public MessageForm()
        {
            InitializeComponent();
            ResManager.LangChaged += ResManager_LangChaged;
        }

        public override void SetDescription(string description)
        {
            lblMessage.Text = description;
        }

        /// <summary>
        /// Style: the frame takes the skin's warning or information colour. ResKeys: the keys
        /// (or null) whose text the tip shows.
        /// </summary>
        public override void ProcessCommand(Enum cmd, object arg)
        {
            if (WFCommand.Style.Equals(cmd))
            {
                BackColor = DevStyleService.GetSkinColor((WFStyle)arg == WFStyle.Warning ? "Warning" : "Information");
            }
            else if (WFCommand.ResKeys.Equals(cmd))
            {
                // An argument that is not a string list becomes null, and ResesRes then keeps the
                // current text.
                resKeys = arg as List<string>;
                ResesRes();
            }
        }

        public void ResesRes()
        {
            if (resKeys == null || resKeys.Count == 0) return;
            // Each key is translated and they are joined one per line, so two keys give two lines.
            lblMessage.Text = string.Join(Environment.NewLine, resKeys.Select(ResManager.GetRes));
        }

        private void ResManager_LangChaged()
        {
            // The event may arrive on another thread; BeginInvoke queues the update on the form's
            // thread without waiting for it.
            if (InvokeRequired)
                BeginInvoke(new Action(ResesRes));
            else
                ResesRes();
        }

        protected override void Dispose(bool disposing)
        {
            ResManager.LangChaged -= ResManager_LangChaged;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new LabelControl();
            this.SuspendLayout();
            this.lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Padding = new Padding(8);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.ClientSize = new Size(260, 60);
            this.Padding = new Padding(3);
            this.Controls.Add(this.lblMessage);
            this.ResumeLayout(false);
        }

        private LabelControl lblMessage;
    }
}
