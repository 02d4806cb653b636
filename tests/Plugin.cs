using System.IO;
using TaskPluginInterface;
using Xunit;

// The tests share the Plugins folder and its settings file, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The FileCopy plug-in that the build copies into the Plugins folder, with a settings file of
    /// the test's own and folders of its own to copy between.
    /// </summary>
    internal static class Plugin
    {
        public static readonly string Folder = Utilities.GetPluginFolder("Plugins");
        public static readonly string File = Path.Combine(Folder, "ApplicationPlugins.dll");
        public const string ClassName = "ApplicationPlugins.FileCopy";

        /// <summary>
        /// Writes the settings file and returns a new folder holding a.txt, b.txt and c.dat.
        /// </summary>
        public static string Settings(string schedule, string fromDir, string toDir)
        {
            string work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(work);
            foreach (string name in new[] { "a.txt", "b.txt", "c.dat" })
            {
                System.IO.File.WriteAllText(Path.Combine(work, name), name);
            }
            System.IO.File.WriteAllText(File + ".Settings.xml", string.Format(
                "<Settings><Schedule>{0}</Schedule><Directories>" +
                "<Directory FromDir=\"{1}\" ToDir=\"{2}\" FileMask=\"*.txt\" /></Directories></Settings>",
                schedule, Path.Combine(work, fromDir), Path.Combine(work, toDir)));
            return work;
        }
    }
}
