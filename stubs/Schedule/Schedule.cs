// Stand-in for the outside Schedule library, which no registry serves: only the members that this
// project calls, written from those callers. SimpleInterval repeats from a start time, and
// ScheduleTimer raises Elapsed at each item's next run time on a background thread.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Schedule
{
    /// <summary>
    /// An event that recurs on a schedule.
    /// </summary>
    public interface IScheduledItem
    {
        /// <summary>
        /// The first run after time, or at time when includeStartTime is set.
        /// </summary>
        DateTime NextRunTime(DateTime time, bool includeStartTime);
    }

    /// <summary>
    /// Runs at startTime and then every interval after it.
    /// </summary>
    public class SimpleInterval : IScheduledItem
    {
        private readonly DateTime m_StartTime;
        private readonly TimeSpan m_Interval;

        public SimpleInterval(DateTime startTime, TimeSpan interval)
        {
            if (interval <= TimeSpan.Zero)
                throw new ArgumentOutOfRangeException("interval");
            m_StartTime = startTime;
            m_Interval = interval;
        }

        public DateTime NextRunTime(DateTime time, bool includeStartTime)
        {
            if (time < m_StartTime)
                return m_StartTime;
            long runs = (time - m_StartTime).Ticks / m_Interval.Ticks;
            DateTime next = m_StartTime.AddTicks(runs * m_Interval.Ticks);
            if (next < time || (next == time && !includeStartTime))
                next = next.Add(m_Interval);
            return next;
        }
    }

    public class ScheduledEventArgs : EventArgs
    {
    }

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }

    /// <summary>
    /// Raises Elapsed at the next run time of each added item, again and again, until Stop.
    /// </summary>
    public class ScheduleTimer
    {
        private readonly List<IScheduledItem> m_Items = new List<IScheduledItem>();
        private readonly ManualResetEvent m_Stop = new ManualResetEvent(false);
        private Thread m_Thread;

        public event EventHandler<ScheduledEventArgs> Elapsed;
        public event EventHandler<ExceptionEventArgs> Error;

        public void AddEvent(IScheduledItem item)
        {
            lock (m_Items)
                m_Items.Add(item);
        }

        public void Start()
        {
            m_Stop.Reset();
            m_Thread = new Thread(Run);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        public void Stop()
        {
            m_Stop.Set();
        }

        private void Run()
        {
            DateTime last = DateTime.Now;
            while (true)
            {
                DateTime next = DateTime.MaxValue;
                lock (m_Items)
                {
                    foreach (IScheduledItem item in m_Items)
                    {
                        DateTime run = item.NextRunTime(last, false);
                        if (run < next)
                            next = run;
                    }
                }
                if (WaitUntil(next))
                    return;
                last = next;
                try
                {
                    EventHandler<ScheduledEventArgs> elapsed = Elapsed;
                    if (elapsed != null)
                        elapsed(this, new ScheduledEventArgs());
                }
                catch (Exception ex)
                {
                    EventHandler<ExceptionEventArgs> error = Error;
                    if (error != null)
                        error(this, new ExceptionEventArgs(ex));
                }
            }
        }

        /// <summary>
        /// Waits until the given time; true when Stop was called first.
        /// </summary>
        private bool WaitUntil(DateTime time)
        {
            while (true)
            {
                TimeSpan left = time - DateTime.Now;
                if (left <= TimeSpan.Zero)
                    return m_Stop.WaitOne(0);
                if (m_Stop.WaitOne(left < TimeSpan.FromHours(1) ? left : TimeSpan.FromHours(1)))
                    return true;
            }
        }
    }
}
