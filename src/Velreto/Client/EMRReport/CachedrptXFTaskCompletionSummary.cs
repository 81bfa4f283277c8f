namespace Velreto.Client.EMRReport {

    /// <summary> 
    ///  Cached report is the implementation of the ICachedReport interface. 
    /// </summary> 
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptXFTaskCompletionSummary : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {

        /// <summary>
        /// Creates an instance of the report that this CachedReport object represents.
        /// </summary>
        /// <returns></returns>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // A new report object is built on every call.
            rptXFTaskCompletionSummary rptObj = new rptXFTaskCompletionSummary();
            //Setting Site property is needed so that ISupportInitialize events are raised on 
            //controls in the report ("CrystalReportViewer" control for example). 
            rptObj.Site = this.Site;
            return rptObj;
        }

        /// <summary> 
        /// Indicate if the report is cacheable. 
        /// </summary> 
        /// <remarks> 
        /// For the report to be cacheable the report has to be shared &  
        /// there must be no parameter fields defined. 
        /// </remarks> 
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable {
            // This always returns true, and the setter ignores input. Heading texts are supplied
            // through formula fields rather than parameter fields.
            get {
                return true;
            }
            set {
            }
        }

        /// <summary> 
        /// Indicate if the report is is shared across users. For this to happen 
        /// the report has to be made cacheable, and the ReportCachingSharing property needs to be set to Share */ 
        /// </summary> 
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            // False keeps database logon information separate per cached instance.
            get {
                return false;
            }
            set {
            }
        }

        /// <summary> 
        /// Indicate the duration (in minutes) the cached report instance is examined to see if it has expired. 
        /// </summary> 
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut {
            // The library default is always used, whatever is assigned.
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        /// <summary> 
        ///- For a given report document, returns the unique identifier used to   
        ///  refer to instances of that report in the cache.    
        ///  
        /// Note: Please override this function in the derived class to implement your own cache
        /// policy.  This function can be used to run multiple instances of the same report class with
        /// different parameter values.  In such cases you will need to have some unique caching key 
        /// based on parameter values.
        /// 
        /// - Please make sure that the report is cacheable (see function IsCacheable()) for details 
        /// on to what is the criteria for deciding if a report is cacheable.)  
        /// </summary> 
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // A null key means all requests share the default cache key for this report.
            string key = null;
            return key;
        }
    }
}
