// Stand-in for the AirRobot of the RoboCup GUI (2008) behind the Wireless Simulation Server (a device).
// It flies as the bot of its name that the game-bot port spawned, and talks over its WSS link in lines:
//   to the GUI:   STA {Type AirRobot} {Time t} {LightToggle False} {LightIntensity 0} {Battery b} {View 0}
//                 SEN {Time t} {Type GPS} {Name GPS} {Latitude deg,min,N} {Longitude deg,min,E} {Fix 1} {Satellites 8}
//                 IMG {Size n} and n bytes of JPEG: the camera's picture, the next one after each IOK
//   from the GUI: ADR forward altitude lateral yaw true   (per cent of 5 m/s and of 90 degrees/s)
//                 (and it flies to the waypoint that the game-bot port gives it, until the next ADR)
//                 MIS package 1 link value order | GET MisPkg | IOK | CAC robot Camera ip
// Once asked for its mission package it reports it on the game-bot port every second:
//   MISSTA {Time t} {Name CameraPanTilt} {Link 1} {Value v} {Torque 0} {Link 2} {Value v} {Torque 0}
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace UsarSim
{
    public class AirRobot
    {
        /// <summary>GPS origin (minutes) and metres per minute of latitude and longitude.</summary>
        public const double Latitude0 = 49 * 60 + 54, Longitude0 = 8 * 60 + 39, NorthMetres = 11120 / 6.0, EastMetres = 7167 / 6.0;

        private readonly World _world;
        private readonly DateTime _start = DateTime.Now;
        private readonly float[] _links = new float[3];
        private NetworkStream _link;
        private float _forward, _up, _lateral, _yawRate;
        private bool _imageAsked, _packageAsked;

        public AirRobot(World world, string name)
        {
            _world = world;
            Name = name;
            Camera = name;
        }

        public string Name { get; private set; }
        public string Camera { get; private set; }
        public int Battery = Robot.FullBattery;

        /// <summary>Where it flies: the spawned bot of its name, or null before it is spawned.</summary>
        public Pose Pose { get { return _world.Bot(Name); } }

        public bool Linked { get { return _link != null; } }

        public float Link(int id) { lock (_links) return _links[id]; }

        private float Time { get { return (float)(DateTime.Now - _start).TotalSeconds; } }

        public void Attach(TcpClient client)
        {
            _link = client.GetStream();
            _imageAsked = true;
            try
            {
                StreamReader reader = new StreamReader(_link, Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null) Command(line.Trim().Split(' '));
            }
            catch (Exception) { }
            _link = null;
            client.Close();
        }

        private static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        private void Command(string[] words)
        {
            if (words[0] == "ADR" && words.Length >= 5)
            {
                lock (_world.Waypoints) _world.Waypoints.Remove(Name);
                _forward = Number(words[1]) / 100 * 5;
                _up = Number(words[2]) / 100 * 5;
                _lateral = Number(words[3]) / 100 * 5;
                _yawRate = Number(words[4]) / 100 * 1.5708f;
            }
            else if (words[0] == "MIS" && words.Length >= 5)
            {
                int id = Convert.ToInt32(words[3]);
                if (id >= 1 && id < _links.Length) lock (_links) _links[id] = Number(words[4]);
            }
            else if (words[0] == "GET" && words.Length >= 2 && words[1] == "MisPkg") _packageAsked = true;
            else if (words[0] == "IOK") _imageAsked = true;
            else if (words[0] == "CAC" && words.Length >= 2) Camera = words[1];
        }

        public void Move(float dt)
        {
            Pose pose = Pose;
            if (pose == null) return;
            float[] target;
            lock (_world.Waypoints) _world.Waypoints.TryGetValue(Name, out target);
            if (target != null)
            {
                float dx = target[0] - pose.X, dy = target[1] - pose.Y, distance = (float)Math.Sqrt(dx * dx + dy * dy);
                float step = Math.Min(distance, 2f * dt);
                if (distance > 0.01f)
                {
                    pose.X += dx / distance * step;
                    pose.Y += dy / distance * step;
                }
                return;
            }
            pose.Yaw += _yawRate * dt;
            pose.X += (float)(_forward * Math.Cos(pose.Yaw) - _lateral * Math.Sin(pose.Yaw)) * dt;
            pose.Y += (float)(_forward * Math.Sin(pose.Yaw) + _lateral * Math.Cos(pose.Yaw)) * dt;
            pose.Z = Math.Max(0.5f, pose.Z + _up * dt);
        }

        /// <summary>The GPS line for where it is: minutes north and east of the origin.</summary>
        public string GpsLine()
        {
            Pose pose = Pose;
            double north = Latitude0 + pose.X / NorthMetres, east = Longitude0 + pose.Y / EastMetres;
            return string.Format(CultureInfo.InvariantCulture,
                "SEN {{Time {0:0.00}}} {{Type GPS}} {{Name GPS}} {{Latitude {1},{2:0.0000},N}} {{Longitude {3},{4:0.0000},E}} {{Fix 1}} {{Satellites 8}}",
                Time, (int)(north / 60), north % 60, (int)(east / 60), east % 60);
        }

        /// <summary>Every second: status, GPS and, once asked, the mission package; a picture when asked.</summary>
        public void Report(bool second)
        {
            if (Pose == null || !Linked) return;
            if (second)
            {
                Battery = Math.Max(0, Battery - 1);
                Write(Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture,
                    "STA {{Type AirRobot}} {{Time {0:0.00}}} {{LightToggle False}} {{LightIntensity 0}} {{Battery {1}}} {{View 0}}\r\n", Time, Battery)));
                Write(Encoding.ASCII.GetBytes(GpsLine() + "\r\n"));
                if (_packageAsked)
                    _world.Report(string.Format(CultureInfo.InvariantCulture,
                        "MISSTA {{Time {0:0.00}}} {{Name CameraPanTilt}} {{Link 1}} {{Value {1:0.00}}} {{Torque 0}} {{Link 2}} {{Value {2:0.00}}} {{Torque 0}}", Time, Link(1), Link(2)));
            }
            if (_imageAsked)
            {
                _imageAsked = false;
                Pose seen = _world.Bot(Camera) ?? Pose;
                byte[] jpeg = Robot.Picture(Camera + " camera", seen);
                Write(Encoding.ASCII.GetBytes("IMG {Size " + jpeg.Length + "}\r\n"));
                Write(jpeg);
            }
        }

        private void Write(byte[] bytes)
        {
            NetworkStream link = _link;
            if (link == null) return;
            try { lock (link) link.Write(bytes, 0, bytes.Length); }
            catch (Exception) { }
        }
    }
}
