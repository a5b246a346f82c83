/*
 * Abstraction for queuing a described work item onto a thread pool.
 */
using System.Threading;

namespace VelbeLio
{
    public interface IThreadPool
    {
        void QueueUserWorkItem(string description, WaitCallback waitCallback);
    }
}
