/*
 * Two event-argument types carry a task list's filter criteria and its available and selected
 * display fields from whoever raises the event to its handlers. Each constructor copies its
 * arguments into public readonly fields, so handlers read values fixed at construction and cannot
 * reassign them.
 */
using System;
using System.Collections.Generic;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Holds one set of task filter choices; no value is checked or normalized, so a begin date
    /// after the end date, or any integer in the Include fields, passes through as given.
    /// </summary>
    public class TaskFilterEventArgs : EventArgs
    {
        public readonly DateTime BeginDate;
        public readonly DateTime EndDate;
        public readonly int Category;
        public readonly System.Data.DataSet dsFilters;
        public readonly int UnitID;
        public readonly string UnitName;
        public readonly string xmlRoles;
        public readonly string Residents;
        public readonly int AllRecipients;
        public readonly int IncludeCommon;
        public readonly int IncludeUncommon;
        public readonly int IncludeDocumentation;
        public readonly int IncludeMedication;
        public readonly int IncludeTreatmentNursing;
        public readonly int IncludeTreatmentTherapy;
        public readonly int IncludeGeneralOther;
        public readonly int IncludeGeneralConsults;
        public readonly int IncludeGeneralDietary;
        public readonly int IncludeGeneralRadiology;
        public readonly int IncludeGeneralLab;
        public readonly int IncludeEventTasks;
        public readonly int ExcludeOutofFacility;

        /// <summary>
        /// Callers passing arguments by position must follow this parameter order, which puts
        /// xmlRoles before UnitID and UnitName, unlike the field declarations above.
        /// </summary>
        public TaskFilterEventArgs(DateTime BeginDate, DateTime EndDate, int Category, 
                                   string xmlRoles, int UnitID, string UnitName, string Residents, int AllRecipients, 
                                   int IncludeCommon, int IncludeUncommon, int IncludeDocumentation, int IncludeMedication, int IncludeTreatmentNursing, 
                                   int IncludeTreatmentTherapy, int IncludeGeneralOther, int IncludeGeneralConsults, int IncludeGeneralDietary, 
                                   int IncludeGeneralRadiology, int IncludeGeneralLab, int IncludeEventTasks, int ExcludeOutofFacility)
        {
            // The this prefix is required because each parameter shares its field's name; without
            // it the parameter would be assigned to itself and the field would keep its default.
            this.BeginDate = BeginDate;
            this.EndDate = EndDate;
            this.Category = Category;
            this.UnitID = UnitID;
            this.UnitName = UnitName;
            this.xmlRoles = xmlRoles;
            this.Residents = Residents;
            this.AllRecipients = AllRecipients;
            this.IncludeCommon = IncludeCommon;
            this.IncludeUncommon = IncludeUncommon;
            this.IncludeDocumentation = IncludeDocumentation;
            this.IncludeMedication = IncludeMedication;
            this.IncludeTreatmentNursing = IncludeTreatmentNursing;
            this.IncludeTreatmentTherapy = IncludeTreatmentTherapy;
            this.IncludeGeneralOther = IncludeGeneralOther;
            this.IncludeGeneralConsults = IncludeGeneralConsults;
            this.IncludeGeneralDietary = IncludeGeneralDietary;
            this.IncludeGeneralRadiology = IncludeGeneralRadiology;
            this.IncludeGeneralLab = IncludeGeneralLab;
            this.IncludeEventTasks = IncludeEventTasks;
            this.ExcludeOutofFacility = ExcludeOutofFacility;
        }
    }

    public class TaskPreferenceEventArgs : EventArgs
    {
        public readonly List<string> AvailableFields;
        public readonly List<string> SelectedFields;

        /// <summary>
        /// Stores the two list references rather than copies, so later changes to either list by
        /// the raiser or a handler are seen by both; readonly only stops the fields from being
        /// reassigned.
        /// </summary>
        public TaskPreferenceEventArgs(List<string> AvailableFields, List<string> SelectedFields)
        {
            this.AvailableFields = AvailableFields;
            this.SelectedFields = SelectedFields;
        }
    }
}
