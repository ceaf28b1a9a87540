/*
 * Shows an error: SetDescription only sets the message. SetException also fills a read-only
 * details box with the exception's full text, shows it and enlarges the window from 410×110 to
 * 560×340. OK closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BLCommon;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace VelleTix
{
    /// <summary>
    /// The error dialog: a message, or an exception's message with its details, closed by OK.
    /// </summary>
    public class ErrorForm : WaitForm
    {
        public ErrorForm()
        {
            InitializeComponent();
        }

        public override void SetDescription(string description)
        {
            lblMessage.Text = description;
        }

        public void SetException(Exception ex)
        {
            lblMessage.Text = ex?.Message;
            memoDetails.Text = ex?.ToString();
            // A null exception leaves the message and details empty and the box hidden.
            memoDetails.Visible = ex != null;
            ClientSize = new Size(560, 340);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new LabelControl();
            this.memoDetails = new MemoEdit();
            this.pnlButtons = new PanelControl();
            this.btnOK = new SimpleButton();
            this.SuspendLayout();
            this.lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblMessage.Dock = DockStyle.Top;
            this.lblMessage.Height = 60;
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            this.memoDetails.Dock = DockStyle.Fill;
            this.memoDetails.Properties.ReadOnly = true;
            this.memoDetails.Properties.ScrollBars = ScrollBars.Both;
            this.memoDetails.Visible = false;
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Width = 80;
            this.btnOK.Text = ResManager.GetRes("OK");
            this.btnOK.Click += (s, e) => Close();
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 42;
            this.pnlButtons.Padding = new Padding(0, 8, 0, 8);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(410, 110);
            this.Controls.Add(this.memoDetails);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Padding = new Padding(10, 0, 10, 0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResManager.GetRes("Error");
            this.ResumeLayout(false);
        }

        private LabelControl lblMessage;
        private MemoEdit memoDetails;
        private PanelControl pnlButtons;
        private SimpleButton btnOK;
    }
}
