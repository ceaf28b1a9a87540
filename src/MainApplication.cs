using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;

namespace VelleTix
{
    /// <summary>
    /// The shell application: registers the services the parts depend on, then shows MainForm.
    /// </summary>
    public class MainApplication : FormShellApplication<WorkItem, MainForm>
    {
        protected override void AddServices()
        {
            base.AddServices();
            RootWorkItem.Services.AddNew<RsesResSvc>();
            RootWorkItem.Services.AddNew<ImageCacheService>();
            RootWorkItem.Services.AddNew<SVLUserSetupService>();
            RootWorkItem.Services.AddNew<SPFileExecuteSvc>();
            RootWorkItem.Services.AddNew<SearchHistoryService>();
            RootWorkItem.Services.AddNew<WinExplorerTaskPool>();
            TempTaskPoolSvc taskPool = RootWorkItem.Services.AddNew<TempTaskPoolSvc>();
            taskPool.ReSet();
            // "EndTasks" ends the queued image loads by replacing the pool.
            RootWorkItem.Commands["EndTasks"].ExecuteAction += (sender, e) => taskPool.ReSet();
        }
    }
}
