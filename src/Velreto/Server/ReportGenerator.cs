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

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.236"), DebuggerStepThroughAttribute(), DesignerCategoryAttribute("code"), WebServiceBindingAttribute(Name = "reportgeneratorSoap", Namespace = "http://healthservices.example/ws/")]
    public class ReportGenerator : Velreto.ServerProxy.ReportGenerator {

        public ReportGenerator() {
            this.Url = Velreto.Client.Cache.URL + "/6nwebservice/reportgenerator.asmx";
        }

        protected override WebRequest GetWebRequest(Uri uri) {
            return CommonFunctions.AddHeaders((HttpWebRequest)base.GetWebRequest(uri));
        }
    }
}
