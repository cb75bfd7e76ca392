// The node's web pages, as a DSS node serves them: GET http://127.0.0.1:<port>/<service path> sends
// the service an HttpGet and answers with the state it returns, as XML.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;

namespace DssHost
{
    public class HttpServer
    {
        private readonly Node _node;
        private readonly HttpListener _listener = new HttpListener();

        public HttpServer(Node node, int port)
        {
            _node = node;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            _listener.Start();
            new Thread(delegate()
            {
                try { while (true) Answer(_listener.GetContext()); }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Answer(HttpListenerContext context)
        {
            string page = null;
            foreach (DsspServiceBase service in _node.Services)
            {
                if (service.IsDropped || !new Uri(service.ServiceInfo.Service).AbsolutePath.Equals(context.Request.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase))
                    continue;
                HttpGet get = new HttpGet();
                ManualResetEvent answered = new ManualResetEvent(false);
                Arbiter.Activate(Arbiter.Choice(get.ResponsePort,
                    delegate(HttpResponseType response) { page = ToXml(response.State); answered.Set(); },
                    delegate(Fault fault) { page = ToXml(fault); answered.Set(); }));
                Node.MainPort(service).PostUnknownType(get);
                answered.WaitOne(10000);
            }
            byte[] body = Encoding.UTF8.GetBytes(page ?? "no service at " + context.Request.Url.AbsolutePath);
            context.Response.StatusCode = page == null ? 404 : 200;
            context.Response.ContentType = page == null ? "text/plain" : "text/xml";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string ToXml(object state)
        {
            StringWriter text = new StringWriter();
            new XmlSerializer(state.GetType()).Serialize(text, state);
            return text.ToString();
        }
    }
}
