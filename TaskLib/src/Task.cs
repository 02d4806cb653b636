using log4net;

namespace TaskLib
{
    using BlackHen.Threading;
    using System;
    using System.Reflection;
    using TaskLib.Properties;
    using TaskPluginInterface;

    /// <summary>
    /// Workitem that performs a task
    /// </summary>
    /// <remarks>The Perform method of this workitem,
    /// performs a task through the task plugin interface</remarks>
    internal class Task : WorkItem
    {
        /// <summary>
        /// Each task owns its own schedule timer, so one plugin's schedule never fires another
        /// plugin's Execute; Stop and the finalizer stop this timer.
        /// </summary>
        private Schedule.ScheduleTimer m_Timer = new Schedule.ScheduleTimer();
        private ITaskPlugin m_plugin;
        private static readonly ILog m_Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Task(string pluginFilename, string className)
        {
            m_Log.DebugFormat(Resources.Msg_Task_Constructor1, pluginFilename, className);
            // Loads the named class from the file; a null result means the file holds no such
            // plugin and is turned into an ArgumentException.
            m_plugin = Utilities.GetPlugin(pluginFilename, className);
            if (null == m_plugin)
            {
                throw new ArgumentException(string.Format(Resources.Exception_FileNotAPlugin, pluginFilename),
                                            Resources.Parameter_PluginFilename);
            }
        }

        public Task(ITaskPlugin plugin)
        {
            // plugin.Name is read before the null check below, so a null plugin raises
            // NullReferenceException here rather than the ArgumentNullException.
            m_Log.DebugFormat(Resources.Msg_Task_Constructor2, plugin.Name);
            m_plugin = plugin;
            if (null == m_plugin)
            {
                throw new ArgumentNullException(Resources.Parameter_Plugin);
            }
        }

        /// <summary>
        /// Stops the schedule timer and releases the plugin.
        /// </summary>
        ~Task()
        {
            // The finalizer can run on a task whose constructor threw, so m_plugin may be null
            // here.
            m_Log.DebugFormat(Resources.Msg_Task_Destructor, null == m_plugin ? null : m_plugin.Name, DateTime.Now);
            m_Timer.Stop();
            m_Timer = null;
            m_plugin = null;
        }

        /// <summary>
        /// Sets up the schedule timer with the plugin's schedule
        /// and starts it.
        /// </summary>
        public override void Perform()
        {
            m_Log.DebugFormat(Resources.Msg_Perform_Start, m_plugin.Name);
            // Perform only wires and starts the timer and returns at once; the plugin runs later
            // on timer events, not on the work queue thread. Calling Perform twice would attach
            // each handler twice and add every schedule item again.
            m_Timer.Elapsed += Execute_Plugin;
            m_Timer.Error += HandleException;
            // An empty schedule still starts the timer, but Execute_Plugin is never raised.
            foreach (Schedule.IScheduledItem item in m_plugin.Schedule)
            {
                m_Timer.AddEvent(item);
            }
            m_Timer.Start();
            m_Log.DebugFormat(Resources.Msg_Perform_ScheduleTimer, m_plugin.Name);
        }

        /// <summary>
        /// Stops the schedule timer, so the plugin is not executed again.
        /// </summary>
        public void Stop()
        {
            m_Timer.Stop();
        }

        /// <summary>
        /// Gets the <see cref="ITaskPlugin"/> object.
        /// </summary>
        /// <value>The <see cref="ITaskPlugin"/> object.</value>
        public ITaskPlugin Plugin
        {
            get { return m_plugin; }
        }

        /// <summary>
        /// Executes the plugin.
        /// </summary>
        /// <param name="Sender">The object that triggered the event.</param>
        /// <param name="e"><see cref="Schedule.ScheduledEventArgs"/> object.</param>
        private void Execute_Plugin(object Sender, Schedule.ScheduledEventArgs e)
        {
            m_Log.InfoFormat(Resources.Msg_Task_EventExecutePlugin, m_plugin.Name);
            // Exceptions thrown by Execute are left to the timer, which reports them through its
            // Error event to HandleException.
            m_plugin.Execute();
        }

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="Sender">The object that triggered the event.</param>
        /// <param name="e"><see cref="Schedule.ExceptionEventArgs"/> object.</param>
        private void HandleException(object Sender, Schedule.ExceptionEventArgs e)
        {
            string errorMessage = string.Format(Resources.Msg_Task_EventHandleException, m_plugin.Name);
            m_Log.Error(errorMessage, e.Error);
        }
    }
}
