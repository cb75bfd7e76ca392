/*
 * Builds a running mission for the 2008 window. A GameBotServer, a Wss holding one ground robot
 * and the AirRobots, and a Moast on top of that Wss are all started before the GUI host opens. The
 * window is then connected and, by choice, spawned at the second start pose until the AirRobot
 * reports. Other helpers read the GUI's output files under its RoboCup folder and turn world
 * points into clicks on the map box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using UsarSim;

namespace RoboCupGUI.Tests
{
    /// <summary>The USARSim stand-in (game-bot, WSS with the AirRobot, MOAST) and the 2008 window, connected.</summary>
    public sealed class Mission2008 : IDisposable
    {
        public readonly World World = new World();
        public readonly GameBotServer GameBot;
        public readonly Wss Wss;
        public readonly Moast Moast;
        public readonly Gui Gui;

        public Mission2008(bool spawn = true, string[] airRobots = null)
        {
            GameBot = new GameBotServer(World, 3000);
            Wss = new Wss(World, 5874, -90, new[] { "Robot1:P2AT" }, airRobots ?? new[] { "AirRobot" });
            Moast = new Moast(Wss, 8080);
            GameBot.Start();
            Wss.Start();
            Moast.Start();
            // If opening the window fails, the started servers are stopped. If Prepare fails,
            // Dispose closes the window as well.
            try { Gui = new Gui("RoboCupGUI.manifest.xml"); }
            catch { StopServers(); throw; }
            try { Prepare(spawn); }
            catch { Dispose(); throw; }
        }

        private void Prepare(bool spawn)
        {
            Click("btnConnect");
            Gui.WaitFor(() => Text("btnConnect") == "Disconnect", "the start poses");
            if (!spawn) return;
            // A start pose is chosen before Spawn, which reads the selected pose.
            Gui.OnUi(() => Gui.Control<ComboBox>("cBoxStartPoses").SelectedIndex = 1);
            Click("btnSpawn");
            // Spawning counts as done only once the AirRobot is linked and the status box shows
            // some text.
            Gui.WaitFor(() => AirRobot.Linked && Text("txtSTAMSG") != "", "the AirRobot's status");
        }

        /// <summary>
        /// The first AirRobot of the Wss, one of those named in the constructor.
        /// </summary>
        public AirRobot AirRobot { get { return Wss.AirRobots[0]; } }

        public void Click(string button) { Gui.OnUi(() => Gui.Control<Button>(button).PerformClick()); }

        public string Text(string control) { return Gui.OnUi(() => Gui.Control<Control>(control).Text); }

        public string Read(string file)
        {
            // FileShare.ReadWrite lets a file be read while the window still holds it open for
            // writing.
            using (FileStream s = new FileStream(Path.Combine(Gui.Directory, "RoboCup", file), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(s).ReadToEnd();
        }

        public bool Exists(string file) { return File.Exists(Path.Combine(Gui.Directory, "RoboCup", file)); }

        /// <summary>Waits for the MOAST map and tells the map box pixel (at 100%) of a point of the world.</summary>
        public System.Drawing.Point Pixel(float x, float y)
        {
            // The position and resolution fields are only read after the map box is enabled.
            Gui.WaitFor(() => Gui.OnUi(() => Gui.Control<Control>("pBoxMap").Enabled), "the MOAST map");
            float x0 = Gui.Field<float>(Gui.Form, "XPosInitial"), y0 = Gui.Field<float>(Gui.Form, "YPosInitial"), res = Gui.Field<float>(Gui.Form, "resolution");
            // With XPosInitial 0 and a resolution of 0.25, x = 2 gives 8 + 500, so pixel 508.
            return new System.Drawing.Point((int)Math.Round((x - x0) / res) + 500, (int)Math.Round((y - y0) / res) + 500);
        }

        /// <summary>Clicks the map at a point of the world, as the mouse does, at the chosen zoom.</summary>
        public void ClickMap(float x, float y, MouseButtons button, int zoom = 1)
        {
            System.Drawing.Point p = Pixel(x, y);
            Gui.OnUi(() =>
            {
                PictureBoxControl.UserPictureBox box = Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap");
                // The pixel is scaled by the zoom before the scroll offset is taken off. Pixel 508
                // at zoom 2 with OffsetX 300 is clicked at 716.
                MouseEventArgs click = new MouseEventArgs(button, 1, p.X * zoom - box.OffsetX, p.Y * zoom - box.OffsetY, 0);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { click });
            });
        }

        public void Dispose()
        {
            try { Gui.Dispose(); }
            finally { StopServers(); }
        }

        private void StopServers()
        {
            // The servers are stopped in the reverse of their start order, so Moast goes before
            // the Wss it was built on.
            Moast.Stop();
            Wss.Stop();
            GameBot.Stop();
        }
    }
}
