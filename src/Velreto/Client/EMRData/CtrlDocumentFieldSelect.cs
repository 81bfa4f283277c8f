using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMRData
{
	/// <summary>
	/// One form field of a documentation set (pnlDocumentationSetAdmin): a list of the document
	/// type's fields to choose from and a Delete button that asks the owner to remove the line.
	/// </summary>
	public class CtrlDocumentFieldSelect : UserControl
	{
		public delegate void SetDeleteHandler(object sender, EventArgs e);
		public event SetDeleteHandler OnDelete;

		private int mintFieldID = int.MinValue;
		private DataTable mdtFields;
		private Label lblField;
		private ComboBox cboField;
		private Button btnDelete;

		public CtrlDocumentFieldSelect()
		{
			InitializeComponent();
		}

		/// <summary>Lists the fields (FieldName, FieldDisplay) and selects pstrFieldName; an empty name selects none.</summary>
		public void Initialize(int pintFieldID, DataTable pdtFields, string pstrFieldName)
		{
			mintFieldID = pintFieldID;
			mdtFields = pdtFields;
			cboField.DataSource = new DataView(mdtFields, "", "FieldDisplay", DataViewRowState.CurrentRows);
			cboField.DisplayMember = "FieldDisplay";
			cboField.ValueMember = "FieldName";
			if (pstrFieldName != null && pstrFieldName.Length > 0)
				cboField.SelectedValue = pstrFieldName;
			else
			{
				cboField.SelectedIndex = -1;
				cboField.SelectedIndex = -1;
			}
		}

		/// <summary>An empty text when a field is chosen, else the line to show.</summary>
		public string IsValid()
		{
			if (cboField.SelectedIndex < 0)
				return "A field must be selected." + Environment.NewLine;
			return string.Empty;
		}

		/// <summary>Puts the chosen field's FieldName and FieldDisplay into the row.</summary>
		public void GetSelectedField(ref DataRow dr)
		{
			DataRowView field = (DataRowView)cboField.SelectedItem;
			dr["FieldName"] = field["FieldName"];
			dr["FieldDisplay"] = field["FieldDisplay"];
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (OnDelete != null)
				OnDelete(this, e);
		}

		private void InitializeComponent()
		{
			this.lblField = new Label();
			this.cboField = new ComboBox();
			this.btnDelete = new Button();
			this.SuspendLayout();
			this.lblField.Location = new System.Drawing.Point(4, 7);
			this.lblField.Size = new System.Drawing.Size(40, 18);
			this.lblField.Text = "Field:";
			this.cboField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboField.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboField.Location = new System.Drawing.Point(48, 4);
			this.cboField.Name = "cboField";
			this.cboField.Size = new System.Drawing.Size(300, 21);
			this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnDelete.Location = new System.Drawing.Point(356, 3);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 23);
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.Controls.Add(this.lblField);
			this.Controls.Add(this.cboField);
			this.Controls.Add(this.btnDelete);
			this.Name = "CtrlDocumentFieldSelect";
			this.Size = new System.Drawing.Size(420, 30);
			this.ResumeLayout(false);
		}
	}
}
