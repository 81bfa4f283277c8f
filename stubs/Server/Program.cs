// Stand-in for the product's web server (its own backend, not in this repository and not rebuilt).
// Answers SOAP 1.1 at http://127.0.0.1:<port>/6nwebservice/<service>.asmx for every operation that
// the client's proxy classes declare, from the data files in data/ (see README).
//   mono VelretoServerStandIn.exe <port> [path/to/Velreto.Client.dll] [data folder]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Velreto.ServerStandIn
{
    class Program
    {
        static readonly object Gate = new object();

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono VelretoServerStandIn.exe <port> [Velreto.Client.dll] [data folder]");
                return 2;
            }
            string here = AppDomain.CurrentDomain.BaseDirectory;
            int port = int.Parse(args[0]);
            string clientDll = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(here, "../dlls/Velreto.Client.dll"));
            string dataDir = Path.GetFullPath(args.Length > 2 ? args[2] : Path.Combine(here, "data"));

            var services = new ServiceCatalog(clientDll);
            var store = new Store(dataDir);
            var security = new UserSecurity(store, dataDir);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Server stand-in listening on http://127.0.0.1:" + port + "/6nwebservice/ ("
                + services.Count + " services from " + clientDll + ", data " + dataDir + ")");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context, services, store, security));
            }
        }

        static void Handle(HttpListenerContext context, ServiceCatalog services, Store store, UserSecurity security)
        {
            string reply;
            int status = 200;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                string service = Path.GetFileNameWithoutExtension(path);
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                if (!path.StartsWith("/6nwebservice/", StringComparison.OrdinalIgnoreCase) || !path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                    throw new SoapFault("soap:Client", "No service at " + path);
                Operation op = services.Find(service, action, body);
                object[] args = op.ReadRequest(body);
                object result;
                string outcome;
                lock (Gate)
                {
                    if (!security.TryCall(op, args, out result, out outcome))
                        result = store.Call(op, args, out outcome);
                }
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + op.Service + "." + op.Name + "(" + op.DescribeArgs(args) + ") -> " + outcome);
                reply = op.WriteResponse(result, args);
            }
            catch (Exception e)
            {
                SoapFault fault = e as SoapFault ?? new SoapFault("soap:Server", e.ToString());
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " FAULT " + fault.Code + ": " + fault.Message.Split('\n')[0]);
                reply = fault.ToEnvelope();
                status = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception e) when (e is IOException || e is HttpListenerException || e is ObjectDisposedException)
            {
                // the client went away: this reply is lost, the stand-in goes on
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " LOST reply: " + e.Message);
            }
        }
    }

    /// <summary>A SOAP 1.1 fault, sent back with HTTP 500.</summary>
    class SoapFault : Exception
    {
        public string Code;
        public SoapFault(string code, string message) : base(message) { Code = code; }

        public string ToEnvelope()
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>" + Code + "</faultcode><faultstring>" + System.Security.SecurityElement.Escape(Message) + "</faultstring>"
                + "<detail /></soap:Fault></soap:Body></soap:Envelope>";
        }
    }
}
