/*
 * Exposes the Medicare B panel's controls as the base class's typed properties for coverage start,
 * onset of illness and the PT, OT and ST therapy rows. Each date property reads its picker's text:
 * empty text gives DateTime.MinValue, text that DateTime.TryParse accepts gives that date, and any
 * other text gives DateTime.MaxValue. Setters reverse this, writing empty text for MinValue and
 * otherwise formatting with DATE_FORMAT; visit counts follow the same pattern with int.MinValue
 * and int.MaxValue. The designer routes edits of the onset, therapy date and visit controls to
 * FormDataChanged. Leaving the inherited coverage-begin picker reports a change and rechecks the
 * coverage-start picker.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
    public partial class pnlResidentInsuranceDetailMedicareB : ResidentInsuranceDetailBase
    {
        /// <summary>
        /// Builds the designer layout and then hooks Leave on the inherited coverage-begin picker,
        /// which the designer code does not subscribe to.
        /// </summary>
        public pnlResidentInsuranceDetailMedicareB()
        {
            InitializeComponent();
            // Leaving coverage-begin runs dtpCoverageBegin_Leave, which may rewrite the
            // coverage-start picker.
            this.dtpCoverageBegin.Leave += new EventHandler(dtpCoverageBegin_Leave);
        }

        /// <summary>
        /// Uses three markers so callers can tell an empty field from bad input. Empty text gives
        /// MinValue. Text such as "abc" fails TryParse and gives MaxValue. Parsing has no format
        /// argument, so it follows the current culture rather than DATE_FORMAT.
        /// </summary>
        public override DateTime CoverageStartLegacy
        {
            get
            {
                if (this.dtpcCoverageStart.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcCoverageStart.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                // MinValue clears the picker, so setting it and reading back gives MinValue again.
                if (value != DateTime.MinValue)
                    this.dtpcCoverageStart.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcCoverageStart.Text = string.Empty;
            }
        }

        
        /// <summary>
        /// Backs the onset-of-illness picker and uses the same empty, parsed and MaxValue rules as
        /// CoverageStartLegacy.
        /// </summary>
        public override DateTime OnsetOfIllness
        {
            get
            {
                if (this.dtpcOnsetofIllness.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcOnsetofIllness.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcOnsetofIllness.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcOnsetofIllness.Text = string.Empty;
            }
        }

        
        // PT
        public override DateTime PTBegin
        {
            // Reads the PT row's begin picker, the top therapy row in the layout.
            get
            {
                if (this.dtpcPTFirstDate.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcPTFirstDate.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcPTFirstDate.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcPTFirstDate.Text = string.Empty;
            }
        }

        /// <summary>
        /// Despite the picker's name, this value is shown in the End Date column of the PT row.
        /// </summary>
        public override DateTime PTEnd
        {
            get
            {
                if (this.dtpcPTTherapyCap.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcPTTherapyCap.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcPTTherapyCap.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcPTTherapyCap.Text = string.Empty;
            }
        }

        /// <summary>
        /// The text box caps typing at 7 characters, so typed digits such as "9999999" always fit
        /// in an int. An empty box gives int.MinValue, and non-numeric text such as "-" or "x"
        /// gives int.MaxValue.
        /// </summary>
        public override int PTVisits
        {
            get
            {
                if (this.txtPTVisits.Text.Length == 0)
                    return int.MinValue;

                int intResult;

                if (int.TryParse(this.txtPTVisits.Text, out intResult))
                    return intResult;

                return int.MaxValue;
            }
            set
            {
                // Programmatic text is not limited by MaxLength. Setting int.MaxValue writes
                // "2147483647", which reads back as int.MaxValue, the same result as invalid
                // input.
                if (value != int.MinValue)
                    this.txtPTVisits.Text = value.ToString();
                else
                    this.txtPTVisits.Text = string.Empty;
            }
        }

        /// <summary>
        /// Backs the PT Eval Date picker with the same empty, parsed and MaxValue rules.
        /// </summary>
        public override DateTime PTEvaluation
        {
            get
            {
                if (this.dtpcPTEvalDate.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcPTEvalDate.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcPTEvalDate.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcPTEvalDate.Text = string.Empty;
            }
        }

        // OT
        public override DateTime OTBegin
        {
            // Mirrors the PT properties on the OT row, the second row of the therapy grid.
            get
            {
                if (this.dtpcOTFirstDate.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcOTFirstDate.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcOTFirstDate.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcOTFirstDate.Text = string.Empty;
            }
        }

        public override DateTime OTEnd
        {
            get
            {
                if (this.dtpcOTTherapyCap.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcOTTherapyCap.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcOTTherapyCap.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcOTTherapyCap.Text = string.Empty;
            }
        }

        /// <summary>
        /// An empty box gives int.MinValue and non-numeric text gives int.MaxValue, the same as
        /// PTVisits.
        /// </summary>
        public override int OTVisits
        {
            get
            {
                if (this.txtOTVisits.Text.Length == 0)
                    return int.MinValue;

                int intResult;

                if (int.TryParse(this.txtOTVisits.Text, out intResult))
                    return intResult;

                return int.MaxValue;
            }
            set
            {
                if (value != int.MinValue)
                    this.txtOTVisits.Text = value.ToString();
                else
                    this.txtOTVisits.Text = string.Empty;
            }
        }

        public override DateTime OTEvaluation
        {
            get
            {
                if (this.dtpcOTEvalDate.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcOTEvalDate.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcOTEvalDate.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcOTEvalDate.Text = string.Empty;
            }
        }

        // ST
        public override DateTime STBegin
        {
            // Mirrors the PT properties on the ST row, the third row of the therapy grid.
            get
            {
                if (this.dtpcSTFirstDate.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcSTFirstDate.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcSTFirstDate.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcSTFirstDate.Text = string.Empty;
            }
        }

        public override DateTime STEnd
        {
            get
            {
                if (this.dtpcSTTherapyCap.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcSTTherapyCap.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcSTTherapyCap.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcSTTherapyCap.Text = string.Empty;
            }
        }

        /// <summary>
        /// An empty box gives int.MinValue and non-numeric text gives int.MaxValue. Setting
        /// int.MinValue clears the box.
        /// </summary>
        public override int STVisits
        {
            get
            {
                if (this.txtSTVisits.Text.Length == 0)
                    return int.MinValue;

                int intResult;

                if (int.TryParse(this.txtSTVisits.Text, out intResult))
                    return intResult;

                return int.MaxValue;
            }
            set
            {
                if (value != int.MinValue)
                    this.txtSTVisits.Text = value.ToString();
                else
                    this.txtSTVisits.Text = string.Empty;
            }
        }

        public override DateTime STEvaluation
        {
            get
            {
                if (this.dtpcSTEvalDate.Text.Length == 0)
                    return DateTime.MinValue;

                DateTime dateResult;

                if (DateTime.TryParse(this.dtpcSTEvalDate.Text, out dateResult))
                    return dateResult;

                return DateTime.MaxValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.dtpcSTEvalDate.Text = value.ToString(DATE_FORMAT);
                else
                    this.dtpcSTEvalDate.Text = string.Empty;
            }
        }


        /// <summary>
        /// Forwards the click to the parameterless btnHelpTherapy_Click overload, dropping sender
        /// and event args.
        /// </summary>
        private void btnHelpTherapy_Click(object sender, EventArgs e)
        {
            btnHelpTherapy_Click();
        }

        /// <summary>
        /// The designer wires every therapy picker's DateChanged, the onset picker and the three
        /// visit boxes' TextChanged here. Each edit to those controls therefore reaches the base
        /// class's change handling unchanged.
        /// </summary>
        protected override void FormDataChanged(object sender, EventArgs e)
        {
            base.FormDataChanged(sender, e);
        }

        /// <summary>
        /// Forwards the coverage-start help click to the parameterless overload of the same name.
        /// </summary>
        private void btnHelpCoverageStart_Click(object sender, EventArgs e)
        {
            btnHelpCoverageStart_Click();
        }

        /// <summary>
        /// Runs when focus leaves the inherited coverage-begin picker. The coverage-start picker
        /// has no DateChanged handler of its own, so this handler is where a bad coverage-start
        /// entry gets corrected.
        /// </summary>
        private void dtpCoverageBegin_Leave(object sender, EventArgs e)
        {
            // Calls the base handler directly, skipping this class's FormDataChanged override.
            // Behaviour only stays the same while that override just delegates to the base.
            base.FormDataChanged(sender, e);
            // When the coverage-start text is not a valid date, the base CoverageStart value is
            // written back through the setter. If that value is DateTime.MinValue, the picker is
            // cleared instead of keeping the bad text.
            if (!this.dtpcCoverageStart.CheckValidDate())
            {
                //revert back to previous entry since we couldn't parse the new one.
                this.CoverageStartLegacy = CoverageStart;
            }
        }
    }
}
