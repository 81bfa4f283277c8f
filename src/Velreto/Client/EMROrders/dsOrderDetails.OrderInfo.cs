using System.Xml;

namespace Velreto.Client.EMROrders
{
	public partial class dsOrderDetails
	{
		/// <summary>
		/// The OrderInfo XML of an order row (empty document when the row has none).
		/// </summary>
		public XmlDocument GetOrderInfo(int rowIndex)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			object info = Tables["Order"].Rows[rowIndex]["OrderInfo"];
			if (info != System.DBNull.Value && info.ToString().Length > 0)
				doc.LoadXml(info.ToString());
			return doc;
		}
	}
}
