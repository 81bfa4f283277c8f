/*
 * Holds one dashboard's placement under a numbered section and a subsection, together with display
 * names, an integer default flag, free text and a pending edit state. Items come from the
 * constructors, from the Add factory, which marks a new item, or from an assignment XML element
 * read by Initialize. GetResult writes the same attributes back out. Setters, Delete, Cancel and
 * Save move Action between NoChange, Add, Update and Delete, so a caller can tell from Action
 * which change each item needs. Three orderings are offered: CompareTo by dashboard name, and two
 * static comparisons by section label and by subsection name.
 */
using System;
using System.Xml;
namespace Velreto.Client.Dashboard
{
    public class DashboardAssignment : IComparable<DashboardAssignment>
    {
        /// <summary>
        /// Pending edit. It starts as NoChange, so an item built by any constructor counts as
        /// unchanged until a setter, Add or Delete alters it.
        /// </summary>
        private EditAction _action = EditAction.NoChange;
        /// <summary>
        /// Holds the Action in force just before the first of a run of Delete calls, so Cancel can
        /// put it back. Repeated Delete calls do not overwrite it.
        /// </summary>
        private EditAction _actionBeforeDelete = EditAction.NoChange;
        private int _dashboardID;
        /// <summary>
        /// 0 matches no case in SectionName, so an item without a section shows an empty label.
        /// </summary>
        private int _sectionID = 0;
        private int _subsectionID;
        private string _subsectionName;
        private string _dashName;
        private int _default;
        /// <summary>
        /// Orders by the section label, not the number, so Facility (5) sorts before MDS (3).
        /// SectionName never returns null, so this comparison does not fail on an item without a
        /// section.
        /// </summary>
        public static Comparison<DashboardAssignment> SectionComparison = new Comparison<DashboardAssignment>(delegate(DashboardAssignment d1, DashboardAssignment d2)
        {
            return d1.SectionName.CompareTo(d2.SectionName);
        });
        /// <summary>
        /// Orders by the stored subsection name. Unlike SectionName, this name is not derived from
        /// the ID.
        /// </summary>
        public static Comparison<DashboardAssignment> SubSectionComparison = new Comparison<DashboardAssignment>(delegate(DashboardAssignment d1, DashboardAssignment d2)
        {
            return d1.SubSectionName.CompareTo(d2.SubSectionName);
        });

        /// <summary>
        /// Read-only from outside. Only the setters, Delete, Cancel, Save and the Add factory
        /// change it.
        /// </summary>
        public EditAction Action
        {
            get
            {
                return _action;
            }
        }
        public int DashboardID
        {
            get { return _dashboardID; }
            // Every setter marks the item as updated even when the value is unchanged. A pending Add
            // stays Add; a pending Delete is overridden, so a dashboard picked after Clear keeps it.
            set { if (_action != EditAction.Add) _action = EditAction.Update; _dashboardID = value; }
        }
        public int Section
        {
            get
            {
                return _sectionID;
            }
            set
            {
                if (_action != EditAction.Add) _action = EditAction.Update;
                _sectionID = value;
            }
        }
        /// <summary>
        /// Read-only label, worked out from Section on every read. IDs 1 to 8 map to fixed text, so
        /// 8 gives MDS 3.0. Any other value, including 0 and negative numbers, gives an empty
        /// string.
        /// </summary>
        public string SectionName
        {
            get
            {
                string sectionName = string.Empty;
                switch (_sectionID)
                {
                    case 1:
                        sectionName = "Main Resident Chart";
                        break;

                    case 2:
                        sectionName = "Inside Resident Chart";
                        break;

                    case 3:
                        sectionName = "MDS";
                        break;

                    case 4:
                        sectionName = "RIB";
                        break;

                    case 5:
                        sectionName = "Facility";
                        break;

                    case 6:
                        sectionName = "Clinical Summaries";
                        break;
                     
                    case 7:
                        sectionName = "Orders";
                        break;
                    case 8:
                        sectionName = "MDS 3.0";
                        break; 

                    default:
                        sectionName = "";
                        break;
                }
                return sectionName;
            }
            
        }
        public int SubSection
        {
            get
            {
                return _subsectionID;
            }
            set
            {
                if (_action != EditAction.Add) _action = EditAction.Update;
                _subsectionID = value;
            }
        }
        public string SubSectionName
        {
            get
            {
                return _subsectionName;
            }
            set
            {
                if (_action != EditAction.Add) _action = EditAction.Update;
                _subsectionName = value;
            }
        }
        public string DashboardName
        {
            get
            {
                return _dashName;
            }
            set
            {
                if (_action != EditAction.Add) _action = EditAction.Update;
                _dashName = value;
            }
        }
        /// <summary>
        /// Integer flag written out as the default attribute. Clone sets it back to 0.
        /// </summary>
        public int Default
        {
            get { return _default; }
            set { if (_action != EditAction.Add) _action = EditAction.Update; _default = value; }
        }

        /// <summary>
        /// Free text. The seven-argument constructor fills it from its last argument. Other paths
        /// leave it empty unless a setter or the XML sets it.
        /// </summary>
        private string mstrAdditionalInfo = String.Empty;
        public string AdditionalInfo
        {
            get { return mstrAdditionalInfo; }
            set { if (_action != EditAction.Add) _action = EditAction.Update; mstrAdditionalInfo = value; }
        }

        public DashboardAssignment()
        {
        }

        /// <summary>
        /// Assigns fields directly and skips the setters, so Action stays NoChange and the item
        /// reads as already saved.
        /// </summary>
        public DashboardAssignment(int dashboardID, string dashboardName, int sectionID, int subsectionID, string subSectionName, int Default)
        {
            _dashboardID = dashboardID;
            _dashName = dashboardName;
            _sectionID = sectionID;
            _subsectionID = subsectionID;
            _subsectionName = subSectionName;
            _default = Default;
            mstrAdditionalInfo = String.Empty; // blank
        }

        /// <summary>
        /// Same as the six-argument constructor, except that the last argument goes into
        /// AdditionalInfo.
        /// </summary>
        public DashboardAssignment(int dashboardID, string dashboardName, int sectionID, int subsectionID, 
            string subSectionName, int Default, string pMDS3QuestionID)
        {
            _dashboardID = dashboardID;
            _dashName = dashboardName;
            _sectionID = sectionID;
            _subsectionID = subsectionID;
            _subsectionName = subSectionName;
            _default = Default;
            mstrAdditionalInfo = pMDS3QuestionID;
        }

        

        /// <summary>
        /// Marks the item for deletion. For example, an added item goes from Add to Delete with Add
        /// remembered. A second Delete keeps Add remembered, so Cancel still returns it to Add.
        /// </summary>
        public void Delete()
        {
            if (_action != EditAction.Delete)
                _actionBeforeDelete = _action;
            _action = EditAction.Delete;
        }
        /// <summary>
        /// Undoes only a pending delete, restoring the state before Delete, so a newly added item
        /// is still inserted.
        /// </summary>
        public void Cancel()
        {
            if (_action == EditAction.Delete)
                _action = _actionBeforeDelete;
        }
        /// <summary>
        /// Builds a new item through the six-argument constructor, so AdditionalInfo is empty. It
        /// then marks the item Add, so later setter calls keep it as Add rather than Update.
        /// </summary>
        public static DashboardAssignment Add(int dashboardID, string dashboardName, int sectionID, int subsectionID, string subSectionName, int Default)
        {
           
                DashboardAssignment note = new DashboardAssignment(dashboardID, dashboardName, sectionID, subsectionID, subSectionName, Default);
                note._action = EditAction.Add;
                return note;
        }

        /// <summary>
        /// Expects a whole document whose root is an assignment element. Malformed XML throws from
        /// LoadXml. With a different root name, SelectSingleNode returns null, every read in
        /// Initialize fails and is swallowed, and the item keeps its default values.
        /// </summary>
        public DashboardAssignment(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Initialize(doc.SelectSingleNode("assignment"));
        }

        /// <summary>
        /// Reads each attribute on its own. A missing attribute gives a null node whose Value
        /// throws, and a non-numeric ID makes Convert.ToInt32 throw. Each catch skips only that one
        /// field, which keeps its earlier value. Fields are written directly, so Action is
        /// unchanged, and on an existing item this overlays only the attributes present.
        /// </summary>
        public void Initialize(XmlNode xmlNode)
        {
            try
            {
                _dashboardID = Convert.ToInt32(xmlNode.SelectSingleNode("@emrdashboardid").Value);
            }
            catch
            {

            }
            try
            {
                _sectionID = Convert.ToInt32(xmlNode.SelectSingleNode("@sectionid").Value);
            }
            catch
            {

            }
            try
            {
                _subsectionID = Convert.ToInt32(xmlNode.SelectSingleNode("@subsectionid").Value);
            }
            catch
            {

            }
            try
            {
                _dashName = xmlNode.SelectSingleNode("@dashboardname").Value;
            }
            catch
            {

            }
            try
            {
                _subsectionName = xmlNode.SelectSingleNode("@subsectionname").Value;
            }
            catch
            {

            }
            try
            {
                _default = Convert.ToInt32(xmlNode.SelectSingleNode("@default").Value);
            }
            catch
            {

            }
            try
            {
                mstrAdditionalInfo = xmlNode.SelectSingleNode("@additionalInfo").Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The attribute names match those Initialize reads, so passing this string to the XML
        /// constructor rebuilds the fields. Action is not written, so the rebuilt item starts as
        /// NoChange.
        /// </summary>
        public string GetResult()
        {
            // Placeholder indexes do not follow argument order: {3} is the dashboard name and {1}
            // the section ID. The text values are escaped so that quotes, ampersands and angle
            // brackets read back as typed.
            return String.Format("<assignment emrdashboardid=\"{0}\" dashboardname=\"{3}\" sectionid=\"{1}\" " + 
                "subsectionid=\"{2}\" subsectionname=\"{4}\" default=\"{5}\" additionalInfo=\"{6}\" />", _dashboardID, 
                    _sectionID, _subsectionID, System.Security.SecurityElement.Escape(_dashName),
                    System.Security.SecurityElement.Escape(_subsectionName), _default, System.Security.SecurityElement.Escape(mstrAdditionalInfo));
        }
        /// <summary>
        /// Builds a separate object, so setter calls, Delete or Save on the copy leave the source's
        /// edit state alone.
        /// </summary>
        public DashboardAssignment Clone()
        {
            DashboardAssignment result = new DashboardAssignment();
            result._dashboardID = _dashboardID;
            result._dashName = _dashName;
            result._sectionID = _sectionID;
            result._subsectionID = _subsectionID;
            result._subsectionName = _subsectionName;
            // Default is reset instead of copied, so a clone always reports 0 whatever the source
            // held, while Action (and the state a Cancel restores) is copied as is.
            result._default = 0; // this is client-side only, do not save to server
            result.mstrAdditionalInfo = mstrAdditionalInfo; 
            result._action = _action;
            result._actionBeforeDelete = _actionBeforeDelete;
            return result;
        }
       
        /// <summary>
        /// Call after the pending change has been applied. It clears Action to NoChange but keeps
        /// the remembered pre-delete state, which Cancel then ignores because Action is no longer
        /// Delete.
        /// </summary>
        public void Save()
        {
            _action = EditAction.NoChange;
        }
        /// <summary>
        /// Default ordering, used when no comparison is passed, as by List Sort. It compares
        /// DashboardName with the culture-aware string CompareTo.
        /// </summary>
        public int CompareTo(DashboardAssignment other)
        {
            return DashboardName.CompareTo(other.DashboardName);
        }
    }
}
