using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using log4net;
using TaskPluginInterface.Properties;

namespace TaskPluginInterface
{
    /// <summary>
    /// Finds the plug-in folder, the files in it that hold plug-ins, and loads plug-ins from them.
    /// </summary>
    public static class Utilities
    {
        private static readonly ILog m_Log = LogManager.GetLogger(typeof(Utilities));

        /// <summary>
        /// The full path of the folder, taken under the program's base directory when relative;
        /// the folder is created when missing.
        /// </summary>
        public static string GetPluginFolder(string folder)
        {
            m_Log.DebugFormat(Resources.Msg_GetPluginFolder_Checking, folder);
            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
            if (Directory.Exists(path))
            {
                m_Log.DebugFormat(Resources.Msg_GetPluginFolder_Exists, path);
                return path;
            }
            m_Log.InfoFormat(Resources.Msg_GetPluginFolder_Create, path);
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                m_Log.ErrorFormat(Resources.Msg_GetPluginFolder_Fail, path, ex.Message);
            }
            return path;
        }

        /// <summary>
        /// The *.dll files in the folder that hold at least one plug-in class.
        /// </summary>
        public static List<FileInfo> GetPluginFileList(string folder)
        {
            return FindPluginFiles(folder, null);
        }

        /// <summary>
        /// The *.dll files in the folder that hold at least one plug-in class of the given type.
        /// </summary>
        public static List<FileInfo> GetPluginFileList(string folder, PluginType type)
        {
            return FindPluginFiles(folder, type);
        }

        /// <summary>
        /// The full names of the plug-in classes in the file.
        /// </summary>
        public static List<string> GetPlugins(string filename)
        {
            m_Log.DebugFormat(Resources.Msg_GetPlugins_Checking, filename);
            List<string> names = new List<string>();
            foreach (Type plugin in FindPlugins(filename, null))
            {
                names.Add(plugin.FullName);
            }
            m_Log.DebugFormat(Resources.Msg_GetPlugins_Count, names.Count, filename);
            return names;
        }

        /// <summary>
        /// A new instance of the named plug-in class, or null when the file holds no such class.
        /// </summary>
        public static ITaskPlugin GetPlugin(string filename, string className)
        {
            m_Log.DebugFormat(Resources.Msg_GetPlugin_Checking, filename);
            foreach (Type plugin in FindPlugins(filename, null))
            {
                if (plugin.FullName == className)
                {
                    return (ITaskPlugin)Activator.CreateInstance(plugin);
                }
            }
            return null;
        }

        private static List<FileInfo> FindPluginFiles(string folder, PluginType? type)
        {
            m_Log.DebugFormat(Resources.Msg_GetPluginFileList_Checking, folder);
            List<FileInfo> files = new List<FileInfo>();
            if (!Directory.Exists(folder))
            {
                m_Log.WarnFormat(Resources.Msg_FolderDoesNotExists, folder);
                return files;
            }
            string[] dlls = Directory.GetFiles(folder, "*.dll");
            m_Log.DebugFormat(Resources.Msg_GetPluginFileList_PluginCount, dlls.Length, folder);
            foreach (string dll in dlls)
            {
                m_Log.DebugFormat(Resources.Msg_FileContainsPlugins_Checking, dll);
                int count = FindPlugins(dll, type).Count;
                m_Log.DebugFormat(Resources.Msg_FileContainsPlugins_Count, count, dll);
                if (count > 0)
                {
                    m_Log.DebugFormat(Resources.Msg_GetPluginFileList_PluginFound, dll);
                    // A host hands this FileInfo's ToString() on as the file name, so it holds the
                    // full path.
                    files.Add(new FileInfo(Path.GetFullPath(dll)));
                }
            }
            return files;
        }

        /// <summary>
        /// The public, non-abstract classes in the file that implement ITaskPlugin, of the given
        /// type when one is given; none when the file is missing or is no .NET assembly.
        /// </summary>
        private static List<Type> FindPlugins(string filename, PluginType? type)
        {
            List<Type> plugins = new List<Type>();
            if (!File.Exists(filename))
            {
                m_Log.WarnFormat(Resources.Msg_FileDoesNotExists, filename);
                return plugins;
            }
            Assembly assembly;
            try
            {
                m_Log.DebugFormat(Resources.Msg_GetPlugins_LoadFile, filename);
                // LoadFrom keeps the plug-in's Location at its own file, beside its settings.
                assembly = Assembly.LoadFrom(filename);
            }
            catch (BadImageFormatException)
            {
                m_Log.WarnFormat(Resources.Msg_NotAValidAssembly, filename);
                return plugins;
            }
            foreach (Type candidate in assembly.GetExportedTypes())
            {
                if (!candidate.IsClass || candidate.IsAbstract || !typeof(ITaskPlugin).IsAssignableFrom(candidate))
                {
                    continue;
                }
                PluginAttribute attribute = (PluginAttribute)Attribute.GetCustomAttribute(candidate, typeof(PluginAttribute));
                if (type != null && (attribute == null || attribute.Type != type.Value))
                {
                    continue;
                }
                m_Log.DebugFormat(Resources.Msg_GetPlugins_FoundInterface, candidate.FullName);
                plugins.Add(candidate);
            }
            return plugins;
        }
    }
}
