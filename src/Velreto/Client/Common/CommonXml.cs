using System;
using System.Collections.Generic;
using System.Xml;

namespace Velreto.Client.Common
{
    /// <summary>
    /// XML helpers shared by the client parts.
    /// </summary>
    public static partial class CommonXml
    {
        /// <summary>
        /// Returns a copy of the document whose root's child elements are ordered by the value the
        /// XPath expression (for example "@scheduledDateSort") selects on each, as text, ascending.
        /// </summary>
        public static XmlDocument SortDocument(XmlDocument doc, string sortXPath)
        {
            XmlDocument sorted = new XmlDocument();
            sorted.LoadXml(doc.DocumentElement.CloneNode(false).OuterXml);
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element) { nodes.Add(node); }
            }
            List<XmlNode> ordered = new List<XmlNode>(nodes);
            ordered.Sort(delegate(XmlNode a, XmlNode b)
            {
                int c = string.CompareOrdinal(SortKey(a, sortXPath), SortKey(b, sortXPath));
                return c != 0 ? c : nodes.IndexOf(a).CompareTo(nodes.IndexOf(b));
            });
            foreach (XmlNode node in ordered)
            {
                sorted.DocumentElement.AppendChild(sorted.ImportNode(node, true));
            }
            return sorted;
        }

        private static string SortKey(XmlNode node, string sortXPath)
        {
            XmlNode key = node.SelectSingleNode(sortXPath);
            return key == null ? string.Empty : key.Value ?? key.InnerText;
        }
    }
}
