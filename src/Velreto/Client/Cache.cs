/*
 * Holds a process-wide table of named cache entries and the shared settings they use: the server
 * address, the instance name and the clock offset between this machine and the server. Callers
 * register entries by name with a reload method name and an interval, then read or replace their
 * contents by name. RefreshAll loads every entry whose interval is zero or more, raising a
 * progress event before each and a finished event at the end, while RefreshProc reloads timed
 * entries in the background. SetOffset should run before any reload, since CacheObject stamps its
 * load times with tsOffset.
 */
using System;
using System.Data;
using System.Collections;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using System.Windows.Forms;

namespace Velreto.Client
{
    /// <summary>
    /// Carries the progress text that RefreshAll sends through OnRefreshCacheObject.
    /// </summary>
    public class CacheInfoEventArgs : EventArgs
    {
        public readonly string Message;

        public CacheInfoEventArgs(string Message)
        {
            this.Message = Message;
        }
    }

    public partial class Cache
    {
        /// <summary>
        /// Maps each entry name to its CacheObject; every member reads and changes this one static
        /// table.
        /// </summary>
        private static Hashtable Hash = new Hashtable();
        private static string mURL = "";
        private static string mInstanceName = "";

        public delegate void RefreshCacheHandler(object Cache, CacheInfoEventArgs CacheInfo);
        /// <summary>
        /// Raised once per entry in RefreshAll, with a null sender and a "Loading &lt;name&gt;"
        /// message.
        /// </summary>
        public static event RefreshCacheHandler OnRefreshCacheObject;
        public static event EventHandler OnRefreshFinished;

        #region Properties
        private static Form mFormStart;
        public static Form FormStart
        {
            get
            {
                return mFormStart;
            }
            set
            {
                mFormStart = value;
            }
        }

        public static string InstanceName
        {
            get
            {
                return mInstanceName;
            }
        }

        public static string URL
        {
            get
            {
                // An empty stored value means unset, so the getter returns a fixed default address
                // instead.
                if (mURL.Length > 0)
                {
                    return mURL;
                }
                else
                {
                    return "http://development.example";
                }
            }
            set
            {
                mURL = value;
            }
        }

        /// <summary>
        /// Server time minus local time; CacheObject adds it to DateTime.Now to get server-relative
        /// stamps.
        /// </summary>
        private static TimeSpan mtsOffset;
        public static TimeSpan tsOffset
        {
            get
            {
                return mtsOffset;
            }
            set
            {
                mtsOffset = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Subtracts the local time, converted to the server zone by TZConvertDate, from the time
        /// the server reports, so adding the result to DateTime.Now gives the server clock.
        /// </summary>
        public static void SetOffset()
        {
            tsOffset = ((PopulateCache)new Velreto.Server.PopulateCache()).GetCurrentDateTime() - Velreto.Client.Common.CommonFunctions.TZConvertDate(System.DateTime.Now, "local", "server");
        }

        public static void SetInstanceName()
        {
            mInstanceName = ((PopulateCache)new Velreto.Server.PopulateCache()).GetInstanceName();
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException if the name is already registered.
        /// </summary>
        public static void AddtoCache(string Name, string RefreshMethod, int RefreshInterval)
        {
            CacheObject objCacheObject = new CacheObject(Name, RefreshMethod, RefreshInterval);
            Hash.Add(Name, objCacheObject);
        }

        public static void AddtoCache(string Name, string RefreshMethod, int RefreshInterval, string CheckMethod)
        {
            CacheObject objCacheObject = new CacheObject(Name, RefreshMethod, RefreshInterval, CheckMethod);
            Hash.Add(Name, objCacheObject);
        }

        public static object GetCacheObject(string Name)
        {
            // An unknown name gives a null entry here, so this overload throws
            // NullReferenceException instead of returning null.
            return ((CacheObject)Hash[Name]).GetObject();
        }

        /// <summary>
        /// An unknown name, or an object that is not a T, yields null rather than an exception.
        /// </summary>
        public static T GetCacheObject<T>(string name) where T : class
        {
            CacheObject cacheObject = Hash[name] as CacheObject;

            if (cacheObject == null) return null;

            return cacheObject.GetObject() as T;
        }

        /// <summary>
        /// Replaces the contents directly without touching the refresh stamps, and throws
        /// NullReferenceException for an unknown name.
        /// </summary>
        public static void SetCacheObject(string Name, object newobject)
        {
            ((CacheObject)Hash[Name]).InternalObject = newobject;
        }

        public static void RemovefromCache(string Name)
        {
            if (Hash.ContainsKey(Name))
            {
                Hash.Remove(Name);
            }
        }

        public static bool CheckCacheExists(string Name)
        {
            return Hash.ContainsKey(Name);
        }

        /// <summary>
        /// Runs forever on a background thread. It wakes every 5 seconds, and on every sixth wake
        /// (about 30 seconds) it asks each timed set to reload if it is due. An exception ends that
        /// pass only, and the loop carries on.
        /// </summary>
        public static void RefreshProc()
        {
            // Nothing sets End, so the loop only stops if an exception escapes to the outer catch.
            int End = 0;
            try
            {
                int i = 0;
                while (End == 0)
                {
                    i++;
                    // The counter is reset to 1 after a pass, so it climbs 2 to 6 and the next
                    // pass comes five sleeps later, about every 25 seconds.
                    if (i > 5)
                    {
                        try
                        {
                        // If the table gains or loses an entry during this loop, the enumerator
                        // throws, the empty catch drops the rest of the pass, and the loop carries
                        // on.
                        foreach (string objItem in Hash.Keys)
                        {
                            // Only positive intervals are timed; zero, -1 and -100 are skipped
                            // here.
                            if (((CacheObject)Hash[objItem]).RefreshInterval > 0)
                            {
                                ((CacheObject)Hash[objItem]).RefreshAuto();
                            }
                        }
                        }
                        catch
                        {
                        }
                        i = 1;
                    }

                    System.Threading.Thread.Sleep(5000);
                }
            }
            catch
            {
            }
        }

        public static DataTable GetCacheInfo()
        {
            DataTable dt = new DataTable("CacheTable");
            dt.Columns.Add("RefreshInterval", typeof(int));
            dt.Columns.Add("RefreshIntervalText", typeof(string));
            dt.Columns.Add("LastRefresh", typeof(DateTime));
            dt.Columns.Add("LastLoad", typeof(DateTime));
            dt.Columns.Add("Name", typeof(string));

            foreach (string objItem in Hash.Keys)
            {
                DataRow dr = dt.NewRow();
                dr["RefreshInterval"] = ((CacheObject)Hash[objItem]).RefreshInterval;
                // Interval codes: -100 and 0 reload on every read, -1 is never reloaded, a
                // positive value is minutes between timed reloads; any other negative also takes
                // the default text, for example -5 gives "-5 minutes".
                switch ((int)dr["RefreshInterval"])
                {
                    case -100:
                        dr["RefreshIntervalText"] = "On Demand w/ no load";
                        break;
                    case -1:
                        dr["RefreshIntervalText"] = "None";
                        break;
                    case 0:
                        dr["RefreshIntervalText"] = "On Demand";
                        break;
                    default:
                        dr["RefreshIntervalText"] = dr["RefreshInterval"].ToString() + " minutes";
                        break;
                }
                dr["LastRefresh"] = ((CacheObject)Hash[objItem]).LastRefresh;
                dr["LastLoad"] = ((CacheObject)Hash[objItem]).LastDataLoad;
                dr["Name"] = ((CacheObject)Hash[objItem]).Name;

                dt.Rows.Add(dr);
            }

            return dt;
        }

        public static void RefreshAll()
        {
            foreach (string objItem in Hash.Keys)
            {
                // Entries at -1 or -100 are left unloaded; all others are loaded at once,
                // including on-demand (0) entries.
                if (((CacheObject)Hash[objItem]).RefreshInterval >= 0)
                {
                    if (OnRefreshCacheObject != null)
                    {
                        OnRefreshCacheObject(null, new CacheInfoEventArgs("Loading " + objItem));
                    }
                    ((CacheObject)Hash[objItem]).Refresh();
                }
            }
            if (OnRefreshFinished != null)
            {
                OnRefreshFinished(null, new EventArgs());
            }
        }
    }
}
