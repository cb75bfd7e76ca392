/*
 * Runs the 2008 RoboCup GUI from its manifest, either alone or through Mission2008 with a
 * simulated world and WSS. The tests check the form's settings, connecting, spawning, status
 * texts, the map, victims, grouping, the files written to its directory, and the DSS operations of
 * its services. Most tests act through buttons and map clicks and then poll with Gui.WaitFor. A7
 * and A9 also post to the ports held in the services' private _guiPort and _mainPort fields, read
 * with Gui.Field, and Get returns the state such a port answers with.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DssHost;
using Microsoft.Dss.ServiceModel.Dssp;
using UsarSim;
using Xunit;
using Microsoft.Robotics.Services.RoboCupGUI;
using proxy = Microsoft.Robotics.Services.RoboCupGUI.Proxy;

namespace RoboCupGUI.Tests
{
    /// <summary>The RoboCup GUI of 2008, started from its manifest.</summary>
    public class RoboCupGuiTests
    {
        [Fact]
        public void A1_StartOpensTheFormWithTheSettingsAndTheJoysticks()
        {
            using (Gui gui = new Gui("RoboCupGUI.manifest.xml"))
            {
                ComboBox joysticks = gui.Control<ComboBox>("cbJoystick");
                // The joystick list fills after start, so a count of 2 is awaited before the
                // connection defaults in the text boxes are compared.
                Gui.WaitFor(() => Gui.OnUi(() => joysticks.Items.Count) == 2, "the joystick list");
                Assert.Equal(new[] { "127.0.0.1", "3000", "5003", "5874" },
                    Gui.OnUi(() => new[] { gui.Control<TextBox>("txtMachine").Text, gui.Control<TextBox>("txtGBPort").Text, gui.Control<TextBox>("txtISPort").Text, gui.Control<TextBox>("txtWSSPort").Text }));
            }
        }

        [Fact]
        public void A2_JoystickChoiceAxesButtonsAndMouseDragReachTheForm()
        {
            using (Gui gui = new Gui("RoboCupGUI.manifest.xml"))
                RoboCup2009GuiTests.JoystickReachesTheForm(gui);
        }

        [Fact]
        public void A3_ConnectListsThePosesAndDisconnectResetsTheForm()
        {
            using (Mission2008 m = new Mission2008(spawn: false))
            {
                // With spawn: false the GUI is connected but nothing is spawned yet. Three start
                // poses are listed, and all the listed files already exist.
                Assert.Equal(3, Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxStartPoses").Items.Count));
                Assert.Equal("2: PlayerStart1", Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxStartPosesStation").Items[1].ToString()));
                foreach (string file in new[] { "Victim_Locations.txt", "AirRobotPath.txt", "WSS.txt", "INIPOSE.txt", "Victim_Information.txt", "Grouping.mif", "Grouping.mid", "GroundRobotPath.txt" })
                    Assert.True(m.Exists(file), file);
                m.Click("btnPicture");   // no camera image yet: no picture
                Assert.False(m.Exists("Victim1.jpeg"));

                // Clicking btnConnect while connected disconnects: the caption returns to
                // "Connect", the pose list empties and the address box is enabled again. The
                // second click connects anew.
                m.Click("btnConnect");
                Gui.WaitFor(() => m.Text("btnConnect") == "Connect", "DISCONNECTED_MSG");
                Assert.Equal(0, Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxStartPoses").Items.Count));
                Assert.True(Gui.OnUi(() => m.Gui.Control<TextBox>("txtMachine").Enabled));

                m.Click("btnConnect");
                Gui.WaitFor(() => m.Text("btnConnect") == "Disconnect", "the start poses of a second connection");
            }
        }

        [Fact]
        public void A4_SpawnPlacesBothLinksTheWssAndTheAirRobotAndAsksForTheMissionPackage()
        {
            using (Mission2008 m = new Mission2008())
            {
                // After the spawn, ComStation stands at x 0 and the AirRobot at x 4.5 with class
                // USARBot.AirRobot. The WSS has ComStation registered on port 5876.
                Assert.Equal(0f, m.World.Bot("ComStation").X);
                Assert.Equal(4.5f, m.World.Bot("AirRobot").X);
                Assert.Equal("USARBot.AirRobot", m.World.BotClasses["AirRobot"]);
                Assert.Equal(5876, m.Wss.Registered["ComStation"]);
                // The single mission package entry is awaited because it arrives only after the
                // spawn. btnSpawn must then stay disabled.
                Gui.WaitFor(() => Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxMPName").Items.Count) == 1, "the mission package (GET MisPkg)");
                Assert.Equal("1: CameraPanTilt", Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxMPName").Items[0].ToString()));
                Assert.False(Gui.OnUi(() => m.Gui.Control<Button>("btnSpawn").Enabled));
            }

            // a WSS that does not know the AirRobot: the spawn still ends, with no AirRobot link
            using (Mission2008 m = new Mission2008(spawn: false, airRobots: new string[0]))
            {
                // A start pose is selected before btnSpawn is clicked. The wait passes once the
                // spawn has finished and disabled the button, even though no AirRobot link exists.
                Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxStartPoses").SelectedIndex = 1);
                m.Click("btnSpawn");
                Gui.WaitFor(() => !Gui.OnUi(() => m.Gui.Control<Button>("btnSpawn").Enabled), "the spawn without an AirRobot link");
            }
        }

        [Fact]
        public void A5_StatusMissionPackageGpsPositionAndWebcamShowAndUpdate()
        {
            using (Mission2008 m = new Mission2008())
            {
                // The status text names the AirRobot. The mission package and GPS texts are
                // awaited, and the GPS text gives degrees, minutes and cardinal for each axis.
                Assert.Contains("Vehicle Type: AirRobot", m.Text("txtSTAMSG"));
                Gui.WaitFor(() => m.Text("txtMISSTAMSG").Contains("Link 1: 0, 0 / Link 2: 0, 0"), "the mission package status");
                Gui.WaitFor(() => m.Text("txtGPSMSG").Contains("Latitude: 49, 54.0024, N / Longitude: 8, 38.9983, E"), "the GPS");
                Gui.WaitFor(() => Gui.OnUi(() => m.Gui.Control<PictureBox>("pBoxWebcam").Image) != null, "the webcam");

                // Moving the AirRobot to x 14.5 must appear in AirRobotPath.txt through the
                // GPS-derived position. The message argument is built once, when WaitFor is
                // called, so it shows the file as it was before the wait.
                m.World.Bot("AirRobot").X = 14.5f;
                Gui.WaitFor(() => m.Read("AirRobotPath.txt").Contains("14.5"), "the GPS-derived position " + m.Read("AirRobotPath.txt"));
                // WSS.txt holds entries for station and robot pairs. By the time the AirRobot pair
                // appears, the Robot1 pair must be present too.
                Gui.WaitFor(() => m.Read("WSS.txt").Contains("ComStation<->AirRobot/"), "the signal log");
                Assert.Contains("ComStation<->Robot1/", m.Read("WSS.txt"));
            }
        }

        [Fact]
        public void A6_MoastMapShowsTheRobotAndGpsMarksZoomsAndIsSaved()
        {
            using (Mission2008 m = new Mission2008())
            {
                Pose air = m.World.Bot("AirRobot");
                System.Drawing.Point robot = m.Pixel(air.X, air.Y), clear = m.Pixel(air.X + 2, air.Y);
                PictureBoxControl.UserPictureBox box = m.Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap");
                // The pixel under the AirRobot must turn magenta (255, 0, 255) as the GPS mark,
                // while the pixel for a point 2 further along x stays green (0, 255, 0).
                Gui.WaitFor(() => Gui.OnUi(() => ((Bitmap)box.Image).GetPixel(robot.X, robot.Y).ToArgb()) == Color.FromArgb(255, 0, 255).ToArgb(), "the GPS mark on the robot");
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), Gui.OnUi(() => ((Bitmap)box.Image).GetPixel(clear.X, clear.Y).ToArgb()));

                // The scroll bar and OffsetX are both set to 262 before zooming to 200%, which
                // must widen the image to 2002 pixels.
                Gui.OnUi(() => { box.hScrollBar1.Value = box.OffsetX = 262; });
                Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxZom").SelectedItem = "200%");
                Gui.WaitFor(() => Gui.OnUi(() => box.Image.Width) == 2002, "the zoomed map");
                // The expected offset is 262 × (2002 − 477) / (1001 − 477) = 262 × 1525 / 524,
                // which gives 762 in integer arithmetic.
                Assert.Equal(262 * (2002 - 477) / (1001 - 477), Gui.OnUi(() => box.OffsetX));

                // Calling the timer's handler directly saves the map without waiting for the timer
                // to fire. The first line of a .tfw world file is the pixel width in x, here 0.25.
                Gui.OnUi(() => Gui.Call(m.Gui.Form, "mapTimer_Tick", null, EventArgs.Empty));
                Assert.True(m.Exists("Map2.tif"));
                Assert.Equal("0.25", m.Read("Map2.tfw").Split('\n')[0].Trim());
            }
        }

        [Fact]
        public void A7_WaypointVictimPictureInformationCamerasAndGrouping()
        {
            using (Mission2008 m = new Mission2008())
            {
                // partner is the port held in the AirRobotControllerService's private _guiPort
                // field. The waypoint is checked through the state that port answers with.
                proxy.RoboCupGUIOperations partner = Gui.Field<proxy.RoboCupGUIOperations>(m.Gui.Service<AirRobotControllerService>(), "_guiPort");
                m.Pixel(0f, 0f);
                Gui.OnUi(() => m.Gui.Control<ComboBox>("cBoxZom").SelectedItem = "200%");
                Gui.WaitFor(() => Gui.OnUi(() => m.Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap").Image.Width) == 2002, "the zoomed map");
                // ClickMap is given 2 while the map is shown at 200%. The left click at (6, -1)
                // must set the waypoint state and then bring the AirRobot there; distance is
                // measured at its own Z, so only x and y count.
                m.ClickMap(6f, -1f, MouseButtons.Left, 2);
                Gui.WaitFor(() => Get(partner).xPos == 6f && Get(partner).yPos == -1f, "the waypoint");
                Gui.WaitFor(() => m.World.Bot("AirRobot").DistanceTo(new Pose { X = 6f, Y = -1f, Z = m.World.Bot("AirRobot").Z }) < 0.1f, "the AirRobot at the waypoint");

                // Victim information and a picture are stored first. The right click at (5, 1)
                // then records Victim1 with its location, its text and its JPEG.
                Gui.OnUi(() => m.Gui.Control<TextBox>("txtVictInfo").Text = "conscious, trapped");
                m.Click("btnVictimInfo");
                m.Click("btnPicture");
                m.ClickMap(5f, 1f, MouseButtons.Right, 2);
                Assert.Equal("5,1", m.Read("Victim_Locations.txt").Trim());
                Assert.Equal("Victim1: conscious, trapped", m.Read("Victim_Information.txt").Trim());
                Assert.True(m.Exists("Victim1.jpeg"));
                System.Drawing.Point victim = m.Pixel(5f, 1f);
                // The victim's pixel is doubled because the map is now shown at 200%, and the mark
                // there must be red.
                Gui.WaitFor(() => Gui.OnUi(() => ((Bitmap)m.Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap").Image).GetPixel(victim.X * 2, victim.Y * 2).ToArgb()) == Color.Red.ToArgb(), "the victim's mark");

                // button2 switches the AirRobot's camera to Robot1 and btnAirRobot switches it
                // back. Each switch is checked through the CAC the AirRobot received.
                m.Click("button2");
                Gui.WaitFor(() => m.AirRobot.Camera == "Robot1", "CAC of the ground robot");
                m.Click("btnAirRobot");
                Gui.WaitFor(() => m.AirRobot.Camera == "AirRobot", "CAC of the AirRobot");

                m.Click("btnStartGrouping");
                m.ClickMap(4f, 4f, MouseButtons.Left, 2);
                m.Click("btnStopGrouping");   // one point is no group
                // After entry 3 of lBoxGrouping is selected, the clicks at (1, 1) and (2, 3) must
                // close a group. Its rectangle, pen and brush must end Grouping.mif, and its
                // number and label must fill Grouping.mid. Carriage returns are removed first, so
                // either line ending passes.
                m.Click("btnStartGrouping");
                Gui.OnUi(() => m.Gui.Control<ListBox>("lBoxGrouping").SelectedIndex = 3);
                m.ClickMap(1f, 1f, MouseButtons.Left, 2);
                m.ClickMap(2f, 3f, MouseButtons.Left, 2);
                m.Click("btnStopGrouping");
                Assert.EndsWith("RECT 1 1 3 2\n  PEN (1, 66, 16711680)\n  BRUSH (8, 16711680)\n\n", m.Read("Grouping.mif").Replace("\r", ""));
                Assert.Equal("1,\"Fire\"", m.Read("Grouping.mid").Trim());
            }
        }

        [Fact]
        public void A8_ClosingWritesBothPathsAndTheVictimImagesThenDropsTheService()
        {
            using (Mission2008 m = new Mission2008())
            {
                // The first victim is marked before any camera image, so it has no picture and no
                // Victim1.tif is written on close. The second victim, marked after btnPicture,
                // gets Victim2.tif and .tfw.
                m.ClickMap(4f, 1f, MouseButtons.Right);   // a victim without a picture
                Gui.WaitFor(() => Gui.OnUi(() => m.Gui.Control<PictureBox>("pBoxWebcam").Image) != null, "the webcam");
                m.Click("btnPicture");
                m.ClickMap(5f, 1f, MouseButtons.Right);
                Gui.WaitFor(() => m.Read("GroundRobotPath.txt").Length > 0 && m.Read("AirRobotPath.txt").Length > 0, "both paths");
                // Closing the form must write both path images with their world files and drop the
                // service. The fourth line of a world file is the y pixel size, which is negative,
                // here -0.25.
                Gui.OnUi(() => m.Gui.Form.Close());
                var service = m.Gui.Service<Microsoft.Robotics.Services.RoboCupGUI.RoboCupGUIService>();
                Gui.WaitFor(() => service.IsDropped, "the service to drop");
                foreach (string file in new[] { "AirRobotPath.tif", "AirRobotPath.tfw", "GroundRobotPath.tif", "GroundRobotPath.tfw", "Victim2.tif", "Victim2.tfw" })
                    Assert.True(m.Exists(file), file);
                Assert.False(m.Exists("Victim1.tif"));
                Assert.Equal("-0.25", m.Read("GroundRobotPath.tfw").Split('\n')[3].Trim());
            }
        }

        [Fact]
        public void A9_GetHttpGetWaypointAndSubscribeThroughTheProxy()
        {
            using (Mission2008 m = new Mission2008(spawn: false))
            {
                // Serves the node's pages on port 50080 for the HTTP check. It is stopped in
                // finally even when an assertion fails.
                HttpServer pages = new HttpServer(m.Gui.Node, 50080);
                pages.Start();
                try
                {
                    proxy.RoboCupGUIOperations partner = Gui.Field<proxy.RoboCupGUIOperations>(m.Gui.Service<AirRobotControllerService>(), "_guiPort");
                    proxy.RoboCupGUIState waypoint = new proxy.RoboCupGUIState { TimeStamp = 3f, xPos = 7.5f, yPos = -2.25f };
                    proxy.WAYPOINT_CMD waypointCMD = new proxy.WAYPOINT_CMD(new proxy.WaypointCMDRequest { GPS = waypoint });
                    // The WAYPOINT_CMD is answered with DefaultUpdateResponseType. Both the proxy
                    // Get and the /robocupgui page must then show the new coordinates.
                    partner.Post(waypointCMD);
                    Assert.IsType<DefaultUpdateResponseType>(Gui.Answer(waypointCMD.ResponsePort));
                    Assert.Equal(7.5f, Get(partner).xPos);
                    string page = new WebClient().DownloadString("http://127.0.0.1:50080/robocupgui");
                    Assert.Contains("<yPos>-2.25</yPos>", page);

                    // A Subscribe carrying a new operations port is answered with
                    // SubscribeResponseType.
                    proxy.Subscribe subscribe = new proxy.Subscribe(new SubscribeRequestType(new proxy.RoboCupGUIOperations()));
                    partner.Post(subscribe);
                    Assert.IsType<SubscribeResponseType>(Gui.Answer(subscribe.ResponsePort));

                    // a Connect while connected and a Disconnect while not are answered too
                    RoboCupGUIOperations main = Gui.Field<RoboCupGUIOperations>(m.Gui.Service<RoboCupGUIService>(), "_mainPort");
                    CONNECT_CMD connect = new CONNECT_CMD();
                    main.Post(connect);
                    Assert.IsType<DefaultUpdateResponseType>(Gui.Answer(connect.ResponsePort));
                    // After btnConnect disconnects, a DISCONNECT_CMD must still be answered.
                    m.Click("btnConnect");
                    Gui.WaitFor(() => m.Text("btnConnect") == "Connect", "the disconnection");
                    DISCONNECT_CMD disconnect = new DISCONNECT_CMD();
                    main.Post(disconnect);
                    Assert.IsType<DefaultUpdateResponseType>(Gui.Answer(disconnect.ResponsePort));
                    // A waypoint posted after the disconnection is not awaited. After 300 ms the
                    // state must still hold xPos 7.5.
                    partner.Post(new proxy.WAYPOINT_CMD(new proxy.WaypointCMDRequest { GPS = new proxy.RoboCupGUIState { xPos = 1f } }));
                    System.Threading.Thread.Sleep(300);
                    Assert.Equal(7.5f, Get(partner).xPos);
                }
                finally { pages.Stop(); }
            }
        }

        /// <summary>
        /// Posts a Get to the port and returns the RoboCupGUIState it answers with. Any other kind
        /// of answer makes the cast throw InvalidCastException.
        /// </summary>
        private static proxy.RoboCupGUIState Get(proxy.RoboCupGUIOperations port)
        {
            proxy.Get get = new proxy.Get();
            port.Post(get);
            return (proxy.RoboCupGUIState)Gui.Answer(get.ResponsePort);
        }
    }
}
