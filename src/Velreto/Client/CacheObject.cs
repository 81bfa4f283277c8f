/*
 * Wraps one named cached object together with the server method that reloads it, an optional check
 * method, an interval code and two timestamps. Refresh calls the server, and with a check method
 * set it asks first whether data changed since the last load and reloads only on a yes. GetObject
 * reloads on every read for interval codes 0 and -100, and RefreshAuto reloads once the interval
 * in minutes has passed since LastRefresh. All stamps are local time shifted by Cache.tsOffset.
 */
using System;
using Velreto.Client.Common;

namespace Velreto.Client
{
    public class CacheObject
    {
        private string mRefreshMethod = "";
        private int mRefreshInterval = -1;
        private string mCheckMethod = "";
        private string mName = "";

        /// <summary>
        /// Public so Cache.SetCacheObject can replace the contents without a server call.
        /// </summary>
        public object InternalObject;
        /// <summary>
        /// Set on every Refresh, whether or not data was reloaded.
        /// </summary>
        private DateTime mLastRefresh;
        /// <summary>
        /// Set only when data is actually fetched; it starts at DateTime.MinValue until the first
        /// load.
        /// </summary>
        private DateTime mLastDataLoad;

        #region Properties
        public DateTime LastRefresh
        {
            get
            {
                return mLastRefresh;
            }
        }

        public DateTime LastDataLoad
        {
            get
            {
                return mLastDataLoad;
            }
        }

        public string RefreshMethod
        {
            get
            {
                return mRefreshMethod;
            }
            set
            {
                mRefreshMethod = value;
            }
        }

        public string Name
        {
            get
            {
                return mName;
            }
        }

        public string CheckMethod
        {
            get
            {
                return mCheckMethod;
            }
            set
            {
                mCheckMethod = value;
            }
        }

        public int RefreshInterval
        {
            get
            {
                return mRefreshInterval;
            }
            set
            {
                mRefreshInterval = value;
            }
        }
        #endregion Properties

        public CacheObject(string Name, string RefreshMethod, int RefreshInterval)
        {
            mName = Name;
            this.RefreshMethod = RefreshMethod;
            this.RefreshInterval = RefreshInterval;
            new Velreto.Server.PopulateCache();
        }

        public CacheObject(string Name, string RefreshMethod, int RefreshInterval, string CheckMethod)
        {
            this.CheckMethod = CheckMethod;
            mName = Name;
            this.RefreshMethod = RefreshMethod;
            this.RefreshInterval = RefreshInterval;
            new Velreto.Server.PopulateCache();
        }

        public object GetObject()
        {
            // On-demand codes reload on each read, so the caller always gets freshly fetched data.
            if ((mRefreshInterval == 0) || (mRefreshInterval == -100))
            {
                Refresh();
            }
            return InternalObject;
        }

        public void Refresh()
        {
            Velreto.Server.PopulateCache objPopCache = new Velreto.Server.PopulateCache();

            DateTime NewObjDate = default(DateTime);
            // Taken before the server call, so both stamps mark the start of the refresh.
            NewObjDate = DateTime.Now.AddMinutes(Cache.tsOffset.TotalMinutes);

            // Without a check method every Refresh reloads unconditionally.
            if (mCheckMethod == "")
            {
                InternalObject = objPopCache.RefreshCacheObject(mRefreshMethod);
                mLastRefresh = NewObjDate;
                mLastDataLoad = NewObjDate;
            }
            else
            {
                // The last load time goes to the server converted to its zone; a true answer means
                // reload, false only records that a check happened.
                if (objPopCache.CheckCacheObject(mCheckMethod, CommonFunctions.TZConvertDate(mLastDataLoad, "local", "server")))
                {
                    InternalObject = objPopCache.RefreshCacheObject(mRefreshMethod);
                    mLastRefresh = NewObjDate;
                    mLastDataLoad = NewObjDate;
                }
                else
                {
                    mLastRefresh = NewObjDate;
                }
            }
        }

        public void RefreshAuto()
        {
            DateTime LastRefresh;
            LastRefresh = default(DateTime);
            LastRefresh = mLastRefresh;
            DateTime NullDate;
            DateTime LastLocalDate = DateTime.Now;
            NullDate = LastLocalDate.AddMinutes(Cache.tsOffset.TotalMinutes);
            // Due when LastRefresh plus the interval falls before adjusted now: last 10:00,
            // interval 15, now 10:16 gives 10:15 < 10:16, so it reloads; before the first refresh
            // LastRefresh is MinValue, so the first call always reloads.
            if (DateTime.Compare(LastRefresh.AddMinutes(mRefreshInterval), NullDate) < 0)
            {
                Refresh();
            }
        }
    }
}
