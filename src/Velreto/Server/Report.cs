namespace Velreto.Server {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    using System.Net;
    using Velreto.Client.Common;

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.236"), DebuggerStepThroughAttribute(), DesignerCategoryAttribute("code"), WebServiceBindingAttribute(Name = "reportSoap", Namespace = "http://healthservices.example/ws/")]
    public class Report : Velreto.ServerProxy.Report {

        public Report() {
            this.Url = Velreto.Client.Cache.URL + "/6nwebservice/report.asmx";
        }

        protected override WebRequest GetWebRequest(Uri uri) {
            return CommonFunctions.AddHeaders((HttpWebRequest)base.GetWebRequest(uri));
        }
    }
}
