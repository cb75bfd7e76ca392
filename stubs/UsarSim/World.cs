// Stand-in for USARSim's world (a game's server): a small map with its start poses and the bots that
// have been spawned in it.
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
    }

    public class World
    {
        public readonly List<Pose> StartPoses = new List<Pose>();
        public readonly Dictionary<string, Pose> Bots = new Dictionary<string, Pose>();
        public readonly Dictionary<string, string> BotClasses = new Dictionary<string, string>();

        public World()
        {
            StartPoses.Add(new Pose { Name = "CommStation", X = 0f, Y = 0f, Z = 1.8f });
            StartPoses.Add(new Pose { Name = "PlayerStart1", X = 4.5f, Y = -2f, Z = 1.8f, Yaw = 1.57f });
            StartPoses.Add(new Pose { Name = "PlayerStart2", X = -6f, Y = 3.5f, Z = 1.8f, Yaw = 3.14f });
        }

        /// <summary>Puts a bot in the world; a name can be spawned once.</summary>
        public bool Spawn(string className, string name, string location, string rotation)
        {
            lock (Bots)
            {
                if (Bots.ContainsKey(name)) return false;
                float[] l = Pose.Parse(location), r = Pose.Parse(rotation);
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
    }
}
