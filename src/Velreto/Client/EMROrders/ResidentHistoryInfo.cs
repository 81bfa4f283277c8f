/*
 * Holds read-only details of one order administration entry, with IDs defaulting to -1 and text to
 * empty strings; two nested enums give order types and administration statuses fixed numeric
 * codes.
 */
using System.Xml.XPath;
using System.Xml.Schema;

namespace Velreto.Client.EMROrders
{
	public class ResidentHistoryInfo
	{
        public enum EMROrderTypes
        {
            Medication = 1,
            General = 2,
            Treatment = 3
        }

        public enum OrderAdministrationStatus
		{
			Open = 0,
			Completed = 10,
			Cancelled = 99
		}

		private int _emrOrderId = -1;
		private int _emrOrderAdministrationId = -1;
		private string _description = "";
		private string _administeredBy = "";
		private string _message = string.Empty;

		public int EMROrderID
		{
			get{return _emrOrderId;}
		}

		public int EMROrderAdministrationID
		{
			get{return _emrOrderAdministrationId;}
		}

		/// <summary>
		/// True whenever the message text is non-empty; no attachment data is consulted.
		/// </summary>
		public bool Attachments
		{ 
			get{return !string.IsNullOrEmpty(_message);}
		}

		public bool HasDescription
		{ 
			get{return _description.Length > 0;}
		}

		public string Description
		{ 
			get{return _description;}
		}

		public string AdministeredBy
		{ 
			get{return _administeredBy;}
		}

		public string Message
		{ 
			get{return _message;}
		}

	}
}
