/*
 * 任务池
 * MaxTask : 最大任务数
 * **/
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BLCommon;

namespace VelleTix
{
    /// <summary>
    /// Runs queued job factories in FIFO order on a background polling loop, with at most MaxTask
    /// jobs in flight at once.
    /// </summary>
    public class BaseTaskPool : IDisposable
    {
        private Task mainTask = null;
        private bool isDisposabled = false;
        private LinkedList<Func<Task>> tasks = new LinkedList<Func<Task>>();
        private int _MaxTask = ConfigHelper.MaxTask;
        private int executing = 0;

        public BaseTaskPool()
        {
            // The loop starts at construction, so jobs added right after creating the pool are
            // picked up within about 10 ms.
            this.mainTask = Task.Run(() => { return this.RunTask(); });
        }

        /// <summary>
        /// Returns the same delegate so the caller can later pass it to RemoveTask, which only
        /// takes effect while the job is still queued.
        /// </summary>
        public Func<Task> AddTask(Func<Task> task)
        {
            lock (tasks)
            {
                tasks.AddLast(task);
            }
            return task;
        }

        public void RemoveTask(Func<Task> task)
        {
            lock (tasks)
            {
                this.tasks.Remove(task);
            }
        }

        public void ClearTask()
        {
            lock (tasks)
            {
                tasks.Clear();
            }
        }

        /// <summary>
        /// Starts at most one job per 10 ms pass, so with MaxTask 3 and five jobs queued, filling
        /// all three slots takes about 30 ms.
        /// </summary>
        private async Task RunTask()
        {
            while (!this.isDisposabled)
            {
                await Task.Delay(10);
                if (this.tasks.IsNullOrEmpty()) continue;

                lock (tasks)
                {
                    if (executing < _MaxTask)
                    {
                        // Not awaited, so ExecuteTask runs up to its first await inside this lock,
                        // and the dequeue and count increment happen before the lock is released.
                        this.ExecuteTask();
                    }
                }
            }
        }

        public int MaxTask
        {
            get
            {
                return this._MaxTask;
            }
            set
            {
                this._MaxTask = value;
            }
        }

        /// <summary>
        /// Checks the job every 100 ms instead of awaiting it; once the pool is disposed it stops
        /// waiting, though the job itself is not cancelled.
        /// </summary>
        private async Task ExecuteTask()
        {
            var task = tasks.First();
            tasks.Remove(task);
            if (task == null) return;
            executing++;
            try
            {
                var action = task();

                while (true)
                {
                    if (!action.IsCompleted && !action.IsFaulted)
                    {
                        if (this.isDisposabled) break;
                        await Task.Delay(100);
                    }
                    else
                    {
                        break;
                    }
                }
                if (action.IsFaulted) action.Exception.Log();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            // Runs after a caught exception too, so a failed job still frees its slot. The lock
            // keeps it from racing the loop's increment.
            lock (tasks)
            {
                executing--;
            }

        }

        public void Dispose()
        {
            // Ends the polling loop and every wait loop; jobs still queued are dropped without
            // being started.
            isDisposabled = true;
            this.tasks.Clear();
        }


    }
}
