using System.Data;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// A MDS question and the answer looked for: one choice a question and one of its answers (the cached MDS questions
	/// and answers), "None" (0) first. The result names the question's type, MDS field and id and the answer's value
	/// and id, as the answer evaluation reports read them.
	/// </summary>
	public class CtrlMDSQuestion : CtrlDropDown
	{
		public override void Initialize(XmlNode Node)
		{
			base.Initialize(Node);

			DataSet support = (DataSet)Cache.GetCacheObject("MDSPRISupport");
			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add("Name", typeof(string));
			dtChoice.Columns.Add("Value", typeof(string));
			dtChoice.Columns.Add("QuestionType", typeof(string));
			dtChoice.Columns.Add("MDSField", typeof(string));
			dtChoice.Columns.Add("QuestionID", typeof(string));
			dtChoice.Columns.Add("AnswerValue", typeof(string));
			dtChoice.Rows.Add(new object[] { "None", "0", "0", "", "0", "" });
			foreach (DataRow question in support.Tables["xMDSQuestion"].Select("xMDSQuestionID > 0"))
				foreach (DataRow answer in support.Tables["xMDSAnswer"].Select("xMDSQuestionID = " + question["xMDSQuestionID"]))
					dtChoice.Rows.Add(new object[] { question["Description"] + ": " + answer["Description"], answer["xMDSAnswerID"].ToString(),
						question["xMDSQuestionTypeID"].ToString(), question["MDSField"].ToString(), question["xMDSQuestionID"].ToString(), answer["AnswerValue"].ToString() });
			DisplayMember = "Name";
			ValueMember = "Value";
			cmbChoice.DataSource = dtChoice;
			cmbChoice.DisplayMember = "Name";
			cmbChoice.ValueMember = "Value";
			cmbChoice.SelectedIndex = 0;
		}

		public override string GetResult()
		{
			DataRow choice = cmbChoice.SelectedIndex > -1 ? ((DataRowView)cmbChoice.SelectedItem).Row : dtChoice.Rows[0];
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" questiontype=\"" + choice["QuestionType"] + "\" mdsfield=\"" + choice["MDSField"] +
				"\" value=\"" + System.Security.SecurityElement.Escape(choice["AnswerValue"].ToString()) + "\" questionid=\"" + choice["QuestionID"] +
				"\" answerid=\"" + choice["Value"] + "\" textvalue=\"" + System.Security.SecurityElement.Escape(choice["Name"].ToString()) + "\"/>";
		}

		/// <summary>A rerun's criteria: the choice named by the result's textvalue (its value is the answer's, not the choice's).</summary>
		public override void SetResult(string Node)
		{
			SetResultByText(Node);
		}
	}
}
