/*
 * 普通程序 任务池
 * **/

namespace VelleTix
{
    /// <summary>
    /// Each instance has its own queue, polling loop and job limit.
    /// </summary>
    public class TaskPool : BaseTaskPool
    {
        public TaskPool() { }

    }
}
