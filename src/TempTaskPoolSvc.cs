/*
 * Runs actions through a BaseTaskPool, gives each one a timeout, and runs a follow-up action only
 * after the action succeeds. AddAction wraps each action in RunAnTask and queues it. ReSet builds
 * a fresh pool with the current MaxTask. DisposeTask disposes the pool and cancels every timeout
 * source still held.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using BLCommon;

namespace VelleTix
{
    public class TempTaskPoolSvc : IDisposable
    {

        private int _MaxTask = ConfigHelper.MaxTask;
        public int MaxTask
        {
            get
            {
                return _MaxTask;
            }
            set
            {
                _MaxTask = value;
            }
        }

        private BaseTaskPool TaskPool = null;
        /// <summary>
        /// ReSet must run before AddAction, because TaskPool starts null. A MaxTask set after ReSet
        /// only reaches the next pool built here.
        /// </summary>
        public void ReSet()
        {
            DisposeTask();
            this.TaskPool = new BaseTaskPool();
            this.TaskPool.MaxTask = this.MaxTask;
            System.GC.Collect();
        }

        internal void AddAction(System.Action taskAction, System.Action afterAction)
        {
            CancellationTokenSource ctsGi = new CancellationTokenSource();
            ctsGetImages.Add(ctsGi);
            TaskPool.AddTask(() => { return RunAnTask(ctsGi, taskAction, afterAction); });
        }

        /// <summary>
        /// Polls every 100 ms instead of awaiting the task, so the timeout or a cancel from
        /// DisposeTask can end the wait. The action itself keeps running, since no token is passed
        /// to Task.Run. Any exception, the cancellation included, is logged and not rethrown.
        /// </summary>
        private async Task RunAnTask(CancellationTokenSource cts, System.Action taskAction, System.Action afterAction)
        {
            cts.CancelAfter(ConfigHelper.StdTaskTimeout);

            try
            {


                Task task = Task.Run(taskAction);

                while (!task.IsCompleted && !task.IsFaulted)
                {
                    cts.Token.ThrowIfCancellationRequested();
                    await Task.Delay(100);
                }

                cts.Token.ThrowIfCancellationRequested();
                // Rethrows the action's own exception, so a failed action gets no follow-up.
                await task;

                afterAction.Invoke();
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex, "");
            }
        }

        List<CancellationTokenSource> ctsGetImages = new List<CancellationTokenSource>();
        public void DisposeTask()
        {
            if (this.TaskPool != null)
                this.TaskPool.Dispose();
            if (!ctsGetImages.IsNullOrEmpty())
            {
                ctsGetImages.ForEach(f => f.Cancel());
                ctsGetImages.Clear();
            }
            GC.Collect();
        }

        public void Dispose()
        {
            DisposeTask();
        }
    }
}
