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

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.236"), DebuggerStepThroughAttribute(), DesignerCategoryAttribute("code"), WebServiceBindingAttribute(Name = "emrorderSoap", Namespace = "http://healthservices.example/ws/")]
    public class EMROrder : Velreto.ServerProxy.EMROrder {

        public EMROrder() {
            this.Url = Velreto.Client.Cache.URL + "/6nwebservice/emrorder.asmx";
        }

        protected override WebRequest GetWebRequest(Uri uri) {
            return CommonFunctions.AddHeaders((HttpWebRequest)base.GetWebRequest(uri));
        }
    }
}
