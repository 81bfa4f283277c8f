/*
 * Base popup dialog that asks before discarding edits. Derived forms set mblnHasValueChanged when
 * input changes, and Shown clears it. On closing without an OK result, the result is forced to
 * Cancel; if the flag is set, a Yes/No prompt built from the two message fields runs, and
 * answering No keeps the form open.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.Dashboard
{
    public partial class clsPopupFormBase : Form
    {
        #region Piece#2 of constructor - set protected instance variables

        /// <summary>
        /// Set by derived forms on edits; while true, a non-OK close prompts.
        /// </summary>
        protected bool mblnHasValueChanged = false;
        protected string mstrVerifyCancellationMessage = "Are you sure that you want to discard your changes?";
        protected string mstrVerifyCancellationTitle = "Cancel Changes?";

        #endregion

        #region Constructor
        public clsPopupFormBase()
        {
            InitializeComponent();
        }
        #endregion

        // On form shown event clear has value changed
        private void clsPopupFormBase_Shown(object sender, System.EventArgs e)
        {
            this.mblnHasValueChanged = false;
        }

        // Look for changes e.g. user input and then act accordingly.
        protected virtual void clsPopupFormBase_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Save sets OK before Close, so it skips the prompt; any other close, including the
            // title-bar button, counts as a cancel.
            if (this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                if (this.mblnHasValueChanged)
                {
                    // No keeps the form open.
                    e.Cancel = System.Windows.Forms.MessageBox.Show(this.mstrVerifyCancellationMessage, this.mstrVerifyCancellationTitle, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No;
                }
            }
        }

        protected virtual void btnSave_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected virtual void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
