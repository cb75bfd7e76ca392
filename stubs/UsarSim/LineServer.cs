// What the USARSim stand-in's servers share: listening on 127.0.0.1, a thread a client, and answering
// text lines in USARSim's "CMD {Key value} ..." form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UsarSim
{
    public abstract class LineServer
    {
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        protected readonly List<TcpClient> Clients = new List<TcpClient>();

        /// <summary>Accepts the clients of a loopback port, each served on a thread of its own.</summary>
        protected void Listen(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _listeners.Add(listener);
            new Thread(delegate()
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        lock (Clients) Clients.Add(client);
                        new Thread(delegate()
                        {
                            try { serve(client); }
                            catch (Exception) { }
                            lock (Clients) Clients.Remove(client);
                            client.Close();
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public virtual void Stop()
        {
            foreach (TcpListener listener in _listeners) listener.Stop();
            lock (Clients) foreach (TcpClient client in Clients.ToArray()) client.Close();
        }

        /// <summary>Answers each line that a client sends with a line.</summary>
        protected void ServeLines(TcpClient client)
        {
            StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                byte[] reply = Encoding.ASCII.GetBytes(Answer(line) + "\r\n");
                lock (client) client.GetStream().Write(reply, 0, reply.Length);
            }
        }

        public abstract string Answer(string line);

        /// <summary>The value of "{Key value}" in a line, or null.</summary>
        public static string Value(string line, string key)
        {
            int start = line.IndexOf("{" + key + " ");
            if (start < 0) return null;
            start += key.Length + 2;
            int end = line.IndexOf('}', start);
            return end < 0 ? null : line.Substring(start, end - start).Trim();
        }
    }
}
