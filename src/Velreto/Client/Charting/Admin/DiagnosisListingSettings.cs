/*
 * Lets a diagnosis listing be restricted by status. DiagnosisStatusComboEditor shows the status
 * names in a multi-select drop-down and combines the picked names into one DiagnosisStatus, and
 * GetFilter turns that value into an IN filter on the trimmed Status column.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Velreto.Client.Charting.Admin
{
    public class DiagnosisStatusComboEditor : System.Drawing.Design.UITypeEditor
    {

        System.Windows.Forms.ListBox bx;
        /// <summary>
        /// Stored so the selection handler can close the drop-down opened by EditValue.
        /// </summary>
        System.Windows.Forms.Design.IWindowsFormsEditorService edSvc;

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
            if (edSvc != null)
            {

                // The list box is built once per editor instance; the preselection is refreshed
                // from the value being edited each time.
                if (bx == null)
                {
                    bx = new System.Windows.Forms.ListBox();
                    bx.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                    string[] lbItems = System.Enum.GetNames(typeof(DiagnosisStatus));
                    for (int i = 0; i < lbItems.Length; i++)
                    {
                        string item = lbItems[i];
                        bx.Items.Add(item);
                    }
                    bx.SelectedIndexChanged += new EventHandler(bx_SelectedIndexChanged);
                }

                // The handler is detached while the preselection is applied so that SetSelected
                // does not close the drop-down before it opens. An item is preselected when its
                // name occurs anywhere in the current value's text.
                bx.SelectedIndexChanged -= new EventHandler(bx_SelectedIndexChanged);
                for (int i = 0; i < bx.Items.Count; i++)
                {
                    bx.SetSelected(i, value.ToString().Contains(bx.Items[i].ToString()));
                }
                bx.SelectedIndexChanged += new EventHandler(bx_SelectedIndexChanged);

                //Now show the list box as a dropdown:
                edSvc.DropDownControl(bx);

                //Return the user-selected value(s):
                DiagnosisStatus? returnVal = null;
                // Picked names are OR-ed together; picking All anywhere makes the result All, and
                // picking nothing also gives All.
                for (int i = 0; i < bx.SelectedItems.Count; i++)
                {
                    DiagnosisStatus current = (DiagnosisStatus)System.Enum.Parse(typeof(DiagnosisStatus), bx.SelectedItems[i].ToString());

                    returnVal = returnVal == null ? current : returnVal | current;
                    if (current == DiagnosisStatus.All)
                    {
                        returnVal = DiagnosisStatus.All;
                    }
                }

                return returnVal == null ? DiagnosisStatus.All : returnVal;
            }

            return value;
        }

        private void bx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of selection closes the drop-down at once.
            edSvc.CloseDropDown();
        }

    }
	public class DiagnosisListingSettings : ListContainerSettings
	{
        private DiagnosisStatus _status = DiagnosisStatus.All;

        /// <summary>
        /// Status of the diagnoses to be listed
        /// </summary>
        [Category("Advanced Settings")]
		[XmlAttribute("status")]
        [Editor(typeof(DiagnosisStatusComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DiagnosisStatus Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Status adds no attribute text of its own here.
		/// </summary>
		protected override string GetInheritedProperties()
		{
			return string.Empty;
		}

		internal override string GetFilter(DataSet data)
		{
            // The status text is split on commas and spaces and each name is quoted, e.g. a text
            // of "A, B" becomes 'A','B'.
            string[] filters = _status.ToString().Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string filterString = "'" + string.Join("','", filters) + "'";
            filterString = filterString.Replace("' ", "'");

            // All and None both return an empty string rather than an IN list; any other value
            // gives Trim(Status) in (...) with the quoted names.
            if ((_status != DiagnosisStatus.All) && (_status != DiagnosisStatus.None))
			{
                return string.Format("Trim(Status) in ({0})", filterString);
			}
			else
			{
				return string.Empty;
			}
            
		}
	}
}
