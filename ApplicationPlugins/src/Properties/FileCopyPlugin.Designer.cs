namespace ApplicationPlugins.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileCopyPlugin {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal FileCopyPlugin() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ApplicationPlugins.Properties.FileCopyPlugin", typeof(FileCopyPlugin).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File Copy.
        /// </summary>
        internal static string PluginName {
            get {
                return ResourceManager.GetString("PluginName");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Copies the files that match each configured file mask from one folder to another.
        /// </summary>
        internal static string PluginDescription {
            get {
                return ResourceManager.GetString("PluginDescription");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to *.txt.
        /// </summary>
        internal static string PluginExtension {
            get {
                return ResourceManager.GetString("PluginExtension");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string PluginExtensionDescription {
            get {
                return ResourceManager.GetString("PluginExtensionDescription");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1.0.0.
        /// </summary>
        internal static string PluginVersion {
            get {
                return ResourceManager.GetString("PluginVersion");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ApplicationPlugins.
        /// </summary>
        internal static string PluginAuthor {
            get {
                return ResourceManager.GetString("PluginAuthor");
            }
        }
    }
}
