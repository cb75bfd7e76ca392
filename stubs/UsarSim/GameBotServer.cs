// Stand-in for USARSim's game-bot port: line commands in USARSim's "CMD {Key value} ..." form.
//   GETSTARTPOSES                                   -> NFO {StartPoses n} {Name x,y,z r,p,y} ...
//   INIT {ClassName c} {Name n} {Location x,y,z} {Rotation r,p,y}
//                                                   -> NFO {Spawned n} {Location x,y,z}  (or ERR {Reason ..})
//   CHVIEW {Robot n} {Camera c} {Client ip}         -> NFO {View n} {Camera c}
//   WAYPOINT {Robot n} {Location x,y}               -> NFO {Waypoint n}  (the bot flies there)
// and passes on the lines that the bots report (MISSTA) to every client.
using System;
using System.Net.Sockets;
using System.Text;

namespace UsarSim
{
    public class GameBotServer : LineServer
    {
        private readonly World _world;
        private readonly int _port;

        public GameBotServer(World world, int port)
        {
            _world = world;
            _port = port;
            world.Reported += Broadcast;
        }

        /// <summary>Sends a line to every client of the game-bot port.</summary>
        private void Broadcast(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            lock (Clients)
                foreach (TcpClient client in Clients)
                {
                    try { lock (client) client.GetStream().Write(bytes, 0, bytes.Length); }
                    catch (Exception) { }
                }
        }

        public string CurrentView { get; private set; }

        public void Start()
        {
            Listen(_port, ServeLines);
        }

        public override string Answer(string line)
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
