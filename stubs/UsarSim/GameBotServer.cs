// Stand-in for USARSim's game-bot port: line commands in USARSim's "CMD {Key value} ..." form.
//   GETSTARTPOSES                                   -> NFO {StartPoses n} {Name x,y,z r,p,y} ...
//   INIT {ClassName c} {Name n} {Location x,y,z} {Rotation r,p,y}
//                                                   -> NFO {Spawned n} {Location x,y,z}  (or ERR {Reason ..})
//   CHVIEW {Robot n} {Camera c} {Client ip}         -> NFO {View n} {Camera c}
//   WAYPOINT {Robot n} {Location x,y}               -> NFO {Waypoint n}  (the bot flies there)
// and passes on the lines that the bots report (MISSTA) to every client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UsarSim
{
    public class GameBotServer
    {
        private readonly World _world;
        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public GameBotServer(World world, int port)
        {
            _world = world;
            _listener = new TcpListener(IPAddress.Loopback, port);
            world.Reported += Broadcast;
        }

        /// <summary>Sends a line to every client of the game-bot port.</summary>
        private void Broadcast(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            lock (_clients)
                foreach (TcpClient client in _clients)
                {
                    try { lock (client) client.GetStream().Write(bytes, 0, bytes.Length); }
                    catch (Exception) { }
                }
        }

        public string CurrentView { get; private set; }

        public void Start()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients) foreach (TcpClient c in _clients) c.Close();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients) _clients.Add(client);
                    new Thread(delegate() { Serve(client); }) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    byte[] reply = Encoding.ASCII.GetBytes(Answer(line) + "\r\n");
                    lock (client) client.GetStream().Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { }
            finally
            {
                lock (_clients) _clients.Remove(client);
                client.Close();
            }
        }

        /// <summary>The value of "{Key value}" in a command line, or null.</summary>
        public static string Value(string line, string key)
        {
            int start = line.IndexOf("{" + key + " ");
            if (start < 0) return null;
            start += key.Length + 2;
            int end = line.IndexOf('}', start);
            return end < 0 ? null : line.Substring(start, end - start).Trim();
        }

        public string Answer(string line)
        {
            string command = line.Split(' ')[0].Trim();
            if (command == "GETSTARTPOSES")
            {
                StringBuilder reply = new StringBuilder("NFO {StartPoses " + _world.StartPoses.Count + "}");
                foreach (Pose p in _world.StartPoses) reply.Append(" {" + p.Name + " " + p.Location + " " + p.Rotation + "}");
                return reply.ToString();
            }
            if (command == "INIT")
            {
                string name = Value(line, "Name"), location = Value(line, "Location"), rotation = Value(line, "Rotation") ?? "0,0,0";
                if (name == null || location == null) return "ERR {Reason INIT needs a Name and a Location}";
                if (!_world.Spawn(Value(line, "ClassName") ?? "USARBot.P2AT", name, location, rotation))
                    return "ERR {Reason " + name + " is already spawned}";
                return "NFO {Spawned " + name + "} {Location " + _world.Bot(name).Location + "}";
            }
            if (command == "CHVIEW")
            {
                CurrentView = Value(line, "Robot");
                return "NFO {View " + CurrentView + "} {Camera " + Value(line, "Camera") + "}";
            }
            if (command == "WAYPOINT")
            {
                string robot = Value(line, "Robot");
                float[] target = Pose.Parse(Value(line, "Location") ?? "0,0");
                lock (_world.Waypoints) _world.Waypoints[robot] = target;
                return "NFO {Waypoint " + robot + "}";
            }
            return "ERR {Reason unknown command " + command + "}";
        }
    }
}
