using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using log4net;
using Schedule;
using TaskPluginInterface.Properties;

namespace TaskPluginInterface
{
    /// <summary>
    /// Reads a plug-in's schedule from its settings, e.g.
    /// &lt;Schedule&gt;&lt;SimpleInterval StartTime="2026-12-13T02:00:00" Interval="1.00:00:00" /&gt;&lt;/Schedule&gt;.
    /// </summary>
    public static class ScheduleConfig
    {
        private static readonly ILog m_Log = LogManager.GetLogger(typeof(ScheduleConfig));

        /// <summary>
        /// One SimpleInterval for each element under the root; a missing StartTime is today at
        /// 00:00 and a missing Interval one day. An error ends the list at the items read before it.
        /// </summary>
        public static List<IScheduledItem> Load(string xml)
        {
            List<IScheduledItem> items = new List<IScheduledItem>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    m_Log.Debug(Resources.Msg_ScheduleConfig_Load_NodeType);
                    if (node.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    m_Log.DebugFormat(Resources.Msg_ScheduleConfig_Load_Node, node.Name);
                    string startTime = GetAttribute(node, "StartTime");
                    string interval = GetAttribute(node, "Interval");
                    items.Add(new SimpleInterval(
                        startTime == null ? DateTime.Today : DateTime.Parse(startTime, CultureInfo.InvariantCulture),
                        interval == null ? TimeSpan.FromDays(1) : TimeSpan.Parse(interval, CultureInfo.InvariantCulture)));
                }
            }
            catch (Exception ex)
            {
                m_Log.ErrorFormat(Resources.Msg_ScheduleConfig_Load_Exception, ex.Message, ex.StackTrace);
            }
            return items;
        }

        private static string GetAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            if (attribute == null)
            {
                m_Log.WarnFormat(Resources.Msg_ScheduleConfig_Ex_MissingAttribute, name);
                return null;
            }
            return attribute.Value;
        }
    }
}
