/*
 * Loads scheduled plugins from a folder and keeps them running on a background thread until shut
 * down. Start launches a dedicated thread that runs StartTasks, which lists the plugin files and
 * loads every plugin class in them. For each plugin it hooks the progress events to logging
 * handlers, wraps the plugin in a Task and adds it to a work queue. The thread then idles until
 * Shutdown sets m_StopRequested, and stops every task's timer. The same flag is read by
 * plugin_EventProcessing to ask running plugins to cancel.
 */
using log4net;

namespace TaskLib
{
    using BlackHen.Threading;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using TaskLib.Properties;
    using TaskPluginInterface;

    /// <summary>
    /// Monitors a folder for plugin dll's, and executes their Execute
    /// method at their scheduled time.
    /// </summary>
    /// <remarks>Default location of the plugins is a folder called Plugins
    /// located under the current working directory.</remarks>
    public class TaskPoller
    {
        private static readonly ILog m_Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private String m_Plugin_Folder_Path = String.Empty;
        /// <summary>
        /// Written by Shutdown on the caller's thread and read by the scheduler thread's wait loop
        /// and by plugin_EventProcessing.
        /// </summary>
        private Boolean m_StopRequested;
        private Thread m_TaskScheduler_Thread;
        /// <summary>
        /// 30000 ms is 30 s; with the 500 ms sleep below, Shutdown checks the thread at most about
        /// 60 times before aborting it.
        /// </summary>
        private const int m_WAIT_TIME_IN_MS = 30000;
        private const int m_THREAD_SLEEP_IN_MS = 500;
        /// <summary>
        /// StartTasks replaces this instance with a fresh queue, and the event handlers are
        /// attached only to that replacement.
        /// </summary>
        private WorkQueue m_WorkQueue = new WorkQueue();

        /// <summary>
        /// Constructs with default plugin folder location.
        /// </summary>
        /// <remarks>Default location of the plugins is a folder called Plugins
        /// located under the current working directory.</remarks>
        public TaskPoller()
        {
            // The working directory is read once here, so a later change of the current directory
            // does not move the plugin folder.
            m_Plugin_Folder_Path = Path.Combine(Environment.CurrentDirectory, Resources.Default_Plugin_Folder);
            m_Log.DebugFormat(Resources.Msg_TaskPoller_Constructor, m_Plugin_Folder_Path);
        }

        /// <summary>
        /// Constructs with the specified plugin folder location.
        /// </summary>
        /// <param name="pluginPath">The plugin path.</param>
        public TaskPoller(String pluginPath)
        {
            m_Plugin_Folder_Path = Utilities.GetPluginFolder(pluginPath);
            m_Log.DebugFormat(Resources.Msg_TaskPoller_Constructor, m_Plugin_Folder_Path);
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            m_Log.Debug(Resources.Msg_StartingThread);
            // Cleared before the new thread starts, so a flag left over from an earlier Shutdown
            // does not make the new thread exit at once.
            m_StopRequested = false;
            m_TaskScheduler_Thread = new Thread(StartTasks);
            m_TaskScheduler_Thread.Name = Resources.Thread_Name;
            m_TaskScheduler_Thread.Start();
            m_Log.Debug(Resources.Msg_StartedThread);
        }

        /// <summary>
        /// Requests plugin polling to stop.
        /// </summary>
        /// <remarks>Waits for the specified WAIT_TIME for the worker thread to finish, then it
        /// aborts the worker thread if it is still alive.</remarks>
        public void Shutdown()
        {
            m_Log.Debug(Resources.Msg_StoppingThread);
            m_StopRequested = true;
            // The deadline is computed once, so the total wait is capped at 30 s however long each
            // sleep actually takes.
            DateTime waitUntil = DateTime.Now.AddMilliseconds(m_WAIT_TIME_IN_MS);
            // The do-while sleeps at least once, so Shutdown takes at least 500 ms even if the
            // thread has already ended.
            do
            {
                Thread.Sleep(m_THREAD_SLEEP_IN_MS);
            } while (m_TaskScheduler_Thread.IsAlive && DateTime.Now < waitUntil);
            if (m_TaskScheduler_Thread.IsAlive)
            {
                m_Log.Debug(Resources.Thread_Force_Abort);
                try
                {
                    // Any exception from the Abort call is swallowed, so Shutdown always reaches
                    // its final log line.
                    m_TaskScheduler_Thread.Abort();
                }
// ReSharper disable EmptyGeneralCatchClause
                catch
// ReSharper restore EmptyGeneralCatchClause
                {
                }
            }
            m_Log.Debug(Resources.Msg_StoppedThread);
        }

        private void StartTasks()
        {
            // Declared outside the try so that tasks created before a loading failure are still
            // stopped after the wait loop.
            List<Task> tasks = new List<Task>();
            try
            {
                m_Log.Debug(Resources.Msg_StartTasks_Starting);
                m_Log.InfoFormat(Resources.Msg_StartTasks_LookingForTasks, m_Plugin_Folder_Path);
                List<FileInfo> fileList = Utilities.GetPluginFileList(m_Plugin_Folder_Path);
                // The branches differ only in log wording, except for zero files: that case
                // returns at once, ending the thread, so Shutdown later finds it not alive.
                if (1 < fileList.Count)
                {
                    m_Log.InfoFormat(Resources.Found_Plugins, fileList.Count);
                }
                else if (1 == fileList.Count)
                {
                    m_Log.InfoFormat(Resources.Found_Plugin, fileList.Count);
                }
                else
                {
                    m_Log.InfoFormat(Resources.Found_NoPlugins);
                    return;
                }
                m_Log.Debug(Resources.Msg_StartTasks_SettingUpQueue);
                m_WorkQueue = new WorkQueue();
                // The limit and the pool size equal the number of files, not plugin classes. For
                // example, 3 files give 3 worker threads even if one file holds two plugins.
                m_WorkQueue.ConcurrentLimit = fileList.Count;
                m_WorkQueue.AllWorkCompleted += m_WorkQueue_AllWorkCompleted;
                m_WorkQueue.WorkerException += m_WorkQueue_WorkerException;
                m_WorkQueue.RunningWorkItem += m_WorkQueue_RunningWorkItem;
                m_WorkQueue.CompletedWorkItem += m_WorkQueue_CompletedWorkItem;
                ((WorkThreadPool)m_WorkQueue.WorkerPool).MinThreads = fileList.Count;
                ((WorkThreadPool)m_WorkQueue.WorkerPool).MaxThreads = fileList.Count;
                foreach (FileInfo fileInfo in fileList)
                {
                    // One file may yield several plugin class names, each loaded and scheduled
                    // separately below.
                    List<String> pluginList = Utilities.GetPlugins(fileInfo.FullName);
                    foreach (String plugin in pluginList)
                    {
                        m_Log.DebugFormat(Resources.Msg_Found_PluginInFile, plugin, fileInfo);
                        ITaskPlugin taskPlugin = Utilities.GetPlugin(fileInfo.FullName, plugin);
                        // A class that cannot be loaded is logged and skipped; the remaining
                        // plugins are still scheduled.
                        if (null == taskPlugin)
                        {
                            m_Log.ErrorFormat(Resources.Msg_CouldNotLoadPlugin, plugin, fileInfo);
                            continue;
                        }
                        m_Log.DebugFormat(Resources.Msg_StartTasks_CreatePluginEvents, plugin);
                        // Handlers are attached before the Task is created and queued, so they are
                        // in place before any scheduled Execute can run.
                        taskPlugin.EventStart += plugin_EventStart;
                        taskPlugin.EventProcessing += plugin_EventProcessing;
                        taskPlugin.EventExceptionOccurred += plugin_EventExceptionOccurred;
                        taskPlugin.EventEnd += plugin_EventEnd;
                        m_Log.InfoFormat(Resources.Msg_StartTasks_CreatingTask, plugin);
                        Task task = new Task(taskPlugin);
                        m_Log.DebugFormat(Resources.Msg_StartTasks_AddingPluginToWorkQueue, plugin);
                        // The queue runs Task.Perform, which only registers the plugin's schedule
                        // and starts its timer. The plugin's Execute runs later, on timer events.
                        m_WorkQueue.Add(task);
                        tasks.Add(task);
                    }
                }
            }
            catch(Exception exception)
            {
                // Loading errors are only logged. Control still falls through to the wait loop, so
                // the tasks already queued keep running until Shutdown.
                m_Log.Error(exception.Message, exception);
            }
            // Keeps the scheduler thread alive until Shutdown sets the flag; the plugins
            // themselves run on their tasks' timers, which are stopped then.
            while (!m_StopRequested)
            {
                // Polls the flag every 200 ms, well inside Shutdown's 500 ms check interval.
                Thread.Sleep(200);
            }
            foreach (Task task in tasks)
            {
                // Stopping each timer ends further scheduled Execute calls for that plugin.
                task.Stop();
            }
        }

        private void m_WorkQueue_CompletedWorkItem(object sender, WorkItemEventArgs e)
        {
            // The cast holds because StartTasks adds only Task instances to the queue.
            m_Log.DebugFormat(Resources.Msg_WorkQueue_CompletedWorkItem, ((Task)e.WorkItem).Plugin.Name);
        }

        private void m_WorkQueue_RunningWorkItem(object sender, WorkItemEventArgs e)
        {
            m_Log.DebugFormat(Resources.Msg_WorkQueue_RunningWorkItem, ((Task)e.WorkItem).Plugin.Name);
        }

        private void m_WorkQueue_WorkerException(object sender, ResourceExceptionEventArgs e)
        {
            string errorMessage = string.Format(Resources.Msg_WorkQueue_WorkerException, ((Task)e.WorkItem).Plugin.Name);
            m_Log.Error(errorMessage, e.Exception);
        }

        private void m_WorkQueue_AllWorkCompleted(object sender, EventArgs e)
        {
            m_Log.Debug(Resources.Msg_WorkQueue_AllWorkComplete);
        }

        private void plugin_EventEnd(object sender, PluginEventArgs e)
        {
            // The handlers cast sender to ITaskPlugin, so plugins must raise these events with
            // themselves as sender.
            m_Log.InfoFormat(Resources.Msg_plugin_EventEnd, ((ITaskPlugin)sender).Name);
        }

        private void plugin_EventExceptionOccurred(object sender, PluginEventArgs e)
        {
            var errorMessage = string.Format(Resources.Msg_plugin_EventExceptionOccurred, ((ITaskPlugin)sender).Name);
            m_Log.Error(errorMessage, e.RaisedException);
        }

        private void plugin_EventProcessing(object sender, PluginEventArgs e)
        {
            // Progress reports double as a cancellation check: once Shutdown has set the flag,
            // each report tells the plugin to cancel its current run.
            e.Cancel = m_StopRequested;
            var debugMessage = string.Format(Resources.Msg_plugin_EventProcessing,
                                             ((ITaskPlugin)sender).Name,
                                             e.Progress.CurrentItem,
                                             e.Progress.TotalItems,
                                             e.Progress.CurrentTask,
                                             e.Progress.TotalTasks,
                                             e.Message);
            m_Log.Debug(debugMessage);
        }

        private void plugin_EventStart(object sender, PluginEventArgs e)
        {
            m_Log.InfoFormat(Resources.Msg_plugin_EventStart, ((ITaskPlugin)sender).Name);
        }
    }
}
