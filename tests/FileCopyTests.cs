/*
 * Runs the FileCopy plug-in from the Plugins folder against a fresh work folder for each test.
 * Each test checks which files reach work/out and the events the plug-in raised, which m_Events
 * records as strings in the order they were raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TaskPluginInterface;
using Xunit;

namespace Tests
{
    public class FileCopyTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts with an empty list.
        /// </summary>
        private readonly List<string> m_Events = new List<string>();

        private ITaskPlugin Load()
        {
            ITaskPlugin plugin = Utilities.GetPlugin(Plugin.File, Plugin.ClassName);
            plugin.EventStart += (sender, e) => m_Events.Add("start");
            // Records, for example, "processing 1/2" from CurrentItem and TotalItems.
            plugin.EventProcessing += (sender, e) => m_Events.Add("processing " + e.Progress.CurrentItem + "/" + e.Progress.TotalItems);
            plugin.EventEnd += (sender, e) => m_Events.Add("end");
            plugin.EventExceptionOccurred += (sender, e) => m_Events.Add(e.RaisedException.GetType().Name);
            return plugin;
        }

        private static string[] Copied(string work)
        {
            return Directory.GetFiles(Path.Combine(work, "out")).Select(Path.GetFileName).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void CopiesTheMatchingFilesAndReportsProgress()
        {
            // With no schedule, this copies from the work folder into work/out under the mask
            // *.txt, so a.txt and b.txt match and c.dat does not.
            string work = Plugin.Settings("", ".", "out");

            Assert.Equal(ExecuteResult.Success, Load().Execute());

            Assert.Equal(new[] { "a.txt", "b.txt" }, Copied(work));
            Assert.Equal(new[] { "start", "processing 1/2", "processing 2/2", "processing 2/2", "end" }, m_Events);
        }

        [Fact]
        public void StopsWhenAHostSetsCancel()
        {
            string work = Plugin.Settings("", ".", "out");
            ITaskPlugin plugin = Load();
            // Handlers run in the order they were added, so Load's handler records "processing
            // 1/2" before this one sets Cancel.
            plugin.EventProcessing += (sender, e) => e.Cancel = true;

            Assert.Equal(ExecuteResult.Cancelled, plugin.Execute());

            Assert.Single(Copied(work));
            Assert.Equal(new[] { "start", "processing 1/2", "end" }, m_Events);
        }

        [Fact]
        public void FailsWhenFromDirDoesNotExist()
        {
            // "missing" is never created under the work folder, so FromDir does not exist.
            Plugin.Settings("", "missing", "out");

            Assert.Equal(ExecuteResult.Failure, Load().Execute());

            Assert.Equal(new[] { "start", "DirectoryNotFoundException" }, m_Events);
        }
    }
}
