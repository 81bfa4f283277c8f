/*
 * Edits a bill recurrence schedule and converts it to and from one XML element with period,
 * interval, on and billdateasservicedate attributes. SetUI loads the attributes into the controls,
 * ReadUI either returns error text or builds the element, and ClearUI resets everything. Picking
 * an interval runs cmbInterval_SelectedIndexChanged, which refills or hides the Every choices and
 * raises OnIntervalChange, so the Every controls depend on the interval being chosen first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
    public partial class ucBillSchedule : CustomUserControl
    {
        private string frequencydescription = "";

        /// <summary>
        /// Uses the same numbering as ChangedEventArgs: 1 weekly, 2 bimonthly, 3 monthly. Within
        /// this class only SetUI assigns it.
        /// </summary>
        public int OptionSupport = 1; // defaults to weekly
        public string FrequencyDescription
        {
            get { return frequencydescription; }
            set { frequencydescription = value; }
        }
        public delegate void BillIntervalChangedHandler(object ControlField, ChangedEventArgs EventArgs);
        public event BillIntervalChangedHandler OnIntervalChange;

        public ucBillSchedule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting cmbInterval.SelectedIndex fires the interval handler, which fills and shows
        /// cmbEvery. So the on attribute is applied only if interval was set earlier in the
        /// attribute order or by a previous call; otherwise it is ignored.
        /// </summary>
        public void SetUI(XmlDocument xd)
        {
            foreach (XmlNode node in xd)
            {
                foreach (XmlAttribute xa in node.Attributes)
                {
                    // FindString matches the start of an item and ignores case, so the lowercase
                    // value written by ReadUI, such as future, finds Future at index 2.
                    if (xa.Name == "period")
                        cmbPeriod.SelectedIndex = cmbPeriod.FindString(xa.Value);
                    if (xa.Name == "interval")
                    {
                        if (xa.Value == "monthly")
                            OptionSupport = 3; // monthly
                        else if (xa.Value == "bimonthly")
                            OptionSupport = 2; // bimonthly
                        else
                            OptionSupport = 1; // weekly

                        cmbInterval.SelectedIndex = cmbInterval.FindString(xa.Value);
                    }
                    // The value is the list index that ReadUI stores. For example, 2 selects
                    // Monday in the weekly list or 2nd in the monthly list.
                    if (xa.Name == "on" && cmbEvery.Visible == true)
                        cmbEvery.SelectedIndex = Convert.ToInt32(xa.Value);  // what days to bill this on?
                    // This is applied only when Weekly (index 1) is already selected. Any value
                    // other than 1 unchecks the box.
                    if (xa.Name == "billdateasservicedate" && cmbInterval.SelectedIndex == 1)
                        // check box for weekly to denote use of service end date for undefined episode discharge dates
                        if (xa.Value == "1")
                            chkBDSD.Checked = true;
                        else
                            chkBDSD.Checked = false;
                }
            }
        }
        /// <summary>
        /// The handler has no case for index -1, so the Every controls are hidden here directly.
        /// </summary>
        public void ClearUI()
        {
            cmbPeriod.SelectedIndex = -1;
            cmbInterval.SelectedIndex = -1;
            cmbEvery.SelectedIndex = -1;
            lblEvery.Visible = false;
            label3.Visible = false;
            cmbEvery.Visible = false;
            chkBDSD.Visible = false;
        }

        public string ReadUI()
        {
            string result = "";
            // An index below 1 covers both no selection (-1) and the blank first item (0).
            if (cmbPeriod.SelectedIndex < 1)
                result += "   You must select a \"Bill Period\" option for the recurrence of this Schedule.\r\n";
            if (cmbInterval.SelectedIndex < 1)
                result += "   You must select a \"Bill\" option for the recurrence of this Schedule.\r\n";
            // Every is required only while cmbEvery is shown, which is for Weekly and Monthly.
            if (cmbEvery.SelectedIndex < 1 && cmbEvery.Visible == true)
                result += "   You must select a \"Every\" option for the recurrence of this Schedule.\r\n";
            
            if (result.Length > 0)
                result = "Error(s):\r\n" + result;
            else
            {
                // The index is stored, not the text. Weekly gives 1 for Sunday through 7 for
                // Saturday. Monthly gives 1 to 30 for the day and 31 for last. Bimonthly reset the
                // hidden combo to -1, so on is empty.
                string on = cmbEvery.SelectedIndex.ToString();
                if (on == "-1") on = "";
                // For example, Future, Weekly and Monday with the box checked give period="future"
                // interval="weekly" on="2" billdateasservicedate="1". Convert.ToInt16 turns the
                // check state into 1 or 0.
                result = "<bill " +
                         "period=\"" + cmbPeriod.SelectedItem.ToString().ToLower() + "\" " +
                         "interval=\"" + cmbInterval.SelectedItem.ToString().ToLower() + "\" " +
                         "on=\"" + on + "\" " +
                         "billdateasservicedate=\"" + Convert.ToInt16(chkBDSD.Checked).ToString() + "\" " +
                         "/>";
            }
            return result;
        }

        private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank item (0) and -1 match no case, so the controls are left as they are and no
            // event is raised.
            switch (cmbInterval.SelectedIndex)
            {
                case 1:  // WEEKLY
                {
                    cmbEvery.SelectedIndex = -1;
                    cmbEvery.Visible = true;
                    cmbEvery.Items.Clear();
                    cmbEvery.Items.Add("");
                    cmbEvery.Items.Add("Sunday");
                    cmbEvery.Items.Add("Monday");
                    cmbEvery.Items.Add("Tuesday");
                    cmbEvery.Items.Add("Wednesday");
                    cmbEvery.Items.Add("Thursday");
                    cmbEvery.Items.Add("Friday");
                    cmbEvery.Items.Add("Saturday");
                    lblEvery.Visible = false;
                    label3.Visible = true;
                    chkBDSD.Visible = true;
                    OnIntervalChange(this, new ChangedEventArgs(1));
                    break;
                }
                // Bimonthly has fixed dates, so the combo is hidden and lblEvery takes its place
                // at x 297.
                case 2:  // BIMONTHLY
                {
                    cmbEvery.SelectedIndex = -1;
                    cmbEvery.Visible = false;
                    chkBDSD.Visible = false;
                    label3.Visible = true;
                    lblEvery.Visible = true;
                    lblEvery.Text = "15th and end of the month";
                    lblEvery.Location = new Point(297, 29);
                    OnIntervalChange(this, new ChangedEventArgs(2));
                    break;
                }
                case 3:  // MONTHLY
                {
                    cmbEvery.SelectedIndex = -1;
                    cmbEvery.Items.Clear();
                    cmbEvery.Visible = true;
                    cmbEvery.Items.Add("");
                    cmbEvery.Items.Add("1st");
                    cmbEvery.Items.Add("2nd");
                    cmbEvery.Items.Add("3rd");
                    cmbEvery.Items.Add("4th");
                    cmbEvery.Items.Add("5th");
                    cmbEvery.Items.Add("6th");
                    cmbEvery.Items.Add("7th");
                    cmbEvery.Items.Add("8th");
                    cmbEvery.Items.Add("9th");
                    cmbEvery.Items.Add("10th");
                    cmbEvery.Items.Add("11th");
                    cmbEvery.Items.Add("12th");
                    cmbEvery.Items.Add("13th");
                    cmbEvery.Items.Add("14th");
                    cmbEvery.Items.Add("15th");
                    cmbEvery.Items.Add("16th");
                    cmbEvery.Items.Add("17th");
                    cmbEvery.Items.Add("18th");
                    cmbEvery.Items.Add("19th");
                    cmbEvery.Items.Add("20th");
                    cmbEvery.Items.Add("21st");
                    cmbEvery.Items.Add("22nd");
                    cmbEvery.Items.Add("23rd");
                    cmbEvery.Items.Add("24th");
                    cmbEvery.Items.Add("25th");
                    cmbEvery.Items.Add("26th");
                    cmbEvery.Items.Add("27th");
                    cmbEvery.Items.Add("28th");
                    cmbEvery.Items.Add("29th");
                    cmbEvery.Items.Add("30th");
                    cmbEvery.Items.Add("last");
                    label3.Visible = true;
                    chkBDSD.Visible = false;
                    lblEvery.Visible = true;
                    lblEvery.Text = " day of the month";
                    // This is x 403, just past the combo (300 plus 97 width). It is the same spot
                    // as chkBDSD, which is hidden for Monthly.
                    lblEvery.Location = new Point(403, 29);
                    OnIntervalChange(this, new ChangedEventArgs(3));
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Carries the interval number chosen in the switch: 1 weekly, 2 bimonthly, 3 monthly.
    /// </summary>
    public class ChangedEventArgs : EventArgs
    {
        public readonly int OptionSupport;
        //ChangedEventArgs constructor. Just assign the values to corresponding
        //public readonly (ReadOnly) fields
        public ChangedEventArgs(int OptionSupport)
        {
            this.OptionSupport = OptionSupport;
        }
    }

}
