/*
 * Checks how plug-in assemblies and their classes are found in a folder, and how ScheduleConfig
 * turns XML text into scheduled items. The plug-in test places a fake .dll beside the real plug-in
 * and deletes it in a finally block, so later assertions see only the real file. The schedule
 * tests feed XML strings and check item counts and computed next run times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Schedule;
using TaskPluginInterface;
using Xunit;

namespace Tests
{
    public class TaskPluginInterfaceTests
    {
        [Fact]
        public void FindsThePluginFilesAndClassesOfAFolder()
        {
            // A copy elsewhere would load as the same assembly as Plugin.File, so the junk file
            // joins the plug-in in its folder for this test.
            string notAnAssembly = Path.Combine(Plugin.Folder, "NotAnAssembly.dll");
            File.WriteAllText(notAnAssembly, "text");
            try
            {
                // A text file named .dll must be left out of the list, so Single shows that only
                // loadable assemblies are returned.
                Assert.Equal(Plugin.File, Assert.Single(Utilities.GetPluginFileList(Plugin.Folder)).ToString());
                Assert.Equal(Plugin.File, Assert.Single(Utilities.GetPluginFileList(Plugin.Folder, PluginType.Trigger)).ToString());
                Assert.Empty(Utilities.GetPlugins(notAnAssembly));
            }
            finally
            {
                File.Delete(notAnAssembly);
            }
            // A folder that does not exist gives an empty list rather than an exception.
            Assert.Empty(Utilities.GetPluginFileList(Path.Combine(Plugin.Folder, "missing")));
            Assert.Equal(new[] { Plugin.ClassName }, Utilities.GetPlugins(Plugin.File));
            Assert.Empty(Utilities.GetPlugins(Path.Combine(Plugin.Folder, "missing.dll")));
            Assert.Null(Utilities.GetPlugin(Plugin.File, "ApplicationPlugins.NoSuchPlugin"));
        }

        [Fact]
        public void ScheduleConfigReadsOneItemPerElementAndDefaultsMissingAttributes()
        {
            List<IScheduledItem> items = ScheduleConfig.Load("<Schedule>" +
                "<SimpleInterval StartTime=\"2026-01-01T02:00:00\" Interval=\"06:00:00\" /><!-- skipped -->" +
                "<SimpleInterval /></Schedule>");

            Assert.Equal(2, items.Count);
            // Runs fall at 02:00, 08:00 and so on, so asked at 03:00 the next is 08:00.
            Assert.Equal(new DateTime(2026, 1, 1, 8, 0, 0), items[0].NextRunTime(new DateTime(2026, 1, 1, 3, 0, 0), false));
            Assert.Equal(DateTime.Today.AddDays(1), items[1].NextRunTime(DateTime.Today, false));
        }

        [Fact]
        public void ScheduleConfigStopsAtAnErrorWithTheItemsReadBeforeIt()
        {
            Assert.Empty(ScheduleConfig.Load(""));
            Assert.Empty(ScheduleConfig.Load("<Schedule><SimpleInterval"));
            // The unreadable interval ends loading, yet the item read before it is still returned.
            Assert.Single(ScheduleConfig.Load("<Schedule><SimpleInterval /><SimpleInterval Interval=\"soon\" /></Schedule>"));
        }
    }
}
