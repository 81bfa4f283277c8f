/*
 * Shows one condition, stored as an XML element, as a rule line, a result line and a coloured
 * panel. Callers pass either XML text or an already parsed node to Initialize. The text overload
 * parses it and hands the root element to the node overload, which keeps the node and fills the
 * labels from its attributes. Initialize must run after construction, because it writes into the
 * labels that InitializeComponent creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Shows one condition's rule and actual result. The designer colours are the failed look, and
	/// they change to blue and white only when isFailed is false.
	/// </summary>
	public class CtrlInstructionSetConditionDetail : UserControl
	{
		/// <summary>
		/// Kept by reference, so ConditionXml returns the node's current markup, including any
		/// later changes to its attributes.
		/// </summary>
		private XmlNode mnodCondition;

		private IContainer components;
		private Label lblConditionRule;
		private Label label1;
		private PanelNotification pnlConditionDetail;
		private Label lblActualTitle;
		private Label lblConditionDetail;
		private PanelNotification panelNotification1;

		/// <summary>
		/// Setting this only stores the node. The labels and panel colours change only through
		/// Initialize.
		/// </summary>
		public XmlNode ConditionNode
		{
			get{return mnodCondition;}
			set{mnodCondition = value;}
		}

		/// <summary>
		/// Setting this reparses the text into a new XmlDocument, so ConditionNode then belongs to
		/// that document.
		/// </summary>
		public string ConditionXml
		{
			// A node must be set first, because OuterXml is read from it.
			get{return mnodCondition.OuterXml;}
			set{Initialize(value);}
		}

		public CtrlInstructionSetConditionDetail()
		{
			InitializeComponent();
		}

		public void Initialize(string pstrConditionXml) 
		{
			// Malformed text makes LoadXml throw before any label or stored node changes.
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(pstrConditionXml);
			this.Initialize(xd.DocumentElement);
		}

		public void Initialize(XmlNode pnodCondition) 
		{
			mnodCondition = pnodCondition;
			// A null node leaves the designer text. Otherwise field, operator, valueDisplay,
			// actualDisplay and isFailed must all exist, or this throws.
			if (mnodCondition != null) 
			{
				string strField = mnodCondition.Attributes["field"].Value.Trim();
				// For example, field "Temp", operator ">" and valueDisplay "38" show Temp > '38'.
				lblConditionRule.Text = string.Format("{0} {1} '{2}'", strField, mnodCondition.Attributes["operator"].Value.Trim(), 
					mnodCondition.Attributes["valueDisplay"].Value.Trim());
				// Only a non-blank trimmed actualDisplay is shown as a value. For example, field
				// "Temp" with an actualDisplay of only spaces shows Temp is Empty.
				if (mnodCondition.Attributes["actualDisplay"].Value.Trim().Length > 0) 
				{
					lblConditionDetail.Text = string.Format("{0} = '{1}'", strField, mnodCondition.Attributes["actualDisplay"].Value.Trim());
				} 
				else 
				{
					lblConditionDetail.Text = string.Format(strField + " is Empty");
				}
				// The colours are set for both outcomes, so a reinitialized control shows the
				// look of its current node.
				if (!Convert.ToBoolean(mnodCondition.Attributes["isFailed"].Value)) 
				{
					pnlConditionDetail.BackColor = Color.White;
					pnlConditionDetail.BorderColor = Color.RoyalBlue;
					pnlConditionDetail.BorderColorHighlight = Color.CornflowerBlue;
				}
				else
				{
					pnlConditionDetail.BackColor = Color.LightYellow;
					pnlConditionDetail.BorderColor = Color.Crimson;
					pnlConditionDetail.BorderColorHighlight = Color.Red;
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblConditionRule = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlConditionDetail = new Velreto.Client.Common.PanelNotification();
			this.lblConditionDetail = new System.Windows.Forms.Label();
			this.lblActualTitle = new System.Windows.Forms.Label();
			this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
			this.pnlConditionDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblConditionRule
			// 
			this.lblConditionRule.AutoSize = true;
			this.lblConditionRule.Location = new System.Drawing.Point(5, 17);
			this.lblConditionRule.Name = "lblConditionRule";
			this.lblConditionRule.Size = new System.Drawing.Size(51, 13);
			this.lblConditionRule.TabIndex = 0;
			this.lblConditionRule.Text = "Condition";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Condition:";
			// 
			// pnlConditionDetail
			// 
			this.pnlConditionDetail.BackColor = System.Drawing.Color.LightYellow;
			this.pnlConditionDetail.BorderColor = System.Drawing.Color.Crimson;
			this.pnlConditionDetail.BorderColorHighlight = System.Drawing.Color.Red;
			this.pnlConditionDetail.Controls.Add(this.lblConditionDetail);
			this.pnlConditionDetail.Controls.Add(this.lblActualTitle);
			this.pnlConditionDetail.Location = new System.Drawing.Point(0, 36);
			this.pnlConditionDetail.Name = "pnlConditionDetail";
			this.pnlConditionDetail.Size = new System.Drawing.Size(319, 39);
			this.pnlConditionDetail.TabIndex = 5;
			// 
			// lblConditionDetail
			// 
			this.lblConditionDetail.AutoSize = true;
			this.lblConditionDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConditionDetail.Location = new System.Drawing.Point(8, 19);
			this.lblConditionDetail.Name = "lblConditionDetail";
			this.lblConditionDetail.Size = new System.Drawing.Size(40, 13);
			this.lblConditionDetail.TabIndex = 1;
			this.lblConditionDetail.Text = "Detail";
			// 
			// lblActualTitle
			// 
			this.lblActualTitle.AutoSize = true;
			this.lblActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActualTitle.Location = new System.Drawing.Point(3, 5);
			this.lblActualTitle.Name = "lblActualTitle";
			this.lblActualTitle.Size = new System.Drawing.Size(47, 13);
			this.lblActualTitle.TabIndex = 3;
			this.lblActualTitle.Text = "Result:";
			// 
			// panelNotification1
			// 
			this.panelNotification1.BackColor = System.Drawing.Color.Transparent;
			this.panelNotification1.BorderColor = System.Drawing.Color.CornflowerBlue;
			this.panelNotification1.BorderColorHighlight = System.Drawing.Color.CornflowerBlue;
			this.panelNotification1.Location = new System.Drawing.Point(0, 0);
			this.panelNotification1.Name = "panelNotification1";
			this.panelNotification1.Size = new System.Drawing.Size(319, 1);
			this.panelNotification1.TabIndex = 6;
			// 
			// CtrlInstructionSetConditionDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelNotification1);
			this.Controls.Add(this.lblConditionRule);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pnlConditionDetail);
			this.DoubleBuffered = true;
			this.Name = "CtrlInstructionSetConditionDetail";
			this.Size = new System.Drawing.Size(319, 75);
			this.pnlConditionDetail.ResumeLayout(false);
			this.pnlConditionDetail.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
