// Stand-in for the USARSim side (a game's server), on 127.0.0.1 only, until it is stopped (Ctrl+C):
//   UsarSim.exe [--gamebot 3000] [--wss 5874] [--cutoff -90] [--robot Name:Type ...] [--airrobot Name]
//               [--moast 8080]
// serves the game-bot port, the Wireless Simulation Server with its robots (by default Robot1, a P2AT,
// and Robot2, an AirRobot, for the 2009 GUI; types P2AT, AirRobot, Matilda, Talon; and the 2008 GUI's
// AirRobot, named AirRobot) and MOAST's page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace UsarSim
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int gameBot = 3000, wssPort = 5874, moast = 8080;
            float cutOff = -90;
            List<string> robots = new List<string>(), airRobots = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--gamebot") gameBot = Convert.ToInt32(args[i + 1]);
                else if (args[i] == "--wss") wssPort = Convert.ToInt32(args[i + 1]);
                else if (args[i] == "--cutoff") cutOff = float.Parse(args[i + 1], CultureInfo.InvariantCulture);
                else if (args[i] == "--robot") robots.Add(args[i + 1]);
                else if (args[i] == "--airrobot") airRobots.Add(args[i + 1]);
                else if (args[i] == "--moast") moast = Convert.ToInt32(args[i + 1]);
            }
            if (robots.Count == 0) robots.AddRange(new[] { "Robot1:P2AT", "Robot2:AirRobot" });
            if (airRobots.Count == 0) airRobots.Add("AirRobot");
            World world = new World();
            new GameBotServer(world, gameBot).Start();
            Wss wss = new Wss(world, wssPort, cutOff, robots, airRobots);
            wss.Start();
            new Moast(wss, moast).Start();
            Console.WriteLine("UsarSim: game-bot port 127.0.0.1:" + gameBot + ", WSS 127.0.0.1:" + wssPort + " with " + string.Join(", ", robots.ToArray())
                + " and " + string.Join(", ", airRobots.ToArray()) + ", MOAST http://127.0.0.1:" + moast + "/clock_buf.xml");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
