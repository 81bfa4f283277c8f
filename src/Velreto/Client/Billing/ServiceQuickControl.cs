/*
 * A single service line for a billing form, made of a service drop-down, quantity and minutes
 * boxes, two modifier drop-downs and a service date picker. The owner calls Initialize, which
 * fills the fields and then calls ResetService to bind the drop-downs from cached data. Later the
 * owner calls IsValid with the line's number to collect error text. Leaving the quantity or
 * minutes box raises OnUpdateQuantity so the owner can react to the edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Velreto.ServerProxy;
using Velreto.Server;
using System.ComponentModel;

namespace Velreto.Client.Billing
{
	/// <summary>
	///              About ServiceControl.
	/// </summary>
	public class ServiceQuickControl : System.Windows.Forms.UserControl
	{
		#region Constructure and Destructure
		public ServiceQuickControl()
		{
			InitializeComponent();
		}
		#endregion

		#region Public Events
		/// <summary>
		/// Handler shape for OnUpdateQuantity; its first argument is the control whose line was
		/// edited.
		/// </summary>
		public delegate void UpdateQuantityEventHandler(object ServiceQuickControl, EventArgs UpdateArgs);
		public event UpdateQuantityEventHandler OnUpdateQuantity;

		/// <summary>
		/// Raised on leaving the box whether or not the text changed; nothing is raised when no
		/// handler is attached.
		/// </summary>
		private void txtQuantity_Leave(object sender, System.EventArgs e)
		{
			if (OnUpdateQuantity != null)
			{
				OnUpdateQuantity(this, new EventArgs());
			}
		}

		private void txtMinutes_Leave(object sender, System.EventArgs e)
		{
			if (OnUpdateQuantity != null)
			{
				OnUpdateQuantity(this, new EventArgs());
			}

		}
		#endregion

		#region Public Methods
		public void Initialize(DataSet dsService, int ServiceGroupID, int ServiceID, string ServiceDate)
		{
			// Each fresh line starts with quantity 1 and the minutes box blank.
			txtQuantity.Text = "1";
			txtMinutes.Text = "";
			// A non-empty date is parsed and rewritten as MM/dd/yyyy, so an unparsable string
			// throws here; an empty string clears the picker.
			if (ServiceDate.Length > 0)
			{
				DateTime dtService = System.Convert.ToDateTime(ServiceDate);
				dtpcServiceDate.Text = dtService.ToString("MM/dd/yyyy");
			}
			else
			{
				dtpcServiceDate.Text = "";
			}
			this.ResetService(dsService, ServiceGroupID, ServiceID);
		}
		/// <summary>
		/// The text is passed to the picker as given, with no parsing or reformatting.
		/// </summary>
		public void ResetServiceDate(string ChangedDate)
		{
			dtpcServiceDate.Text = ChangedDate;
		}
		/// <summary>
		/// Check validation of inputs.		
		/// </summary>
		/// <returns>Return error messages to caller.</returns>
		public string IsValid(int i)
		{
			string ErrorMessages = "";
			// Only a line with minutes entered is checked; with the minutes box empty the result
			// is an empty string whatever else the line holds. Each problem appends its own
			// message ending in CRLF, prefixed with the line number i.
			if (txtMinutes.Text.Length > 0)
			{
				try
				{
					Convert.ToInt32(txtMinutes.Text);
				}
				catch
				{
					ErrorMessages =  ErrorMessages + "Line " + i.ToString() + ": Invalid Service Minutes\r\n";
				}

				// Index 0 is the blank row that ResetService sorts first, so selecting it counts
				// as no service.
				if (cmbService.SelectedIndex <= 0)
				{
					ErrorMessages = ErrorMessages + "Line " + i.ToString() + ": Service required\r\n";

				}
				if (txtQuantity.Text.Length > 0)
				{
					try
					{
						// Zero, negatives and non-numbers all give the same Invalid Quantity
						// message; the box's MaxLength of 4 keeps accepted values at 9999 or
						// below.
						if (Convert.ToInt32(txtQuantity.Text) < 1)
						{
							ErrorMessages = ErrorMessages + "Line " + i.ToString() + ": Invalid Quantity\r\n";

						}
					}
					catch
					{
						ErrorMessages = ErrorMessages + "Line " + i.ToString() + ": Invalid Quantity\r\n";
					}
				}
				else
				{
					ErrorMessages = ErrorMessages + "Line " + i.ToString() + ": Quantity required\r\n";
				}

				if (this.dtpcServiceDate.Text.Length > 0)
				{
					if (this.dtpcServiceDate.CheckValidDate() == false)
					{
						ErrorMessages += "Invalid Service Date\r\n";
					}
				}
				else
				{
					ErrorMessages = ErrorMessages + "Line " + i.ToString() + ": Service Date required\r\n";
				}
			}
			return ErrorMessages;
		}

		public void ResetService(DataSet dsService, int ServiceGroupID, int ServiceID)
		{
			string strFilter = "";
			// Works on a copy so the blank row added below never lands in the caller's DataSet.
			DataSet dsLocalServices = dsService.Copy();
			// Organisation unit type 2 also admits xServiceID 6. Both filters keep only services
			// under the given group with at least one list price, leave out ServiceID 27, and let
			// the blank row with ServiceID -1 through.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == 2)
			{
				strFilter = "((xServiceID = 1 OR xServiceID = 6) AND ParentID = " + ServiceGroupID.ToString() + " AND ListPriceCount > 0 AND ServiceID <> 27) OR ServiceID = -1";
			} else {
				strFilter = "(xServiceID = 1 AND ParentID = " + ServiceGroupID.ToString() + " AND ListPriceCount > 0 AND ServiceID <> 27) OR ServiceID = -1";
			}

			// Blank choice: its xServiceID of 99 is above the 1 or 6 that every other kept row
			// has, so the descending sort puts it at index 0. For example, rows with xServiceID
			// 99, 1, 1 list the blank first, then the names A to Z.
			DataRow drAdd = dsLocalServices.Tables["Service"].NewRow();
			drAdd["ServiceID"] = -1;
			drAdd["ServiceIDName"] = "";
			drAdd["xServiceID"] = 99;
			dsLocalServices.Tables["Service"].Rows.Add(drAdd);

			DataView dvServices = new DataView(dsLocalServices.Tables["Service"], 
					strFilter, 
					"xServiceID DESC, ServiceIDName", 
					DataViewRowState.CurrentRows);

			cmbService.DataSource = dvServices;
			cmbService.ValueMember = "ServiceID";
			cmbService.DisplayMember = "ServiceIDName";

			// Each modifier list gets its own copy of the cached table, so the two drop-downs do
			// not share one binding position and can hold different selections.
			cmbModifier.DataSource = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xHCPCSModifier"].Copy();
			cmbModifier.ValueMember = "xHCPCSModifierID";
			cmbModifier.DisplayMember = "Code";

			cmbModifier2.DataSource = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xHCPCSModifier"].Copy();
			cmbModifier2.ValueMember = "xHCPCSModifierID";
			cmbModifier2.DisplayMember = "Code";

			// A positive ServiceID is preselected; if setting it throws, the exception is ignored.
			if (ServiceID > 0)
			{
				try
				{
					cmbService.SelectedValue = ServiceID;
				}
				catch {}
			}
			else
			{
				((CurrencyManager)this.cmbService.BindingContext[cmbService.DataSource]).Position = 0;
				// After the binding is moved to the first row, the visible selection is cleared so
				// the line starts with no service shown.
				cmbService.SelectedIndex = -1;
			}


		}
		#endregion
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer Methods
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbService = new Velreto.Client.Common.CustomComboBox();
			this.txtQuantity = new System.Windows.Forms.TextBox();
			this.txtMinutes = new System.Windows.Forms.TextBox();
			this.dtpcServiceDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
			this.cmbModifier2 = new Velreto.Client.Common.CustomComboBox();
			this.cmbModifier = new Velreto.Client.Common.CustomComboBox();
			this.SuspendLayout();
			// 
			// cmbService
			// 
			this.cmbService.AccessibleName = "Service";
			this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbService.Location = new System.Drawing.Point(0, 0);
			this.cmbService.Name = "cmbService";
			this.cmbService.Size = new System.Drawing.Size(184, 21);
			this.cmbService.TabIndex = 0;
			// 
			// txtQuantity
			// 
			this.txtQuantity.Location = new System.Drawing.Point(190, 0);
			this.txtQuantity.MaxLength = 4;
			this.txtQuantity.Name = "txtQuantity";
			this.txtQuantity.Size = new System.Drawing.Size(66, 20);
			this.txtQuantity.TabIndex = 1;
			this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtQuantity.Leave += new System.EventHandler(this.txtQuantity_Leave);
			// 
			// txtMinutes
			// 
			this.txtMinutes.Location = new System.Drawing.Point(262, 0);
			this.txtMinutes.MaxLength = 5;
			this.txtMinutes.Name = "txtMinutes";
			this.txtMinutes.Size = new System.Drawing.Size(66, 20);
			this.txtMinutes.TabIndex = 2;
			this.txtMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMinutes.Leave += new System.EventHandler(this.txtMinutes_Leave);
			// 
			// dtpcServiceDate
			// 
			this.dtpcServiceDate.Location = new System.Drawing.Point(474, 0);
			this.dtpcServiceDate.LowCalendar = 0;
			this.dtpcServiceDate.MonthOnly = false;
			this.dtpcServiceDate.Name = "dtpcServiceDate";
			this.dtpcServiceDate.Size = new System.Drawing.Size(131, 24);
			this.dtpcServiceDate.TabIndex = 5;
			// 
			// panelNotification1
			// 
			this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
			this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNotification1.Location = new System.Drawing.Point(0, 21);
			this.panelNotification1.Name = "panelNotification1";
			this.panelNotification1.Size = new System.Drawing.Size(619, 1);
			this.panelNotification1.TabIndex = 27;
			// 
			// cmbModifier2
			// 
			this.cmbModifier2.AccessibleName = "Modifier";
			this.cmbModifier2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbModifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModifier2.Location = new System.Drawing.Point(404, 0);
			this.cmbModifier2.Name = "cmbModifier2";
			this.cmbModifier2.Size = new System.Drawing.Size(64, 21);
			this.cmbModifier2.TabIndex = 4;
			// 
			// cmbModifier
			// 
			this.cmbModifier.AccessibleName = "Modifier";
			this.cmbModifier.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbModifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModifier.Location = new System.Drawing.Point(334, 0);
			this.cmbModifier.Name = "cmbModifier";
			this.cmbModifier.Size = new System.Drawing.Size(64, 21);
			this.cmbModifier.TabIndex = 3;
			// 
			// ServiceQuickControl
			// 
			this.Controls.Add(this.cmbModifier2);
			this.Controls.Add(this.cmbModifier);
			this.Controls.Add(this.panelNotification1);
			this.Controls.Add(this.dtpcServiceDate);
			this.Controls.Add(this.txtMinutes);
			this.Controls.Add(this.txtQuantity);
			this.Controls.Add(this.cmbService);
			this.Name = "ServiceQuickControl";
			this.Size = new System.Drawing.Size(619, 22);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.Container components = null;

		#region Data Members
		public Velreto.Client.Common.CustomComboBox cmbService;
		public System.Windows.Forms.TextBox txtQuantity;
		public System.Windows.Forms.TextBox txtMinutes;
		public Velreto.Client.Common.DateTimePickerCustom dtpcServiceDate;
		private Velreto.Client.Common.PanelNotification panelNotification1;
		#endregion
		public Velreto.Client.Common.CustomComboBox cmbModifier2;
		public Velreto.Client.Common.CustomComboBox cmbModifier;
	}
}
