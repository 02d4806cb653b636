using System.IO;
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
            string work = Plugin.Settings("<SimpleInterval Interval=\"00:00:01\" />", ".", "out");
            string copied = Path.Combine(work, "out", "b.txt");
            TaskPoller poller = new TaskPoller(Plugin.Folder);

            poller.Start();
            for (int i = 0; i < 100 && !File.Exists(copied); i++)
            {
                Thread.Sleep(100);
            }
            poller.Shutdown();

            Assert.True(File.Exists(copied));
        }

        [Fact]
        public void WindowListsThePluginsOfItsFolderAndShowsTheFirst()
        {
            Plugin.Settings("<SimpleInterval />", ".", "out");
            using (frmMain form = new frmMain())
            {
                form.Show();
                Application.DoEvents();

                Assert.Equal(Plugin.Folder, form.Controls["txtFolder"].Text);
                Assert.Equal(Plugin.File, ((ComboBox)form.Controls["cboPluginFiles"]).SelectedItem.ToString());
                Assert.Equal(Plugin.ClassName, ((ComboBox)form.Controls["cboPlugin"]).SelectedItem);
                Assert.Equal("File Copy", form.Controls["lblName"].Text);
            }
        }

        [Fact]
        public void ConfigurationReadsAKeyAsXmlOrTextFromTheRootOrAStage()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Settings><log4net><root /></log4net><Test><log4net>text</log4net></Test></Settings>");

            Assert.Equal("<log4net><root /></log4net>", new TaskPluginTestConfig(null, file).Log4NetConfig);
            Assert.Equal("text", new TaskPluginTestConfig("Test", file).Log4NetConfig);
            Assert.Null(new TaskPluginTestConfig("Missing", file).Log4NetConfig);
        }
    }
}
