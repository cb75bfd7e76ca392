using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// The RoboCup GUI's links through the Wireless Simulation Server, each under a name: "WSS" (the
    /// server's control link: INIT, DNS, GETSS), a robot's link (e.g. "AirRobot", opened on the port
    /// that DNS gives) and "GUIListen" (the comm station's own port, where robots reach it). Lines from
    /// the robots become messages on the main port: STA -> STA_MSG, SEN {Type GPS} -> GPS_MSG, and
    /// IMG {Size n} followed by n bytes of JPEG -> IMAGE_MSG.
    /// </summary>
    internal class WSS
    {
        /// <summary>
        /// Robot lines become messages posted here.
        /// </summary>
        private RoboCupGUIOperations _mainPort;
        /// <summary>
        /// Streams keyed by link name. Reconnecting under the same name replaces the stream.
        /// </summary>
        private Dictionary<string, NetworkStream> links = new Dictionary<string, NetworkStream>();
        /// <summary>
        /// Held for a whole request and reply on the WSS link, so each reply pairs with its
        /// request.
        /// </summary>
        private object wssLock = new object();

        public WSS(RoboCupGUIOperations mainPort)
        {
            _mainPort = mainPort;
        }

        public void Connect(string link, string ip, int port)
        {
            if (link == "GUIListen")
            {
                // Accepted connections are never put in links, so WriteLine to "GUIListen" does
                // nothing.
                TcpListener listener = new TcpListener(IPAddress.Parse(ip), port);
                try
                {
                    listener.Start();
                }
                catch (SocketException e)
                {
                    // A port that cannot be bound is logged, not thrown, and nothing listens.
                    Console.WriteLine("GUI: cannot listen on " + ip + ":" + port + ": " + e.Message);
                    return;
                }
                Start(delegate()
                {
                    while (true)
                    {
                        // Each robot that connects gets its own reader thread. The accept loop
                        // runs until the process exits.
                        NetworkStream stream = listener.AcceptTcpClient().GetStream();
                        Start(delegate() { using (stream) Read(stream); });
                    }
                });
                return;
            }
            TcpClient client = new TcpClient();
            // TcpClient.Connect throws if the server cannot be reached. The exception goes to the
            // caller.
            client.Connect(ip, port);
            lock (links) links[link] = client.GetStream();
            // The WSS link gets no reader thread, because Request reads its replies and a reader
            // would take them.
            if (link != "WSS")
                Start(delegate() { using (Stream stream = client.GetStream()) Read(stream); });
        }

        private static void Start(ThreadStart work)
        {
            Thread thread = new Thread(delegate()
            {
                // A link that fails only ends its own thread. Background threads do not keep the
                // process alive.
                try { work(); }
                catch (Exception e) when (!(e is ThreadAbortException)) { Console.WriteLine("GUI: a WSS link ended: " + e.Message); }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void WriteLine(string link, string text)
        {
            NetworkStream stream;
            lock (links)
            {
                // A line for an unknown link is dropped silently.
                if (!links.TryGetValue(link, out stream)) return;
            }
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
            try
            {
                // Locking the stream keeps lines from different threads from mixing.
                lock (stream) stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception e)
            {
                Console.WriteLine("GUI: cannot write to the " + link + " link: " + e.Message);
            }
        }

        public bool SendInit(string name, int port)
        {
            // Only an exact match counts. Any other reply, or none, gives false.
            return Request("INIT {Robot " + name + "} {Port " + port + "}") == "INITREPLY {Status OK}";
        }

        public int GetRobotPort(string name)
        {
            string port = Value(Request("DNS {Robot " + name + "}"), "Port");
            // -1 when the reply has no Port. A non-numeric Port makes Convert throw.
            return port == null ? -1 : Convert.ToInt32(port);
        }

        public float GetSignalStrength(string name)
        {
            string strength = Value(Request("GETSS {Robot " + name + "}"), "Strength");
            // NaN when the reply has no Strength.
            return strength == null ? float.NaN : Convert.ToSingle(strength, CultureInfo.InvariantCulture);
        }

        /// <summary>A line to the WSS control link and the line it answers.</summary>
        private string Request(string line)
        {
            lock (wssLock)
            {
                WriteLine("WSS", line);
                NetworkStream stream;
                lock (links)
                {
                    // "" when there is no WSS link. WriteLine has already dropped the line in that
                    // case.
                    if (!links.TryGetValue("WSS", out stream)) return "";
                }
                return ReadLine(stream) ?? "";
            }
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int c;
            // Reads one byte at a time, so nothing after the newline is consumed. This keeps an
            // IMG payload intact. A CR is dropped, and end of stream returns null even after a
            // partial line.
            while ((c = stream.ReadByte()) != '\n')
            {
                if (c < 0) return null;
                if (c != '\r') line.Append((char)c);
            }
            return line.ToString();
        }

        /// <summary>The value of "{Key value}" in a line, or null.</summary>
        public static string Value(string line, string key)
        {
            int start = line.IndexOf("{" + key + " ");
            if (start < 0) return null;
            // Key "Port" in "DNS {Robot A} {Port 5000}" finds "{Port ", skips 6 characters and
            // gives "5000". Only the first match counts.
            start += key.Length + 2;
            int end = line.IndexOf('}', start);
            return end < 0 ? null : line.Substring(start, end - start).Trim();
        }

        private static float Number(string line, string key)
        {
            float number;
            // A field that is missing or does not read counts 0.
            return float.TryParse(Value(line, key), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;   // a field that is missing or does not read counts 0
        }

        /// <summary>Reads a robot's link and posts what it says to the main port.</summary>
        private void Read(Stream stream)
        {
            string line;
            while ((line = ReadLine(stream)) != null)
            {
                if (line.StartsWith("STA "))
                {
                    STA_MSG sta = new STA_MSG();
                    sta.Body.botStatus.Type = Value(line, "Type") ?? "";
                    sta.Body.botStatus.TimeStamp = Number(line, "Time");
                    sta.Body.botStatus.LightOn = Value(line, "LightToggle") == "True";
                    sta.Body.botStatus.LightIntensity = Number(line, "LightIntensity");
                    sta.Body.botStatus.Battery = (int)Number(line, "Battery");
                    sta.Body.botStatus.ViewNum = (int)Number(line, "View");
                    _mainPort.Post(sta);
                }
                else if (line.StartsWith("SEN ") && Value(line, "Type") == "GPS")
                {
                    GPS_MSG gps = new GPS_MSG();
                    ReadGPS(line, gps.Body.gps);
                    _mainPort.Post(gps);
                }
                else if (line.StartsWith("IMG "))
                {
                    // A missing Size gives an empty buffer, which Image.FromStream rejects. The
                    // exception ends this link's thread.
                    byte[] jpeg = new byte[(int)Number(line, "Size")];
                    int offset = 0;
                    while (offset < jpeg.Length)
                    {
                        int read = stream.Read(jpeg, offset, jpeg.Length - offset);
                        // If the stream closes partway through an image, reading stops for good.
                        if (read <= 0) return;
                        offset += read;
                    }
                    _mainPort.Post(new IMAGE_MSG(Image.FromStream(new MemoryStream(jpeg))));
                }
            }
        }

        /// <summary>Reads "{Time t} {Name n} {Latitude deg,min,N} {Longitude deg,min,W} {Fix f} {Satellites s}".</summary>
        public static void ReadGPS(string line, GPS gps)
        {
            gps.TimeStamp = Number(line, "Time");
            gps.Name = Value(line, "Name") ?? "";
            // A missing field counts as 0,0. "{Latitude 39,8.5,N}" gives 39 degrees, 8.5 minutes
            // and 'N'. A value with fewer than three parts throws.
            string[] latitude = (Value(line, "Latitude") ?? "0,0,N").Split(',');
            string[] longitude = (Value(line, "Longitude") ?? "0,0,E").Split(',');
            gps.LatitudeDegrees = Convert.ToInt32(latitude[0]);
            gps.LatitudeMinutes = Convert.ToSingle(latitude[1], CultureInfo.InvariantCulture);
            gps.LatitudeCardinal = latitude[2][0];
            gps.LongitudeDegrees = Convert.ToInt32(longitude[0]);
            gps.LongitudeMinutes = Convert.ToSingle(longitude[1], CultureInfo.InvariantCulture);
            gps.LongitudeCardinal = longitude[2][0];
            gps.Fix = (int)Number(line, "Fix");
            gps.Satellites = (int)Number(line, "Satellites");
        }
    }
}
