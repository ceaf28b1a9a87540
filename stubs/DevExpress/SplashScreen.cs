// Stand-in for the DevExpress WinForms suite (XtraSplashScreen, XtraWaitForm): a wait form created
// from its type and shown modeless over its parent form, on the parent's UI thread.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition
    {
        Default,
        Manual,
        CenterOnParent
    }

    public enum ParentType
    {
        Form,
        UserControl
    }

    public class SplashFormProperties
    {
        public SplashFormProperties(Form parentForm, bool useFadeIn, bool useFadeOut)
            : this(parentForm, useFadeIn, useFadeOut, 0)
        {
        }

        /// <summary>
        /// The fade flags and pending time are dropped, so the wait form appears and closes at once
        /// without fading, unlike DevExpress.
        /// </summary>
        public SplashFormProperties(Form parentForm, bool useFadeIn, bool useFadeOut, int pendingTime)
            => ParentForm = parentForm;

        public Form ParentForm { get; }
    }

    public class ThreadManagerBase
    {
        public Form Form { get; internal set; }
    }

    public class SplashScreenManager
    {
        private readonly Type formType;
        private readonly SplashFormStartPosition startPosition;
        private readonly Point location;
        private readonly SplashFormProperties properties;
        private ThreadManagerBase threadManager;

        public SplashScreenManager(Type splashFormType, SplashFormStartPosition startPos, Point location, SplashFormProperties info)
        {
            formType = splashFormType;
            startPosition = startPos;
            this.location = location;
            properties = info ?? new SplashFormProperties(null, false, false);
        }

        public bool IsSplashFormVisible { get; private set; }

        private Form ShownForm => threadManager?.Form;

        protected virtual ThreadManagerBase CreateThreadManager() => new ThreadManagerBase();

        /// <summary>
        /// Creates the wait form and shows it over the parent form, centred on it unless the start
        /// position is Manual.
        /// </summary>
        public void ShowWaitForm()
        {
            if (formType == null || IsSplashFormVisible)
                return;
            Form parent = properties.ParentForm;
            // The wait form is built and shown on the parent's UI thread, so it cannot repaint
            // while that thread is busy. DevExpress runs the wait form on a thread of its own.
            UiThread.Run(parent, () =>
            {
                threadManager = CreateThreadManager();
                Form form = (Form)Activator.CreateInstance(formType);
                form.StartPosition = FormStartPosition.Manual;
                form.ShowInTaskbar = false;
                if (startPosition == SplashFormStartPosition.Manual)
                    form.Location = location;
                else
                {
                    Rectangle area = parent != null && parent.Visible ? parent.Bounds : Screen.PrimaryScreen.WorkingArea;
                    form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
                }
                threadManager.Form = form;
                IsSplashFormVisible = true;
                if (parent != null && parent.Visible)
                    form.Show(parent);
                else
                    form.Show();
            }, true);
        }

        public void CloseWaitForm()
        {
            Form form = ShownForm;
            IsSplashFormVisible = false;
            if (form == null)
                return;
            UiThread.Run(form, () =>
            {
                form.Close();
                form.Dispose();
            }, true);
            threadManager.Form = null;
        }

        public void SetWaitFormDescription(string description)
        {
            if (ShownForm is WaitForm form)
                UiThread.Run(form, () => form.SetDescription(description), true);
        }

        public void SendCommand(Enum cmd, object arg)
        {
            if (ShownForm is WaitForm form)
                UiThread.Run(form, () => form.ProcessCommand(cmd, arg), true);
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// Base of the forms a SplashScreenManager shows; subclasses show the caption, description and
    /// commands.
    /// </summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public virtual void SetDescription(string description) { }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}
