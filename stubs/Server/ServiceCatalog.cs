// Server stand-in: learns each web service's operations from the client's own proxy classes
// (namespace Velreto.ServerProxy, derived from SoapHttpClientProtocol) by reflection, and reads and
// writes their messages with the same XmlSerializer mappings the proxies use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Velreto.ServerStandIn
{
    class ServiceCatalog
    {
        // service URL name (class name in lower case: usersecurity.asmx -> UserSecurity) -> proxy class
        readonly Dictionary<string, Type> services = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<MethodInfo, Operation> operations = new Dictionary<MethodInfo, Operation>();

        public int Count { get { return services.Count; } }

        public ServiceCatalog(string clientDll)
        {
            Type[] types;
            try { types = Assembly.LoadFrom(clientDll).GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            foreach (Type t in types)
                if (t.Namespace == "Velreto.ServerProxy" && typeof(SoapHttpClientProtocol).IsAssignableFrom(t))
                    services[t.Name] = t;
        }

        /// <summary>The operation a request names: by its SOAPAction, else by the body's first element.</summary>
        public Operation Find(string service, string action, string body)
        {
            Type proxy;
            if (!services.TryGetValue(service, out proxy))
                throw new SoapFault("soap:Client", "Unknown service '" + service + "'");
            string element = Operation.BodyElementName(body);
            MethodInfo found = null;
            foreach (MethodInfo m in proxy.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                var a = m.GetCustomAttribute<SoapDocumentMethodAttribute>();
                if (a == null) continue;
                if (action.Length > 0 && a.Action == action) { found = m; break; }
                if (found == null && Operation.Or(a.RequestElementName, m.Name) == element) found = m;
            }
            if (found == null)
                throw new SoapFault("soap:Client", "Unknown operation '" + (element ?? action) + "' on service '" + service + "'");
            lock (operations)
            {
                Operation op;
                if (!operations.TryGetValue(found, out op))
                    operations[found] = op = new Operation(proxy, found);
                return op;
            }
        }
    }

    /// <summary>One web method: its parameters and result, and their XML form.</summary>
    class Operation
    {
        public readonly string Service, Name;
        public readonly MethodInfo Method;
        public readonly ParameterInfo[] Parameters;
        readonly XmlSerializer request, response;

        public Operation(Type proxy, MethodInfo method)
        {
            Service = proxy.Name;
            Name = method.Name;
            Method = method;
            Parameters = method.GetParameters();
            var a = method.GetCustomAttribute<SoapDocumentMethodAttribute>();
            var binding = proxy.GetCustomAttribute<WebServiceBindingAttribute>();
            string defaultNs = binding != null && !string.IsNullOrEmpty(binding.Namespace) ? binding.Namespace : "http://tempuri.org/";
            string requestName = Or(a.RequestElementName, method.Name);
            string requestNs = Or(a.RequestNamespace, defaultNs);
            string responseName = Or(a.ResponseElementName, method.Name + "Response");
            string responseNs = Or(a.ResponseNamespace, defaultNs);

            var inMembers = new List<XmlReflectionMember>();
            var outMembers = new List<XmlReflectionMember>();
            if (method.ReturnType != typeof(void))
                outMembers.Add(Member(method.Name + "Result", method.ReturnType, method.ReturnTypeCustomAttributes));
            foreach (ParameterInfo p in Parameters)
            {
                Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (!p.IsOut) inMembers.Add(Member(p.Name, t, p));
                if (p.ParameterType.IsByRef) outMembers.Add(Member(p.Name, t, p));
            }
            var importer = new XmlReflectionImporter();
            XmlMembersMapping inMap = importer.ImportMembersMapping(requestName, requestNs, inMembers.ToArray(), true);
            XmlMembersMapping outMap = importer.ImportMembersMapping(responseName, responseNs, outMembers.ToArray(), true);
            XmlSerializer[] s = XmlSerializer.FromMappings(new XmlMapping[] { inMap, outMap });
            request = s[0];
            response = s[1];
        }

        public static string Or(string given, string otherwise)
        {
            return string.IsNullOrEmpty(given) ? otherwise : given;
        }

        static XmlReflectionMember Member(string name, Type type, ICustomAttributeProvider attributes)
        {
            return new XmlReflectionMember { MemberName = name, MemberType = type, XmlAttributes = new XmlAttributes(attributes) };
        }

        public static string BodyElementName(string envelope)
        {
            using (XmlReader r = ToBodyContent(envelope))
                return r.NodeType == XmlNodeType.Element ? r.LocalName : null;
        }

        static XmlReader ToBodyContent(string envelope)
        {
            XmlReader r = XmlReader.Create(new StringReader(envelope));
            while (r.Read())
                if (r.NodeType == XmlNodeType.Element && r.LocalName == "Body")
                {
                    r.Read();
                    r.MoveToContent();
                    return r;
                }
            throw new SoapFault("soap:Client", "No SOAP Body in the request");
        }

        /// <summary>The arguments in the order of the method's parameters (out parameters stay null).</summary>
        public object[] ReadRequest(string envelope)
        {
            object[] given;
            using (XmlReader r = ToBodyContent(envelope))
                given = (object[])request.Deserialize(r);
            var args = new object[Parameters.Length];
            int i = 0;
            for (int p = 0; p < Parameters.Length; p++)
                if (!Parameters[p].IsOut) args[p] = given[i++];
            return args;
        }

        public string WriteResponse(object result, object[] args)
        {
            var values = new List<object>();
            if (Method.ReturnType != typeof(void)) values.Add(result);
            for (int p = 0; p < Parameters.Length; p++)
                if (Parameters[p].ParameterType.IsByRef) values.Add(args[p]);
            var sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartDocument();
                // The reply is always a SOAP 1.1 envelope, even when the request came in SOAP 1.2
                // (Body is found by its local name alone). An ASMX service would answer a SOAP 1.2
                // request in SOAP 1.2.
                w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                response.Serialize(w, values.ToArray());
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        public Type ValueType(int p)
        {
            Type t = Parameters[p].ParameterType;
            return t.IsByRef ? t.GetElementType() : t;
        }

        public string DescribeArgs(object[] args)
        {
            var parts = new List<string>();
            for (int p = 0; p < Parameters.Length; p++)
                parts.Add(Parameters[p].Name + "=" + Describe(args[p]));
            return string.Join(", ", parts);
        }

        public static string Describe(object value)
        {
            var ds = value as System.Data.DataSet;
            if (ds != null)
                return "DataSet[" + string.Join(" ", ds.Tables.Cast<System.Data.DataTable>().Select(t => t.TableName + ":" + t.Rows.Count)) + "]";
            var dt = value as System.Data.DataTable;
            if (dt != null) return "DataTable[" + dt.TableName + ":" + dt.Rows.Count + "]";
            if (value == null) return "null";
            string s = value is string ? "\"" + value + "\"" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            return s.Length > 80 ? s.Substring(0, 77) + "..." : s;
        }
    }
}
