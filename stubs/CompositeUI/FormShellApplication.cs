// Stand-in for the Composite UI Application Block (CAB, Microsoft.Practices.CompositeUI.WinForms):
// the shell application that builds the root work item and runs the shell form.
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        public TWorkItem RootWorkItem { get; private set; }
        public TShell Shell { get; private set; }

        /// <summary>
        /// Creates the root work item, adds the services, creates the shell through the work item
        /// and starts it.
        /// </summary>
        public void Run()
        {
            Application.EnableVisualStyles();
            RootWorkItem = new TWorkItem();
            AddServices();
            Shell = RootWorkItem.Items.AddNew<TShell>();
            Start();
        }

        protected virtual void AddServices()
        {
        }

        /// <summary>
        /// Runs the shell's message loop until it closes.
        /// </summary>
        protected virtual void Start()
        {
            Application.Run(Shell);
        }
    }
}
