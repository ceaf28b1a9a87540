/*
 * 系统资源管理器任务池
 * **/

namespace VelleTix
{
    /// <summary>
    /// Behaves like the base pool, with a separate queue and limit.
    /// </summary>
    public class WinExplorerTaskPool : BaseTaskPool
    {
        public WinExplorerTaskPool() { }

    }
}
