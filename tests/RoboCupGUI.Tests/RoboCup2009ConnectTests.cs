/*
 * Tests of the 2009 window's connection to a GameBotServer, each test starting its own server and
 * GUI host and stopping both in finally blocks. The tests cover the start poses and mission files
 * written on Connect, spawning the comm station, and the form's reset when the link is lost. They
 * also cover the service's messages posted straight to its ports, with the answers awaited through
 * Gui.Answer and the state checked through Get and an HTTP page.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DssHost;
using Microsoft.Robotics.Services.RoboCup2009GUI;
using Microsoft.Dss.ServiceModel.Dssp;
using UsarSim;
using Xunit;
using proxy = Microsoft.Robotics.Services.RoboCup2009GUI.Proxy;

namespace RoboCupGUI.Tests
{
    public class RoboCup2009ConnectTests
    {
        private const string Manifest = "RoboCup2009GUI.manifest.xml";

        /// <summary>
        /// Clicks Connect on the window thread and returns only once the button reads "Disconnect",
        /// the point at which the start poses are loaded.
        /// </summary>
        private static void Connect(Gui gui)
        {
            Button connect = gui.Control<Button>("btnConnect");
            Gui.OnUi(() => connect.PerformClick());
            Gui.WaitFor(() => Gui.OnUi(() => connect.Text) == "Disconnect", "the start poses");
        }

        [Fact]
        public void G3_ConnectListsTheStartPosesAndOpensTheMissionFiles()
        {
            World world = new World();
            GameBotServer usarsim = new GameBotServer(world, 3000);
            usarsim.Start();
            try
            {
                using (Gui gui = new Gui(Manifest))
                {
                    Connect(gui);
                    ComboBox poses = gui.Control<ComboBox>("cBoxStartPosesStation");
                    // The items are copied on the window thread into an array so that they can be
                    // compared in one assert, order included.
                    Assert.Equal(new object[] { "1: CommStation", "2: PlayerStart1", "3: PlayerStart2" }, Gui.OnUi(() => { object[] items = new object[poses.Items.Count]; poses.Items.CopyTo(items, 0); return items; }));
                    Assert.Equal(3, Gui.OnUi(() => gui.Control<CheckedListBox>("chkListPositions").CheckedItems.Count));
                    // Each of these files must exist in the RoboCup folder right after Connect,
                    // before any spawn.
                    foreach (string file in new[] { "Victim_Locations.txt", "INIPOSE.txt", "Grouping.mif", "PathsToVictims.mid", "Robot1Path.txt", "Robot2Path.txt" })
                        Assert.True(File.Exists(Path.Combine(gui.Directory, "RoboCup", file)), file);
                }
            }
            finally { usarsim.Stop(); }
        }

        [Fact]
        public void G4_SpawnPutsTheComStationAtThePoseAndALostLinkResetsTheForm()
        {
            World world = new World();
            GameBotServer usarsim = new GameBotServer(world, 3000);
            usarsim.Start();
            try
            {
                using (Gui gui = new Gui(Manifest))
                {
                    Connect(gui);
                    // Choosing the second start pose fills the location and rotation boxes, which
                    // Spawn then sends.
                    Gui.OnUi(() => gui.Control<ComboBox>("cBoxStartPosesStation").SelectedIndex = 1);
                    Assert.Equal("4.5,-2,1.8", Gui.OnUi(() => gui.Control<TextBox>("txtLocStation").Text));
                    Assert.Equal("0,0,1.57", Gui.OnUi(() => gui.Control<TextBox>("txtRotStation").Text));

                    Button wss = gui.Control<Button>("btnWssConnect");
                    // The comm station button stays disabled until Spawn is answered.
                    Assert.False(Gui.OnUi(() => wss.Enabled));
                    Gui.OnUi(() => gui.Control<Button>("btnSpawn").PerformClick());
                    Gui.WaitFor(() => Gui.OnUi(() => wss.Enabled), "INITIALIZED_MSG");
                    // The world records the station at the chosen pose, so the x of 4.5 and the
                    // yaw of 1.57 come straight from the boxes.
                    Pose station = world.Bot("ComStation");
                    Assert.Equal(4.5f, station.X);
                    Assert.Equal(1.57f, station.Yaw);

                    // Stopping the server cuts the link, and the form goes back to its unconnected
                    // state: Connect text, machine box editable, start poses cleared.
                    usarsim.Stop();
                    Gui.WaitFor(() => Gui.OnUi(() => gui.Control<Button>("btnConnect").Text) == "Connect", "DISCONNECTED_MSG");
                    Assert.True(Gui.OnUi(() => gui.Control<TextBox>("txtMachine").Enabled));
                    Assert.Equal(0, Gui.OnUi(() => gui.Control<ComboBox>("cBoxStartPosesStation").Items.Count));

                    // USARSim back: connect again, then leave before the robots are linked
                    usarsim = new GameBotServer(world, 3000);
                    usarsim.Start();
                    Connect(gui);
                    // A second click while connected but with no robots linked turns the button
                    // into an enabled Exit rather than disconnecting.
                    Gui.OnUi(() => gui.Control<Button>("btnConnect").PerformClick());
                    Assert.Equal(new object[] { "Exit", true }, Gui.OnUi(() => new object[] { gui.Control<Button>("btnConnect").Text, gui.Control<Button>("btnConnect").Enabled }));
                }
            }
            finally { usarsim.Stop(); }
        }

        [Fact]
        public void G12_GetHttpGetWaypointAndSubscribeThroughTheProxy()
        {
            GameBotServer usarsim = new GameBotServer(new World(), 3000);
            usarsim.Start();
            try
            {
                using (Gui gui = new Gui(Manifest))
                {
                    // Serves the host's node over HTTP so that the state page can be fetched
                    // below.
                    HttpServer pages = new HttpServer(gui.Node, 50080);
                    pages.Start();
                    try
                    {
                        // The partner port is read by reflection from the controller service, so
                        // posts go through the proxy as another service's would.
                        proxy.RoboCup2009GUIOperations partner = Gui.Field<proxy.RoboCup2009GUIOperations>(gui.Service<ComStation2009ControllerService>(), "_guiPort");
                        proxy.RoboCup2009GUIState waypoint = new proxy.RoboCup2009GUIState { TimeStamp = 12.5f, xPos = 3.25f, yPos = -1.5f };

                        partner.Post(new proxy.WAYPOINT_CMD(new proxy.WaypointCMDRequest { GPS = waypoint }));
                        // A waypoint posted before Connect leaves the state's xPos at 0.
                        Assert.Equal(0f, ((proxy.RoboCup2009GUIState)Gui.Answer(Get(partner))).xPos);

                        Connect(gui);
                        CONNECT_CMD connect = new CONNECT_CMD();   // a Connect while connected is answered too
                        Gui.Field<RoboCup2009GUIOperations>(gui.Service<RoboCup2009GUIService>(), "_mainPort").Post(connect);
                        // A Connect sent while already connected still gets a
                        // DefaultUpdateResponseType and not a fault.
                        Assert.IsType<DefaultUpdateResponseType>(Gui.Answer(connect.ResponsePort));
                        proxy.WAYPOINT_CMD waypointCMD = new proxy.WAYPOINT_CMD(new proxy.WaypointCMDRequest { GPS = waypoint });
                        partner.Post(waypointCMD);
                        Assert.IsType<DefaultUpdateResponseType>(Gui.Answer(waypointCMD.ResponsePort));
                        // The state is polled, since the waypoint's answer may arrive before the
                        // state holds 3.25.
                        Gui.WaitFor(() => ((proxy.RoboCup2009GUIState)Gui.Answer(Get(partner))).xPos == 3.25f, "the waypoint in the state");
                        string page = new WebClient().DownloadString("http://127.0.0.1:50080/robocup2009gui");
                        // The page is the state serialised as XML, so the waypoint's fields show
                        // up as elements.
                        Assert.Contains("<xPos>3.25</xPos>", page);
                        Assert.Contains("<TimeStamp>12.5</TimeStamp>", page);

                        proxy.Subscribe subscribe = new proxy.Subscribe(new SubscribeRequestType(new proxy.RoboCup2009GUIOperations()));
                        partner.Post(subscribe);
                        Assert.IsType<SubscribeResponseType>(Gui.Answer(subscribe.ResponsePort));
                    }
                    finally { pages.Stop(); }
                }
            }
            finally { usarsim.Stop(); }
        }

        /// <summary>
        /// Posts a Get on the partner port and returns its response port for Gui.Answer to wait on.
        /// </summary>
        private static Microsoft.Ccr.Core.PortSet<proxy.RoboCup2009GUIState, W3C.Soap.Fault> Get(proxy.RoboCup2009GUIOperations port)
        {
            proxy.Get get = new proxy.Get();
            port.Post(get);
            return get.ResponsePort;
        }
    }
}
