/*
 * Checks the two hosts and the settings reader. TaskPoller, started on the Plugins folder, must
 * copy a file on its schedule and stop after Shutdown. frmMain must list and show the plug-ins of
 * its folder and run nothing when a folder holds none. TaskPluginTestConfig must read keys from a
 * settings file's root or from a named stage.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Guadagno.Utilities.Configuration;
using TaskLib;
using TaskPluginTest;
using Xunit;

namespace Tests
{
    public class HostTests
    {
        [Fact]
        public void TaskPollerRunsThePluginsOfAFolderOnTheirSchedule()
        {
            // With no StartTime the schedule starts today at 00:00 and repeats every second, so
            // the first run comes within a second of Start.
            string work = Plugin.Settings("<SimpleInterval Interval=\"00:00:01\" />", ".", "out");
            string copied = Path.Combine(work, "out", "b.txt");
            TaskPoller poller = new TaskPoller(Plugin.Folder);

            poller.Start();
            // Polls up to 100 times at 100 ms, about ten seconds in all, for b.txt to appear.
            for (int i = 0; i < 100 && !File.Exists(copied); i++)
            {
                Thread.Sleep(100);
            }
            poller.Shutdown();

            Assert.True(File.Exists(copied));
            // After Shutdown the schedule no longer runs the plug-in.
            Thread.Sleep(500);
            Directory.Delete(Path.Combine(work, "out"), true);
            // This wait spans more than one 1-second interval, so a schedule still running would
            // have copied b.txt again.
            Thread.Sleep(1500);
            Assert.False(File.Exists(copied));
        }

        [Fact]
        public void WindowListsThePluginsOfItsFolderAndShowsTheFirst()
        {
            // An empty SimpleInterval still parses, taking today at 00:00 and a one-day interval.
            string work = Plugin.Settings("<SimpleInterval />", ".", "out");
            using (frmMain form = new frmMain())
            {
                form.Show();
                Application.DoEvents();

                Assert.Equal(Plugin.Folder, form.Controls["txtFolder"].Text);
                Assert.Equal(Plugin.File, ((ComboBox)form.Controls["cboPluginFiles"]).SelectedItem.ToString());
                Assert.Equal(Plugin.ClassName, ((ComboBox)form.Controls["cboPlugin"]).SelectedItem);
                // Matches the FileCopy plug-in's PluginName resource.
                Assert.Equal("File Copy", form.Controls["lblName"].Text);

                // A folder with no plug-ins leaves nothing for Execute to run.
                form.Controls["txtFolder"].Text = Directory.CreateDirectory(Path.Combine(work, "empty")).FullName;
                ((Button)form.Controls["btnLoadPlugins"]).PerformClick();
                // Set up before the clicks, so any message box they show is closed and
                // PerformClick returns.
                CloseMessageBoxes(form);
                ((Button)form.Controls["btnExecute"]).PerformClick();
                // Plugin.Settings does not create out, so out exists only if a copy ran.
                Assert.False(Directory.Exists(Path.Combine(work, "out")));
            }
        }

        /// <summary>
        /// Closes each message box that opens, so a click that shows one returns.
        /// </summary>
        private static void CloseMessageBoxes(Form form)
        {
            // A Windows Forms timer ticks on the UI thread, and a modal message box keeps pumping
            // messages, so Tick still runs while a box is open and closes every open form but the
            // main one.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(open => open != form).ToList().ForEach(open => open.Close());
            // Disposing the form also stops the timer.
            form.Disposed += (sender, e) => timer.Dispose();
        }

        [Fact]
        public void ConfigurationReadsAKeyAsXmlOrTextFromTheRootOrAStage()
        {
            // GetTempFileName creates an empty file, which the next line overwrites.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Settings><log4net><root /></log4net><PluginPath>/srv/plugins</PluginPath><Test><log4net>text</log4net></Test></Settings>");

            // A key whose element holds child elements comes back as that element's outer XML.
            Assert.Equal("<log4net><root /></log4net>", new TaskPluginTestConfig(null, file).Log4NetConfig);
            Assert.Equal("/srv/plugins", new TaskPluginTestConfig(null, file).PluginPath);
            // Under the Test stage, log4net holds only text, so its text is returned.
            Assert.Equal("text", new TaskPluginTestConfig("Test", file).Log4NetConfig);
            // A stage that is not in the file gives null for every key.
            Assert.Null(new TaskPluginTestConfig("Missing", file).Log4NetConfig);
        }
    }
}
