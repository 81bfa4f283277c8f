using System.Data;
using System.Text.RegularExpressions;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// A MDS 3.0 question and the answer looked for: one choice a question with any answer or with one answer of its
	/// list (the MDS 3.0 form's questions and answer lists), "None" first. The result names the question, its text and
	/// section, the answer code, whether any answer counts (showall) and the answer's data type, as the MDS 3.0 answer
	/// evaluation reports read them.
	/// </summary>
	public class CtrlMDS3Question : CtrlDropDown
	{
		public override void Initialize(XmlNode Node)
		{
			base.Initialize(Node);

			DataSet form = new Velreto.Server.MDS().MDS3_FormQuestion_Select(1, 0, true, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add("Name", typeof(string));
			dtChoice.Columns.Add("Value", typeof(string));
			dtChoice.Columns.Add("Question", typeof(string));
			dtChoice.Columns.Add("QuestionText", typeof(string));
			dtChoice.Columns.Add("SectionID", typeof(string));
			dtChoice.Columns.Add("ShowAll", typeof(string));
			dtChoice.Columns.Add("AnswerCode", typeof(string));
			dtChoice.Rows.Add(new object[] { "None", "0", "", "", "0", "0", "" });
			foreach (DataRow question in form.Tables["xMDS3Question"].Select("xMDS3AnswerListID > 0"))
			{
				string text = question["QuestionID"] + " " + question["QuestionTitle"];
				dtChoice.Rows.Add(new object[] { text + ": any answer", dtChoice.Rows.Count.ToString(), question["QuestionID"], question["QuestionTitle"], question["SectionID"].ToString(), "1", "" });
				foreach (DataRow answer in form.Tables["xMDS3AnswerList"].Select("xMDS3AnswerListID = " + question["xMDS3AnswerListID"]))
					dtChoice.Rows.Add(new object[] { text + ": " + answer["AnswerCode"] + ". " + Regex.Replace(answer["AnswerText"].ToString(), "<[^>]*>", ""),
						dtChoice.Rows.Count.ToString(), question["QuestionID"], question["QuestionTitle"], question["SectionID"].ToString(), "0", answer["AnswerCode"] });
			}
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
			return "<Parameter name=\"" + groupBox1.Text + "\" question=\"" + choice["Question"] + "\" questiontext=\"" + System.Security.SecurityElement.Escape(choice["QuestionText"].ToString()) +
				"\" value=\"" + choice["AnswerCode"] + "\" sectionid=\"" + choice["SectionID"] + "\" showall=\"" + choice["ShowAll"] + "\" datatype=\"string\" textvalue=\"" +
				System.Security.SecurityElement.Escape(choice["Name"].ToString()) + "\"/>";
		}

		/// <summary>A rerun's criteria: the choice named by the result's textvalue (its value is the answer's, not the choice's).</summary>
		public override void SetResult(string Node)
		{
			SetResultByText(Node);
		}
	}
}
