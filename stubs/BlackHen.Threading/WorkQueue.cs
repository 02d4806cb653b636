// Stand-in for the outside BlackHen.Threading library, which no registry serves: only the members
// that this project calls, written from those callers. WorkQueue runs each added WorkItem's
// Perform on a background worker thread, no more than ConcurrentLimit at once.
using System;
using System.Collections.Generic;
using System.Threading;

namespace BlackHen.Threading
{
    /// <summary>
    /// A piece of work that a WorkQueue performs.
    /// </summary>
    public abstract class WorkItem
    {
        public abstract void Perform();
    }

    public class WorkItemEventArgs : EventArgs
    {
        public WorkItemEventArgs(WorkItem workItem)
        {
            WorkItem = workItem;
        }

        public WorkItem WorkItem { get; private set; }
    }

    public class ResourceExceptionEventArgs : WorkItemEventArgs
    {
        public ResourceExceptionEventArgs(WorkItem workItem, Exception exception) : base(workItem)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>
    /// The bounds on a queue's worker threads.
    /// </summary>
    public class WorkThreadPool
    {
        public WorkThreadPool()
        {
            MinThreads = 0;
            MaxThreads = 25;
        }

        public int MinThreads { get; set; }
        public int MaxThreads { get; set; }
    }

    public class WorkQueue
    {
        private readonly Queue<WorkItem> m_Pending = new Queue<WorkItem>();
        private int m_Running;

        public WorkQueue()
        {
            ConcurrentLimit = 4;
            WorkerPool = new WorkThreadPool();
        }

        public int ConcurrentLimit { get; set; }
        public WorkThreadPool WorkerPool { get; private set; }

        public event EventHandler AllWorkCompleted;
        public event EventHandler<WorkItemEventArgs> RunningWorkItem;
        public event EventHandler<WorkItemEventArgs> CompletedWorkItem;
        public event EventHandler<ResourceExceptionEventArgs> WorkerException;

        public void Add(WorkItem workItem)
        {
            lock (m_Pending)
            {
                m_Pending.Enqueue(workItem);
                if (m_Running >= Math.Min(ConcurrentLimit, WorkerPool.MaxThreads))
                    return;
                m_Running++;
            }
            Thread worker = new Thread(Work);
            worker.IsBackground = true;
            worker.Start();
        }

        private void Work()
        {
            while (true)
            {
                WorkItem workItem;
                lock (m_Pending)
                {
                    if (m_Pending.Count == 0)
                    {
                        m_Running--;
                        if (m_Running > 0)
                            return;
                        break;
                    }
                    workItem = m_Pending.Dequeue();
                }
                Raise(RunningWorkItem, new WorkItemEventArgs(workItem));
                try
                {
                    workItem.Perform();
                }
                catch (Exception ex)
                {
                    Raise(WorkerException, new ResourceExceptionEventArgs(workItem, ex));
                }
                Raise(CompletedWorkItem, new WorkItemEventArgs(workItem));
            }
            EventHandler completed = AllWorkCompleted;
            if (completed != null)
                completed(this, EventArgs.Empty);
        }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null)
                handler(this, e);
        }
    }
}
