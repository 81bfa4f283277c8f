/*
 * Adapts the design-time collection editor so existing column settings can only be edited and
 * reordered, never added or removed. When the editor form is built, its controls are searched for
 * the property grid, the Add, Remove and OK buttons and the Move Up and Move Down buttons, and
 * handlers are attached to them. Property edits are forwarded at once through the static
 * ColumnSettingsChanged event, while a reorder is reported through ColumnOrderChanged only when OK
 * is clicked after a Move Up or Move Down click.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Velreto.Client.Charting.Admin
{
    internal class ColumnSettingsCollectionEditor : CollectionEditor
    {
        #region Constructors
        public ColumnSettingsCollectionEditor(Type type)
            : base(type)
        {
        }
        #endregion

        #region Fields
        /// <summary>
        /// Both events are static, so subscribers hear from every instance of this editor; the
        /// sender passed is the editor, not the grid or the button.
        /// </summary>
        public static event PropertyValueChangedEventHandler ColumnSettingsChanged;
        public static event EventHandler ColumnOrderChanged;
        /// <summary>
        /// Set by a Move Up or Move Down click and cleared when a new form is built, so Cancel or
        /// closing the form never raises ColumnOrderChanged.
        /// </summary>
        private bool mblnColumnOrderChanged;
        #endregion

        #region Methods
        protected override bool CanRemoveInstance(object value)
        {
            return false;
        }
        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }
        protected override void ShowHelp()
        {
            base.ShowHelp();
        }
        /// <summary>
        /// No item type is offered and no instance is created, which together with the hidden Add
        /// button and the refused removal keeps the collection's size fixed.
        /// </summary>
        protected override object CreateInstance(Type itemType)
        {
            return null;
        }
        protected override Type[] CreateNewItemTypes()
        {
            return new Type[0];
        }

        protected override CollectionForm CreateCollectionForm()
        {
            CollectionForm editor = base.CreateCollectionForm();
            mblnColumnOrderChanged = false;
            // Only the form's direct children and their children are searched; buttons are matched
            // by lowercase caption text or by AccessibleName, so a control placed deeper or
            // captioned differently gets no handler.
            foreach (object objCollectionFormContainer in editor.Controls)
            {
                foreach (Control objControl in ((Control)objCollectionFormContainer).Controls)
                {
                    if (objControl is PropertyGrid)
                    {
                        ((PropertyGrid)objControl).PropertyValueChanged += new PropertyValueChangedEventHandler(ColumnSettingsCollectionEditor_PropertyValueChanged);
                    }
                    else if ((objControl is TableLayoutPanel))
                    {
                        foreach (Control objButton in objControl.Controls)
                        {
                            if ((objButton is Button))
                            {
                                Button objBtn = (Button)objButton;
                                // Any caption containing "add" or "remove" is hidden, while OK
                                // needs an exact match.
                                if ((objBtn.Text.ToLower().Contains("add")) || (objBtn.Text.ToLower().Contains("remove")))
                                {
                                    objBtn.Visible = false;
                                }
                                else if (objBtn.Text.ToLower() == "ok")
                                {
                                    objBtn.Click += new EventHandler(ColumnSettingsCollectionEditor_SettingsOK);
                                }
                            }
                        }
                    }
                    else if ((objControl is Button))
                    {
                        if (objControl.AccessibleName == "Move Up" || objControl.AccessibleName == "Move Down")
                        {
                            ((Button)objControl).Click += new EventHandler(ColumnSettingsCollectionEditor_ColumnOrderChanged);
                        }
                    }
                }
            }
            return editor;
        }
        private void ColumnSettingsCollectionEditor_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (ColumnSettingsChanged != null)
                ColumnSettingsChanged(this, e);
        }
        private void ColumnSettingsCollectionEditor_ColumnOrderChanged(object sender, EventArgs e)
        {
            mblnColumnOrderChanged = true;
        }
        private void ColumnSettingsCollectionEditor_SettingsOK(object sender, EventArgs e)
        {
            if (mblnColumnOrderChanged && ColumnOrderChanged != null)
                ColumnOrderChanged(this, e);
        }
        #endregion
    }
}
