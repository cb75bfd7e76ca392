/*
 * Builds a running mission for the 2009 window tests. A World is shared by a GameBotServer and a
 * Wss, and the GUI host is driven through Connect, Spawn and, by choice, the robot link before the
 * constructor returns. Helpers reach controls by name on the window thread through Gui.OnUi. Map
 * helpers turn world points into map box pixels from fields of the form and raise clicks as the
 * mouse does.
 */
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

        /// <summary>
        /// The servers start before the window so that its Connect finds them. A failure while
        /// opening the window stops the servers, and a failure in Prepare disposes everything, so a
        /// failed setup leaves no server running.
        /// </summary>
        public Mission(bool linkRobots = true, string[] robots = null)
        {
            GameBot = new GameBotServer(World, 3000);
            Wss = new Wss(World, 5874, -90, robots ?? new[] { "Robot1:P2AT", "Robot2:AirRobot" });
            GameBot.Start();
            Wss.Start();
            try { Gui = new Gui("RoboCup2009GUI.manifest.xml"); }
            catch { StopServers(); throw; }
            try { Prepare(linkRobots); }
            catch { Dispose(); throw; }
        }

        private void Prepare(bool linkRobots)
        {
            Click("btnConnect");
            // Each wait holds the next click back until the form has reached the state that click
            // needs.
            Gui.WaitFor(() => Text("btnConnect") == "Disconnect", "the start poses");
            Click("btnSpawn");
            Gui.WaitFor(() => Gui.OnUi(() => Gui.Control<Button>("btnWssConnect").Enabled), "the comm station");
            if (!linkRobots) return;
            Click("btnWssConnect");
            // The link counts as done once the robot box holds two entries.
            Gui.WaitFor(() => Gui.OnUi(() => Gui.Control<ComboBox>("cBoxRobots").Items.Count) == 2, "the robot types");
        }

        /// <summary>
        /// Robot numbers start at 1, so Robot(1) is the first entry of Wss.Robots.
        /// </summary>
        public Robot Robot(int number) { return Wss.Robots[number - 1]; }

        /// <summary>Waits for the first map, scrolls the map box to its centre and tells where the view starts.</summary>
        public void WaitForMap()
        {
            Gui.WaitFor(() => Gui.OnUi(() => Gui.Control<Control>("pBoxMap").Enabled && Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap").Image != null), "the map");
            Gui.OnUi(() =>
            {
                PictureBoxControl.UserPictureBox box = Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap");
                box.hScrollBar1.Value = box.OffsetX = 300;
                box.vScrollBar1.Value = box.OffsetY = 300;
            });
        }

        /// <summary>The map box's pixel (before scrolling) of a point of the world.</summary>
        public System.Drawing.Point Pixel(float x, float y)
        {
            float x0 = Gui.Field<float>(Gui.Form, "mapXPosInitial"), y0 = Gui.Field<float>(Gui.Form, "mapYPosInitial");
            double res = Gui.Field<double>(Gui.Form, "mapResolution");
            // With mapXPosInitial 1 and a resolution of 0.5, x = 3 gives (3 - 1) / 0.5 = 4, plus
            // 500, so pixel 504.
            return new System.Drawing.Point((int)Math.Round((x - x0) / res) + 500, (int)Math.Round((y - y0) / res) + 500);
        }

        /// <summary>Clicks the map at a point of the world, as the mouse does.</summary>
        public void ClickMap(float x, float y, MouseButtons button)
        {
            System.Drawing.Point p = Pixel(x, y);
            Gui.OnUi(() =>
            {
                PictureBoxControl.UserPictureBox box = Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap");
                // The click point is relative to the scrolled view, so the offset set in
                // WaitForMap is taken off: pixel 504 with OffsetX 300 is clicked at 204.
                MouseEventArgs click = new MouseEventArgs(button, 1, p.X - box.OffsetX, p.Y - box.OffsetY, 0);
                // OnClick is protected, hence the reflection. A MouseEventArgs is passed so that a
                // handler casting the EventArgs can read the button and the point.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { click });
            });
        }

        public void Click(string button) { Gui.OnUi(() => Gui.Control<Button>(button).PerformClick()); }

        public string Text(string control) { return Gui.OnUi(() => Gui.Control<Control>(control).Text); }

        public void Dispose()
        {
            // The finally stops the servers even when closing the window throws.
            try { Gui.Dispose(); }
            finally { StopServers(); }
        }

        private void StopServers()
        {
            Wss.Stop();
            GameBot.Stop();
        }
    }
}
