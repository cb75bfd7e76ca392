/*
 * Tests the 2008 GUI's WSS class against raw sockets and the simulated Wss, along with the global
 * position DriveControl derives from GPS. The link test writes STA, SEN and IMG lines with a JPEG
 * payload into the socket WSS.Connect opened. It takes the resulting messages from the main
 * operations port with Next, then checks a written line and the link's end on close.
 * GlobalPositions feeds parsed readings one at a time into a DriveControl and collects globalXPos
 * and globalYPos after each.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Ccr.Core;
using Microsoft.Robotics.Services.RoboCupGUI;
using UsarSim;
using Xunit;

namespace RoboCupGUI.Tests
{
    /// <summary>The rules of the 2008 GUI: its WSS links' reading and the GPS to global position arithmetic.</summary>
    public class Wss2008Tests
    {
        /// <summary>
        /// Polls the port with Test until an item arrives and returns it. If nothing arrives, the
        /// test fails through Gui.WaitFor.
        /// </summary>
        private static T Next<T>(Port<T> port)
        {
            T item = default(T);
            Gui.WaitFor(() => port.Test(out item), typeof(T).Name);
            return item;
        }

        [Fact]
        public void TheAirRobotLinkGivesStatusGpsAndImagesAndTheServerAnswers()
        {
            RoboCupGUIOperations main = new RoboCupGUIOperations();
            WSS wss = new WSS(main);
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // WSS.Connect. The listener stops after its single accept.
            TcpListener robot = new TcpListener(IPAddress.Loopback, 0);
            robot.Start();
            wss.Connect("AirRobot", "127.0.0.1", ((IPEndPoint)robot.LocalEndpoint).Port);
            using (TcpClient link = robot.AcceptTcpClient())
            {
                robot.Stop();
                MemoryStream jpeg = new MemoryStream();
                new Bitmap(8, 6).Save(jpeg, ImageFormat.Jpeg);
                // The IMG line gives the JPEG's length, and the raw JPEG bytes follow right after
                // that line.
                byte[] lines = Encoding.ASCII.GetBytes("STA {Type AirRobot} {Battery full}\r\n"
                    + "STA {Type AirRobot} {Time 12.5} {LightToggle True} {LightIntensity 40} {Battery 997} {View 2}\r\n"
                    + "SEN {Time 13} {Type GPS} {Name GPS} {Latitude 39,8.0341,S} {Longitude 77,12.5,W} {Fix 1} {Satellites 7}\r\n"
                    + "IMG {Size " + jpeg.Length + "}\r\n");
                link.GetStream().Write(lines, 0, lines.Length);
                link.GetStream().Write(jpeg.ToArray(), 0, (int)jpeg.Length);

                Assert.Equal(0, Next<STA_MSG>(main).Body.botStatus.Battery);   // a field that does not read counts 0, and the link goes on
                BotStatus status = Next<STA_MSG>(main).Body.botStatus;
                // The second STA fills every field: time 12.5, light on at 40, battery 997 and
                // view 2.
                Assert.Equal(new object[] { "AirRobot", 12.5f, true, 40f, 997, 2 }, new object[] { status.Type, status.TimeStamp, status.LightOn, status.LightIntensity, status.Battery, status.ViewNum });
                GPS gps = Next<GPS_MSG>(main).Body.gps;
                Assert.Equal(new object[] { 13f, 39, 8.0341f, 'S', 77, 12.5f, 'W', 1, 7 }, new object[] { gps.TimeStamp, gps.LatitudeDegrees, gps.LatitudeMinutes, gps.LatitudeCardinal, gps.LongitudeDegrees, gps.LongitudeMinutes, gps.LongitudeCardinal, gps.Fix, gps.Satellites });
                IMAGE_MSG image = Next<IMAGE_MSG>(main);
                Assert.True(image.Body.Valid);
                Assert.Equal(8, image.Body.JPEG.Width);

                // WriteLine sends to the named link, and the robot side must read "IOK" as one
                // ASCII line.
                wss.WriteLine("AirRobot", "IOK");
                Assert.Equal("IOK", new StreamReader(link.GetStream(), Encoding.ASCII).ReadLine());

                // the robot closes its side: the GUI's reader ends and closes the link
                link.Client.Shutdown(SocketShutdown.Send);
                // ReadByte returns -1 at end of stream, which shows the GUI has closed its side.
                // The 5 s timeout turns a hang into a failure.
                link.ReceiveTimeout = 5000;
                Assert.Equal(-1, link.GetStream().ReadByte());
            }

            World world = new World();
            Wss server = new Wss(world, 5874, -90, new[] { "Robot1:P2AT" }, new[] { "AirRobot" });
            server.Start();
            try
            {
                wss.Connect("WSS", "127.0.0.1", 5874);
                // SendInit registers ComStation with the server on port 5876. GetRobotPort answers
                // -1 for an unknown name, and the AirRobot's signal strength is NaN.
                Assert.True(wss.SendInit("ComStation", 5876));
                Assert.Equal(5876, server.Registered["ComStation"]);
                Assert.Equal(5876, wss.GetRobotPort("AirRobot"));
                Assert.Equal(-1, wss.GetRobotPort("Nobody"));
                Assert.Equal(World.Signal(server.Station, server.Robots[0].Pose), wss.GetSignalStrength("Robot1"), 2);
                Assert.True(float.IsNaN(wss.GetSignalStrength("AirRobot")));
            }
            finally { server.Stop(); }
        }

        /// <summary>The global position that the 2008 window derives from GPS readings (the first is its origin).</summary>
        private static float[] GlobalPositions(params string[] readings)
        {
            // The current directory is set to Gui.Root before the form is built. fPath is replaced
            // with a writer over a memory stream, so path lines go to memory instead of a file.
            Environment.CurrentDirectory = Gui.Root;
            return Gui.OnUi(() =>
            {
                DriveControl form = new DriveControl(new DriveControlEvents(), new RoboCupGUIOperations());
                typeof(DriveControl).GetField("fPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(form, new StreamWriter(new MemoryStream()));
                float[] positions = new float[readings.Length * 2];
                for (int i = 0; i < readings.Length; i++)
                {
                    GPS gps = new GPS();
                    WSS.ReadGPS(readings[i], gps);
                    form.gps = gps;
                    // ProcessGPSMSG works from form.gps, so each parsed reading is assigned before
                    // the call.
                    form.ProcessGPSMSG();
                    positions[2 * i] = Gui.Field<float>(form, "globalXPos");
                    positions[2 * i + 1] = Gui.Field<float>(form, "globalYPos");
                }
                form.Dispose();
                return positions;
            });
        }

        [Fact]
        public void GpsMinutesBecomeMetresNorthEastAndSouthWest()
        {
            // Across the degree boundary, 49°59.9990′ to 50°0.0020′ is 0.003′. X is therefore
            // 0.003 × 11120 / 6 ≈ 5.56, and Y, from 0.003′ of longitude, is 0.003 × 7167 / 6 ≈
            // 3.58, both compared to two decimal places.
            float[] ne = GlobalPositions("{Latitude 49,59.9990,N} {Longitude 8,39.0000,E}", "{Latitude 50,0.0020,N} {Longitude 8,39.0030,E}");
            Assert.Equal(new[] { 0f, 0f }, new[] { ne[0], ne[1] });
            Assert.Equal(0.003f / 6 * 11120, ne[2], 2);
            Assert.Equal(0.003f / 6 * 7167, ne[3], 2);

            // South and west minutes that grow give negative positions: -0.003 × 11120 / 6 ≈ -5.56
            // and -0.002 × 7167 / 6 ≈ -2.39.
            float[] sw = GlobalPositions("{Latitude 10,30.0000,S} {Longitude 20,15.0000,W}", "{Latitude 10,30.0030,S} {Longitude 20,15.0020,W}");
            Assert.Equal(-0.003f / 6 * 11120, sw[2], 2);
            Assert.Equal(-0.002f / 6 * 7167, sw[3], 2);
        }
    }
}
