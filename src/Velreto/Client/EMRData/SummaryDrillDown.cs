using System;
using System.Collections.Generic;
using System.Xml;

namespace Velreto.Client.EMRData
{
	/// <summary>
	/// object to represent the drilldown portion of the report
	/// </summary>
	public class SummaryDrillDown : List<DataField>
	{

		private bool _allow;

		/// <summary>
		/// Gets whether allowed
		/// </summary>
		public bool Allow
		{
			get { return _allow; }
			set { _allow = value; }
		}

		/// <summary>
		/// constructor for empty drilldown
		/// </summary>
		public SummaryDrillDown()
		{
		}

		/// <summary>
		/// constructor for drilldown from node.
		///		# Do verify node before called.
		///		# May be empty or null fields node,
		///		#  creates some property or column to store fields will be shown.
		/// </summary>
		/// <param name="node">The node has same format of summary.xsd.</param>
		public SummaryDrillDown(XmlNode node)
		{
			if(null != node)
			{
				// When a Drilldown node is present it must have a numeric Allow attribute. Only
				// the value 1 enables drilldown.
				_allow = Convert.ToInt32(node.SelectSingleNode("@Allow").Value) == 1;
				XmlNode fields =node.SelectSingleNode("DrilldownFields");
				if (null != fields)
				{
					foreach(XmlNode fieldNode in fields.SelectNodes("Field"))
					{
						// Do verify here and allowed duplicate
						Add(new DataField(fieldNode));
					}
				}
			}
		}
	}
}
