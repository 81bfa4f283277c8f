/*
 * Edits a care-plan rule's trigger. A drop-down picks None, Count or Percentage, plus Deviation
 * for rule types 900 and up, and its selected index is the trigger type code used throughout. A
 * text box holds the numeric value for Count and Percentage. For Deviation, the number is kept in
 * a field, the details come from an options dialog as XML, and the text box shows a read-only
 * summary of the form "number,Type,Field". isValid checks the entry for the current type and
 * returns an empty string when it passes, or a message otherwise.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace Velreto.Client.CarePlan
{
    #region ControlTrigger
    public class ControlTrigger : Velreto.Client.Common.CustomUserControl
    {
        private DataSet dsPage;
        private int mTriggerCount;
        private System.ComponentModel.IContainer components;
        private Velreto.Client.Common.CustomComboBox ddTriggerType;
        private Label label1;
        private TextBox tbxTriggerCount;
        private Label label2;
        private Velreto.Client.Common.VelretoButton btnOptions;
        private string mOptions = "";

        public ControlTrigger(int RuleType, DataSet dsPage)
        {
            InitializeComponent();
            ddTriggerType.Items.Add("None");
            ddTriggerType.Items.Add("Count");
            ddTriggerType.Items.Add("Percentage");
            if (RuleType >= 900)
            {
                ddTriggerType.Items.Add("Deviation");
            }
            // Setting index 0 raises the change handler wired in InitializeComponent, which sets
            // the value to "0" and disables both inputs.
            ddTriggerType.SelectedIndex = 0;
            this.dsPage = dsPage;
        }

        /// <summary>
        /// For None, the text is also rewritten to "0" so that TriggerCount can parse it
        /// afterwards.
        /// </summary>
        public string isValid()
        {
            string msg = "";
            if (triggerType == 0)
            {
                tbxTriggerCount.Text = "0";
            }
            else if (triggerType == 1)
            {
                if (tbxTriggerCount.Text.Length > 0)
                {
                    try
                    {
                        // Convert.ToInt32 throws on text such as "abc" or "99999999999", and the
                        // catch turns this into "Invalid Trigger Value".
                        if (Convert.ToInt32(tbxTriggerCount.Text) < 0)
                            msg = "Trigger Value MUST be greater than 0";
                    }
                    catch
                    {
                        msg = "Invalid Trigger Value";
                    }
                }
                else
                    msg = "Trigger Value is Required";
            }
            else if (triggerType == 2)
            {
                if (tbxTriggerCount.Text.Length > 0)
                {
                    try
                    {
                        int tempNumber = Convert.ToInt32(tbxTriggerCount.Text);
                        // For example, "0" and "101" fail here, while "50" passes.
                        if (tempNumber < 1 || tempNumber > 100)
                            msg = "Trigger Value MUST be between 1 and 100";
                    }
                    catch
                    {
                        msg = "Invalid Trigger Value";
                    }
                }
                else
                    msg = "Trigger Value is Required";

            }
            else if (triggerType == 3)
            {
                // Deviation only requires options to be set; its number is not checked.
                if (mOptions.Length == 0)
                    msg = "Trigger Options must be set";
            }
            return msg;
        }

        /// <summary>
        /// The index maps to the type: 0 None, 1 Count, 2 Percentage, 3 Deviation, and -1 when
        /// nothing is selected. Setting 3 when Deviation was not added throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int triggerType
        {
            get
            {
                return ddTriggerType.SelectedIndex;
            }
            set
            {
                ddTriggerType.SelectedIndex = value;
            }
        }

        public int TriggerCount
        {
            get
            {
                // For Deviation, the text box holds the summary, so the number comes from the
                // field. For the other types the text is parsed and throws if it is not numeric,
                // so run isValid first.
                if (ddTriggerType.SelectedIndex == 3)
                    return mTriggerCount;
                else
                    return Convert.ToInt32(tbxTriggerCount.Text);
            }
            set
            {
                // The destination depends on the current selection, so set triggerType before
                // TriggerCount.
                if (ddTriggerType.SelectedIndex == 3)
                    mTriggerCount = value;
                else
                    tbxTriggerCount.Text = value.ToString();
            }
        }

        public string TriggerOptions
        {
            get
            {
                return mOptions;
            }
            set
            {
                // A non-empty value becomes a summary: count 5, Type "Std" and Field "Weight" give
                // "5,Std,Weight". Malformed XML or a missing node, where SelectSingleNode returns
                // null, leaves "Opt" instead.
                mOptions = value;
                if (mOptions.Length > 0)
                {
                    try
                    {
                        XmlDocument xmlTriggers = new XmlDocument();
                        xmlTriggers.LoadXml(mOptions);
                        tbxTriggerCount.Text = TriggerCount.ToString() + "," + xmlTriggers.SelectSingleNode("/TriggerOptions/Type/text()").Value.ToString() + "," + xmlTriggers.SelectSingleNode("/TriggerOptions/Field/text()").Value.ToString();
                    }
                    catch
                    {
                        tbxTriggerCount.Text = "Opt";
                    }
                }
            }
        }

        private void ddTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddTriggerType.SelectedIndex == 0)
            {
                tbxTriggerCount.Text = "0";
                tbxTriggerCount.Enabled = false;
                btnOptions.Enabled = false;
            }
            else if (ddTriggerType.SelectedIndex == 3)
            {
                // The text box becomes display-only, and the summary is rebuilt from any stored
                // options.
                tbxTriggerCount.Enabled = false;
                btnOptions.Enabled = true;

                if (mOptions.Length > 0)
                {
                    try
                    {
                        XmlDocument xmlTriggers = new XmlDocument();
                        xmlTriggers.LoadXml(mOptions);
                        tbxTriggerCount.Text = TriggerCount.ToString() + "," + xmlTriggers.SelectSingleNode("/TriggerOptions/Type/text()").Value.ToString() + "," + xmlTriggers.SelectSingleNode("/TriggerOptions/Field/text()").Value.ToString();
                    }
                    catch
                    {
                        tbxTriggerCount.Text = "Opt";
                    }
                }

            }
            else
            {
                tbxTriggerCount.Enabled = true;
                btnOptions.Enabled = false;
                // "1" passes both the Count and the Percentage checks.
                tbxTriggerCount.Text = "1";
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // Opens the dialog modally with the page data, the current number and the options.
            frmTriggerOptions frmTriggerOptions = new frmTriggerOptions();
            frmTriggerOptions.Initialize(dsPage, TriggerCount, mOptions);
            frmTriggerOptions.StartPosition = FormStartPosition.CenterParent;
            frmTriggerOptions.ShowDialog(ParentForm);

            // The dialog's Options and Number are taken back without checking the dialog result.
            // The TriggerCount setter stores the number in the field because the button is enabled
            // only while Deviation is selected.
            mOptions = frmTriggerOptions.Options;
            TriggerCount = frmTriggerOptions.Number;
            if (mOptions.Length > 0)
            {
                try
                {
                    XmlDocument xmlTriggers = new XmlDocument();
                    xmlTriggers.LoadXml(mOptions);
                    tbxTriggerCount.Text = frmTriggerOptions.Number + "," + xmlTriggers.SelectSingleNode("/TriggerOptions/Type/text()").Value.ToString() + "," + xmlTriggers.SelectSingleNode("/TriggerOptions/Field/text()").Value.ToString();
                }
                catch
                {
                    tbxTriggerCount.Text = "Opt";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ddTriggerType = new Velreto.Client.Common.CustomComboBox();
            label1 = new Label();
            tbxTriggerCount = new TextBox();
            label2 = new Label();
            btnOptions = new Velreto.Client.Common.VelretoButton();
            SuspendLayout();
            // ddTriggerType
            ddTriggerType.DrawMode = DrawMode.OwnerDrawFixed;
            ddTriggerType.DropDownStyle = ComboBoxStyle.DropDownList;
            ddTriggerType.FormattingEnabled = true;
            ddTriggerType.Location = new Point(8, 26);
            ddTriggerType.Name = "ddTriggerType";
            ddTriggerType.Size = new Size(108, 21);
            ddTriggerType.TabIndex = 0;
            ddTriggerType.SelectedIndexChanged += new EventHandler(ddTriggerType_SelectedIndexChanged);
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(5, 10);
            label1.Name = "label1";
            label1.Size = new Size(67, 13);
            label1.TabIndex = 1;
            label1.Text = "Trigger Type";
            // tbxTriggerCount
            tbxTriggerCount.Location = new Point(134, 26);
            tbxTriggerCount.Name = "tbxTriggerCount";
            tbxTriggerCount.Size = new Size(67, 20);
            tbxTriggerCount.TabIndex = 2;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(131, 10);
            label2.Name = "label2";
            label2.Size = new Size(70, 13);
            label2.TabIndex = 3;
            label2.Text = "Trigger Value";
            // btnOptions
            btnOptions.BackColor = SystemColors.ButtonFace;
            btnOptions.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnOptions.Icon = "";
            btnOptions.Location = new Point(207, 24);
            btnOptions.Name = "btnOptions";
            btnOptions.Size = new Size(31, 23);
            btnOptions.TabIndex = 4;
            btnOptions.Text = "...";
            btnOptions.UseVisualStyleBackColor = true;
            btnOptions.Click += new EventHandler(btnOptions_Click);
            // ControlTrigger
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnOptions);
            Controls.Add(tbxTriggerCount);
            Controls.Add(ddTriggerType);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "ControlTrigger";
            Size = new Size(264, 56);
            ResumeLayout(false);
            PerformLayout();
        }
    }
    #endregion
}
