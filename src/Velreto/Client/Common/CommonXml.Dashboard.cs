using System;
using System.Collections.Generic;
using System.Xml;

namespace Velreto.Client.Common
{
    public static partial class CommonXml
    {
        /// <summary>
        /// Orders the root's child elements in place by the values the XPath expressions select on
        /// each (the first expression first, the next one for ties), as text, ascending; elements
        /// equal on every key keep their order.
        /// </summary>
        public static void SortDocument(ref XmlDocument doc, List<string> sortXPaths)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element) { nodes.Add(node); }
            }
            List<XmlNode> ordered = new List<XmlNode>(nodes);
            ordered.Sort(delegate(XmlNode a, XmlNode b)
            {
                foreach (string sortXPath in sortXPaths)
                {
                    int c = string.CompareOrdinal(SortKey(a, sortXPath), SortKey(b, sortXPath));
                    if (c != 0) { return c; }
                }
                return nodes.IndexOf(a).CompareTo(nodes.IndexOf(b));
            });
            foreach (XmlNode node in ordered)
            {
                doc.DocumentElement.AppendChild(node);
            }
        }
    }
}
