/*
 * Drives the 2009 GUI against simulated robots and a WSS through Mission. It checks what reaches
 * the form's controls and files, and which commands reach each Robot. Control state is read and
 * set inside Gui.OnUi, and each delayed effect is polled with Gui.WaitFor, whose last text
 * argument names what was awaited. Drag and Protected raise a protected mouse handler by
 * reflection to act as joystick drags. CloseMessage dismisses dialogs raised by battery warnings,
 * and ReadShared reads path files the GUI may still hold open.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using UsarSim;
using Xunit;

namespace RoboCupGUI.Tests
{
    public class RoboCup2009RobotTests
    {
        /// <summary>
        /// Acts as a left-button drag on the named joystick picture box by raising its protected
        /// OnMouseMove at (x, y) inside Gui.OnUi. Only the move is sent, with the button held; no
        /// press or release is raised.
        /// </summary>
        private static void Drag(Gui gui, string stick, int x, int y)
        {
            PictureBox box = gui.Control<PictureBox>(stick);
            Gui.OnUi(() => Protected(box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)));
        }

        /// <summary>
        /// Finds a non-public instance method by name and invokes it with the single event
        /// argument. If the name is wrong, GetMethod returns null and the test stops with a
        /// NullReferenceException.
        /// </summary>
        private static void Protected(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        [Fact]
        public void G5_WssLinkFillsRobotsSignalsBatteryWebcamAndPathFiles()
        {
            using (Mission m = new Mission())
            {
                ComboBox robots = m.Gui.Control<ComboBox>("cBoxRobots");
                Assert.Equal("1: Robot1 (P2AT)", Gui.OnUi(() => robots.Items[0].ToString()));
                Assert.Equal("2: Robot2 (AirRobot)", Gui.OnUi(() => robots.Items[1].ToString()));
                Assert.Equal("CommStation", Assert.Single(m.Wss.Registered.Keys));

                DataTable signals = m.Gui.Control<DataTable>("ssTable");
                float expected = World.Signal(m.Wss.Station, m.Robot(1).Pose);
                // Waits until the CS cell of row 1 holds a float, so the cast in the next
                // assertion cannot fail on whatever the cell held before. Precision 1 compares
                // after rounding to one decimal place.
                Gui.WaitFor(() => Gui.OnUi(() => signals.Rows[1]["CS"]) is float, "the RSS of Robot1");
                Assert.Equal(expected, (float)Gui.OnUi(() => signals.Rows[1]["CS"]), 1);
                Assert.Equal(World.Signal(m.Robot(1).Pose, m.Robot(2).Pose), (float)Gui.OnUi(() => signals.Rows[1]["R2"]), 1);
                // The battery cell reads -1 until a reading arrives. Only after that is the value
                // expected to lie between 1100 and 1200.
                Gui.WaitFor(() => Gui.OnUi(() => m.Gui.Control<DataGridView>("batteryGrid").Rows[0].Cells[0].Value.ToString()) != "-1", "the battery");
                Assert.InRange(Convert.ToInt32(Gui.OnUi(() => m.Gui.Control<DataGridView>("batteryGrid").Rows[0].Cells[0].Value)), 1100, 1200);

                Gui.WaitFor(() => Gui.OnUi(() => m.Gui.Control<PictureBox>("pBoxWebcam").Image) != null, "a camera image");
                // ReadShared is polled until Robot1's path file contains its pose 4.5, -2.
                Gui.WaitFor(() => ReadShared(Path.Combine(m.Gui.Directory, "RoboCup/Robot1Path.txt")).Contains("4.5,-2"), "Robot1's path");
            }

            // a WSS that does not know Robot2: Robot1 is linked all the same, and Disconnect closes the links
            using (Mission m = new Mission(false, new[] { "Robot1:P2AT" }))
            {
                // The link is awaited after btnWssConnect. Clicking btnConnect then toggles the
                // connection off, and the wait passes only once Robot1 reports no link.
                m.Click("btnWssConnect");
                Gui.WaitFor(() => m.Robot(1).Linked, "Robot1's link");
                m.Click("btnConnect");
                Gui.WaitFor(() => m.Robot(1).Linked == false, "Robot1's link to close");
            }
        }

        [Fact]
        public void G6_CommandsDrivingWaypointsRobotSwitchAndRelayReachTheRobots()
        {
            using (Mission m = new Mission())
            {
                Robot one = m.Robot(1), two = m.Robot(2);
                m.Click("btnInitAll");
                // Initialized and the SPG count are running totals per robot. The later wait
                // therefore expects 2 on the selected Robot1 while Robot2 stays at 1, which shows
                // that btnInit and btnSP reach only the selected robot.
                Gui.WaitFor(() => one.Initialized == 1 && two.Initialized == 1, "INI to all");
                m.Click("btnSPAll");
                Gui.WaitFor(() => one.Count("SPG") == 1 && two.Count("SPG") == 1, "SPG to all");
                m.Click("btnInit");
                m.Click("btnSP");
                Gui.WaitFor(() => one.Initialized == 2 && one.Count("SPG") == 2 && two.Count("SPG") == 1, "INI and SPG to the current robot");
                // btnMap stays disabled until a first map has arrived. Each click then toggles
                // mapping: off with MOF, then back on with MON.
                Gui.WaitFor(() => Gui.OnUi(() => m.Gui.Control<Button>("btnMap").Enabled), "the first map");
                m.Click("btnMap");
                Gui.WaitFor(() => !one.Mapping, "MOF");
                m.Click("btnMap");
                Gui.WaitFor(() => one.Mapping, "MON");

                // x = 49 / 2 = 24 by integer division, and y = 0.
                Drag(m.Gui, "picLJoystick", 49 / 2, 0);
                Gui.WaitFor(() => one.Moving && one.Count("SKD") == 1, "SKD");
                m.Click("btnStopAll");
                // btnStopAll must stop Robot1 and also raise Robot2's ARD count to 3.
                Gui.WaitFor(() => !one.Moving && two.Count("ARD") == 3, "the stops");

                Drag(m.Gui, "picLJoystick", 49 / 2, 0);
                Gui.WaitFor(() => one.Moving, "SKD");
                // Selecting the second robot stops the one being driven and switches the simulator
                // view to Robot2. After that, the right stick drives Robot2 with ARD.
                Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxRobots").SelectedIndex = 1);
                Gui.WaitFor(() => !one.Moving && m.GameBot.CurrentView == "Robot2", "the stop and CHVIEW_CMD");
                Drag(m.Gui, "picRJoystick", 49 / 2, 0);
                Gui.WaitFor(() => two.Count("ARD") > 3 && two.Moving, "ARD");
                m.Click("btnStopAll");

                m.WaitForMap();
                // A left click on the map at (-2, 6) sends Robot2 a waypoint. The wait, given 40,
                // passes when its pose is within 0.5 of that point on each axis.
                m.ClickMap(-2f, 6f, MouseButtons.Left);
                Gui.WaitFor(() => two.Count("WAY") == 1 && Math.Abs(two.Pose.X + 2f) < 0.5f && Math.Abs(two.Pose.Y - 6f) < 0.5f, "Robot2 at the waypoint", 40);
                m.Click("btnStopAll");

                // These poses are set so the IMR request is expected to travel through Robot1,
                // shown by Relayed above 0. Robot2's IMR count is taken before the click, so the
                // wait checks for growth rather than an absolute value.
                one.Pose.X = 10; one.Pose.Y = 0; two.Pose.X = 18; two.Pose.Y = 0;
                int asked = two.Count("IMR");
                m.Click("btnIMR");
                Gui.WaitFor(() => one.Relayed > 0 && two.Count("IMR") > asked, "IMR relayed through Robot1");
            }
        }

        [Fact]
        public void G8_SignalTimerColoursDroppedRobotsAndBatteryWarnings()
        {
            using (Mission m = new Mission())
            {
                DataGridView grid = m.Gui.Control<DataGridView>("ssGrid");
                Robot one = m.Robot(1), two = m.Robot(2);
                one.Pose.X = 10; one.Pose.Y = 0;
                // With Robot1 moved to x 10, the timer is expected to colour its cell orange and
                // to show a value equal to World.Signal to one decimal place. Cell 1 stays black.
                Gui.WaitFor(() => Gui.OnUi(() => grid.Rows[0].Cells[2].Style.BackColor) == Color.Orange, "Robot1 fair (orange)");
                Assert.Equal(World.Signal(m.Wss.Station, one.Pose), (float)Gui.OnUi(() => grid.Rows[0].Cells[2].Value), 1);
                Assert.Equal(Color.Black, Gui.OnUi(() => grid.Rows[0].Cells[1].Style.BackColor));

                DataGridView battery = m.Gui.Control<DataGridView>("batteryGrid");
                foreach (var step in new[] { Tuple.Create(250, Color.Yellow, "warning1"), Tuple.Create(100, Color.Orange, "warning2"), Tuple.Create(20, Color.Red, "warning3") })
                {
                    // Sets the start level so the current level becomes step.Item1 while keeping
                    // what has already drained. For example, start 1200 and level 1150 give 250 +
                    // 50 = 300, and 300 minus the 50 drained leaves 250.
                    one.BatteryAtStart = step.Item1 + (one.BatteryAtStart - one.Battery);
                    // Because of the &&, each poll first tries to close a dialog. The wait passes
                    // only once a box has been closed and the form's flag for this warning is set,
                    // so each level's box is cleared before the next step.
                    Gui.WaitFor(() => CloseMessage(m.Gui.Form) && Gui.OnUi(() => Gui.Field<bool>(m.Gui.Form, step.Item3)), "the battery " + step.Item3);
                    Gui.WaitFor(() => Gui.OnUi(() => battery.Rows[0].Cells[0].Style.BackColor) == step.Item2, "the battery colour");
                }

                // With Robot2 at x -18 and selected as the current robot, cell 3 is expected to be
                // marked dropped in slate grey.
                two.Pose.X = -18; two.Pose.Y = 0;
                Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxRobots").SelectedIndex = 1);
                Gui.WaitFor(() => Gui.OnUi(() => grid.Rows[0].Cells[3].Style.BackColor) == Color.SlateGray, "Robot2 dropped (grey)");
            }
        }

        /// <summary>Closes the message box that the window has opened, if any.</summary>
        private static bool CloseMessage(Form main)
        {
            // Closes only the first open form that is neither the main window nor a VictimForm,
            // and reports whether one was closed. Any further boxes are left for the next poll.
            return Gui.OnUi(() =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f == main || f.GetType().Name == "VictimForm") continue;
                    f.Close();
                    return true;
                }
                return false;
            });
        }

        private static string ReadShared(string path)
        {
            // FileShare.ReadWrite lets the file be opened while the GUI still has it open for
            // writing.
            using (FileStream s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(s).ReadToEnd();
        }
    }
}
