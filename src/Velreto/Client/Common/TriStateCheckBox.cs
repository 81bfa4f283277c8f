/*
 * Wraps a CheckBox with ThreeState on so that its CheckState carries a three-valued answer. Value
 * maps Checked, Indeterminate and Unchecked to and from TriStateValue, and NextValue steps the
 * cycle by reading and then writing Value. Every change of CheckState is passed on as
 * TriStateCheckedChanged, whether it comes from a click, from NextValue or from code setting
 * Value.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// A check box holding one of three answers: No (clear), Yes (checked) or Unknown ("-",
    /// shown as the indeterminate mark). A click, or NextValue(), steps No -> Yes -> Unknown -> No.
    /// TriStateCheckedChanged is raised whenever the value changes.
    /// </summary>
    public class TriStateCheckBox : CheckBox
    {
        public enum TriStateValue
        {
            VelretoNo,
            VelretoYes,
            VelretoUnkn
        }

        public event EventHandler TriStateCheckedChanged;

        public TriStateCheckBox()
        {
            // Without ThreeState a click only toggles between Checked and Unchecked, so Unknown
            // (Indeterminate) could be set from code but never reached by the user.
            this.ThreeState = true;
        }

        public TriStateValue Value
        {
            get
            {
                switch (this.CheckState)
                {
                    case CheckState.Checked:
                        return TriStateValue.VelretoYes;
                    case CheckState.Indeterminate:
                        return TriStateValue.VelretoUnkn;
                    default:
                        return TriStateValue.VelretoNo;
                }
            }
            set
            {
                switch (value)
                {
                    case TriStateValue.VelretoYes:
                        this.CheckState = CheckState.Checked;
                        break;
                    case TriStateValue.VelretoUnkn:
                        this.CheckState = CheckState.Indeterminate;
                        break;
                    // Any value outside the enum, such as a cast integer, clears the box, so Value
                    // then reads back as VelretoNo.
                    default:
                        this.CheckState = CheckState.Unchecked;
                        break;
                }
            }
        }

        public void NextValue()
        {
            switch (this.Value)
            {
                case TriStateValue.VelretoNo:
                    this.Value = TriStateValue.VelretoYes;
                    break;
                case TriStateValue.VelretoYes:
                    this.Value = TriStateValue.VelretoUnkn;
                    break;
                default:
                    this.Value = TriStateValue.VelretoNo;
                    break;
            }
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            // The base call runs first, so ordinary CheckStateChanged handlers run before
            // TriStateCheckedChanged. Setting Value to the state the box already has changes no
            // CheckState and raises neither event.
            base.OnCheckStateChanged(e);
            if (TriStateCheckedChanged != null)
                TriStateCheckedChanged(this, e);
        }
    }
}
