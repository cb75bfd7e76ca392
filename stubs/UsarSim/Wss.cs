// Stand-in for USARSim's Wireless Simulation Server: a control port that takes text lines
//   INIT {Robot name} {Port p}  -> INITREPLY {Status OK}
//   DNS {Robot name}            -> DNSREPLY {Robot name} {Port p}   (the robot's own WSS port)
//   GETSS {Robot name}          -> GETSSREPLY {Robot name} {Strength s}  (comm station to robot, dBm)
// and one port per robot whose connection is the link to that robot (the RoboCup 2009 GUI's robots,
// then the 2008 GUI's AirRobots). It also runs the robots: every tenth of a second they move; every
// second each linked robot sends RSS and, while mapping, MAP from its second RSS on (the GUI fills its
// signal grid first); a robot asked for an image sends one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Threading;

namespace UsarSim
{
    public class Wss : LineServer
    {
        private readonly World _world;
        private readonly int _port;
        private Timer _clock;
        private int _ticks;

        public Wss(World world, int port, float cutOff, IEnumerable<string> robots, IEnumerable<string> airRobots = null)
        {
            _world = world;
            _port = port;
            CutOff = cutOff;
            AirRobots = new List<AirRobot>();
            foreach (string name in airRobots ?? new string[0]) AirRobots.Add(new AirRobot(world, name));
            Robots = new List<Robot>();
            foreach (string spec in robots)
            {
                string[] parts = spec.Split(':');
                int number = Robots.Count + 1;
                Pose start = world.StartPoses[Math.Min(number, world.StartPoses.Count - 1)];
                Robots.Add(new Robot(this, number, parts[0], parts.Length > 1 ? parts[1] : "P2AT", start));
            }
        }

        public List<Robot> Robots { get; private set; }
        public List<AirRobot> AirRobots { get; private set; }
        public float CutOff { get; private set; }
        public Dictionary<string, int> Registered = new Dictionary<string, int>();

        /// <summary>Where the comm station stands: the spawned comm station, else its start pose.</summary>
        public Pose Station
        {
            get
            {
                lock (_world.Bots)
                    foreach (KeyValuePair<string, string> bot in _world.BotClasses)
                        if (bot.Value == "USARBot.ComStation") return _world.Bots[bot.Key];
                return _world.StartPoses[0];
            }
        }

        public Robot Robot(string name)
        {
            return Robots.Find(delegate(Robot r) { return r.Name == name; });
        }

        public int RobotPort(Robot robot) { return _port + robot.Number; }

        public AirRobot AirRobot(string name)
        {
            return AirRobots.Find(delegate(AirRobot r) { return r.Name == name; });
        }

        public int AirRobotPort(AirRobot robot) { return _port + Robots.Count + 1 + AirRobots.IndexOf(robot); }

        public void Start()
        {
            Listen(_port, ServeLines);
            foreach (Robot robot in Robots)
            {
                Robot r = robot;
                Listen(RobotPort(r), delegate(TcpClient client) { r.Attach(client); });
            }
            foreach (AirRobot airRobot in AirRobots)
            {
                AirRobot a = airRobot;
                Listen(AirRobotPort(a), delegate(TcpClient client) { a.Attach(client); });
            }
            _clock = new Timer(Tick, null, 100, 100);
        }

        public override void Stop()
        {
            if (_clock != null) _clock.Dispose();
            base.Stop();
        }

        public override string Answer(string line)
        {
            string command = line.Split(' ')[0];
            string name = Value(line, "Robot");
            Robot robot = name == null ? null : Robot(name);
            AirRobot airRobot = name == null ? null : AirRobot(name);
            Pose pose = robot != null ? robot.Pose : airRobot != null ? airRobot.Pose : null;
            if (command == "INIT")
            {
                lock (Registered) Registered[name ?? ""] = Convert.ToInt32(Value(line, "Port") ?? "0");
                return "INITREPLY {Status OK}";
            }
            if (command == "DNS")
                return "DNSREPLY {Robot " + name + "} {Port " + (robot != null ? RobotPort(robot) : airRobot != null ? AirRobotPort(airRobot) : -1) + "}";
            if (command == "GETSS")
            {
                if (pose == null) return "GETSSREPLY {Robot " + name + "} {Error unknown robot}";
                return "GETSSREPLY {Robot " + name + "} {Strength " + World.Signal(Station, pose).ToString("0.00", CultureInfo.InvariantCulture) + "}";
            }
            return "ERR {Reason unknown command " + command + "}";
        }

        private void Tick(object state)
        {
            if (!Monitor.TryEnter(Robots)) return;
            try { Step(Interlocked.Increment(ref _ticks)); }
            finally { Monitor.Exit(Robots); }
        }

        private void Step(int tick)
        {
            foreach (Robot robot in Robots)
            {
                robot.Move(0.1f);
                if (!robot.Linked) continue;
                if (tick % 10 == 0)
                {
                    robot.SendToStation(robot.SignalFrame());
                    if (robot.Mapping && robot.SignalReports > 1) robot.SendToStation(robot.MapFrame());
                }
                if (tick % 2 == 0 && robot.TakeImageRequest()) robot.SendToStation(robot.ImageFrame());
            }
            foreach (AirRobot airRobot in AirRobots)
            {
                airRobot.Move(0.1f);
                if (tick % 2 == 0) airRobot.Report(tick % 10 == 0);
            }
        }
    }
}
