/*
 * Holds one fixed set of treatment-order filter choices: a unit ID and name plus eleven
 * independent include flags. Only the constructor assigns the fields, and the getters just read
 * them back. FilterText turns the current choices into a single comma-separated summary.
 */
using System;
using System.Linq;
using System.Text;

namespace Velreto.Client.EMROrders
{
    public class TreatmentFilter
    {
        /// <summary>
        /// int.MinValue is the "no unit chosen" marker. FilterText tests for exactly this value, so
        /// any other ID counts as a specific unit.
        /// </summary>
        private int mintUnitID = int.MinValue;
        private string mintUnitName = string.Empty;
        /// <summary>
        /// Each flag is independent of the others, so any combination is allowed, including all
        /// false or all true.
        /// </summary>
        private bool _unscheduled;
        private bool _scheduled;
        private bool _schedulenotrequired;
        private bool _prn;
        private bool _medication;
        private bool _nursing;
        private bool _generalOther;
        private bool _generalConsults;
        private bool _generalDietary;
        private bool _generalLabs;
        private bool _generalRadiology;

        public bool Unscheduled
        {
            get
            {
                return _unscheduled;
            }
        }

        public bool Scheduled
        {
            get
            {
                return _scheduled;
            }
        }

        public bool ScheduleNotRequired
        {
            get
            {
                return _schedulenotrequired;
            }
        }

        public bool PRN
        {
            get
            {
                return _prn;
            }
        }

        public bool Medication
        {
            get
            {
                return _medication;
            }
        }

        public bool Nursing
        {
            get
            {
                return _nursing;
            }
        }

        public bool GeneralOther
        {
            get
            {
                return _generalOther;
            }
        }

        public bool GeneralConsults
        {
            get
            {
                return _generalConsults;
            }
        }

        public bool GeneralDietary
        {
            get
            {
                return _generalDietary;
            }
        }

        public bool GeneralLabs
        {
            get
            {
                return _generalLabs;
            }
        }

        public bool GeneralRadiology
        {
            get
            {
                return _generalRadiology;
            }
        }

        public int UnitID
        {
            get
            {
                return mintUnitID;
            }
        }

        public string UnitName
        {
            get
            {
                return mintUnitName;
            }
        }

        /// <summary>
        /// Scheduled comes before unscheduled here, which is the opposite of the field order.
        /// Callers passing arguments by position must follow this parameter list. Every value is
        /// stored as given, with no validation.
        /// </summary>
        public TreatmentFilter(int pUnitID, string pUnitName, bool showScheduled, bool showUnscheduled, bool showScheduleNotRequired, bool showPRN, bool showMedication, bool showNursing, bool showGeneralOther, bool showGeneralConsults, bool showGeneralDietary, bool showGeneralLabs, bool showGeneralRadiology)
        {
            mintUnitID = pUnitID;
            mintUnitName = pUnitName;
            _scheduled = showScheduled;
            _unscheduled = showUnscheduled;
            _schedulenotrequired = showScheduleNotRequired;
            _prn = showPRN;
            _medication = showMedication;
            _nursing = showNursing;
            _generalOther = showGeneralOther;
            _generalConsults = showGeneralConsults;
            _generalDietary = showGeneralDietary;
            _generalLabs = showGeneralLabs;
            _generalRadiology = showGeneralRadiology;

        }

        public string FilterText
        {
            get
            {
                StringBuilder _builder = new StringBuilder();

                // Zero and negative IDs pass this test too. Only int.MinValue itself produces "All
                // units".
                if (mintUnitID > int.MinValue)
                {
                    // A null name still concatenates as empty text, giving "Unit: ,", which the
                    // final trim reduces to "Unit: " when no flags are set.
                    _builder.Append("Unit: " + mintUnitName + ",");
                }
                else
                {
                    _builder.Append("All units,");
                }
                
                

                // Labels are always appended in this fixed order, whatever order the constructor
                // took them in. Each label carries its own trailing comma, and there is no space
                // after it.
                if (_scheduled)
                {
                    _builder.Append("Scheduled,");
                }
                if (_unscheduled)
                {
                    _builder.Append("Unscheduled,");
                }
                if (_schedulenotrequired)
                {
                    _builder.Append("Schedule Not Required,");
                }
                if (_prn)
                {
                    _builder.Append("PRN,");
                }
                if (_medication)
                {
                    _builder.Append("Medication,");
                }
                if (_nursing)
                {
                    _builder.Append("Treatment - Nursing,");
                }
                if (_generalOther)
                {
                    _builder.Append("General: Other,");
                }
                if (_generalConsults)
                {
                    _builder.Append("General: Consults,");
                }
                if (_generalDietary)
                {
                    _builder.Append("General: Dietary,");
                }

                if (_generalLabs)
                {
                    _builder.Append("General: Labs,");
                }

                if (_generalRadiology)
                {
                    _builder.Append("General: Radiology,");
                }

                // TrimEnd removes every trailing comma, not just the last one. For example, unit 5
                // named "North" with Scheduled and PRN set gives "Unit: North,Scheduled,PRN". With
                // no unit and no flags, the result is "All units". A unit name ending in commas
                // would also lose them when no flags follow.
                return _builder.ToString().TrimEnd(',');
            }
        }        
    }
}
