/*
 * A Windows Forms setup panel whose save, validation and populate calls do nothing except report
 * success; its only behavior is tracking whether the user edited anything. Initialize walks the
 * whole control tree and hooks text and combo-box edits to DataChanged, which raises a flag that
 * GetDataChanged reads and SetDataChanged overwrites.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using Velreto.Client.Common;


namespace Velreto.Client.Admin
{
	/// <summary>
	/// Setup panel for agency contacts.
	/// </summary>
	public class PanelAgencyContact : CustomUserControl, iFacilitySetup
	{
		private System.ComponentModel.Container components;
        private bool bDataChanged;
        private bool editmode;

		#region Public Methods
		public PanelAgencyContact()
		{
			InitializeComponent();
		}

        public bool EditMode
        {
            get
            {
                return editmode;
            }
        }
		#region Disposal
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
		#endregion

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // PanelAgencyContact
            // 
            this.DoubleBuffered = true;
            this.Name = "PanelAgencyContact";
            this.Size = new System.Drawing.Size(560, 408);
            this.ResumeLayout(false);

		}

		#endregion

        #region iFacilitySetup Members

        public bool SaveChanges()
        {
            return true;
        }

        public bool Initialize()
        {
            // Each call attaches the handlers again, so controls added after this call are not
            // tracked until it runs once more.
            this.SetChanges(this.Controls);
            return true;
        }

        public bool IsValid()
        {
            return true;
        }

        public bool GetDataChanged()
        {
            return bDataChanged;
        }

        public void SetDataChanged(bool b)
        {
            bDataChanged = b;
        }

        public void ClearUI()
        {
        }

        public void PopulateUI()
        {
        }

        #endregion


        /// <summary>
        /// Recurses into each child's Controls, so controls nested inside containers such as group
        /// boxes are hooked too.
        /// </summary>
        private void SetChanges(Control.ControlCollection collControl)
        {
            foreach (Control c in collControl)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).TextChanged += new System.EventHandler(this.DataChanged);
                }
                // SelectionChangeCommitted fires on user selection, not when code sets the
                // selection, so filling the combo does not raise the flag.
                if (c is CustomComboBox)
                {
                    ((CustomComboBox)c).SelectionChangeCommitted += new System.EventHandler(this.DataChanged);
                }
                this.SetChanges(c.Controls);
            }
        }


        protected void DataChanged(object sender, System.EventArgs e)
        {
            bDataChanged = true;
        }

	}
}
