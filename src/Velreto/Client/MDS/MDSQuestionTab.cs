/*
 * Builds an MDS tab's answer controls once, from server structure and question data, then moves
 * one assessment record between those controls and the server. Initialize loads the record and
 * calls BuildItems only while the items dictionary is empty. It then fills the controls with
 * ShowValues and leaves the tab read-only. Each control is keyed in items by its field name, and
 * its Tag holds its answer rows sorted by AnswerValue; ShowValues and btnSave_Click use them to
 * turn list positions into stored values and back. Edit unlocks the controls, Cancel redisplays
 * the unchanged row, and Save writes the changed columns, sends them and reloads through
 * Initialize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// A section tab whose items are built from the MDS 2.0 question tables (the ones the compare
	/// tree reads): the sections the tab names (iMDSTab.MDSSections) list their items in the MDS
	/// structure (MDSStructure_Select), each item's answers come from the form's questions
	/// (xMDSForm_Select: 1 single choice, 2 several choices as bits, other types typed), and the
	/// values are the assessment's record (GetAssessmentRecord), saved back with SetMDSMain.
	/// </summary>
	public class MDSQuestionTab : MDSTabBase
	{
		private DataSet dsRecord;
		private Panel pnlItems;
		private VelretoButton btnEdit;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		/// <summary>
		/// Maps each item name to its answer control; the name is also the record column that is
		/// read and written. A repeated item name keeps only the last control.
		/// </summary>
		private readonly Dictionary<string, Control> items = new Dictionary<string, Control>();

		public MDSQuestionTab()
		{
			btnEdit = new VelretoButton();
			btnEdit.Name = "btnEdit";
			btnEdit.Text = "Edit";
			btnEdit.Location = new Point(8, 8);
			btnEdit.Size = new Size(80, 28);
			btnEdit.Click += new EventHandler(btnEdit_Click);
			btnSave = new VelretoButton();
			btnSave.Name = "btnSave";
			btnSave.Text = "Save";
			btnSave.Location = new Point(96, 8);
			btnSave.Size = new Size(80, 28);
			btnSave.Click += new EventHandler(btnSave_Click);
			btnCancel = new VelretoButton();
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(184, 8);
			btnCancel.Size = new Size(80, 28);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			pnlItems = new Panel();
			pnlItems.Location = new Point(8, 44);
			pnlItems.Size = new Size(740, 40);
			Controls.Add(btnEdit);
			Controls.Add(btnSave);
			Controls.Add(btnCancel);
			Controls.Add(pnlItems);
		}

		public override bool Initialize(int pMDSID)
		{
			// The base call comes first, because the record fetch below uses MDSID.
			base.Initialize(pMDSID);
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			dsRecord = wsMDS.GetAssessmentRecord(MDSID, sc.GenerateKey());
			// The record must exist, since Rows[0] throws on an empty result.
			DataRow record = dsRecord.Tables[0].Rows[0];
			// Controls are built on the first call only. Later calls, such as the reload after
			// Save, keep them and refresh only the values. A null xMDSFormID builds from form 1.
			if (items.Count == 0)
				BuildItems(record["xMDSFormID"] == DBNull.Value ? 1 : Convert.ToInt32(record["xMDSFormID"]), sc);
			ShowValues(record);
			// SetEditMode(false) enables Edit, so the submitted-record test below must come after
			// it.
			SetEditMode(false);
			// A submitted assessment is not edited any more.
			btnEdit.Enabled = record["SubmissionDate"] == DBNull.Value;
			TabVisited();
			Visible = true;
			return true;
		}

		private void BuildItems(int formID, SecurityContext sc)
		{
			XmlDocument structure = new XmlDocument();
			// Only the Structure text of the first returned row is parsed.
			structure.LoadXml(Convert.ToString(wsMDS.MDSStructure_Select("2.0", sc.GenerateKey()).Tables[0].Rows[0]["Structure"]));
			// Holds all of the form's questions; each item picks its own rows from this table.
			DataTable questions = wsMDS.xMDSForm_Select(formID, sc.GenerateKey()).Tables["xMDSQuestion"];
			int y = 0;
			// MDSSections is read through the iMDSTab interface, and its order sets the order of
			// sections on the tab.
			foreach (string section in ((iMDSTab)this).MDSSections)
			{
				// A section missing from the structure is skipped without a heading.
				XmlNode node = structure.DocumentElement.SelectSingleNode("section[@id='" + section + "']");
				if (node == null)
					continue;
				Label heading = new Label();
				heading.Text = "Section " + section;
				heading.Font = new Font(Font, FontStyle.Bold);
				heading.Location = new Point(0, y);
				heading.Size = new Size(400, 20);
				pnlItems.Controls.Add(heading);
				y += 24;
				foreach (XmlNode item in node.ChildNodes)
				{
					// Only element children are items; comments, text and whitespace nodes are
					// passed over.
					if (!(item is XmlElement))
						continue;
					// Selects this item's rows ordered by AnswerValue. That order becomes the
					// order of the combo entries or checked items, and of Tag.
					DataRow[] answers = questions.Select("MDSField = '" + item.Name + "'", "AnswerValue");
					Label label = new Label();
					// The label falls back to the item name when the item has no rows or the table
					// has no QuestionText column.
					label.Text = answers.Length > 0 && answers[0].Table.Columns.Contains("QuestionText") ? answers[0]["QuestionText"].ToString() : item.Name;
					label.Location = new Point(8, y + 3);
					label.Size = new Size(400, 20);
					pnlItems.Controls.Add(label);
					Control answer;
					// An item with no answer rows is treated as type 3 and gets a TextBox.
					int type = answers.Length > 0 ? Convert.ToInt32(answers[0]["xMDSQuestionTypeID"]) : 3;
					if (type == 1)
					{
						ComboBox combo = new ComboBox();
						combo.DropDownStyle = ComboBoxStyle.DropDownList;
						// The empty first entry means no answer, so combo index i + 1 stands for
						// answers[i].
						combo.Items.Add("");
						foreach (DataRow a in answers)
							combo.Items.Add(a["AnswerDescription"].ToString());
						answer = combo;
					}
					else if (type == 2)
					{
						CheckedListBox list = new CheckedListBox();
						list.CheckOnClick = true;
						foreach (DataRow a in answers)
							list.Items.Add(a["AnswerDescription"].ToString());
						// Allows 18 pixels per answer plus 6, so four answers give a height of 78.
						list.Height = 18 * answers.Length + 6;
						answer = list;
					}
					else
						answer = new TextBox();
					answer.Name = item.Name;
					answer.AccessibleName = item.Name;
					// ShowValues and btnSave_Click read these rows back to translate between list
					// positions and stored values.
					answer.Tag = answers;
					answer.Location = new Point(420, y);
					answer.Width = 300;
					answer.Enter += new EventHandler(item_Enter);
					pnlItems.Controls.Add(answer);
					items[item.Name] = answer;
					// The next row starts below the taller of the control and 20 pixels, plus 8. A
					// four-answer list therefore moves y by 86.
					y += Math.Max(answer.Height, 20) + 8;
				}
				y += 8;
			}
			// The panel, then the tab, grow to fit; the tab height is the panel bottom plus 8.
			pnlItems.Height = y;
			Height = pnlItems.Bottom + 8;
		}

		private void item_Enter(object sender, EventArgs e)
		{
			ShowPreviousAnswer(sender);
		}

		private void ShowValues(DataRow record)
		{
			foreach (KeyValuePair<string, Control> item in items)
			{
				// A field with no record column shows as empty.
				object value = record.Table.Columns.Contains(item.Key) ? record[item.Key] : DBNull.Value;
				DataRow[] answers = (DataRow[])item.Value.Tag;
				if (item.Value is ComboBox)
				{
					ComboBox combo = (ComboBox)item.Value;
					// Starts on the blank entry, and a matching AnswerValue then selects its row.
					// For value 2 and answer values 0, 1 and 2, index 3 is chosen.
					combo.SelectedIndex = 0;
					for (int i = 0; i < answers.Length; i++)
						if (value != DBNull.Value && Convert.ToInt32(value) == Convert.ToInt32(answers[i]["AnswerValue"]))
							combo.SelectedIndex = i + 1;
				}
				else if (item.Value is CheckedListBox)
				{
					CheckedListBox list = (CheckedListBox)item.Value;
					// A null value checks nothing.
					int bits = value == DBNull.Value ? 0 : Convert.ToInt32(value);
					for (int i = 0; i < answers.Length; i++)
					{
						int bit = Convert.ToInt32(answers[i]["AnswerValue"]);
						// An item is checked when all of its bits are set in the stored value, so
						// an answer whose value is 0 is never checked. For a stored 5 and answer
						// values 1, 2 and 4, items 0 and 2 are checked.
						list.SetItemChecked(i, value != DBNull.Value && bit != 0 && (bits & bit) == bit);
					}
				}
				else
					item.Value.Text = value == DBNull.Value ? "" : value.ToString();
			}
		}

		private void SetEditMode(bool edit)
		{
			editmode = edit;
			foreach (Control c in items.Values)
				c.Enabled = edit;
			btnEdit.Enabled = !edit;
			btnSave.Enabled = edit;
			btnCancel.Enabled = edit;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			SetEditMode(true);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The row still holds the last loaded values, since edits reach it only through Save.
			// Redrawing from it discards the user's input.
			ShowValues(dsRecord.Tables[0].Rows[0]);
			SetEditMode(false);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			DataRow record = dsRecord.Tables[0].Rows[0];
			string errors = "";
			foreach (KeyValuePair<string, Control> item in items)
			{
				// Controls whose field is not a record column are shown but never saved.
				if (!record.Table.Columns.Contains(item.Key))
					continue;
				DataRow[] answers = (DataRow[])item.Value.Tag;
				object value = DBNull.Value;
				if (item.Value is ComboBox)
				{
					int i = ((ComboBox)item.Value).SelectedIndex;
					// Index 0 is the blank entry and stores DBNull; index i stores the AnswerValue
					// of answers[i - 1].
					if (i > 0)
						value = answers[i - 1]["AnswerValue"];
				}
				else if (item.Value is CheckedListBox)
				{
					int bits = 0;
					// Checked values are ORed together: checking values 1 and 4 stores 5, and
					// checking nothing stores 0, not DBNull.
					foreach (int i in ((CheckedListBox)item.Value).CheckedIndices)
						bits |= Convert.ToInt32(answers[i]["AnswerValue"]);
					value = bits;
					// The item's not-applicable bits (<item>N, as the other tabs keep them): none here.
					if (record.Table.Columns.Contains(item.Key + "N") && !record[item.Key + "N"].Equals(0))
						record[item.Key + "N"] = 0;
				}
				else if (item.Value.Text.Trim().Length > 0)
				{
					// Text is converted to the column's type, so "12" fits an Int32 column and
					// "abc" adds an error line. Blank text leaves the value as DBNull.
					try { value = Convert.ChangeType(item.Value.Text.Trim(), record.Table.Columns[item.Key].DataType); }
					catch { errors += item.Key + " Invalid\n"; }
				}
				// Assigning only on a difference keeps untouched columns unmodified, so GetChanges
				// carries just the edited values.
				if (!record[item.Key].Equals(value))
					record[item.Key] = value;
			}
			if (errors.Length > 0)
			{
				// Any conversion failure undoes every assignment made by this Save, valid ones
				// included. The tab stays in edit mode with the user's input still shown.
				dsRecord.RejectChanges();
				MessageBox.Show(errors, "Error: MDS");
				return;
			}
			// Nothing is sent when nothing changed. A non-zero result from SetMDSMain means
			// failure and keeps both edit mode and the changed row.
			if (dsRecord.HasChanges()
				&& wsMDS.SetMDSMain(dsRecord.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) != 0)
			{
				MessageBox.Show("There was a problem saving your changes.", "Error: MDS");
				return;
			}
			// Reloads the record from the server and returns the tab to read-only mode.
			Initialize(MDSID);
		}
	}
}
