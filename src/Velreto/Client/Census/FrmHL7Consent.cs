/*
 * Lists one consent editor per HL7 interface for the cached client and saves the edited values
 * back to the server. Initialize reads the cached client and security contexts, loads the consent
 * DataSet, and DisplayControls stacks a CtrlConsent in the panel for each row of table 0. Each
 * control is seeded from the rows in table 3 that match its interface. Save asks each control to
 * validate, then turns each control into two rows and sends them to HL7InterfaceConsent_Update.
 * Initialize must run before Save, because the save path uses the contexts and dsConsent it sets.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Collections.Generic;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Summary description for frmHL7Consent.
	/// </summary>
	public class frmHL7Consent : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled by Initialize: table 0 gives one editor per row, table 2 is passed to every
		/// editor, and table 3 holds saved consent rows keyed by xHl7InterfaceID.
		/// </summary>
		DataSet dsConsent;
		ClientContext CurrentClient;
		SecurityContext sContext;
		private Panel panel1;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmHL7Consent()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		

		public void Initialize()
		{
			CurrentClient = (ClientContext)Cache.GetCacheObject("ClientContext");
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			Server.Client cl = new Velreto.Server.Client();
			dsConsent = cl.HL7InterfaceConsent_Select(CurrentClient.ID, sContext.GenerateKey());

			DisplayControls();
		}

		private void DisplayControls()
		{
			int intTop = 0;
			// Vertical gap between stacked editors; with editors 100 high they land at y = 0, 103,
			// 206.
			int intStep = 3;

			//remove previous controls first
			for (int i = panel1.Controls.Count; i > 0; i--)
			{
				try
				{
					// Counting down from the last index keeps the remaining indexes valid while
					// each control is removed and disposed.
					Control ctrl = panel1.Controls[i - 1];
					panel1.Controls.Remove(ctrl);
					ctrl.Dispose();
				}
				catch { }
			}

			panel1.Controls.Clear();

			foreach (DataRow row in dsConsent.Tables[0].Rows)
			{
				int intAccessID = 0;
				int intAccessConsentID = 0;

				int intDiscloseID = 0;
				int intDiscloseConsentID = 0;
				// A consent type of 1 fills the access pair and any other type fills the disclose
				// pair; with several rows of one type the last wins, and with none both IDs stay
				// 0.
				DataView dv = new DataView(dsConsent.Tables[3], "xHl7InterfaceID = " + (int)row["xHl7InterfaceID"], "", DataViewRowState.CurrentRows);

				if (dv != null)
				{
					foreach (DataRowView dRow in dv)
					{
						if ((int)dRow["xHL7ConsentTypeID"] == 1)
						{
							intAccessID = (int)dRow["xHL7ConsentValueID"];
							intAccessConsentID = (int)dRow["XREFHL7InterfaceClientConsentID"];
						}
						else
						{
							intDiscloseID = (int)dRow["xHL7ConsentValueID"];
							intDiscloseConsentID = (int)dRow["XREFHL7InterfaceClientConsentID"];
						}
					}
				}


				CtrlConsent c = new CtrlConsent();
				panel1.Controls.Add(c);
				c.Initialize(row, dsConsent.Tables[2], intAccessID, intAccessConsentID, intDiscloseID, intDiscloseConsentID);

				c.Location = new Point(0, intTop);
				intTop += c.Height + intStep;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (isValid())
			{
				DataSet dsConsents = new DataSet();
				
				//create a columns and the rows for the table
				DataTable dTable = dsConsent.Tables[3].Clone();

				//add the rows to the table
				foreach (Control ctrl in panel1.Controls)
				{
					try
					{
						CtrlConsent c = (CtrlConsent)ctrl;

						// Each editor yields two rows, type 1 with AccessID and Access, type 2
						// with DiscloseID and Disclose; a control that is not a CtrlConsent fails
						// the cast and adds nothing.
						DataRow dr = dTable.NewRow();
						dr["XREFHL7InterfaceClientConsentID"] = c.AccessID;
						dr["xHL7InterfaceID"] = c.xHL7InterfaceID;
						dr["xHL7ConsentTypeID"] = 1;//Access    for the HL7
						dr["xHL7ConsentValueID"] = c.Access;
						dr["ClientID"] = CurrentClient.ID;
						dTable.Rows.Add(dr);

						dr = dTable.NewRow();
						dr["XREFHL7InterfaceClientConsentID"] = c.DiscloseID;
						dr["xHL7InterfaceID"] = c.xHL7InterfaceID;
						dr["xHL7ConsentTypeID"] = 2;//Disclose    for the HL7
						dr["xHL7ConsentValueID"] = c.Disclose;
						dr["ClientID"] = CurrentClient.ID;
						dTable.Rows.Add(dr);
					}
					catch { }
				}

				
				// Leaves every new row in the Unchanged state, so the table reaches the server
				// with no pending Added rows.
				dTable.AcceptChanges();

				dsConsents.Tables.Add(dTable);

				//update the table
				Server.Client cl = new Velreto.Server.Client();
				cl.HL7InterfaceConsent_Update(dsConsents, sContext.GenerateKey());

				// Set only after the update call returns, so a thrown error leaves the form open.
				this.DialogResult = DialogResult.OK;
			}
		}

		private bool isValid()
		{
			string strErrorMessage = "";

			foreach (Control ctrl in panel1.Controls)
			{
				try
				{
					CtrlConsent c = (CtrlConsent)ctrl;
					// Messages from all editors are joined; an empty result means every editor
					// passed.
					strErrorMessage += c.isValid();
				}
				catch { }
			}

			if (strErrorMessage.Length == 0)
			{
				return true;
			}
			else
			{
				MessageBox.Show("Please correct the following errors:\r\n" + strErrorMessage, "Interface setting corrections");
				return false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Location = new System.Drawing.Point(13, 13);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(559, 517);
			this.panel1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(492, 536);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(406, 536);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// frmHL7Consent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 576);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.panel1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "frmHL7Consent";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HL7 Interface Consent Settings";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
