// Stand-in for a robot behind the Wireless Simulation Server (a device): it lives in the stand-in
// world, moves on its drive commands, and talks to the comm station over its WSS link in the binary
// frames that the RoboCup 2009 GUI's RobotConnector reads:
//   to the GUI:   RTP type | RSS n floats + battery int | MAP xLow yLow res (doubles) x y (floats) n
//                 (prob float, x double, y double)... | IMG length int + JPEG | REL relayed frames
//   from the GUI: SKD speed turn | ARD x y z yaw | WAY x y | INI | SPG | MON | MOF | IMR | REL
// A frame goes straight to the comm station while its signal holds; otherwise as REL through a robot
// that hears both.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UsarSim
{
    public class Robot
    {
        public const int FullBattery = 1200;
        private readonly Wss _wss;
        private readonly Pose _start;
        private readonly object _lock = new object();
        private readonly Dictionary<string, int> _serials = new Dictionary<string, int>();
        private readonly Dictionary<string, int> _relaysSeen = new Dictionary<string, int>();
        private NetworkStream _link;
        private float _speed, _turn, _vx, _vy, _vz, _yawRate;
        private float[] _waypoint;
        private DateTime _batteryStart = DateTime.Now;
        private int _imagesAsked;

        public Robot(Wss wss, int number, string name, string type, Pose start)
        {
            _wss = wss;
            Number = number;
            Name = name;
            Type = type;
            _start = start;
            Pose = new Pose { Name = name, X = start.X, Y = start.Y, Z = start.Z, Yaw = start.Yaw };
            Mapping = true;
        }

        public int Number { get; private set; }
        public string Name { get; private set; }
        public string Type { get; private set; }
        public Pose Pose { get; private set; }
        public bool Mapping { get; private set; }
        public int Initialized { get; private set; }
        private readonly Dictionary<string, int> _received = new Dictionary<string, int>();

        /// <summary>How many commands of a kind the robot has carried out.</summary>
        public int Count(string op)
        {
            lock (_lock) return _received.ContainsKey(op) ? _received[op] : 0;
        }
        public int Relayed { get; private set; }

        /// <summary>Seconds of battery left; it runs down in real time from its last INI.</summary>
        public int Battery
        {
            get { return Math.Max(0, BatteryAtStart - (int)(DateTime.Now - _batteryStart).TotalSeconds); }
        }
        public int BatteryAtStart = FullBattery;

        public bool Linked { get { return _link != null; } }

        /// <summary>Signal reports (RSS) sent since the GUI linked to the robot.</summary>
        public int SignalReports { get; private set; }

        /// <summary>The GUI has opened this robot's WSS port: the robot tells its type, then reads commands.</summary>
        public void Attach(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            lock (_lock) _link = stream;
            SignalReports = 0;
            Write(stream, Frame("RTP", new byte[] { (byte)Type[0] }));
            try
            {
                while (true) Execute(stream, ReadOpCode(stream));
            }
            catch (Exception) { }
            lock (_lock) if (_link == stream) _link = null;
            client.Close();
        }

        private static string ReadOpCode(Stream stream)
        {
            return Encoding.ASCII.GetString(ReadBytes(stream, 3));
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read <= 0) throw new EndOfStreamException();
                offset += read;
            }
            return buffer;
        }

        /// <summary>Reads one command's body and carries it out.</summary>
        private void Execute(Stream stream, string op)
        {
            if (op == "REL")
            {
                byte[] kinds = ReadBytes(stream, _wss.Robots.Count + 1);
                int serial = BitConverter.ToInt32(ReadBytes(stream, 4), 0);
                byte[] payload = ReadBytes(stream, BitConverter.ToInt32(ReadBytes(stream, 4), 0));
                Relay(kinds, serial, payload);
                return;
            }
            int length = op == "SKD" || op == "WAY" ? 8 : op == "ARD" ? 16 : 0;
            Command(op, ReadBytes(stream, length));
        }

        /// <summary>A REL frame from the GUI: carried out here if this robot is its end, else passed on.</summary>
        private void Relay(byte[] kinds, int serial, byte[] payload)
        {
            string op = Encoding.ASCII.GetString(payload, 0, 3);
            lock (_relaysSeen)
            {
                int seen;
                if (_relaysSeen.TryGetValue(op, out seen) && seen >= serial) return;
                _relaysSeen[op] = serial;
            }
            int target = Array.IndexOf(kinds, (byte)'G');
            Robot end = target == Number ? this : target >= 1 && target <= _wss.Robots.Count ? _wss.Robots[target - 1] : null;
            if (end == null || (end != this && World.Signal(Pose, end.Pose) <= _wss.CutOff * 0.95f)) return;
            byte[] body = new byte[payload.Length - 3];
            Array.Copy(payload, 3, body, 0, body.Length);
            if (end != this) Relayed++;
            end.Command(op, body);
        }

        public void Command(string op, byte[] body)
        {
            lock (_lock)
            {
                _received[op] = (_received.ContainsKey(op) ? _received[op] : 0) + 1;
                if (op == "SKD")
                {
                    _speed = BitConverter.ToSingle(body, 0);
                    _turn = BitConverter.ToSingle(body, 4);
                    _waypoint = null;
                }
                else if (op == "ARD")
                {
                    _vx = BitConverter.ToSingle(body, 0);
                    _vy = BitConverter.ToSingle(body, 4);
                    _vz = BitConverter.ToSingle(body, 8);
                    _yawRate = BitConverter.ToSingle(body, 12);
                    _waypoint = null;
                }
                else if (op == "WAY") _waypoint = new float[] { BitConverter.ToSingle(body, 0), BitConverter.ToSingle(body, 4) };
                else if (op == "INI")
                {
                    Initialized++;
                    _batteryStart = DateTime.Now;
                    _speed = _turn = _vx = _vy = _vz = _yawRate = 0;
                    Mapping = true;
                }
                else if (op == "SPG")
                {
                    _speed = _turn = _vx = _vy = _vz = _yawRate = 0;
                    _waypoint = null;
                    Pose.X = _start.X;
                    Pose.Y = _start.Y;
                    Pose.Z = _start.Z;
                    Pose.Yaw = _start.Yaw;
                }
                else if (op == "MON") Mapping = true;
                else if (op == "MOF") Mapping = false;
                else if (op == "IMR") _imagesAsked++;
            }
        }

        /// <summary>Moves the robot for dt seconds: skid steering, flight, or towards its waypoint.</summary>
        public void Move(float dt)
        {
            lock (_lock)
            {
                float nx = Pose.X, ny = Pose.Y;
                if (_waypoint != null)
                {
                    float dx = _waypoint[0] - Pose.X, dy = _waypoint[1] - Pose.Y;
                    float distance = (float)Math.Sqrt(dx * dx + dy * dy);
                    if (distance < 0.25f) _waypoint = null;
                    else
                    {
                        float step = Math.Min(distance, 1.0f * dt);
                        nx += dx / distance * step;
                        ny += dy / distance * step;
                        Pose.Yaw = (float)Math.Atan2(dy, dx);
                    }
                }
                else if (Type == "AirRobot")
                {
                    Pose.Yaw += _yawRate * dt;
                    nx += (float)(_vx * Math.Cos(Pose.Yaw) - _vy * Math.Sin(Pose.Yaw)) * dt;
                    ny += (float)(_vx * Math.Sin(Pose.Yaw) + _vy * Math.Cos(Pose.Yaw)) * dt;
                    Pose.Z = Math.Max(0.5f, Pose.Z + _vz * dt);
                }
                else
                {
                    Pose.Yaw += _turn / 0.5f * dt;
                    nx += (float)(_speed * Math.Cos(Pose.Yaw)) * dt;
                    ny += (float)(_speed * Math.Sin(Pose.Yaw)) * dt;
                }
                if (Type == "AirRobot" || !World.Occupied(nx, ny))
                {
                    Pose.X = nx;
                    Pose.Y = ny;
                }
            }
        }

        public bool Moving
        {
            get { lock (_lock) return _waypoint != null || _speed != 0 || _turn != 0 || _vx != 0 || _vy != 0 || _vz != 0 || _yawRate != 0; }
        }

        /// <summary>Signal strengths to the comm station and to each other robot, then the battery.</summary>
        public byte[] SignalFrame()
        {
            SignalReports++;
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            w.Write(World.Signal(Pose, _wss.Station));
            foreach (Robot other in _wss.Robots)
                if (other != this) w.Write(World.Signal(Pose, other.Pose));
            w.Write(Battery);
            return Frame("RSS", body.ToArray());
        }

        /// <summary>The map cells within 3 m: occupied (1) on the walls, cleared (0) elsewhere.</summary>
        public byte[] MapFrame()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            float x = Pose.X, y = Pose.Y;
            w.Write(World.XLow);
            w.Write(World.YLow);
            w.Write(World.Resolution);
            w.Write(x);
            w.Write(y);
            List<double[]> cells = new List<double[]>();
            for (double cx = Math.Round(x / World.Resolution) * World.Resolution - 3; cx <= x + 3; cx += World.Resolution)
                for (double cy = Math.Round(y / World.Resolution) * World.Resolution - 3; cy <= y + 3; cy += World.Resolution)
                    if ((cx - x) * (cx - x) + (cy - y) * (cy - y) <= 9)
                        cells.Add(new double[] { World.Occupied(cx, cy) ? 1 : 0, cx, cy });
            w.Write(cells.Count);
            foreach (double[] cell in cells)
            {
                w.Write((float)cell[0]);
                w.Write(cell[1]);
                w.Write(cell[2]);
            }
            return Frame("MAP", body.ToArray());
        }

        /// <summary>A camera picture: the robot's name, position and the time drawn on it.</summary>
        public byte[] ImageFrame()
        {
            byte[] jpeg = Picture(Name + " (" + Type + ")", Pose);
            byte[] body = new byte[4 + jpeg.Length];
            BitConverter.GetBytes(jpeg.Length).CopyTo(body, 0);
            jpeg.CopyTo(body, 4);
            return Frame("IMG", body);
        }

        /// <summary>A JPEG picture with a label, a position and the time drawn on it.</summary>
        public static byte[] Picture(string label, Pose pose)
        {
            MemoryStream jpeg = new MemoryStream();
            using (Bitmap picture = new Bitmap(160, 120))
            using (Graphics g = Graphics.FromImage(picture))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            {
                g.Clear(Color.FromArgb(90, 110, 140));
                g.FillRectangle(Brushes.DimGray, 0, 80, 160, 40);
                g.DrawString(label, font, Brushes.White, 4, 4);
                g.DrawString(pose.Location, font, Brushes.White, 4, 20);
                g.DrawString(DateTime.Now.ToString("HH:mm:ss.f"), font, Brushes.White, 4, 36);
                picture.Save(jpeg, ImageFormat.Jpeg);
            }
            return jpeg.ToArray();
        }

        public bool TakeImageRequest()
        {
            lock (_lock)
            {
                if (_imagesAsked == 0) return false;
                _imagesAsked = 0;
                return true;
            }
        }

        public static byte[] Frame(string op, byte[] body)
        {
            byte[] frame = new byte[3 + body.Length];
            Encoding.ASCII.GetBytes(op).CopyTo(frame, 0);
            body.CopyTo(frame, 3);
            return frame;
        }

        /// <summary>Sends a frame to the comm station, straight or relayed through another robot.</summary>
        public void SendToStation(byte[] frame)
        {
            float cut = _wss.CutOff * 0.95f;
            if (World.Signal(Pose, _wss.Station) > cut)
            {
                Write(_link, frame);
                return;
            }
            foreach (Robot relay in _wss.Robots)
            {
                if (relay == this || !relay.Linked || World.Signal(relay.Pose, _wss.Station) <= cut || World.Signal(Pose, relay.Pose) <= cut)
                    continue;
                int n = _wss.Robots.Count;
                string op = Encoding.ASCII.GetString(frame, 0, 3);
                int serial;
                lock (_serials) _serials[op] = serial = (_serials.ContainsKey(op) ? _serials[op] : 0) + 1;
                byte[] rel = new byte[3 + n + 1 + 8 + frame.Length];
                Encoding.ASCII.GetBytes("REL").CopyTo(rel, 0);
                for (int c = 0; c <= n; c++) rel[3 + c] = (byte)'N';
                rel[3] = (byte)'G';
                rel[3 + Number] = (byte)'I';
                rel[3 + relay.Number] = (byte)'S';
                BitConverter.GetBytes(serial).CopyTo(rel, 3 + n + 1);
                BitConverter.GetBytes(frame.Length).CopyTo(rel, 3 + n + 1 + 4);
                frame.CopyTo(rel, 3 + n + 1 + 8);
                relay.Write(relay._link, rel);
                return;
            }
        }

        private void Write(NetworkStream stream, byte[] frame)
        {
            if (stream == null) return;
            try { lock (stream) stream.Write(frame, 0, frame.Length); }
            catch (Exception) { }
        }
    }
}
