/*
 * Builds the mailing-label "Print Label For" criterion on top of the resident's address type
 * picker. The constructor adds three check boxes and two nested pickers. Initialize sets up the
 * base from the report definition and the nested pickers from a fixed definition. GetResult merges
 * everything into the base's Parameter element as six extra attributes, and SetResult reads the
 * same attribute names back, so the two must stay in step.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The "Print Label For" choice of the mailing label reports: the base's address type is the
	/// resident's; below it whether the resident's and/or the contacts' addresses are printed, only
	/// the first ranked contact, the contact type (a CtrlContactType) and the contact address type
	/// (a CtrlAddressType). The result carries the six attributes the label reports read.
	/// </summary>
	public class CtrlLabelsAddressType : CtrlAddressType, iReportParm
	{
		private CheckBox chkResidentAddress;
		private CheckBox chkContactAddress;
		private CheckBox chkFirstRankedContact;
		private CtrlContactType ctrlContactType;
		private CtrlAddressType ctrlContactAddressType;

		public CtrlLabelsAddressType()
		{
			chkResidentAddress = new CheckBox();
			chkResidentAddress.Text = "Resident Address";
			chkResidentAddress.Location = new Point(240, 24);
			chkResidentAddress.Size = new Size(200, 21);
			chkResidentAddress.Checked = true;
			chkContactAddress = new CheckBox();
			chkContactAddress.Text = "Contact Address";
			chkContactAddress.Location = new Point(16, 64);
			chkContactAddress.Size = new Size(200, 21);
			chkFirstRankedContact = new CheckBox();
			chkFirstRankedContact.Text = "First Ranked Contact Only";
			chkFirstRankedContact.Location = new Point(240, 64);
			chkFirstRankedContact.Size = new Size(240, 21);
			ctrlContactType = new CtrlContactType();
			ctrlContactType.Location = new Point(0, 88);
			ctrlContactAddressType = new CtrlAddressType();
			ctrlContactAddressType.Location = new Point(0, 152);
			Controls.AddRange(new Control[] { chkResidentAddress, chkContactAddress, chkFirstRankedContact, ctrlContactType, ctrlContactAddressType });
			// Moves the resident check box to the top of the z-order, so it draws above anything
			// the base placed at that spot.
			chkResidentAddress.BringToFront();
			Size = new Size(778, 216);
		}

		/// <summary>
		/// This hides the base method with new, so a call made through a CtrlAddressType reference
		/// runs only the base's version and leaves the nested pickers unset.
		/// </summary>
		public new void Initialize(XmlNode Node)
		{
			base.Initialize(Node);
			XmlDocument doc = new XmlDocument();
			// The nested pickers get this fixed definition instead of the report's, so their
			// captions are always "Contact Type" and "Contact Address Type" whatever Node holds.
			doc.LoadXml("<Parameters><Parameter name=\"Contact Type\" all=\"1\" default=\"0\"/><Parameter name=\"Contact Address Type\" all=\"1\" default=\"0\"/></Parameters>");
			ctrlContactType.Initialize(doc.DocumentElement.ChildNodes[0]);
			ctrlContactAddressType.Initialize(doc.DocumentElement.ChildNodes[1]);
		}

		public new string GetResult()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(base.GetResult());
			XmlElement result = doc.DocumentElement;
			result.SetAttribute("residentaddressvalue", chkResidentAddress.Checked ? "1" : "0");
			// The base's own value attribute is still on result and becomes the resident address
			// type; when the base sets none, it reads as 0.
			result.SetAttribute("residentaddresstypevalue", ValueOf(result.OuterXml));
			result.SetAttribute("firstrankedcontactvalue", chkFirstRankedContact.Checked ? "1" : "0");
			result.SetAttribute("contactaddressvalue", chkContactAddress.Checked ? "1" : "0");
			result.SetAttribute("contactaddresstypevalue", ValueOf(ctrlContactAddressType.GetResult()));
			result.SetAttribute("contacttypevalue", ValueOf(ctrlContactType.GetResult()));
			return result.OuterXml;
		}

		// a Parameter fragment's value; nothing chosen is All (0)
		private static string ValueOf(string Parameter)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Parameter);
			string value = doc.DocumentElement.GetAttribute("value");
			return value.Length > 0 ? value : "0";
		}

		public new void SetResult(string Node)
		{
			// The base restores its part first, outside the try, so a failure below still leaves
			// the resident address type set.
			base.SetResult(Node);
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				XmlElement p = (XmlElement)doc.SelectSingleNode("Parameters/Parameter");
				chkResidentAddress.Checked = p.GetAttribute("residentaddressvalue") == "1";
				chkFirstRankedContact.Checked = p.GetAttribute("firstrankedcontactvalue") == "1";
				chkContactAddress.Checked = p.GetAttribute("contactaddressvalue") == "1";
				// Each nested picker gets a minimal fragment holding only value, the one attribute
				// ValueOf reads from its GetResult; a missing attribute gives value="".
				ctrlContactAddressType.SetResult("<Parameter value=\"" + p.GetAttribute("contactaddresstypevalue") + "\"/>");
				ctrlContactType.SetResult("<Parameter value=\"" + p.GetAttribute("contacttypevalue") + "\"/>");
			}
			catch
			{
			}
		}
	}
}
