// Stand-in for the USARSim side (a game's server): `UsarSim.exe [--gamebot 3000]` serves the game-bot
// port on 127.0.0.1 until it is stopped (Ctrl+C).
using System;
using System.Threading;

namespace UsarSim
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int gameBot = 3000;
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--gamebot") gameBot = Convert.ToInt32(args[i + 1]);
            World world = new World();
            GameBotServer server = new GameBotServer(world, gameBot);
            server.Start();
            Console.WriteLine("UsarSim: game-bot port 127.0.0.1:" + gameBot);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
