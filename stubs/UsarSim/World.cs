// Stand-in for USARSim's world (a game's server): a small walled map with its start poses, the bots
// that have been spawned in it, and the radio model that the Wireless Simulation Server uses.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UsarSim
{
    public class Pose
    {
        public string Name;
        public float X, Y, Z, Roll, Pitch, Yaw;

        public string Location { get { return Triple(X, Y, Z); } }
        public string Rotation { get { return Triple(Roll, Pitch, Yaw); } }

        public static string Triple(float a, float b, float c)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00},{1:0.00},{2:0.00}", a, b, c);
        }

        public static float[] Parse(string triple)
        {
            string[] parts = triple.Split(',');
            float[] values = new float[3];
            for (int i = 0; i < 3 && i < parts.Length; i++) values[i] = float.Parse(parts[i].Trim(), CultureInfo.InvariantCulture);
            return values;
        }

        public float DistanceTo(Pose other)
        {
            return (float)Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));
        }
    }

    public class World
    {
        /// <summary>The map's lower corner and cell size, in metres.</summary>
        public const double XLow = -20, YLow = -20, Resolution = 0.25;
        public const float Size = 40;

        public readonly List<Pose> StartPoses = new List<Pose>();
        public readonly Dictionary<string, Pose> Bots = new Dictionary<string, Pose>();
        public readonly Dictionary<string, string> BotClasses = new Dictionary<string, string>();

        /// <summary>Where a bot has been sent (WAYPOINT on the game-bot port), by name.</summary>
        public readonly Dictionary<string, float[]> Waypoints = new Dictionary<string, float[]>();

        /// <summary>Lines that the bots report on the game-bot port.</summary>
        public event Action<string> Reported;

        public void Report(string line)
        {
            if (Reported != null) Reported(line);
        }

        public World()
        {
            StartPoses.Add(new Pose { Name = "CommStation", X = 0f, Y = 0f, Z = 1.8f });
            StartPoses.Add(new Pose { Name = "PlayerStart1", X = 4.5f, Y = -2f, Z = 1.8f, Yaw = 1.57f });
            StartPoses.Add(new Pose { Name = "PlayerStart2", X = -6f, Y = 3.5f, Z = 1.8f, Yaw = 3.14f });
        }

        /// <summary>Puts a bot in the world; a name can be spawned once.</summary>
        public bool Spawn(string className, string name, string location, string rotation)
        {
            float[] l = Pose.Parse(location), r = Pose.Parse(rotation);
            lock (Bots)
            {
                if (Bots.ContainsKey(name)) return false;
                Bots[name] = new Pose { Name = name, X = l[0], Y = l[1], Z = l[2], Roll = r[0], Pitch = r[1], Yaw = r[2] };
                BotClasses[name] = className;
                return true;
            }
        }

        public Pose Bot(string name)
        {
            lock (Bots)
            {
                Pose pose;
                return Bots.TryGetValue(name, out pose) ? pose : null;
            }
        }

        /// <summary>Walls: the map's border and two inner walls with doorways.</summary>
        public static bool Occupied(double x, double y)
        {
            if (Math.Abs(x) >= Size / 2 - 0.3 || Math.Abs(y) >= Size / 2 - 0.3) return true;
            if (Math.Abs(x - 8) < 0.15 && Math.Abs(y) > 1.5) return true;
            if (Math.Abs(y + 8) < 0.15 && x < 8 && Math.Abs(x + 4) > 1.5) return true;
            return false;
        }

        /// <summary>Received signal strength in dBm between two points: log-distance path loss.</summary>
        public static float Signal(Pose a, Pose b)
        {
            return (float)(-40 - 40 * Math.Log10(Math.Max(1.0, a.DistanceTo(b))));
        }
    }
}
