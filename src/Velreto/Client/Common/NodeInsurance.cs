/*
 * A tree node that carries an insurance record's identifiers, codes, billing settings and
 * sequestration values next to the standard TreeNode display text. Every property reads and writes
 * its own field with no checks or side effects. Settings such as Visible, Immutable, PartB and
 * Administrative are plain ints whose values the class does not interpret.
 */
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    public class NodeInsurance : TreeNode
    {
        /// <summary>
        /// InsuranceID, xInsuranceID and ParentID are independent fields; nothing here checks that
        /// ParentID matches the node's actual parent in the tree.
        /// </summary>
        int xinsuranceid;
        int statusid;
        int parentid;
        int insuranceid;
        string providernumber;
        string carriercode;
        string planidnumber;
        string billingname;
        int xclaimformid;
        int visible;
        int immutable;
        int allowchildren;
        int partb;
        int codetype;
        int xmedicareinsuranceid;
        int xmedicaresourceid;
        string invoicecode;
        int leveltype;
        int holdCoinsurance;
        string serviceLocationCode;
        /// <summary>
        /// Held as an int, not a DateTime; the class gives it no meaning.
        /// </summary>
        int billDischargeDate;
        int sequestrationxGLChartAccountsID;
        string sequestrationAccountNumber;
        /// <summary>
        /// No range is enforced on the percentage.
        /// </summary>
        decimal sequestrationPercent;
        int administrative;

        public int LevelType
        {
            get { return leveltype; }
            set { leveltype = value; }
        }
        public string InvoiceCode
        {
            get { return invoicecode; }
            set { invoicecode = value; }
        }
        public int CodeType
        {
            get {return codetype;}
            set {codetype = value;}
        }
        public int xMedicareInsuranceID
        {
            get {return xmedicareinsuranceid;}
            set {xmedicareinsuranceid = value;}
        }
        public int xMedicareSourceID
        {
            get {return xmedicaresourceid;}
            set {xmedicaresourceid = value;}
        }
        public int PartB
        {
            get {return partb;}
            set {partb = value;}
        }
        public int Visible
        {
            get {return visible;}
            set {visible = value;}
        }
        public int Immutable
        {
            get {return immutable;}
            set {immutable = value;}
        }
        public int AllowChildren
        {
            get {return allowchildren;}
            set {allowchildren = value;}
        }
        public int xClaimFormID
        {
            get { return xclaimformid; }
            set { xclaimformid = value; }
        }
        public string BillingName
        {
            get {return billingname;}
            set {billingname = value;}
        }
        public string PlanIDNumber
        {
            get {return planidnumber;}
            set {planidnumber = value;}
        }
        public string ProviderNumber
        {
            get { return providernumber;}
            set { providernumber = value;}
        }
        public string CarrierCode
        {
            get { return carriercode; }
            set { carriercode = value; }
        }
        public int InsuranceID
        {
            get { return insuranceid; }
            set { insuranceid = value;}
        }
        public int xInsuranceID
        {
            get { return xinsuranceid; }
            set { xinsuranceid = value; }
        }
        public int StatusID
        {
            get {return statusid;}
            set {statusid = value;}
        }
        public int ParentID
        {
            get { return parentid;}
            set { parentid = value;}
        }
        public int HoldCoinsurance
        {
            get { return holdCoinsurance; }
            set { holdCoinsurance = value; }
        }
        public string ServiceLocationCode
        {
            get { return serviceLocationCode; }
            set { serviceLocationCode = value; }
        }
        public int BillDischargeDate
        {
            get { return billDischargeDate; }
            set { billDischargeDate = value; }
        }
        public int SequestrationxGLChartAccountsID
        {
            get { return sequestrationxGLChartAccountsID; }
            set { sequestrationxGLChartAccountsID = value; }
        }
        public string SequestrationAccountNumber
        {
            get { return sequestrationAccountNumber; }
            set { sequestrationAccountNumber = value; }
        }
        public decimal SequestrationPercent
        {
            get { return sequestrationPercent; }
            set { sequestrationPercent = value; }
        }
        public int Administrative
        {
            get { return administrative; }
            set { administrative = value; }
        }

        /// <summary>
        /// Leaves every string property null and every number 0.
        /// </summary>
        public NodeInsurance() : base()
        {
        }

        /// <summary>
        /// The argument goes to TreeNode(string), which sets the node's Text, not its Name. Four
        /// strings become empty instead of null. InvoiceCode, ServiceLocationCode and
        /// SequestrationAccountNumber stay null, and the int assignments only repeat the defaults.
        /// </summary>
        public NodeInsurance(string Name) : base(Name)
        {
            providernumber = "";
            carriercode = "";
            billingname = "";
            planidnumber = "";
            parentid = 0;
            insuranceid = 0;
            statusid = 0;
            xclaimformid = 0;
            xinsuranceid = 0;
            leveltype = 0;
        }
    }
}
