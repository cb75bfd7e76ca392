// The controller stand-ins' line link to USARSim's game-bot port: each line read goes to a CCR port,
// and the end of the link to another, so that the service handles them in its interleave.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.Services.RoboCupGUI;

namespace DssHost
{
    public class GameBotClosed { }

    /// <summary>What the controller stand-ins share: their link to the game-bot port, read in their interleave.</summary>
    public abstract class GameBotController : DsspServiceBase
    {
        protected readonly Port<string> GameBotLines = new Port<string>();
        protected readonly Port<GameBotClosed> GameBotClosedPort = new Port<GameBotClosed>();
        private GameBotLink _link;

        protected GameBotController(DsspServiceCreationPort creationPort) : base(creationPort) { }

        protected bool Linked { get { return _link != null; } }

        protected void Send(string line)
        {
            if (_link != null) _link.Send(line);
        }

        /// <summary>Opens the link, closing an earlier one; false, and logged, where USARSim cannot be reached.</summary>
        protected bool OpenLink(string ip, int port)
        {
            CloseLink();
            try
            {
                _link = new GameBotLink(ip, port, GameBotLines, GameBotClosedPort);
                return true;
            }
            catch (Exception e)
            {
                LogError("cannot reach USARSim at " + ip + ":" + port + ": " + e.Message);
                return false;
            }
        }

        protected void CloseLink()
        {
            if (_link != null) _link.Close();
            _link = null;
        }

        protected void DropHandler(DsspDefaultDrop drop)
        {
            CloseLink();
            DefaultDropHandler(drop);
        }
    }

    public class GameBotLink
    {
        private readonly TcpClient _client;
        private readonly StreamWriter _writer;

        public GameBotLink(string ip, int port, Port<string> lines, Port<GameBotClosed> closed)
        {
            _client = new TcpClient();
            _client.Connect(ip, port);
            _writer = new StreamWriter(_client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            StreamReader reader = new StreamReader(_client.GetStream(), Encoding.ASCII);
            new Thread(delegate()
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null) lines.Post(line);
                }
                catch (Exception) { }
                closed.Post(new GameBotClosed());
            }) { IsBackground = true }.Start();
        }

        public void Send(string line)
        {
            try { lock (_writer) _writer.WriteLine(line); }
            catch (Exception e) { Console.Error.WriteLine("GameBotLink: " + e.Message); }
        }

        public void Close()
        {
            _client.Close();
        }

        /// <summary>The value of "{Key value}" in a game-bot line, or null.</summary>
        public static string Value(string line, string key)
        {
            int start = line.IndexOf("{" + key + " ");
            if (start < 0) return null;
            start += key.Length + 2;
            int end = line.IndexOf('}', start);
            return end < 0 ? null : line.Substring(start, end - start).Trim();
        }

        /// <summary>Reads "NFO {StartPoses n} {Name x,y,z r,p,y} ..." into start poses.</summary>
        public static List<StartPoses> ReadStartPoses(string line)
        {
            List<StartPoses> poses = new List<StartPoses>();
            foreach (Match m in Regex.Matches(line, @"\{(\S+) (-?[\d.]+),(-?[\d.]+),(-?[\d.]+) (-?[\d.]+),(-?[\d.]+),(-?[\d.]+)\}"))
            {
                float[] n = new float[8];
                for (int g = 2; g <= 7; g++) n[g] = float.Parse(m.Groups[g].Value, CultureInfo.InvariantCulture);
                poses.Add(new StartPoses { Name = m.Groups[1].Value, xPos = n[2], yPos = n[3], zPos = n[4], xRot = n[5], yRot = n[6], zRot = n[7] });
            }
            return poses;
        }
    }
}
