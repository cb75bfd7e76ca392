// Stand-in for MRDS's dsshost program: `DssHost.exe /p:50000 /m:manifest.xml [/m:...]` starts a node
// with the services of each manifest and serves their pages on http://127.0.0.1:<port>/; it ends when
// the last window has closed and its service has been dropped.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Dss.ServiceModel.DsspServiceBase;

namespace DssHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 50000;
            List<string> contracts = new List<string>();
            foreach (string arg in args)
            {
                if (arg.StartsWith("/p:")) port = Convert.ToInt32(arg.Substring(3));
                else if (arg.StartsWith("/m:")) contracts.AddRange(Node.ReadManifest(arg.Substring(3)));
            }
            if (contracts.Count == 0)
            {
                Console.Error.WriteLine("usage: DssHost.exe [/p:port] /m:manifest.xml");
                return 2;
            }

            ManualResetEvent finished = new ManualResetEvent(false);
            DsspServiceBase.Dropped += delegate(DsspServiceBase service)
            {
                WinFormsServicePort.Invoke(delegate
                {
                    foreach (Form form in Application.OpenForms) if (form.Visible) return; // a hidden form is no open window
                    finished.Set();
                });
            };
            Node node = new Node(port);
            node.Start(contracts);
            new HttpServer(node, port).Start();
            Console.WriteLine("DssHost: node on port " + port + " runs " + string.Join(", ", contracts.ToArray()));
            finished.WaitOne();
            return 0;
        }
    }
}
