using System;
using System.Windows.Forms;
using UsarSim;

namespace RoboCupGUI.Tests
{
    /// <summary>The USARSim stand-in and the 2009 window, connected, spawned and linked to the robots.</summary>
    public sealed class Mission : IDisposable
    {
        public readonly World World = new World();
        public readonly GameBotServer GameBot;
        public readonly Wss Wss;
        public readonly Gui Gui;

        public Mission(bool linkRobots = true)
        {
            GameBot = new GameBotServer(World, 3000);
            Wss = new Wss(World, 5874, -90, new[] { "Robot1:P2AT", "Robot2:AirRobot" });
            GameBot.Start();
            Wss.Start();
            Gui = new Gui("RoboCup2009GUI.manifest.xml");
            Click("btnConnect");
            Gui.WaitFor(() => Text("btnConnect") == "Disconnect", "the start poses");
            Click("btnSpawn");
            Gui.WaitFor(() => Gui.OnUi(() => Gui.Control<Button>("btnWssConnect").Enabled), "the comm station");
            if (!linkRobots) return;
            Click("btnWssConnect");
            Gui.WaitFor(() => Gui.OnUi(() => Gui.Control<ComboBox>("cBoxRobots").Items.Count) == 2, "the robot types");
        }

        public Robot Robot(int number) { return Wss.Robots[number - 1]; }

        public void Click(string button) { Gui.OnUi(() => Gui.Control<Button>(button).PerformClick()); }

        public string Text(string control) { return Gui.OnUi(() => Gui.Control<Control>(control).Text); }

        public void Dispose()
        {
            try { Gui.Dispose(); }
            finally
            {
                Wss.Stop();
                GameBot.Stop();
            }
        }
    }
}
