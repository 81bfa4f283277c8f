using System;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>Extends the standard DataGridViewTextBoxColumn allowing for automatic application of security rules.</summary>
    public class DataGridViewColumnCustom : DataGridViewTextBoxColumn
    {
        /// <summary>Mask to disguise column text in Version 1 for DataGridViewCustom.</summary>
        internal const string SECURITY_MASK = "******";
        #region Constructors
        /// <summary>Constructor.</summary>
        public DataGridViewColumnCustom() : base()
        {
            // A null cell shows as empty text rather than the default null display.
            this.CellTemplate = new DataGridViewTextBoxCell();
            this.CellTemplate.Style.NullValue = string.Empty;
        }
        #endregion
        #region Properties and Methods
        /// <summary>Gets or sets a secure panel name to apply to this column's output.</summary>
        public string PanelName
        {
            get { return mstrPanelName; }
            // A null value throws on Trim. Setting the name re-applies security at once.
            set { mstrPanelName = value.Trim(); ApplySecurity(); }
        }
        /// <summary>Method to apply Security to this column including specifing what the panelName is.</summary>
        public void ApplySecurity()
        {
            string CurrentPanel = string.Empty;
            if (mstrPanelName.Length == 0)
            {
                try
                {
                    // The cast throws outside a DataGridViewCustom, or when the column is not yet
                    // added to a grid. The empty catch then leaves the panel name empty, which
                    // disables masking.
                    CurrentPanel = ((DataGridViewCustom)this.DataGridView).PanelName.Trim();
                }
                catch
                {
                }
            }
            else
            {
                CurrentPanel = mstrPanelName;
            }
            if (CurrentPanel.Length > 0 && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(CurrentPanel, this.HeaderText, 0, false) > (int)AccessLevel.READ_WRITE)
            {
                // The format string itself is set to the mask text. CellFormatting looks for that
                // exact format and swaps the value, so changing either constant use alone breaks
                // the masking. Nothing here clears the mask once it has been set.
                CellTemplate.Style.Format = SECURITY_MASK;
                if (this.DataGridView != null)
                {
                    foreach (DataGridViewRow row in this.DataGridView.Rows)
                    {
                        row.Cells[this.Index].Style.Format = SECURITY_MASK;
                    }
                }
            }
        }
        #endregion
        #region Misc
        string mstrPanelName = "";
        #endregion
    }
}
