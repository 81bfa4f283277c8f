/*
 * Lets the user pick a back-up set under a storage folder and unlock it with a password, then
 * records the chosen facility for the rest of the client. Initialize lists qualifying sub-folders
 * in a combo box sorted newest first. Picking an entry stores its row in drvBackUpDir and enables
 * the password box and Go button. Go turns the password into key and proves it by reading the
 * set's marker file. It then reads the org-unit data with the same key to name the facility, fills
 * the cached security context and closes with OK, after which the caller reads FacilityID and
 * FacilityName.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.ClientCaller;

namespace EMRBackUpViewer
{
    public partial class cmbFacility : System.Windows.Forms.Form
    {
        /// <summary>
        /// Row of the picked back-up set. It is set on selection, read by CheckPass and the Go
        /// handler, and stays null until an entry is picked.
        /// </summary>
        public DataRowView drvBackUpDir = null;
        /// <summary>
        /// FacilityName and FacilityID hold a result only after the form closes with OK.
        /// </summary>
        public string FacilityName;
        /// <summary>
        /// Password stretched to 23 characters by CheckPass and passed to each file read. It is
        /// reset to empty after a failed check so the next attempt starts fresh.
        /// </summary>
        public string key = "";
        public int FacilityID = 0;

        DataSet dsOrgUnitSupport = null;
        /// <summary>
        /// Each BUSet row holds an ID, the folder name, the display date and the parsed date used
        /// for sorting.
        /// </summary>
        DataTable BUSet = new DataTable();
        DataTable Facility = new DataTable();
        string BaseStoragePath = "";

        public cmbFacility()
        {
            InitializeComponent();
        }

        public void Initialize(string BaseStoragePath, string BUDir)
        {
            Visible = false;
            this.BaseStoragePath = BaseStoragePath;
            int SelectedIndex = -1;

            // Columns are added here, so Initialize must run once per instance; a second call
            // throws because the column names already exist.
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ID";
            BUSet.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "BackUpDir";
            BUSet.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Date";
            BUSet.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "Sort";
            BUSet.Columns.Add(dc);

            // Placeholder row with ID -1 and the minimum date, so the descending sort puts it last
            // and a selected value of -1 lands on it.
            DataRow dr = BUSet.NewRow();
            dr["ID"] = -1;
            dr["BackUpDir"] = "";
            dr["Date"] = "";
            dr["Sort"] = DateTime.MinValue;
            BUSet.Rows.Add(dr);

            System.IO.DirectoryInfo dInfo = new System.IO.DirectoryInfo(this.BaseStoragePath);
            int i = 0;
            foreach (System.IO.DirectoryInfo info in dInfo.GetDirectories())
            {
                // Skips the three non-set folders. A folder counts only if both marker files below
                // aa/a exist, and i numbers only the counted folders.
                if ((info.Name != "co") && (info.Name != "EMRTemplate") && (info.Name != "trace"))
                {
                    if (System.IO.File.Exists(info.FullName + "/aa/a/6nsf.6ns") && System.IO.File.Exists(info.FullName + "/aa/a/6nsf.6ne"))
                    {
                        dr = BUSet.NewRow();
                        dr["ID"] = i;
                        dr["BackUpDir"] = info.Name;
                        dr["Date"] = StringAsDate(info.Name);
                        // Folder names must start with 14 digits in StringAsDate's layout, or
                        // Substring or DateTime.Parse throws and Initialize fails.
                        dr["Sort"] = DateTime.Parse(dr["Date"].ToString());
                        BUSet.Rows.Add(dr);
                        if (BUDir == info.Name)
                        {
                            SelectedIndex = i;
                        }
                        i++;
                    }
                }
            }
            DataView dv = new DataView(BUSet, "", "Sort Desc", DataViewRowState.CurrentRows);
            cmbBackUpSets.DataSource = null;
            cmbBackUpSets.DataSource = dv;
            cmbBackUpSets.ValueMember = "ID";
            cmbBackUpSets.DisplayMember = "Date";
            // If BUDir was given but not found, SelectedIndex is still -1, so the placeholder row
            // is selected.
            if (BUDir.Length > 0)
            {
                cmbBackUpSets.SelectedValue = SelectedIndex;
            }
            else
            {
                cmbBackUpSets.SelectedIndex = -1;
            }
            // Not shown here: the caller shows the form with ShowDialog (under Mono a form made
            // visible before ShowDialog takes no input in the modal loop).
        }

        private string StringAsDate(string String)
        {
            // Reads a yyyyMMddHHmmss prefix. The hour stays in 24-hour form and only the suffix
            // changes, so hour 14 gives "14:mm:ss PM" and hour 09 gives "09:mm:ss AM".
            string Year = String.Substring(0, 4);
            string Month = String.Substring(4, 2);
            string Day = String.Substring(6, 2);
            string Hour = String.Substring(8, 2);
            string Minute = String.Substring(10, 2);
            string Second = String.Substring(12, 2);
            string AMPM = "AM";

            if (Convert.ToInt32(Hour) >= 12)
            {
                AMPM = "PM";
            }


            return Month + "/" + Day + "/" + Year + " " + Hour + ":" + Minute + ":" + Second + " " + AMPM;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Lets the ShowDialog caller tell a cancel apart from the OK set in the Go handler.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("The password cannot be blank");
            }
            else
            {
                if (CheckPass())
                {
                    Facility = new DataTable();

                    DataColumn dc = new DataColumn();
                    dc.DataType = System.Type.GetType("System.Int32");
                    dc.ColumnName = "ID";
                    Facility.Columns.Add(dc);

                    dc = new DataColumn();
                    dc.DataType = System.Type.GetType("System.String");
                    dc.ColumnName = "Name";
                    Facility.Columns.Add(dc);

                    System.IO.DirectoryInfo dInfo = new System.IO.DirectoryInfo(BaseStoragePath + "/" + drvBackUpDir["BackUpDir"].ToString());
                    // The facility ID is the last segment of BaseStoragePath, so a path ending in
                    // "/42" gives 42. A non-numeric segment makes Convert.ToInt32 throw.
                    string FacID = BaseStoragePath.Substring(BaseStoragePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    DataRow dr = Facility.NewRow();
                    dr["ID"] = Convert.ToInt32(FacID);
                    dr["Name"] = "";
                    Facility.Rows.Add(dr);
                    // Must follow CheckPass, which leaves the working key in place for this read.
                    dsOrgUnitSupport = LoadOrgUnitSupport();


                    foreach (DataRow fac in Facility.Rows)
                    {
                        // If several org units match, the last one's name wins; if none match,
                        // Name stays empty.
                        DataRow[] selRows = dsOrgUnitSupport.Tables["OrgUnit"].Select("OrgUnitID = '" + fac["ID"].ToString() + "'");
                        foreach (DataRow selRow in selRows)
                        {
                            fac["Name"] = selRow["Name"].ToString();
                        }
                    }

                    // Writes the chosen facility, set, password and share into the security
                    // context held in the client cache.
                    Velreto.Client.SecurityContext sc = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");

                    sc.OrgUnitID = (int)dr["ID"];
                    sc.OrgUnitName = dr["Name"].ToString();
                    sc.BackUpDir = drvBackUpDir["BackUpDir"].ToString();
                    sc.BackUpPassword = txtPassword.Text;
                    sc.BackUpShare = BaseStoragePath;
                    LoadOrgUnitCache();
                    this.FacilityID = (int)dr["ID"];
                    this.FacilityName = dr["Name"].ToString();
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("The password entered is not valid for this back-up set", "Password Error");
                    key = "";
                }
            }
        }

        private DataSet LoadOrgUnitSupport()
        {
            GetData gd = new GetData();
            DataSet ds = new DataSet();

            System.Xml.XmlDocument xdoc = gd.ReadFile(BaseStoragePath + @"/co/dsOU.6neml", key);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The document is written to memory and rewound so ReadXml can infer tables from it
            // from the start. The Go handler expects a table named OrgUnit.
            xdoc.Save(stream);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream);

            ds.ReadXml(reader);

            return ds;
        }

        private void LoadOrgUnitCache()
        {
            GetData gd = new GetData();
            // This local hides the field of the same name, and its result goes only to the cache
            // under "OrgUnitSupport".
            DataSet dsOrgUnitSupport = new DataSet();

            dsOrgUnitSupport = gd.GetOrgUnitSupport();

            Velreto.Client.Cache.SetCacheObject("OrgUnitSupport", dsOrgUnitSupport);
        }

        private void cmbBackUpSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection gives -1 and leaves the earlier selection and the enabled
            // controls as they were.
            if (cmbBackUpSets.SelectedIndex > -1)
            {
                
                drvBackUpDir = (DataRowView)cmbBackUpSets.SelectedItem;
                txtPassword.Enabled = true;
                btnGo.Enabled = true;
            }
        }

        private bool CheckPass()
        {
            // Appends the password three times, repeats it until the key has at least 23
            // characters, then cuts it to 23. For example, "abc" grows to 9, then 24, then 23
            // characters, while a 10-character password reaches 30 and is cut. Assumes key is
            // empty on entry.
            for (int i = 0; i <= 2; i++)
            {
                key += txtPassword.Text;
            }
            while (key.Length < 23)
            {
                key += txtPassword.Text;
            }

            key = key.Substring(0, 23);

            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            GetData gd = new GetData();
            try
            {
              // Any exception while reading the set's marker file with this key counts as a wrong
              // password.
              xdoc = gd.ReadFile(BaseStoragePath + "/" + drvBackUpDir["BackUpDir"].ToString() + "/aa/a/6nsf.6ns", key);
                return true;
            }
            catch
            {
                xdoc = null;
                return false;
            }
        }
    }
}
