using System;
using System.Reflection;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Queue events the other screens raise for the EMR workflow (event data, queue types), and the
    /// shared EMR helpers (links to menu items, document controls by element name).
    /// </summary>
    public static partial class Common
    {
        /// <summary>
        /// Queue types named by the EMR screens; the other screens pass their event numbers directly.
        /// </summary>
        public enum QueueTypes
        {
            EMRDocument = 1,
            WorkFlowAction = 2,
            DocumentDelete = 3,
            DocumentUnlock = 4
        }

        /// <summary>
        /// The level EMRChartData compares EMR functional security with: a chart category or
        /// document type above ReadOnly is hidden. The EMR security screens store 1 read-only,
        /// 2 read/write, 3 no access, and the document tree hides the same document types only
        /// above 2, so every level up to 2 still shows.
        /// </summary>
        public enum SecurityLevels
        {
            ReadOnly = 2
        }

        public enum QueueEventType
        {
            Submit = 24,
            View = 25,
            Delete = 26,
            ReOrder = 27
        }

        public enum DocumentType
        {
            Diagnosis = -3
        }

        /// <summary>
        /// "Name=Value,Name=Value" -> &lt;EventData EpisodeID=".."&gt;&lt;Name&gt;Value&lt;/Name&gt;...; the episode is the
        /// current client's when none is given.
        /// </summary>
        public static string BuildEventData(string Data)
        {
            int EpisodeID = 0;
            ClientContext cc = Cache.GetCacheObject("ClientContext") as ClientContext;
            if (cc != null)
            {
                EpisodeID = cc.EpisodeID;
            }
            return BuildEventData(Data, EpisodeID);
        }

        public static string BuildEventData(string Data, int EpisodeID)
        {
            XmlDocument xd = new XmlDocument();
            XmlElement root = xd.CreateElement("EventData");
            root.SetAttribute("EpisodeID", EpisodeID.ToString());
            xd.AppendChild(root);
            foreach (string pair in Data.Split(','))
            {
                int pos = pair.IndexOf('=');
                if (pos <= 0)
                {
                    continue;
                }
                XmlElement xe = xd.CreateElement("Field");
                xe.SetAttribute("Name", pair.Substring(0, pos).Trim());
                xe.InnerText = pair.Substring(pos + 1);
                root.AppendChild(xe);
            }
            return xd.OuterXml;
        }

        /// <summary>
        /// Hands the event to the server's workflow queue.
        /// </summary>
        public static void InsertQueue(int QueueType, string EventData)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
            wsEMR.EMRWFInsertQueue(QueueType, EventData, sc.GenerateKey());
        }

        /// <summary>
        /// A message or task link: &lt;Link Menu="EMR\Resident Chart" Text="" Extra="" /&gt;. Sets the resident
        /// (when an episode is given) and opens the menu item with Extra as its advance link.
        /// </summary>
        public static void ProcessLink(string Link, int EpisodeID)
        {
            if (Link == null || Link.Length == 0)
            {
                return;
            }
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(Link);
            XmlElement xe = xd.DocumentElement;
            string Extra = xe.GetAttribute("Extra");
            if (EpisodeID > 0)
            {
                ((ClientContext)Cache.GetCacheObject("ClientContext")).Set(EpisodeID, 1, Extra);
            }
            ((iFormStart)Cache.FormStart).SetMenu(xe.GetAttribute("Menu"), Extra);
        }

        /// <summary>
        /// The document control for a layout element: the EMR control class of that name.
        /// </summary>
        public static Control GetControlInstance(string Name)
        {
            Type t = typeof(Common).Assembly.GetType("Velreto.Client.EMR." + Name);
            if (t == null || !typeof(Control).IsAssignableFrom(t))
            {
                t = typeof(Control).Assembly.GetType("System.Windows.Forms." + Name);
            }
            if (t == null)
            {
                throw new ArgumentException("Unknown document control " + Name);
            }
            return (Control)Activator.CreateInstance(t);
        }
    }

    public enum enumEMRQueue
    {
        EMRFileRefresh = 40,
        Diagnosis = 42,
        DeleteDiagnosis = 43,
        RefreshDiagnosis = 44
    }
}
