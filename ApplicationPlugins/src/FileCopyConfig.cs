/*
 * Reads plugin settings through the ConfigurationBase indexer, returning the schedule and log4net
 * text as raw strings and parsing the "Directories" setting into an array of copy rules. Each
 * element child of the XML root becomes one rule holding a source folder, a target folder and a
 * file mask.
 */
#region Using Directives

using System.Xml;
using System.Collections.Generic;
using Guadagno.Utilities.Configuration;

#endregion

namespace ApplicationPlugins
{
	public class FileCopyConfig : ConfigurationBase
	{
		public FileCopyConfig() : base() { }

		public FileCopyConfig(string stage) : base(stage) { }

		public FileCopyConfig(string stage, string filename) : base(stage, filename) { }

		public struct ConfigDirectory
		{
			public string FromDir;
			public string ToDir;
			public string FileMask;
		}

		#region Properties

		public string Schedule
		{
			get { return this["Schedule"]; }
		}

		public string Log4NetConfig
		{
			get { return this["log4net"]; }
		}

		public ConfigDirectory[] Directories
		{
			get 
			{
				List<ConfigDirectory> retVal = new List<ConfigDirectory>();

				// A missing or empty setting yields an empty array rather than null.
				if (!string.IsNullOrEmpty(this["Directories"]))
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.LoadXml(this["Directories"]);

					// If the root element is not named Directories, this returns null and the loop
					// below throws.
					XmlNode docRoot = doc.SelectSingleNode("Directories");

					ConfigDirectory configDir;

					foreach (XmlNode node in docRoot.ChildNodes)
					{
						// Comments, text and whitespace children are skipped, so only elements
						// produce rules.
						if (node.NodeType == XmlNodeType.Element)
						{
							configDir = new ConfigDirectory();

							configDir.FromDir = this.getAttribValue(node, "FromDir", "");
							configDir.ToDir = this.getAttribValue(node, "ToDir", "");
							configDir.FileMask = this.getAttribValue(node, "FileMask", "");

							retVal.Add(configDir);
						}
					} // foreach

					doc = null;
				}

				return retVal.ToArray();
			}
		}
		#endregion
	}
}
