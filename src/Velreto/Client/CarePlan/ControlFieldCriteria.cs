/*
 * A Windows Forms user control that edits one rule criterion: a field, an operator, a response and
 * an AND/OR join. Initialize must run first with the page DataSet; it binds the field list and
 * then sets the Initialized flag, so the field-change handler rebuilds the operator and response
 * choices only after that. SetValues loads a saved criterion into the controls, and GetValues
 * writes them back into a DataRow, using the control's position among its parent's children as the
 * criteria order. The date and analyte function dialogs store their encoded text in strDate, which
 * SetValues, GetValues and IsValid all read. The arrow and delete buttons reorder or remove the
 * control within its parent and raise OnSetRefresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace Velreto.Client.CarePlan
{
	public class ControlFieldCriteria : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.CustomComboBox cmbField;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CustomComboBox cmbOperator;
		private Velreto.Client.Common.CustomComboBox cmbResponse;
		private System.Windows.Forms.TextBox txtResponse;
		private Velreto.Client.Common.CustomComboBox cmbJoin;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Velreto.Client.Common.VelretoButton button1;
		private Velreto.Client.Common.VelretoButton button2;
		private System.Data.DataSet dsPage;
		/// <summary>
		/// Stays false until the end of Initialize, so SelectedIndexChanged events fired while
		/// binding the field list, when dsPage is not yet usable, are ignored.
		/// </summary>
		private bool Initialized = false;
		/// <summary>
		/// Taken from the rule type; a value of 1 or of 900 and above changes what GetValues writes
		/// into FieldValue and ResponseCheck.
		/// </summary>
		private int DocumentType;

		/// <summary>
		/// Holds the encoded function text from the date or analyte dialog, with a "datefx:" or
		/// "analytefx:" prefix; empty means the response is the plain text typed in txtResponse.
		/// </summary>
		private string strDate = "";
		private Velreto.Client.Common.VelretoButton btnDate;
		private Velreto.Client.Common.VelretoButton btnAnalyte;
	
		private System.ComponentModel.Container components = null;

		public ControlFieldCriteria()
		{
			InitializeComponent();
		}
	
		public void Initialize(System.Data.DataSet dsPage)
		{
			this.dsPage = dsPage;
			// Requires xCPRuleType to have at least one row; Rows[0] throws on an empty table.
			this.DocumentType = (int)dsPage.Tables["xCPRuleType"].Rows[0]["xCPRuleTypeID"];

			// Initialize field
			DataView dvField = new DataView(dsPage.Tables["CPField"], "FieldName <> ''", "FieldName", DataViewRowState.CurrentRows);
			this.cmbField.DataSource = dvField;
			cmbField.DisplayMember = "FieldName";
			cmbField.ValueMember = "FieldValue";
			((CurrencyManager)cmbField.BindingContext[cmbField.DataSource]).Position = 0;
			// Leaves no field preselected; because Initialized is still false, the selection
			// events raised here do not load operators.
			cmbField.SelectedIndex = -1;

			// Dont initialize operator, because this depends on the field type
			// Dont initialize response, because this depends on the field type

			// Initialize join
			cmbJoin.Items.Add("AND");
			cmbJoin.Items.Add("OR");
			// Index 0 is AND and 1 is OR; SetValues and GetValues use this index directly as
			// xCPJoinID.
			cmbJoin.SelectedIndex = 0;

			txtResponse.Visible = false;
			cmbResponse.Visible = true;
			
			this.btnDate.Visible = false;
			this.btnAnalyte.Visible = false;
			Initialized = true;
		}

		/// <summary>
		/// Setting cmbField.SelectedValue first fires cmbField_SelectedIndexChanged, which rebuilds
		/// the operator list and clears txtResponse and strDate, so every assignment below has to
		/// come after it.
		/// </summary>
		public void SetValues(object FieldValue, int FieldType, string ResponseValue, int xCPOperatorID, int xCPJoinID)
		{
			// Fill in the controls with setting passed in
			cmbField.SelectedValue = FieldValue;
			if (FieldType == 3 || FieldType == 5) // Longtext and Numeric
			{
				this.txtResponse.Text = ResponseValue;
			}
			else if (FieldType == 6) // AnalyteType
			{
				strDate = ResponseValue;
				// Example: "analytefx:GetValue,A,B,C" splits into GetValue, A, B and C and is
				// shown as "Value Compare A:B to C"; any other first part is shown as "Existence
				// of " plus the second part.
				ResponseValue = ResponseValue.Replace("analytefx:", "");
				string[] strSplit = ResponseValue.Split(new char[]{','});
				if (strSplit[0] == "GetValue")
				{
					this.txtResponse.Text =	"Value Compare " + strSplit[1] + ":" + strSplit[2] + " to " + strSplit[3];
				}
				else
				{
					this.txtResponse.Text = "Existence of " + strSplit[1];
				}
			}
			else if (FieldType == 4) // Date
			{
				if (ResponseValue.StartsWith("datefx:"))
				{
					strDate = ResponseValue;
					// Made read-only so the shown text cannot drift from the function kept in
					// strDate.
					txtResponse.ReadOnly = true;
					ResponseValue = ResponseValue.Replace("datefx:", "");
					if (ResponseValue.StartsWith("datediff"))
					{
						// Example: "datefx:datediff,X,dd,5" splits into datediff, X, dd and 5 and
						// is shown as "date difference: 5 Days from X"; an unknown interval code
						// leaves the unit blank.
						string[] strParams = ResponseValue.Split(new char[]{','});
						string strInterval = "";
						switch (strParams[2])
						{
							case "mi": strInterval = "Minutes"; break;
							case "hh": strInterval = "Hours"; break;
							case "dd": strInterval = "Days"; break;
							case "mm": strInterval = "Months"; break;
							case "yy": strInterval = "Years"; break;
						}
						txtResponse.Text = "date difference: " + strParams[3] + " " + strInterval + " from " + strParams[1];
					}
					else
					{
						txtResponse.Text = ResponseValue;
					}
				}
				else
				{
					// A plain date without the prefix leaves strDate empty, so GetValues later
					// saves the typed text as both name and value.
					txtResponse.Text = ResponseValue;
				}
			}
			else
			{
				cmbResponse.SelectedValue = ResponseValue;
			}
			
			// The operator list was just rebuilt for this field's type, so only operators allowed
			// for that type can be selected.
			cmbOperator.SelectedValue = xCPOperatorID;
			cmbJoin.SelectedIndex = xCPJoinID;
		}

		/// <summary>
		/// Fills drNew from the controls and returns it, or returns null when the selected field is
		/// missing from CPField or, for list-type fields, the chosen response is missing from
		/// CPResponse. A field must be selected, since SelectedValue is dereferenced, so IsValid is
		/// normally checked first.
		/// </summary>
		public DataRow GetValues(DataRow drNew)
		{
			// Look up the field row
			DataRow[] drData = dsPage.Tables["CPField"].Select("FieldValue = '" + cmbField.SelectedValue.ToString() + "'");
			if (drData.GetLength(0) > 0)
			{
				drNew["FieldName"] = drData[0]["FieldName"];
				// For these document types FieldValue is stored as 0, and for text, numeric and
				// date fields the field's own value goes into ResponseCheck instead.
				if (DocumentType >= 900 || DocumentType == 1) // Assessment,Evaluation,Worksheet,Plan of Care
				{
					drNew["FieldValue"] = 0;
				}
				else
				{
					drNew["FieldValue"] = drData[0]["FieldValue"];
				}
				drNew["FieldType"] = drData[0]["FieldType"];
				drNew["xCPOperatorID"] = cmbOperator.SelectedValue;
				drNew["xCPJoinID"] = cmbJoin.SelectedIndex;
				// The saved order is the control's index in its parent, so moving it with the
				// arrow buttons changes CriteriaOrder.
				drNew["CriteriaOrder"] = this.Parent.Controls.GetChildIndex(this);

				if ((int)drData[0]["FieldType"] == 3 || (int)drData[0]["FieldType"] == 5) // LongText and Numeric
				{
					drNew["ResponseName"] = txtResponse.Text;
					drNew["ResponseValue"] = txtResponse.Text;
					if (DocumentType >= 900 || DocumentType == 1) // Assessment,Evaluation,Worksheet,Plan of Care
					{
						drNew["ResponseCheck"] = drData[0]["FieldValue"];
					}
					else
					{
						drNew["ResponseCheck"] = drData[0]["FieldName"];
					}
				}
				else if ((int)drData[0]["FieldType"] == 6) // Analyte
				{
					drNew["ResponseName"] = txtResponse.Text;
					// The encoded function is stored as the value, and the readable text as the
					// name.
					drNew["ResponseValue"] = strDate;
					drNew["ResponseCheck"] = drData[0]["FieldValue"];
				}
				else if ((int)drData[0]["FieldType"] == 4) // Date
				{
					// An empty strDate means a typed date, saved as both name and value; otherwise
					// the function text is the value.
					if (strDate.Length == 0)
					{
						drNew["ResponseName"] = txtResponse.Text;
						drNew["ResponseValue"] = txtResponse.Text;
					}
					else
					{
						drNew["ResponseName"] = txtResponse.Text;
						drNew["ResponseValue"] = strDate;
					}
					if (DocumentType >= 900 || DocumentType == 1) // Assessment,Evaluation,Worksheet,Plan of Care
					{
						drNew["ResponseCheck"] = drData[0]["FieldValue"];
					}
					else
					{
						drNew["ResponseCheck"] = drData[0]["FieldName"];
					}
				}
				else
				{
					// Look up the response row
					DataRow[] drResponse = dsPage.Tables["CPResponse"].Select("ResponseFilter = '" + drData[0]["FieldValue"].ToString() + "' AND ResponseValue = '" + cmbResponse.SelectedValue.ToString() + "'");
					// The match needs both the field's value as ResponseFilter and the selected
					// ResponseValue; no match makes the whole result null.
					if (drResponse.GetLength(0) > 0)
					{
						drNew["ResponseName"] = drResponse[0]["ResponseName"];
						drNew["ResponseValue"] = drResponse[0]["ResponseValue"];
						drNew["ResponseCheck"] = drResponse[0]["ResponseCheck"];
					}
					else
					{
						drNew = null;
					}
				}
			}
			else
			{
				drNew = null;
			}

			return drNew;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAnalyte = new Velreto.Client.Common.VelretoButton();
            this.btnDate = new Velreto.Client.Common.VelretoButton();
            this.button2 = new Velreto.Client.Common.VelretoButton();
            this.button1 = new Velreto.Client.Common.VelretoButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.cmbJoin = new Velreto.Client.Common.CustomComboBox();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.cmbResponse = new Velreto.Client.Common.CustomComboBox();
            this.cmbOperator = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbField = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAnalyte);
            this.groupBox1.Controls.Add(this.btnDate);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.cmbJoin);
            this.groupBox1.Controls.Add(this.txtResponse);
            this.groupBox1.Controls.Add(this.cmbResponse);
            this.groupBox1.Controls.Add(this.cmbOperator);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbField);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(0, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Field Criteria";
            // 
            // btnAnalyte
            // 
            this.btnAnalyte.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAnalyte.Font = new System.Drawing.Font("Monotype Corsiva", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.btnAnalyte.Icon = "";
            this.btnAnalyte.Location = new System.Drawing.Point(518, 37);
            this.btnAnalyte.Name = "btnAnalyte";
            this.btnAnalyte.ReadOnlyDisabled = false;
            this.btnAnalyte.Size = new System.Drawing.Size(28, 23);
            this.btnAnalyte.TabIndex = 13;
            this.btnAnalyte.Text = "fx";
            this.btnAnalyte.UseVisualStyleBackColor = false;
            this.btnAnalyte.Click += new System.EventHandler(this.btnAnalyte_Click);
            // 
            // btnDate
            // 
            this.btnDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDate.Font = new System.Drawing.Font("Monotype Corsiva", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.btnDate.Icon = "";
            this.btnDate.Location = new System.Drawing.Point(518, 38);
            this.btnDate.Name = "btnDate";
            this.btnDate.ReadOnlyDisabled = false;
            this.btnDate.Size = new System.Drawing.Size(28, 23);
            this.btnDate.TabIndex = 12;
            this.btnDate.Text = "fx";
            this.btnDate.UseVisualStyleBackColor = false;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Icon = "arrow_dn";
            this.button2.Location = new System.Drawing.Point(712, 39);
            this.button2.Name = "button2";
            this.button2.ReadOnlyDisabled = false;
            this.button2.Size = new System.Drawing.Size(34, 29);
            this.button2.TabIndex = 11;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Icon = "arrow_up";
            this.button1.Location = new System.Drawing.Point(712, 10);
            this.button1.Name = "button1";
            this.button1.ReadOnlyDisabled = false;
            this.button1.Size = new System.Drawing.Size(34, 29);
            this.button1.TabIndex = 10;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(552, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "AND/OR";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(344, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Response";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Icon = "del_24";
            this.btnDelete.Location = new System.Drawing.Point(672, 21);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(34, 34);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbJoin
            // 
            this.cmbJoin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbJoin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoin.Location = new System.Drawing.Point(552, 40);
            this.cmbJoin.Name = "cmbJoin";
            this.cmbJoin.Size = new System.Drawing.Size(72, 21);
            this.cmbJoin.TabIndex = 6;
            // 
            // txtResponse
            // 
            this.txtResponse.Location = new System.Drawing.Point(344, 40);
            this.txtResponse.MaxLength = 200;
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.Size = new System.Drawing.Size(168, 20);
            this.txtResponse.TabIndex = 5;
            // 
            // cmbResponse
            // 
            this.cmbResponse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResponse.Location = new System.Drawing.Point(344, 40);
            this.cmbResponse.Name = "cmbResponse";
            this.cmbResponse.Size = new System.Drawing.Size(168, 21);
            this.cmbResponse.TabIndex = 4;
            // 
            // cmbOperator
            // 
            this.cmbOperator.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.Location = new System.Drawing.Point(216, 40);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(88, 21);
            this.cmbOperator.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(216, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Operator";
            // 
            // cmbField
            // 
            this.cmbField.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.Location = new System.Drawing.Point(16, 40);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(168, 21);
            this.cmbField.TabIndex = 1;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Field";
            // 
            // ControlFieldCriteria
            // 
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "ControlFieldCriteria";
            this.Size = new System.Drawing.Size(768, 80);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Public Events Declarations
		public delegate void SetRefreshEventHandler(object ControlField, EventArgs RefreshArgs);
		/// <summary>
		/// Raised after each move or delete, with this control as the sender.
		/// </summary>
		public event SetRefreshEventHandler OnSetRefresh;
		#endregion

		/// <summary>
		/// Moves the control one slot toward index 0; at index 0 nothing happens. The scroll step
		/// casts the parent to Panel, and any exception from it is swallowed.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (this.Parent.Controls.GetChildIndex(this, false) > 0)
			{
				this.Parent.Controls.SetChildIndex(this, this.Parent.Controls.GetChildIndex(this, false) - 1);
				if (OnSetRefresh != null)
				{
					OnSetRefresh(this, new System.EventArgs());
				}

				try
				{
					((System.Windows.Forms.Panel)this.Parent).ScrollControlIntoView(this);
				}
				catch{}
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// The last child cannot move further, so nothing happens there.
			if (this.Parent.Controls.GetChildIndex(this, false) < this.Parent.Controls.Count-1)
			{
				this.Parent.Controls.SetChildIndex(this, this.Parent.Controls.GetChildIndex(this, false) + 1);
				if (OnSetRefresh != null)
				{
					OnSetRefresh(this, new System.EventArgs());
				}
				try
				{
					((System.Windows.Forms.Panel)this.Parent).ScrollControlIntoView(this);
				}
				catch{}
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Remove clears this.Parent, so OnSetRefresh handlers see a sender that no longer has
			// a parent.
			this.Parent.Controls.Remove(this);
			if (OnSetRefresh != null)
			{
				OnSetRefresh(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Returns accumulated error lines ending in CRLF, or an empty string when the criterion is
		/// complete. Numbers are 1-based child indexes: the third child with no field gives "Field
		/// 3 required\r\n".
		/// </summary>
		public string IsValid()
		{
			// Field is required
			string Error = "";
			int ControlNum = this.Parent.Controls.GetChildIndex(this, false);
			ControlNum = ControlNum + 1;
			if (cmbField.SelectedIndex < 0)
			{
				Error = "Field " + ControlNum.ToString() + " required\r\n";
			}
			else
			{
				DataRow[] drData = dsPage.Tables["CPField"].Select("FieldValue = '" + cmbField.SelectedValue.ToString() + "'");
				if (drData.GetLength(0) > 0)
				{
					if (cmbOperator.SelectedIndex < 0)
					{
						Error = Error + "Operator " + ControlNum.ToString() + " required\r\n";
					}
					int intFieldType = (int)drData[0]["FieldType"];
					// Text and numeric responses need no check and may be empty.
					if (intFieldType == 3 || intFieldType == 5) // LongText and Numeric
					{
					}
					else if (intFieldType == 6) // Analyte
					{
						// An analyte response exists only once the dialog has set strDate.
						if (strDate.Length == 0)
						{
							Error = Error + "Response " + ControlNum.ToString() + " required\r\n";
						}
					}
					else if (intFieldType == 4) // Date
					{
						// Only plain, non-empty date text is parsed; an empty response or a chosen
						// function passes.
						if (strDate.Length == 0 && this.txtResponse.Text.Length != 0)
						{
							try
							{
								DateTime.Parse(txtResponse.Text);
                            }
							catch
							{
								Error = Error + "Invalid Response " + ControlNum.ToString() + "\r\n";
							}
						}
					}
					else if (cmbResponse.SelectedIndex < 0)
					{
						Error = Error + "Response " + ControlNum.ToString() + " required\r\n";
					}
				}
				else
				{
					Error = "Field " + ControlNum.ToString() + " required\r\n";
				}
			}

			return Error;
		}

		/// <summary>
		/// Rebuilds the operator list and the response control for the new field's type and drops
		/// any response kept from the previous field.
		/// </summary>
		private void cmbField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbField.SelectedIndex >= 0 && Initialized)
			{
				// Load up the operator based on the Field Type
				DataRow[] drData = dsPage.Tables["CPField"].Select("FieldValue = '" + cmbField.SelectedValue.ToString() + "'");
				if (drData.GetLength(0) > 0)
				{
					int intFieldType = (int)drData[0]["FieldType"];

					// The below query will ensure the same strucure to our Operator table
					// not like a Query join
					DataSet dsOperator = new DataSet("OperatorDS");
					// Clone copies only the schema; an operator row is imported only when
					// XREFCPFieldTypeOperator pairs it with this field type, so the bound table
					// keeps xCPOperator's columns.
					dsOperator.Tables.Add(dsPage.Tables["xCPOperator"].Clone());
					foreach(DataRow row in dsPage.Tables["xCPOperator"].Rows)
					{
						if (dsPage.Tables["XREFCPFieldTypeOperator"].Select("xCPFieldTypeID = " + intFieldType.ToString() + " AND xCPOperatorID = " + row["xCPOperatorID"].ToString()).GetLength(0) > 0)
						{
							dsOperator.Tables["xCPOperator"].ImportRow(row);
						}
					}
					this.cmbOperator.DataSource = dsOperator.Tables["xCPOperator"];
					cmbOperator.DisplayMember = "Description";
					cmbOperator.ValueMember = "xCPOperatorID";
					((CurrencyManager)cmbOperator.BindingContext[cmbOperator.DataSource]).Position = 0;
					cmbOperator.SelectedIndex = -1;

					// Fill in the response based on field and field type
					this.txtResponse.Text = "";
					strDate = "";
					txtResponse.ReadOnly = false;
					if (intFieldType == 3 || intFieldType == 5) // LongText and Numeric
					{
						cmbResponse.Visible = false;
						txtResponse.Visible = true;
						this.btnDate.Visible = false;
						this.btnAnalyte.Visible = false;
					}
					else if (intFieldType == 4) // Date
					{
						cmbResponse.Visible = false;
						txtResponse.Visible = true;
						this.btnDate.Visible = true;
						this.btnAnalyte.Visible = false;
					}
					else if (intFieldType == 6) // Analyte
					{
						cmbResponse.Visible = false;
						txtResponse.Visible = true;
						this.btnDate.Visible = false;
						this.btnAnalyte.Visible = true;
						// Analyte text can only come from the function dialog, so typing is
						// blocked.
						this.txtResponse.ReadOnly = true;
					}
					else
					{
						cmbResponse.Visible = true;
						txtResponse.Visible = false;
						this.btnDate.Visible = false;
						this.btnAnalyte.Visible = false;
						// Lists only the responses whose ResponseFilter equals the selected
						// field's value, sorted by name.
						DataView dvResponse = new DataView(dsPage.Tables["CPResponse"], "ResponseFilter = '" + cmbField.SelectedValue.ToString() + "'", "ResponseName", DataViewRowState.CurrentRows);
						this.cmbResponse.DataSource = dvResponse;
						cmbResponse.DisplayMember = "ResponseName";
						cmbResponse.ValueMember = "ResponseValue";
						((CurrencyManager)cmbResponse.BindingContext[cmbResponse.DataSource]).Position = 0;
						cmbResponse.SelectedIndex = -1;
					}
				}
			}
		}

		private void btnDate_Click(object sender, System.EventArgs e)
		{
			frmFunctions functions = new frmFunctions();
			// Passes the current function, so an existing one is handed to the dialog.
			functions.Initialize(strDate, dsPage);
			functions.StartPosition = FormStartPosition.CenterParent;
			functions.ShowDialog(this.ParentForm);
			if (functions.FunctionText.Length > 0)
			{
				this.txtResponse.ReadOnly = true;
				this.txtResponse.Text = functions.FunctionDisplay;
				strDate = functions.FunctionText;
			}
			else
			{
				// An empty result clears the function and allows typing again, but leaves the
				// current text in place.
				strDate = "";
				this.txtResponse.ReadOnly = false;
			}
		}

		private void btnAnalyte_Click(object sender, System.EventArgs e)
		{
			frmAnalyteFunction functions = new frmAnalyteFunction();
			functions.Initialize(strDate);
			functions.StartPosition = FormStartPosition.CenterParent;
			functions.ShowDialog(this.ParentForm);
			// Only OK changes anything; cancelling keeps the previous function and text. The
			// display text is built the same way as in SetValues.
			if (functions.DialogResult ==DialogResult.OK)
			{
				strDate = functions.FunctionText;
				string[] strSplit = strDate.Replace("analytefx:","").Split(new char[]{','});
				if (strSplit[0] == "GetValue")
				{
					this.txtResponse.Text =	"Value Compare " + strSplit[1] + ":" + strSplit[2] + " to " + strSplit[3];
				}
				else
				{
					this.txtResponse.Text = "Existence of " + strSplit[1];
				}
			}
		}
	}
}
