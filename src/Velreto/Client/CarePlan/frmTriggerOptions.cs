using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Options of a Deviation trigger: how far (Number) a field (one of the page's CPField rows)
    /// must move, and which way (Type). Options is "&lt;TriggerOptions&gt;&lt;Type&gt;...&lt;/Type&gt;
    /// &lt;Field&gt;...&lt;/Field&gt;&lt;/TriggerOptions&gt;", as ControlTrigger reads it.
    /// </summary>
    public class frmTriggerOptions : Form
    {
        private NumericUpDown numNumber;
        private ComboBox cmbType;
        private ComboBox cmbField;
        private Button btnOK;
        private Button btnCancel;
        private int mintNumber;
        private string mstrOptions = "";

        public frmTriggerOptions()
        {
            numNumber = new NumericUpDown();
            cmbType = new ComboBox();
            cmbField = new ComboBox();
            btnOK = new Button();
            btnCancel = new Button();
            Label lblNumber = new Label();
            Label lblType = new Label();
            Label lblField = new Label();
            lblNumber.Text = "Deviation";
            lblNumber.SetBounds(8, 12, 70, 20);
            numNumber.SetBounds(80, 10, 80, 20);
            numNumber.Maximum = 100000;
            lblType.Text = "Type";
            lblType.SetBounds(8, 40, 70, 20);
            cmbType.SetBounds(80, 38, 200, 21);
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.Items.AddRange(new object[] { "Increase", "Decrease", "Either" });
            cmbType.SelectedIndex = 0;
            lblField.Text = "Field";
            lblField.SetBounds(8, 68, 70, 20);
            cmbField.SetBounds(80, 66, 200, 21);
            cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            btnOK.Text = "OK";
            btnOK.SetBounds(124, 100, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(205, 100, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblNumber, numNumber, lblType, cmbType, lblField, cmbField, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(290, 131);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Trigger Options";
        }

        public int Number
        {
            get { return mintNumber; }
        }

        public string Options
        {
            get { return mstrOptions; }
        }

        public void Initialize(DataSet dsPage, int Number, string Options)
        {
            mintNumber = Number;
            mstrOptions = Options ?? "";
            numNumber.Value = Math.Max(0, Number);
            if (dsPage != null && dsPage.Tables.Contains("CPField"))
                foreach (DataRow dr in dsPage.Tables["CPField"].Select("FieldName <> ''", "FieldName"))
                    cmbField.Items.Add(dr["FieldName"].ToString());
            if (mstrOptions.Length > 0)
            {
                try
                {
                    XmlDocument xmlOptions = new XmlDocument();
                    xmlOptions.LoadXml(mstrOptions);
                    cmbType.SelectedItem = xmlOptions.SelectSingleNode("/TriggerOptions/Type/text()").Value;
                    cmbField.SelectedItem = xmlOptions.SelectSingleNode("/TriggerOptions/Field/text()").Value;
                }
                catch { }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbField.SelectedItem == null)
            {
                MessageBox.Show("Please select a field.", "Trigger Options", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            XmlDocument xmlOptions = new XmlDocument();
            XmlElement xmlRoot = xmlOptions.CreateElement("TriggerOptions");
            xmlOptions.AppendChild(xmlRoot);
            xmlRoot.AppendChild(xmlOptions.CreateElement("Type")).InnerText = cmbType.SelectedItem.ToString();
            xmlRoot.AppendChild(xmlOptions.CreateElement("Field")).InnerText = cmbField.SelectedItem.ToString();
            mstrOptions = xmlOptions.OuterXml;
            mintNumber = (int)numNumber.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
