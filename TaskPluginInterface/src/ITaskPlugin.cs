using System;
using System.Collections.Generic;
using Schedule;

namespace TaskPluginInterface
{
    public delegate void OnStart(object sender, PluginEventArgs e);
    public delegate void OnEnd(object sender, PluginEventArgs e);
    public delegate void OnProcessing(object sender, PluginEventArgs e);
    public delegate void OnExceptionOccurred(object sender, PluginEventArgs e);

    /// <summary>
    /// A task that a host lists, shows and runs on its schedule.
    /// </summary>
    public interface ITaskPlugin
    {
        string Name { get; }
        string Description { get; }
        string Extension { get; }
        string ExtensionDescription { get; }
        string Version { get; }
        string Author { get; }
        List<IScheduledItem> Schedule { get; }

        ExecuteResult Execute();

        event OnStart EventStart;
        event OnEnd EventEnd;
        event OnProcessing EventProcessing;
        event OnExceptionOccurred EventExceptionOccurred;
    }

    public enum ExecuteResult
    {
        Success,
        Failure,
        Cancelled
    }

    public enum PluginType
    {
        Trigger
    }

    /// <summary>
    /// Names the type of a plug-in class, by which hosts filter their lists.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public PluginAttribute(PluginType type)
        {
            Type = type;
        }

        public PluginType Type { get; private set; }
    }

    /// <summary>
    /// How far a run has come: tasks, and items within the current task.
    /// </summary>
    public struct Progress
    {
        public int TotalTasks;
        public int CurrentTask;
        public int TotalItems;
        public int CurrentItem;
    }

    public class PluginEventArgs : EventArgs
    {
        public PluginEventArgs(Progress progress, string message) : this(progress, message, null)
        {
        }

        public PluginEventArgs(Progress progress, string message, Exception raisedException)
        {
            Progress = progress;
            Message = message;
            RaisedException = raisedException;
        }

        public Progress Progress { get; private set; }
        public string Message { get; private set; }
        public Exception RaisedException { get; private set; }

        /// <summary>
        /// Set by a host to ask the plug-in to stop at this point.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
