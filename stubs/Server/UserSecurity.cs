// Server stand-in: the UserSecurity service's login and menu, and the password/PIN changes of
// UserSecurity and UserAdmin. Login checks the User table of data/store.xml and answers with the
// Security XML that the client's SecurityContext reads (attributes of /Security, one PanelSecurity
// element per right of the UserRight table, Roles), or with a LoginReturnCodes number. The menu is
// data/menu.xml. Every other operation of these services goes to the Store's rules.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace Velreto.ServerStandIn
{
    class UserSecurity
    {
        // The client's SecurityContext.LoginReturnCodes
        const int INVALID_PASSWORD = -10, INVALID_USERNAME = -11, INVALID_ORG_UNIT = -12, INVALID_USER_ID = -16, INVALID_PIN = -17;

        readonly Store store;
        readonly string menuFile;

        public UserSecurity(Store store, string dataDir)
        {
            this.store = store;
            menuFile = Path.Combine(dataDir, "menu.xml");
        }

        DataTable Users { get { return store.Data.Tables["User"]; } }

        public bool TryCall(Operation op, object[] args, out object result, out string outcome)
        {
            result = null;
            outcome = null;
            if (op.Service != "UserSecurity" && op.Service != "UserAdmin") return false;
            switch (op.Name)
            {
                case "LoginUser":       // (UserName, Password, WorkstationID, OrgUnitID, LaunchTime)
                    {
                        DataRow user = Users.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals((string)r["UserName"], (string)args[0], StringComparison.OrdinalIgnoreCase));
                        result = user == null ? INVALID_USERNAME.ToString()
                            : (string)user["Password"] != (string)args[1] ? INVALID_PASSWORD.ToString()
                            : SecurityXml(user, Convert.ToInt32(args[3]));
                        break;
                    }
                case "LoginUserIDPIN":  // (UserID, PIN, WorkstationID, LaunchTime)
                    {
                        DataRow user = Users.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["UserID"]) == Convert.ToInt32(args[0]));
                        result = user == null ? INVALID_USER_ID.ToString()
                            : Convert.ToString(user["PIN"]) != Convert.ToString(args[1]) ? INVALID_PIN.ToString()
                            : SecurityXml(user, -1);
                        break;
                    }
                case "GetApplicationMenu":
                    {
                        var menu = new XmlDocument();
                        menu.Load(menuFile);
                        result = menu.DocumentElement.OuterXml;
                        outcome = menu.SelectNodes("//MenuItem").Count + " menu items";
                        return true;
                    }
                default:    // a password or PIN change, in either service
                    if (op.Name.IndexOf("Password", StringComparison.OrdinalIgnoreCase) < 0 && op.Name.IndexOf("PIN", StringComparison.Ordinal) < 0
                        || op.Name.StartsWith("Get") || op.Name.StartsWith("Check"))
                        return false;
                    result = Change(op, args, op.Name.IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0 ? "Password" : "PIN");
                    break;
            }
            string text = Convert.ToString(result);
            outcome = text.Length < 4 ? "code " + text : "login ok";
            Type type = op.Method.ReturnType;
            result = type == typeof(void) ? null : type == typeof(bool) ? (object)(text == "0") : Store.ToType(result, type);
            return true;
        }

        string SecurityXml(DataRow user, int orgUnitID)
        {
            if (orgUnitID <= 0) orgUnitID = Convert.ToInt32(user["FacilityID"]);
            DataRow facility = store.Data.Tables["Facility"].Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["FacilityID"]) == orgUnitID);
            if (facility == null) return INVALID_ORG_UNIT.ToString();

            var doc = new XmlDocument();
            XmlElement security = doc.CreateElement("Security");
            doc.AppendChild(security);
            Action<string, object> set = (name, value) => security.SetAttribute(name, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            set("UserID", user["UserID"]);
            set("UserName", user["UserName"]);
            set("Password", user["Password"]);
            set("ClinicianID", user["ClinicianID"]);
            set("OrderPermission", user["OrderPermission"]);
            set("OrgUnitID", facility["FacilityID"]);
            set("OrgUnitName", facility["FacilityName"]);
            foreach (string column in new[] { "OrgUnitType", "TimeZone", "AppOnline", "EnableCareChart", "EnableOrders", "EnableWorkflowEvent", "OVVersion", "IntegratedFacility", "UnityActiveFacility", "AccountLinked" })
                set(column, facility[column]);
            set("LoginTime", DateTime.Now.ToString("s"));

            // The user's rights; a row with PanelName "*" gives its level to every panel named
            // anywhere in the rights or the menu that the user has no row of its own for.
            var rights = store.Data.Tables["UserRight"].Rows.Cast<DataRow>().Where(r => Equals(r["UserID"], user["UserID"])).ToList();
            DataRow all = rights.FirstOrDefault(r => (string)r["PanelName"] == "*");
            foreach (DataRow r in rights.Where(r => r != all))
                AddRight(security, (string)r["PanelName"], Convert.ToString(r["FieldName"]), r["Level"]);
            if (all != null)
            {
                var menu = new XmlDocument();
                menu.Load(menuFile);
                var named = store.Data.Tables["UserRight"].Rows.Cast<DataRow>().Where(r => Convert.ToString(r["FieldName"]) == "").Select(r => (string)r["PanelName"])
                    .Concat(menu.SelectNodes("//@SecurityName").Cast<XmlNode>().Select(a => a.Value))
                    .Where(n => n != "*" && !rights.Any(r => (string)r["PanelName"] == n && Convert.ToString(r["FieldName"]) == ""))
                    .Distinct();
                foreach (string panel in named)
                    AddRight(security, panel, "", all["Level"]);
            }
            security.AppendChild(doc.CreateElement("Roles"));
            return doc.OuterXml;
        }

        static void AddRight(XmlElement security, string panel, string field, object level)
        {
            XmlElement e = security.OwnerDocument.CreateElement("PanelSecurity");
            e.SetAttribute("PanelName", panel);
            e.SetAttribute("FieldName", field);
            e.SetAttribute("Level", Convert.ToString(level));
            security.AppendChild(e);
        }

        /// <summary>A password or PIN change: the user by UserID or UserName, the new value from the
        /// argument named New..., checked against an Old.../Current... argument when there is one.</summary>
        object Change(Operation op, object[] args, string column)
        {
            Func<Func<string, bool>, object> arg = test =>
            {
                int p = Array.FindIndex(op.Parameters, x => test(x.Name.ToLowerInvariant()));
                return p < 0 ? null : args[p];
            };
            object id = arg(n => n == "userid" || n == "id");
            object name = arg(n => n == "username" || n == "user");
            object newValue = arg(n => n.StartsWith("new"));
            object oldValue = arg(n => n.StartsWith("old") || n.StartsWith("current"));
            DataRow user = Users.Rows.Cast<DataRow>().FirstOrDefault(r =>
                id != null ? Convert.ToInt32(r["UserID"]) == Convert.ToInt32(id)
                : string.Equals((string)r["UserName"], Convert.ToString(name), StringComparison.OrdinalIgnoreCase));
            if (user == null) return id != null ? INVALID_USER_ID : INVALID_USERNAME;
            if (newValue == null) return 0;
            if (oldValue != null && Convert.ToString(user[column]) != Convert.ToString(oldValue))
                return column == "PIN" ? INVALID_PIN : INVALID_PASSWORD;
            user[column] = Convert.ToString(newValue);
            store.Data.AcceptChanges();
            return 0;
        }
    }
}
