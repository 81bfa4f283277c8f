/*
 * Shows one rule as a single row: name, documentation and age labels side by side, with a
 * borderless, non-selectable list of criteria to their right. Initialize fills the row and sizes
 * it to the number of criteria, returning the new height so a caller can stack rows one below
 * another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    #region ControlRuleSet
    public class ControlRuleSet : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lblRuleName;
        private Label lblDocumentName;
        private Label lblAge;
        private ListBox lbxCriteria;

        public ControlRuleSet()
        {
            InitializeComponent();
        }

        public int Initialize(string RuleName, string Documentation, string Age, List<string> Criteria)
        {
            // The row gets 15 px and the list 13 px per criterion, so 4 criteria give a 60 px row
            // and a 52 px list; an empty list gives height 0.
            Height = (Criteria.Count() * 15);
            lbxCriteria.Height = (Criteria.Count() * 13);
            lblRuleName.Text = RuleName;
            lblDocumentName.Text = Documentation;
            lblAge.Text = Age;
            lbxCriteria.DataSource = Criteria;
            return Height;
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
            lblRuleName = new Label();
            lblDocumentName = new Label();
            lblAge = new Label();
            lbxCriteria = new ListBox();
            SuspendLayout();
            // lblRuleName
            lblRuleName.AutoSize = true;
            lblRuleName.Location = new Point(24, 1);
            lblRuleName.Name = "lblRuleName";
            lblRuleName.Size = new Size(67, 13);
            lblRuleName.TabIndex = 0;
            lblRuleName.Text = "lblRuleName";
            // lblDocumentName
            lblDocumentName.AutoSize = true;
            lblDocumentName.Location = new Point(155, 1);
            lblDocumentName.Name = "lblDocumentName";
            lblDocumentName.Size = new Size(94, 13);
            lblDocumentName.TabIndex = 1;
            lblDocumentName.Text = "lblDocumentName";
            // lblAge
            lblAge.AutoSize = true;
            lblAge.Location = new Point(320, 1);
            lblAge.Name = "lblAge";
            lblAge.Size = new Size(36, 13);
            lblAge.TabIndex = 2;
            lblAge.Text = "lblAge";
            // lbxCriteria
            lbxCriteria.BorderStyle = BorderStyle.None;
            lbxCriteria.FormattingEnabled = true;
            lbxCriteria.Location = new Point(386, 1);
            lbxCriteria.Name = "lbxCriteria";
            lbxCriteria.SelectionMode = SelectionMode.None;
            lbxCriteria.Size = new Size(218, 13);
            lbxCriteria.TabIndex = 3;
            // ControlRuleSet
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(lbxCriteria);
            Controls.Add(lblAge);
            Controls.Add(lblDocumentName);
            Controls.Add(lblRuleName);
            Name = "ControlRuleSet";
            Size = new Size(608, 15);
            ResumeLayout(false);
            PerformLayout();
        }
    }
    #endregion
}
