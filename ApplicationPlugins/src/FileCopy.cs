#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using log4net;
using log4net.Config;
using System.IO;

using Schedule;

using TaskPluginInterface;
using PluginAttribute = TaskPluginInterface.PluginAttribute;

#endregion

namespace ApplicationPlugins
{
	[PluginAttribute(PluginType.Trigger)]
	public class FileCopy : ITaskPlugin
	{
		#region Member Variables
		ILog m_Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
		List<IScheduledItem> m_Schedule;
		FileCopyConfig config;

		FileCopyConfig.ConfigDirectory[] m_Dirs;

		private Progress m_Progress;

		private bool m_Cancel;


		#endregion

		#region Constructors
		/// <summary>
		/// Default Constructor
		/// </summary>
		public FileCopy()
		{
			// Load the configuration
			LoadConfiguration();
		}
		#endregion;

		#region Plugin  Members
		
		#region Properties
		/// <summary>
		/// Returns the plugin name
		/// </summary>
		public string Name
		{
			get { return Properties.FileCopyPlugin.PluginName ; }
		}

		/// <summary>
		/// Returns the description for the plugin
		/// </summary>
		public string Description
		{
			get { return Properties.FileCopyPlugin.PluginDescription; }
		}

		/// <summary>
		/// Returns the extension  for the plugin
		/// </summary>
		public string Extension
		{
			get { return Properties.FileCopyPlugin.PluginExtension ; }
		}

		/// <summary>
		/// Returns the description for the plugin
		/// </summary>
		public string ExtensionDescription
		{
			get { return Properties.FileCopyPlugin.PluginExtensionDescription ; }
		}

		/// <summary>
		/// Returns the plugin version
		/// </summary>
		public string Version
		{
			get { return Properties.FileCopyPlugin.PluginVersion ; }
		}

		/// <summary>
		/// Returns the authors of the plugin
		/// </summary>
		public string Author
		{
			get { return Properties.FileCopyPlugin.PluginAuthor ; }
		}

		/// <summary>
		/// Gets the list of scheaduled entries for the plugin
		/// </summary>
		public List<IScheduledItem> Schedule
		{
			get { return m_Schedule; }
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// Executes the plugin
		/// </summary>
		public ExecuteResult Execute()
		{
			ExecuteResult retVal;

			try
			{
				// Placeholder totals so the start event reports sane values; DoWork replaces them
				// with the real counts.
				m_Progress.TotalTasks = 1;
				m_Progress.TotalItems = 1;

				m_Progress.CurrentTask = 0;
				m_Progress.CurrentItem = 0;

				// Reset so a cancel from an earlier run does not carry over.
				m_Cancel = false;

				if (EventStart != null)
				{
					EventStart(this, new PluginEventArgs(m_Progress, "Starting the task."));
				}

				// Do the heavy lifting
				retVal = DoWork();


				if (EventEnd != null)
				{
					if (m_Cancel == true)
					{
						EventEnd(this, new PluginEventArgs(m_Progress, "Task execution was cancelled."));
					}
					else
					{
						EventEnd(this, new PluginEventArgs(m_Progress, "Task execution is complete."));
					}
				}

				// Set the return value
				if (m_Cancel == true)
				{
					retVal = ExecuteResult.Cancelled;
				}
				else
				{
					retVal = ExecuteResult.Success;
				}
			}
			catch (Exception ex)
			{
				// Any exception, including one raised by a host event handler, ends the run as
				// Failure after being reported.
				if (EventExceptionOccurred != null)
				{
					EventExceptionOccurred(this, new PluginEventArgs(m_Progress, "Exception Raised", ex));
				}

				retVal = ExecuteResult.Failure;
			}

			return retVal;
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the task is initiated
		/// </summary>
		public event OnStart EventStart;

		/// <summary>
		/// Occurs when the task is completed
		/// </summary>
		public event OnEnd EventEnd;

		/// <summary>
		/// Occurs when the task is progressing
		/// </summary>
		public event OnProcessing EventProcessing;

		/// <summary>
		/// Occurs when an excpetion is raised
		/// </summary>
		public event OnExceptionOccurred EventExceptionOccurred;
		#endregion "Events"

		#endregion

		#region Private Functions
		/// <summary>
		/// Actually does the work 
		/// </summary>
		private ExecuteResult DoWork()
		{
			m_Progress.CurrentItem = 0;
			m_Progress.CurrentTask = 0;
			// One task per configured directory; with no directories the loop never runs and the
			// result is Success.
			m_Progress.TotalTasks = m_Dirs.Length;
			string[] fileList;
			FileInfo sourceFile;
			string destinationFile;
			PluginEventArgs eventArgs;

			foreach (FileCopyConfig.ConfigDirectory cd in m_Dirs)
			{
				m_Progress.CurrentItem = 0;
				// FromDir must exist; an empty FileMask or missing folder makes GetFiles throw,
				// which Execute turns into Failure.
				fileList = Directory.GetFiles(cd.FromDir, cd.FileMask);
				// TotalItems is per directory, e.g. 3 files in the first entry and 5 in the second
				// gives 3 then 5.
				m_Progress.TotalItems = fileList.Length;

				// Create the to dir if need be
				if (!Directory.Exists(cd.ToDir))
				{
					Directory.CreateDirectory(cd.ToDir);
				}


				foreach (string s in fileList)
				{
					sourceFile = new FileInfo(s);
					destinationFile = Path.Combine(cd.ToDir, sourceFile.Name);

					// Existing files of the same name in ToDir are overwritten.
					sourceFile.CopyTo(destinationFile, true);

					m_Progress.CurrentItem++;


					if (EventProcessing != null)
					{
						eventArgs = new PluginEventArgs(m_Progress, "Working");
						EventProcessing(this, eventArgs);

						// The host cancels by setting Cancel on the event args it was handed; the
						// flag is checked after each file.
						if (eventArgs.Cancel == true)
						{
							m_Cancel = true;
							break;
						}
					}
				}

				// The inner break only leaves the file loop, so this stops the directory loop as
				// well.
				if (m_Cancel == true)
				{
					break;
				}

				// A second progress report per directory gives the host a chance to cancel between
				// directories, even when a directory had no files.
				if (EventProcessing != null)
				{
					eventArgs = new PluginEventArgs(m_Progress, "Working");
					EventProcessing(this, eventArgs);

					if (eventArgs.Cancel == true)
					{
						m_Cancel = true;
						break;
					}
				}

				m_Progress.CurrentTask++;
			}

			if (m_Cancel == true)
			{
				return ExecuteResult.Cancelled;
			}
			else
			{
				return ExecuteResult.Success;
			}
		}
		#endregion

		#region Load Configuration
		/// <summary>
		/// Loads the plugin configuration file
		/// </summary>
		/// <remarks>
		/// This sets up all the object members with the 
		/// values in the configuration file.
		/// </remarks>
		private void LoadConfiguration()
		{
			// Settings live beside the plug-in assembly, e.g. "FileCopy.dll" reads
			// "FileCopy.dll.Settings.xml".
			string configLocation = System.Reflection.Assembly.GetExecutingAssembly().Location + ".Settings.xml";

			// Load the configuration
			config = new FileCopyConfig(null, configLocation);

			if (!String.IsNullOrEmpty(config.Log4NetConfig))
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(config.Log4NetConfig);
				// log4net is configured before any schedule or directory parsing, so later logging
				// uses these settings.
				XmlConfigurator.Configure(doc.DocumentElement);

				doc = null;
			}

			// Load the schedule
			m_Schedule = ScheduleConfig.Load(config.Schedule);

			// Directories are read once at construction; edits to the settings file take effect
			// only when the plug-in is created again.
			m_Dirs = config.Directories;


		}
		#endregion

		#region enum RecordDifferences
		[Flags]
		private enum RecordDifferences
		{
			None = 0x0,
			New_Project = 0x1,
			Project_Fields = 0x2,
			Package = 0x3,
			Package_Fields = 0x4,
			Impacted_Applications = 0x5,
			Impacted_Applications_Fields = 0x6
		}
		#endregion
	}
}
