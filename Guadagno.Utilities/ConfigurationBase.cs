using System.Reflection;
using System.Xml;

namespace Guadagno.Utilities.Configuration
{
    /// <summary>
    /// Settings read by key from an XML file whose root element holds one element per key, or,
    /// for a stage, from the root's child element of that name.
    /// </summary>
    public class ConfigurationBase
    {
        private readonly XmlElement m_Settings;

        /// <summary>
        /// Reads the root of the running program's settings file, e.g. "Tool.exe.Settings.xml".
        /// </summary>
        public ConfigurationBase() : this(null)
        {
        }

        public ConfigurationBase(string stage) : this(stage, Assembly.GetEntryAssembly().Location + ".Settings.xml")
        {
        }

        public ConfigurationBase(string stage, string filename)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filename);
            m_Settings = stage == null ? doc.DocumentElement : doc.DocumentElement[stage];
        }

        /// <summary>
        /// The setting's element as XML when it holds elements, else its text; null when missing.
        /// </summary>
        public string this[string key]
        {
            get
            {
                XmlElement element = m_Settings == null ? null : m_Settings[key];
                if (element == null)
                    return null;
                return element.SelectSingleNode("*") != null ? element.OuterXml : element.InnerText;
            }
        }

        protected string getAttribValue(XmlNode node, string name, string defaultValue)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? defaultValue : attribute.Value;
        }
    }
}
