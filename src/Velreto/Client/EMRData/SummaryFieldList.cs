using System;
using System.Collections.Generic;
using System.Xml;

namespace Velreto.Client.EMRData
{	
	/// <summary>
	/// List of one or more summary field
	/// </summary>
	public class SummaryFieldList : List<SummaryField>
	{
		private int _nextId;

		/// <summary>
		/// Gets/Sets the next ID
		/// </summary>
		public int NextID
		{
			get { return _nextId;}
			set { _nextId = value; }
		}

		/// <summary>
		/// constructor for SummaryFieldList ...no nodes...kind of like StandardSummaryFieldList
		/// </summary>
		public SummaryFieldList()
		{
			// A value of -1 marks a list with no next ID, because it was not built from XML.
			_nextId = -1;
		}

		/// <summary>
		/// constructor for SummaryFieldList ... collection of nodes from xml
		/// </summary>
		/// <param name="node">SummaryFields node</param>
		public SummaryFieldList(XmlNode node)
		{
			if(null != node)
			{
				// Requires a numeric NextID attribute on the SummaryFields node. When the node
				// itself is null, the list stays empty and NextID is 0, not -1.
				_nextId = Convert.ToInt32(node.SelectSingleNode("@NextID").Value);
				
				foreach(XmlNode childNode in node.SelectNodes("SummaryField"))
				{
					Add(new SummaryField(childNode));
				}
			}
		}
	}
}
