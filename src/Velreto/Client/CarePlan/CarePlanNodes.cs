/*
 * Defines the tree nodes for the care plan screens, plus an event-args type that carries a date.
 * The WinForms TreeNode subclasses and the Telerik RadTreeNode subclass hold database ids, and
 * they pick their icon index (and, in two classes, text colour) from their type, status and
 * strength flag. Setting any of those properties redraws the icon at once from the stored fields,
 * so the result does not depend on the order they are set in. The care plan nodes can fill
 * themselves from a DataRow whose column set depends on the node type. The rule-set node only
 * holds ids.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Event payload holding a single date, assigned once in the constructor.
    /// </summary>
    public class SelectedDateEventArgs : EventArgs
    {
        public readonly DateTime dt;

        public SelectedDateEventArgs(DateTime dt)
        {
            this.dt = dt;
        }
    }

    /// <summary>
    /// Library entry node. Its icon comes from TypeID and, for evaluations only, StrengthFlag.
    /// </summary>
    public class CareplanLibraryNode : TreeNode
    {
        private int mainid;
        private int parentid;
        private int typeid;
        private int status;
        private int problemid;
        private string problemtitle;
        
        /// <summary>
        /// Only read when typeid is 1, where a value of 1 selects image 3 instead of 0.
        /// </summary>
        private int strengthflag;
        //TypeID of 1 is Evaluation, TypeID of 2 is Goal, TypeID of 3 is Approach
        //StrengthFlag of one only effects Evaluations
        private int mandatoryflag;

        public string CPProblemLibraryTitle
        {
            get { return problemtitle; }
            set { problemtitle = value; }
        }
        public int MandatoryFlag
        {
            get { return mandatoryflag; }
            set { mandatoryflag = value; }
        }
        public int CPProblemLibraryID
        {
            get { return problemid; }
            set { problemid = value; }
        }
        public int ParentID
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public int MainID
        {
            get { return mainid; }
            set { mainid = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        public int TypeID
        {
            get { return typeid; }
            set
            {
                typeid = value;
                // This reads strengthflag, and the StrengthFlag setter reads typeid, so either
                // order gives the same icon. For example, setting StrengthFlag=1 and then TypeID=1
                // gives 3, and the reverse order also gives 3. Types other than 1 to 3 leave the
                // current images untouched.
                switch (value)
                {
                    case 1:
                        //Evaluation
                        if (strengthflag == 1)
                        {
                            ImageIndex = 3;
                            SelectedImageIndex = 3;
                        }
                        else
                        {
                            ImageIndex = 0;
                            SelectedImageIndex = 0;
                        }
                        break;
                    case 2:
                        //Goal
                        ImageIndex = 1;
                        SelectedImageIndex = 1;
                        break;
                    case 3:
                        //Approach
                        ImageIndex = 2;
                        SelectedImageIndex = 2;
                        break;
                }
            }
        }

        public int StrengthFlag
        {
            get { return strengthflag; }
            set
            {
                strengthflag = value;
                // Non-evaluation types ignore the flag here. On an evaluation, flag values other
                // than 0 and 1 keep whatever images are already set.
                if (typeid == 1)
                {
                    //Evaluation only
                    if (value == 1)
                    {
                        ImageIndex = 3;
                        SelectedImageIndex = 3;
                    }
                    if (value == 0)
                    {
                        ImageIndex = 0;
                        SelectedImageIndex = 0;
                    }
                }
            }
        }

        public CareplanLibraryNode() { }
        public CareplanLibraryNode(string Name)
            : base(Name) { }
    }

    /// <summary>
    /// Care plan item node. Its icon depends on type, strength flag and status, and its text colour
    /// depends on status.
    /// </summary>
    public class CareplanNode : TreeNode
    {
        private int mainid;
        private int setid;
        private int parentid;
        private int libraryid;
        private int typeid;
        private int status;
        private int strengthflag;

        public int StrengthFlag
        {
            get { return strengthflag; }
            set { strengthflag = value; UpdateIcon(); }
        }
        /// <summary>
        /// Picks the image from a base per type plus an offset per status. The bases are problem 0
        /// (or 9 when strengthflag is 1), goal 3 and approach 6. Status 99 adds 2, status 1 adds 1,
        /// and any other status adds 0. For example, a goal with status 99 gets 3+2=5. Types
        /// outside 1 to 3 get 0.
        /// </summary>
        private void UpdateIcon()
        {
            int theimage = 0;
            //Types: 1 problem   2 goal  3 approach 
            if (typeid == 1)
            {
                if (strengthflag == 1)
                {
                    if (status == 99)
                        theimage = 11;
                    else if (status == 1)
                        theimage = 10;
                    else
                        theimage = 9;
                }
                else
                {
                    if (status == 99)
                        theimage = 2;
                    else if (status == 1)
                        theimage = 1;
                    else
                        theimage = 0;
                }
            }
            else if (typeid == 2)
            {
                if (status == 99)
                    theimage = 5;
                else if (status == 1)
                    theimage = 4;
                else
                    theimage = 3;
            }
            else if (typeid == 3)
            {
                if (status == 99)
                    theimage = 8;
                else if (status == 1)
                    theimage = 7;
                else
                    theimage = 6;
            }
            // Only ImageIndex is assigned here. SelectedImageIndex keeps whatever value it already
            // has.
            ImageIndex = theimage;
        }
        public int ParentID
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public int MainID
        {
            get { return mainid; }
            set { mainid = value; }
        }

        public int SetID
        {
            get { return setid; }
            set { setid = value; }
        }

        public int Status
        {
            get { return status; }
            // Both the icon and the colour follow the status, so one assignment keeps them in
            // step.
            set { status = value; UpdateIcon(); SetColor(value); }
        }


        public int LibraryID
        {
            get { return libraryid; }
            set { libraryid = value; }
        }

        public int TypeID
        {
            get { return typeid; }
            set { typeid = value; UpdateIcon(); }
        }

        /// <summary>
        /// Convenience overload that unwraps the DataRowView to its underlying DataRow.
        /// </summary>
        public void SetInformation(int pTypeID, System.Data.DataRowView row)
        {
            SetInformation(pTypeID, row.Row);

        }
        /// <summary>
        /// Fills the node from a row. The row must have the columns for the given type, and they
        /// must hold boxed ints. The DataRow indexer throws ArgumentException for a missing column,
        /// and the cast throws InvalidCastException for DBNull or a non-int value.
        /// </summary>
        public void SetInformation(int pTypeID, System.Data.DataRow row)
        {
            // TypeID is set before Status and StrengthFlag. Each setter redraws the icon, and once
            // the last one runs all three fields are current.
            TypeID = pTypeID;
            SetID = (int)row["CPSetID"];
            Status = (int)row["xCPStatusID"];

            switch (pTypeID)
            {
                // Only problems read StrengthFlag and use a parent id of 0. Goals and approaches
                // keep whatever strength flag the node already had, which their icon does not use.
                case 1:
                    //Problem
                    MainID = (int)row["CPProblemID"];
                    ParentID = 0;
                    LibraryID = (int)row["CPProblemLibraryID"];
                    StrengthFlag = (int)row["StrengthFlag"];
                    break;
                case 2:
                    //Goal
                    MainID = (int)row["CPGoalID"];
                    ParentID = (int)row["CPParentID"];
                    LibraryID = (int)row["CPGoalLibraryID"];
                    break;
                case 3:
                    //Approach
                    MainID = (int)row["CPApproachID"];
                    ParentID = (int)row["CPParentID"];
                    LibraryID = (int)row["CPApproachLibraryID"];
                    break;
            }

        }

        public void SetColor(int pStatusID)
        {
            ForeColor = GetColor(pStatusID);
        }

        /// <summary>
        /// Status 1 gives green and 99 gives blue. Status 2 and any unlisted status stay black.
        /// </summary>
        protected System.Drawing.Color GetColor(int pStatusID)
        {
            System.Drawing.Color C = System.Drawing.Color.Black;

            //xCPStatusID = 1 - active
            //xCPStatusID = 2 - proposed
            //xCPStatusID = 99 - cancelled
            switch (pStatusID)
            {
                case 1:
                    C = System.Drawing.Color.Green;
                    break;
                case 2: 
                    C = System.Drawing.Color.Black;
                    break;
                case 99:
                    C = System.Drawing.Color.Blue;
                    break;
            }

            return C;
        }

        /// <summary>
        /// Maps the listed codes to a bracketed letter. Any other value returns an empty string.
        /// </summary>
        public static string GetTypeString(int Type)
        {
            string C = "";
            //xCPStatusID = 1 - R
            //xCPStatusID = 2 - A
            //xCPStatusID = 99 - C
            switch (Type)
            {
                case 1:
                    C = "(R)";
                    break;
                case 2:
                    C = "(A)";
                    break;
                case 99:
                    C = "(C)";
                    break;

            }

            return C;
        }

        public CareplanNode() { }
        public CareplanNode(string Name)
            : base(Name) { }
    }

    /// <summary>
    /// Telerik tree variant of the care plan node. It has the same id fields and row loading, but a
    /// simpler icon rule.
    /// </summary>
    public class CareplanNodeNew : RadTreeNode
    {
        private int mainid;
        private int setid;
        private int parentid;
        private int libraryid;
        private int typeid;
        private int status;
        private int strengthflag;

        public int StrengthFlag
        {
            get { return strengthflag; }
            set
            {
                strengthflag = value;
                UpdateIcon();
            }
        }
        /// <summary>
        /// The image is typeid minus one, so problem is 0, goal 1 and approach 2. A problem whose
        /// strengthflag is 1 uses 3 instead. Status does not affect the index, even though the
        /// Status setter calls this method.
        /// </summary>
        private void UpdateIcon()
        {
            int theimage = 0;
            //Types: 1 problem   2 goal  3 approach 
            theimage = typeid - 1;
            if(typeid == 1 && strengthflag == 1)
                theimage = 3;

            ImageIndex = theimage;
        }
        public int ParentID
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public int MainID
        {
            get { return mainid; }
            set { mainid = value; }
        }

        public int SetID
        {
            get { return setid; }
            set { setid = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; UpdateIcon(); SetColor(value); }
        }


        public int LibraryID
        {
            get { return libraryid; }
            set { libraryid = value; }
        }

        public int TypeID
        {
            get { return typeid; }
            set { typeid = value; UpdateIcon(); }
        }

        public void SetInformation(int pTypeID, System.Data.DataRowView row)
        {
            SetInformation(pTypeID, row.Row);

        }
        /// <summary>
        /// Uses the same column contract and set order as CareplanNode.SetInformation. A missing
        /// column or a non-int value throws in the same way.
        /// </summary>
        public void SetInformation(int pTypeID, System.Data.DataRow row)
        {
            TypeID = pTypeID;
            SetID = (int)row["CPSetID"];
            Status = (int)row["xCPStatusID"];

            switch (pTypeID)
            {
                case 1:
                    //Problem
                    MainID = (int)row["CPProblemID"];
                    ParentID = 0;
                    LibraryID = (int)row["CPProblemLibraryID"];
                    // Set last, so a strong problem ends on image 3 whatever TypeID produced
                    // first.
                    StrengthFlag = (int)row["StrengthFlag"];
                    break;
                case 2:
                    //Goal
                    MainID = (int)row["CPGoalID"];
                    ParentID = (int)row["CPParentID"];
                    LibraryID = (int)row["CPGoalLibraryID"];
                    break;
                case 3:
                    //Approach
                    MainID = (int)row["CPApproachID"];
                    ParentID = (int)row["CPParentID"];
                    LibraryID = (int)row["CPApproachLibraryID"];
                    break;
            }

        }

        public void SetColor(int pStatusID)
        {
            ForeColor = GetColor(pStatusID);
        }

        /// <summary>
        /// Status 99 gives blue. Every other status, including 1, gives black.
        /// </summary>
        protected System.Drawing.Color GetColor(int pStatusID)
        {
            System.Drawing.Color C = System.Drawing.Color.Black;

            switch (pStatusID)
            {
                case 2:
                    C = System.Drawing.Color.Black;
                    break;
                case 99:
                    C = System.Drawing.Color.Blue;
                    break;
            }

            return C;
        }

        public static string GetTypeString(int Type)
        {
            string C = "";

            return C;
        }

        public CareplanNodeNew() { }
        public CareplanNodeNew(string Name)
            : base(Name) { }
    }




    /// <summary>
    /// Rule-set node that only stores its rule set, problem library and main ids. Nothing here sets
    /// its icon or colour.
    /// </summary>
    public class CareplanRuleSetNode : TreeNode
    {
        private int rulesetid;
        private int problemid;
        private int mainid;
        public int MainID
        {
            get { return mainid; }
            set { mainid = value; }
        }
        public int CPProblemLibraryID
        {
            get { return problemid; }
            set { problemid = value; }
        }
        public int CPRuleSetID
        {
            get { return rulesetid; }
            set { rulesetid = value; }
        }

        public CareplanRuleSetNode() { }
        public CareplanRuleSetNode(string Name)
            : base(Name) { }
    }
   
}
