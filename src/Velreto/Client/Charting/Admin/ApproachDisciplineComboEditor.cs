/*
 * Supplies a property-grid drop-down that lets the user pick approach disciplines from a
 * multi-select list and returns them as a List<ApproachDiscipline>. The discipline list and the
 * list box are built on the first edit, kept in fields and reused by later edits on the same
 * editor instance. Each edit preselects entries from the incoming value, shows the list until a
 * selection change closes it, then reads the selections back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Velreto.Client.Charting.Admin
{
    public class ApproachDisciplineComboEditor : UITypeEditor
    {
        private List<ApproachDiscipline> disciplines;
        private ListBox cbx;
        private IWindowsFormsEditorService edSvc = null;

        // Indicate that this editor will use a drop-down UI
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            //Use the editor service to display a drop-down list
            edSvc = (IWindowsFormsEditorService)
            provider.GetService(typeof(IWindowsFormsEditorService));
            // Without the Windows Forms editor service no drop-down can be shown, so the incoming
            // value is returned unchanged.
            if (edSvc != null)
            {
                if (disciplines == null)
                {
                    disciplines = new List<ApproachDiscipline>();
                    DataRow[] rows = ((DataSet)Cache.GetCacheObject("ClinicianSupport")).Copy().Tables["xCPDiscipline"].Select();
                    // Index 0 is reserved for the synthetic "All" entry with id 0, and both the
                    // preselection and the result loops below rely on that position.
                    disciplines.Add(new ApproachDiscipline(0, "All"));

                    foreach (DataRow row in rows)
                    {
                        Int32 id = Convert.ToInt32(row["XCPDisciplineID"]);
                        string description = row["Description"].ToString();
                        disciplines.Add(new ApproachDiscipline(id, description));
                    }
                }

                if (cbx == null)
                {
                    cbx = new ListBox();
                    cbx.SelectionMode = SelectionMode.MultiExtended;

                    for (Int32 i = 0; i < disciplines.Count;i++ )
                    {
                        cbx.Items.Add(disciplines[i].Description);
                    }

                    // Any change of selection closes the drop-down, so a single click ends the
                    // edit.
                    cbx.SelectedValueChanged += new EventHandler(cbx_SelectedValueChanged);

                }

                // The preselection comes from the value being edited; with none, only "All".
                List<ApproachDiscipline> current = value as List<ApproachDiscipline>;
                // The handler is detached while the preselection is applied, because otherwise
                // each SetSelected call would fire it and call CloseDropDown before the drop-down
                // is even shown.
                cbx.SelectedValueChanged -= new EventHandler(cbx_SelectedValueChanged);
                for (Int32 i = 0; i < disciplines.Count; i++)
                    cbx.SetSelected(i, (current == null || current.Count == 0) ? i == 0 : current.Contains(disciplines[i]));
                cbx.SelectedValueChanged += new EventHandler(cbx_SelectedValueChanged);

                edSvc.DropDownControl(cbx);

                // housekeeping
                List<ApproachDiscipline> newList = new List<ApproachDiscipline>();
                bool blnCheckedAll = false;
                for (Int32 i = 0; i < disciplines.Count; i++ )
                {
                    // Matching is by description text, because the list box holds strings rather
                    // than ApproachDiscipline objects.
                    if (cbx.SelectedItems.Contains(disciplines[i].Description))
                    {
                        // Once "All" at index 0 has been taken, every later selected entry is
                        // deselected instead of added. For example, selecting "All" plus two
                        // disciplines returns a list holding only "All".
                        if (!blnCheckedAll)
                        {
                            if (!newList.Contains(disciplines[i]))
                                newList.Add(disciplines[i]);

                            // selected "All"
                            if (i ==0)
                                blnCheckedAll = true;
                        }
                        else
                        {
                            // uncheck the rest
                            cbx.SetSelected(i, false);
                        }
                    }
                }
                return newList;
            }
            return value;
        }

        private void cbx_SelectedValueChanged(object sender, EventArgs e)
        {
            edSvc.CloseDropDown();
        }
    }
}
