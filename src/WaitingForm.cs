/*
 * A DevExpress wait form with a centered description label filling the client area and a marquee
 * bar docked along its bottom.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace VelleTix
{
    /// <summary>
    /// The waiting overlay: the localized "Waiting" text over a running progress bar.
    /// </summary>
    public class WaitingForm : WaitForm
    {
        public WaitingForm()
        {
            InitializeComponent();
        }

        public override void SetDescription(string description)
        {
            lblDescription.Text = description;
        }

        /// <summary>
        /// The border is drawn after the base paint so it sits on top, in the skin's Highlight
        /// color.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, DevStyleService.GetSkinColor("Highlight"), ButtonBorderStyle.Solid);
        }

        private void InitializeComponent()
        {
            this.lblDescription = new LabelControl();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblDescription.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblDescription.Dock = DockStyle.Fill;
            this.lblDescription.TextAlign = ContentAlignment.MiddleCenter;
            this.progressBar.Dock = DockStyle.Bottom;
            this.progressBar.Height = 14;
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(240, 70);
            this.Padding = new Padding(10);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.progressBar);
            this.ResumeLayout(false);
        }

        private LabelControl lblDescription;
        private ProgressBar progressBar;
    }
}
