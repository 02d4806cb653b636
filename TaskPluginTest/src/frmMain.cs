/*
 * A Windows Forms harness that finds task plugins in a folder, shows a chosen plugin's details and
 * schedule, and runs it. On load, selecting "All" in the type list calls ListPlugins, which fills
 * the file list. Picking a file fills the plugin list through Utilities.GetPlugins. Picking a
 * plugin calls DisplayPluginInfo, which loads the plugin into m_ActivePlugin and hooks its events.
 * Execute runs the plugin on the UI thread. Each plugin event goes to RefreshProgress, which pumps
 * messages so that a Cancel click can set m_Cancel, and the next Processing event passes that flag
 * back to the plugin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Schedule;

using TaskPluginInterface;
using TaskPluginTest.Properties;

namespace TaskPluginTest
{
   public partial class frmMain : Form
   {
      /// <summary>
      /// Folder name handed to Utilities.GetPluginFolder at load to work out the starting folder.
      /// </summary>
      private string m_Default_Plugin_Folder = "Plugins";

      /// <summary>
      /// Set only by DisplayPluginInfo and reset to null by ClearPluginInfo, so Execute does
      /// nothing until a plugin is selected again after any change of folder, type or file.
      /// </summary>
      private ITaskPlugin m_ActivePlugin;
      /// <summary>
      /// Set by the Cancel button or by closing the form mid-run, reset at the start of each
      /// execution, and read only when a Processing event arrives.
      /// </summary>
      private bool m_Cancel;
      /// <summary>
      /// Set just before Execute is called and cleared after it returns normally; the Closing
      /// handler reads it.
      /// </summary>
      bool m_PluginExecuting; 

      public frmMain()
      {
         InitializeComponent();
      }

      private void btnBrowseFolder_Click(object sender, EventArgs e)
      {
         // The dialog always opens at the Plugins folder under the startup path, not at the folder
         // currently in the text box.
         fldBrowser.SelectedPath = Path.Combine(Application.StartupPath, "Plugins");
         DialogResult dr = this.fldBrowser.ShowDialog();
         if (dr != DialogResult.Cancel)
         {
            this.txtFolder.Text = fldBrowser.SelectedPath;
            // Emptying both lists means the user must press Load Plugins to list the new folder.
            cboPlugin.DataSource = null;
            cboPluginFiles.DataSource = null;
            ClearPluginInfo();
         }
      }

      private void btnLoadPlugins_Click(object sender, EventArgs e)
      {
         // A folder that does not exist is ignored silently.
         if (Directory.Exists(txtFolder.Text))
         {
            ListPlugins(this.txtFolder.Text); 
         }
      }

      private void btnExecute_Click(object sender, EventArgs e)
      {
         if (m_ActivePlugin != null)
         {
            try
            {
               m_Cancel = false;
               // Disabling every input except Cancel matters because RefreshProgress calls
               // DoEvents, which would otherwise let the user start a second run or change the
               // selection mid-run.
               EnableForm(false);
               taskProgress.Value = 0;
               itemProgress.Value = 0;
               lblMessage.Text = "";
               m_PluginExecuting = true; 
               // Blocks until the plugin finishes; the form only repaints or sees the Cancel click
               // through the DoEvents call in RefreshProgress.
               ExecuteResult result = m_ActivePlugin.Execute();
               m_PluginExecuting = false; 
               MessageBox.Show(string.Format("The result of Execute was '{0}'",
                  Enum.GetName(typeof(ExecuteResult), result)), "Executed Task!",
                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.ToString(), "Error executing the task!",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
               // Runs after an exception too, so the form is always usable again once Execute
               // ends.
               EnableForm(true);
            }
         }
      }

      private void btnCancel_Click(object sender, EventArgs e)
      {
         // Takes effect only when the plugin next raises a Processing event.
         m_Cancel = true;
      }

      private void cboPluginTypes_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Also fires from frmMain_Load when "All" is selected, which is why the folder text is
         // set before that.
         ListPlugins(this.txtFolder.Text); 
      }


      private void cboPluginFiles_SelectedIndexChanged(object sender, EventArgs e)
      {
         ClearPluginInfo();
         cboPlugin.DataSource = null;
         if (cboPluginFiles.SelectedItem != null)
         {
            cboPlugin.DataSource = Utilities.GetPlugins(((FileInfo)cboPluginFiles.SelectedItem).FullName); 
            cboPlugin.DisplayMember = "Name"; 
         }
      }

      private void cboPlugin_SelectedIndexChanged(object sender, EventArgs e)
      {
         ClearPluginInfo(); 

         if (cboPlugin.SelectedItem != null)
         {
            // Passes the text of the selected file and plugin items, and DisplayPluginInfo loads a
            // new plugin instance from them.
            this.DisplayPluginInfo(cboPluginFiles.SelectedItem.ToString(),
               cboPlugin.SelectedItem.ToString()); 
         }
      }

      private void frmMain_Load(object sender, EventArgs e)
      {
         fldBrowser.RootFolder = Environment.SpecialFolder.MyComputer; 
         string pluginFolder = Utilities.GetPluginFolder(m_Default_Plugin_Folder);
         fldBrowser.SelectedPath = pluginFolder; 
         txtFolder.Text = fldBrowser.SelectedPath; 
         // The enum names come first and "All" is added last; selecting "All" then triggers the
         // first ListPlugins call.
         cboPluginTypes.Items.AddRange(Enum.GetNames(typeof(PluginType))); 
         cboPluginTypes.Items.Add("All"); 
         cboPluginTypes.SelectedItem = "All";
         this.Icon = Properties.Resources.Icon_Clock; 
      }

      /// <summary>
      /// Only raises the cancel flag; the close itself is not held back, and the plugin sees the
      /// flag at its next Processing event.
      /// </summary>
      private void frmMain_Closing(object sender, CancelEventArgs e)
      {
         //If the task is executing, cancel it! 
         if (m_PluginExecuting)
            m_Cancel = true; 
      }

      #region Events
      void activePlugin_EventProcessing(object sender, PluginEventArgs e)
      {
         // Passes the user's cancel request back to the plugin through the event arguments on
         // every Processing event.
         e.Cancel = m_Cancel; 
         RefreshProgress(e);
      }

      void activePlugin_EventExceptionOccurred(object sender, PluginEventArgs e)
      {
         RefreshProgress(e);

         MessageBox.Show(e.RaisedException.ToString(), "Error executing the task!",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      void activePlugin_EventStart(object sender, PluginEventArgs e)
      {
         RefreshProgress(e);
      }

      void activePlugin_EventEnd(object sender, PluginEventArgs e)
      {
         RefreshProgress(e);
      }
      #endregion

      private void RefreshProgress(PluginEventArgs e)
      {
         // A zero total resets the bar without touching Maximum. Otherwise Maximum is set before
         // Value, because a Value above the old Maximum would throw; for example, TotalTasks 4 and
         // CurrentTask 2 give a half-full bar and the tooltip "Working on task 2 of 4."
         if (e.Progress.TotalTasks == 0)
            taskProgress.Value = 0;
         else
         {
            taskProgress.Maximum = e.Progress.TotalTasks;
            taskProgress.Value = e.Progress.CurrentTask;

            string message = string.Format("Working on task {0} of {1}.",
               taskProgress.Value, taskProgress.Maximum);
            this.tt.SetToolTip(taskProgress, message);
         }

         if (e.Progress.TotalItems == 0)
            itemProgress.Value = 0;
         else
         {
            itemProgress.Maximum = e.Progress.TotalItems;
            itemProgress.Value = e.Progress.CurrentItem;

            string message = string.Format("Working on item {0} of {1}.",
               itemProgress.Value, itemProgress.Maximum);
            this.tt.SetToolTip(itemProgress, message);
         }

         if (string.IsNullOrEmpty(e.Message))
            lblMessage.Text = "";
         else
            lblMessage.Text = e.Message;

         //Invalidate the progress bars, process any waiting messages. 
         itemProgress.Refresh();
         taskProgress.Refresh();
         // Pumps pending messages so the bars repaint and Cancel clicks are handled while Execute
         // holds the UI thread.
         Application.DoEvents();

      }

      private void ListPlugins(string folder)
      {
         ClearPluginInfo();
         cboPluginFiles.DataSource = null;
         cboPlugin.DataSource = null; 

         // Returns after clearing, so a missing folder leaves both lists empty.
         if (!Directory.Exists(folder))
            return;

         if (cboPluginTypes.SelectedItem != null)
         {
            string strType = cboPluginTypes.SelectedItem.ToString(); 
            if (strType == "All")
               cboPluginFiles.DataSource = Utilities.GetPluginFileList(folder);
            else
            {
               // Works because the list entries other than "All" are the PluginType names added at
               // load.
               PluginType type = (PluginType)Enum.Parse(typeof(PluginType), strType);
               cboPluginFiles.DataSource = Utilities.GetPluginFileList(folder, type);
            }
         }
         cboPluginFiles.DisplayMember = "Name";
      }

      private void EnableForm(bool OnOrNot)
      {
         // The wait cursor is set before the controls are disabled and reset only after they are
         // enabled again.
         if (!OnOrNot)
            this.Cursor = Cursors.WaitCursor;

         txtFolder.Enabled = OnOrNot;
         btnBrowseFolder.Enabled = OnOrNot;
         btnLoadPlugins.Enabled = OnOrNot;
         btnExecute.Enabled = OnOrNot;
         cboPluginTypes.Enabled = OnOrNot; 
         cboPluginFiles.Enabled = OnOrNot;
         cboPlugin.Enabled = OnOrNot;
         grdSchedule.Enabled = OnOrNot;
         // Cancel is always in the opposite state to the other controls.
         btnCancel.Enabled = !OnOrNot; 

         if (OnOrNot)
            this.Cursor = Cursors.Default;
      }

      private void ClearPluginInfo()
      {
         m_ActivePlugin = null;
         lblName.Text = "";
         lblDescription.Text = "";
         lblExtension.Text = "";
         lblVersion.Text = "";
         lblAuthor.Text = "";
         lblExtensionDescription.Text = "";

         grdSchedule.DataSource = null;

         taskProgress.Value = 0;
         itemProgress.Value = 0;
         taskProgress.Refresh();
         itemProgress.Refresh();
      }

      private void DisplayPluginInfo(string filename, string className)
      {
         // Creates a new plugin instance each time a plugin is selected.
         ITaskPlugin plugin = Utilities.GetPlugin(filename, className);
         this.lblMessage.Text = "";
         this.taskProgress.Value = 0;

         if (plugin != null)
         {
            m_ActivePlugin = plugin;
            lblName.Text = plugin.Name;
            lblDescription.Text = plugin.Description;
            lblExtension.Text = plugin.Extension;
            lblExtensionDescription.Text = plugin.ExtensionDescription;
            lblVersion.Text = plugin.Version;
            lblAuthor.Text = plugin.Author;

            if (plugin.Extension != "")
            {
               // The extension fills both the visible label and the pattern after the first pipe,
               // with an All Files entry after it.
               ofd.Filter = string.Format("{0} files ({1})|{1}|All Files (*.*)|*.*",
                  plugin.ExtensionDescription, plugin.Extension);
               ofd.FilterIndex = 0;
            }
            else
            {
               ofd.Filter = "All Files (*.*)|*.*";
               ofd.FilterIndex = 0;
            }

            //Bind the schedule 
            DataSet dsSchedule = new DataSet();
            // One row per scheduled item, giving its runtime type and its next run time counted
            // from now.
            DataTable dtSchedule = dsSchedule.Tables.Add("Parameters");
            dtSchedule.Columns.Add(new DataColumn("Type", typeof(Type)));
            dtSchedule.Columns.Add(new DataColumn("Date", typeof(DateTime)));

            foreach (IScheduledItem item in plugin.Schedule)
            {
               DataRow row = dtSchedule.NewRow();
               row["Type"] = item.GetType();
               row["Date"] = item.NextRunTime(DateTime.Now, false);

               dtSchedule.Rows.Add(row); 
            }
            grdSchedule.DataSource = dtSchedule; 

            //wire the events
            m_ActivePlugin.EventEnd += new OnEnd(activePlugin_EventEnd);
            m_ActivePlugin.EventStart += new OnStart(activePlugin_EventStart);
            m_ActivePlugin.EventExceptionOccurred +=
               new OnExceptionOccurred(activePlugin_EventExceptionOccurred);
            m_ActivePlugin.EventProcessing += new OnProcessing(activePlugin_EventProcessing);
         }
      }

   }
}
