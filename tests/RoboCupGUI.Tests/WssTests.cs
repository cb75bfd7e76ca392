/*
 * Tests the 2009 GUI's WSS class and RobotConnector. The tests cover GETSS and DNS replies, the
 * binary frames a robot sends, relayed frames, and whether commands go straight or through another
 * robot. Link pairs a TCP client acting as robot 1 with the accepted socket that a RobotConnector
 * reads on its own thread. Send writes frames on the robot's side, and Next takes what the
 * connector posts to Main. The routing tests run a simulated Wss with two robots and check
 * relaying after moving them apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Robotics.Services.RoboCup2009GUI;
using UsarSim;
using Xunit;

namespace RoboCupGUI.Tests
{
    /// <summary>The rules of the 2009 WSS link: its answers, the frames that RobotConnector reads, and relaying.</summary>
    public class WssTests
    {
        private static List<RobotsInformation> Names()
        {
            // The two robot names that the WSS and each connector are built with.
            return new List<RobotsInformation> { new RobotsInformation { Name = "Robot1" }, new RobotsInformation { Name = "Robot2" } };
        }

        [Fact]
        public void SignalStrengthAndDnsAnswers()
        {
            WSS wss = new WSS(new RoboCup2009GUIOperations(), Names(), "127.0.0.1", 5875, -90);
            // A numeric strength is returned as read. NaN maps to 100, INF to 101, and an error
            // reply to 102.
            Assert.Equal(-67.5f, wss.SignalStrengthResponse("GETSSREPLY {Robot Robot1} {Strength -67.5}"));
            Assert.Equal(100f, wss.SignalStrengthResponse("GETSSREPLY {Robot Robot1} {Strength NaN}"));
            Assert.Equal(101f, wss.SignalStrengthResponse("GETSSREPLY {Robot Robot1} {Strength INF}"));
            Assert.Equal(102f, wss.SignalStrengthResponse("GETSSREPLY {Robot Robot9} {Error unknown robot}"));
            // DNSREPLY yields the robot's port number.
            Assert.Equal(5876, wss.DNSResponse("DNSREPLY {Robot Robot1} {Port 5876}"));
        }

        /// <summary>A RobotConnector reading robot 1's link, as WSS.Connect starts one.</summary>
        private sealed class Link : IDisposable
        {
            /// <summary>
            /// Main receives everything the connector posts. _robot is the robot's end of the
            /// socket, and _gui is the accepted end the connector reads.
            /// </summary>
            public readonly RoboCup2009GUIOperations Main = new RoboCup2009GUIOperations();
            private readonly TcpClient _robot = new TcpClient();
            private readonly TcpClient _gui;
            public readonly Thread Reader;

            public Link(WSS wss = null)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                _robot.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                _gui = listener.AcceptTcpClient();
                listener.Stop();
                // The connector reads _gui's stream as robot number 1, with wss passed through,
                // which may be null. The thread is a background thread, so a reader still blocked
                // cannot keep the process alive.
                RobotConnector connector = new RobotConnector(Main, 1, Names(), _gui.GetStream(), wss, -90);
                Reader = new Thread(connector.ThreadHandler) { IsBackground = true };
                Reader.Start();
            }

            public void Send(params object[] parts)
            {
                MemoryStream frame = new MemoryStream();
                BinaryWriter w = new BinaryWriter(frame);
                foreach (object p in parts)
                {
                    // Strings go out as ASCII bytes with no length prefix, and floats, doubles and
                    // ints as little-endian binary. Byte arrays go out as they are, and any other
                    // type fails the cast.
                    if (p is string) w.Write(Encoding.ASCII.GetBytes((string)p));
                    else if (p is float) w.Write((float)p);
                    else if (p is double) w.Write((double)p);
                    else if (p is int) w.Write((int)p);
                    else w.Write((byte[])p);
                }
                _robot.GetStream().Write(frame.ToArray(), 0, (int)frame.Length);
            }

            public T Next<T>(Port<T> port)
            {
                T item = default(T);
                Gui.WaitFor(() => port.Test(out item), typeof(T).Name);
                return item;
            }

            /// <summary>
            /// Closing the robot side first gives the reader end of stream. The reader is joined
            /// for up to 5 s before the GUI side is closed.
            /// </summary>
            public void Dispose()
            {
                _robot.Close();
                Reader.Join(5000);
                _gui.Close();
            }
        }

        [Fact]
        public void RobotConnectorReadsTypeSignalMapAndImageFramesAndStopsOnAnUnknownOne()
        {
            using (Link link = new Link())
            {
                // two types and a signal report, all read before any message is taken
                link.Send("RTP", "A", "RTP", "X", "RSS", -61.5f, -70.25f, 845);
                // Each message type has its own port in Main, so the RSS can be taken before the
                // two RTYPE messages. "A" maps to AirRobot, and the unknown code "X" maps to "-".
                RSS_MSG rss = link.Next<RSS_MSG>(link.Main);
                Assert.Equal("1 AirRobot", Describe(link.Next<RTYPE_MSG>(link.Main)));
                Assert.Equal("1 -", Describe(link.Next<RTYPE_MSG>(link.Main)));
                Assert.Equal(new[] { -61.5f, -70.25f }, rss.Body.SignalStrength);
                Assert.Equal(845, rss.Body.BatteryLife);

                // A MAP frame holds xLow, yLow and resolution as doubles, the robot's x and y as
                // floats, and an int count. Each entry then has a float probability and double x
                // and y; here there are two, (0, 4.25, -2.0) and (1, 4.5, -1.75).
                link.Send("MAP", -20.0, -20.0, 0.25, 4.5f, -2f, 2, 0f, 4.25, -2.0, 1f, 4.5, -1.75);
                MAP_UPDATE_MSG map = link.Next<MAP_UPDATE_MSG>(link.Main);
                Assert.Equal(new object[] { 1, -20.0, 0.25, 4.5f, -2f, 2 }, new object[] { map.Body.robotNumber, map.Body.xLow, map.Body.resolution, map.Body.xPos, map.Body.yPos, map.Body.mapInfo.Count });
                Assert.Equal(new object[] { 1f, 4.5, -1.75 }, new object[] { map.Body.mapInfo[1].Prob, map.Body.mapInfo[1].xPos, map.Body.mapInfo[1].yPos });

                // An IMG frame is an int length followed by that many bytes, which arrive as the
                // image buffer.
                link.Send("IMG", 3, new byte[] { 0xFF, 0xD8, 0xFF });
                Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF }, link.Next<IMAGE_MSG>(link.Main).Body.ImgBuffer);

                // An unknown frame tag ends the reader thread, which Join must see end within 5 s.
                link.Send("XYZ");
                Assert.True(link.Reader.Join(5000));
            }

            // the robot's link closes in the middle of an image: the reader ends
            Link cut = new Link();
            // The frame announces 10 bytes but only 3 follow before the robot side closes. The
            // reader must have ended once Dispose has joined it.
            cut.Send("IMG", 10, new byte[] { 0xFF, 0xD8, 0xFF });
            cut.Dispose();
            Assert.False(cut.Reader.IsAlive);
        }

        [Fact]
        public void RobotConnectorTakesARelayedFrameOnceForItsSource()
        {
            using (Link link = new Link())
            {
                // Robot 2's type, relayed by robot 1 to the GUI (G at 0, I at 2, S at 1)
                link.Send("REL", "GSI", 7, 4, "RTP", "T");
                Assert.Equal("2 Talon", Describe(link.Next<RTYPE_MSG>(link.Main)));
                // Each REL frame carries route letters, a serial number, the payload's length and
                // the payload; "RTP" plus "T" is 4 bytes. Serial 7 sent again is taken once and
                // posts nothing, while serial 8 posts P2AT, so the next type seen is P2AT.
                link.Send("REL", "GSI", 7, 4, "RTP", "M");
                link.Send("REL", "GSI", 8, 4, "RTP", "P");
                Assert.Equal("2 P2AT", Describe(link.Next<RTYPE_MSG>(link.Main)));

                // Robot 2's relayed signal report and map, each followed at once by robot 1's own, all read before any message is taken
                link.Send("REL", "GSI", 9, 15, "RSS", -50f, -60f, 700, "RSS", -40f, -45f, 900);
                // Lengths count only the relayed payload: 15 = 3 + 4 + 4 + 4 for the RSS, and 39 =
                // 3 + 8 × 3 + 4 × 2 + 4 for this empty MAP. The frame after each relayed payload
                // is robot 1's own.
                link.Send("REL", "GSI", 9, 39, "MAP", 0.0, 0.0, 0.5, 9f, 3f, 0, "MAP", 0.0, 0.0, 0.5, 18f, 5f, 0, "RTP", "P");
                // Taking the final RTP first waits until the reader has passed every frame before
                // it, so all RSS and MAP messages are posted by then.
                link.Next<RTYPE_MSG>(link.Main);
                RSS_MSG relayedRss = link.Next<RSS_MSG>(link.Main), ownRss = link.Next<RSS_MSG>(link.Main);
                MAP_UPDATE_MSG relayedMap = link.Next<MAP_UPDATE_MSG>(link.Main), ownMap = link.Next<MAP_UPDATE_MSG>(link.Main);
                Assert.Equal(new object[] { 2, 700, 1, 900 }, new object[] { relayedRss.Body.RobotNumber, relayedRss.Body.BatteryLife, ownRss.Body.RobotNumber, ownRss.Body.BatteryLife });
                Assert.Equal(new object[] { 2, 9f, 3f, 1, 18f, 5f }, new object[] { relayedMap.Body.robotNumber, relayedMap.Body.xPos, relayedMap.Body.yPos, ownMap.Body.robotNumber, ownMap.Body.xPos, ownMap.Body.yPos });
            }
        }

        /// <summary>
        /// Formats a type message as the robot number, a space, and the type name.
        /// </summary>
        private static string Describe(RTYPE_MSG m) { return m.Body.RobotNumber + " " + m.Body.RobotType; }

        [Fact]
        public void CommandsGoStraightWhileTheSignalHoldsOtherwiseAsNumberedRelays()
        {
            World world = new World();
            Wss usarsim = new Wss(world, 5874, -90, new[] { "Robot1:P2AT", "Robot2:P2AT" });
            usarsim.Start();
            WSS wss = new WSS(new RoboCup2009GUIOperations(), Names(), "127.0.0.1", 5875, -90);
            try
            {
                wss.Connect("127.0.0.1", 5874);
                Robot one = usarsim.Robots[0], two = usarsim.Robots[1];
                // With the robots at their starting poses, MOF goes straight to Robot2, and Robot1
                // relays nothing.
                wss.WriteLine(2, Encoding.ASCII.GetBytes("MOF"));
                Gui.WaitFor(() => !two.Mapping, "MOF straight to Robot2");
                Assert.Equal(0, one.Relayed);

                // Robot1 at x 10 and Robot2 at x 18 are expected to force MON through Robot1 and
                // to put Robot2 on the dropped list. The second MON is relayed again, so Relayed
                // reaches 2.
                one.Pose.X = 10; one.Pose.Y = 0; two.Pose.X = 18; two.Pose.Y = 0;
                wss.WriteLine(2, Encoding.ASCII.GetBytes("MON"));
                Gui.WaitFor(() => two.Mapping && one.Relayed == 1, "MON relayed through Robot1");
                Assert.Contains(2, wss.DroppedRobots);
                wss.WriteLine(2, Encoding.ASCII.GetBytes("MON"));
                Gui.WaitFor(() => one.Relayed == 2, "the second MON, with the next serial number");

                // the station closes while a signal strength is awaited: the fail signal, no hang
                usarsim.Stop();
                // With the station stopped, a pending GETSS must give the failure value 102
                // instead of blocking. The call runs on a background thread that is joined for 5
                // s.
                float strength = 0;
                Thread ask = new Thread(() => strength = wss.GetSignalStrength("Robot1")) { IsBackground = true };
                ask.Start();
                Assert.True(ask.Join(5000), "GETSS after the station closed");
                Assert.Equal(102f, strength);
            }
            finally
            {
                usarsim.Stop();
            }
        }

        [Fact]
        public void RobotConnectorPassesOnWholeAFrameThatARobotSendsAnotherThroughTheGui()
        {
            Wss usarsim = new Wss(new World(), 5874, -90, new[] { "Robot1:P2AT", "Robot2:P2AT" });
            usarsim.Start();
            WSS wss = new WSS(new RoboCup2009GUIOperations(), Names(), "127.0.0.1", 5875, -90);
            try
            {
                wss.Connect("127.0.0.1", 5874);
                // Link gets wss here, so the connector has a way to pass on frames addressed to
                // another robot.
                using (Link link = new Link(wss))
                {
                    // from robot 1 (I), through the GUI (S), to robot 2 (G)
                    link.Send("REL", "SIG", 1, 3, "MOF");
                    Gui.WaitFor(() => !usarsim.Robots[1].Mapping, "MOF from Robot1 passed on to Robot2");

                    // the sender is a dropped robot, the target is not: the frame still goes to the target
                    lock (wss.droppedRobotsLock) wss.DroppedRobots.Add(1);
                    // The dropped set is changed while holding wss.droppedRobotsLock. This frame
                    // uses serial 2, after the earlier frame's 1.
                    link.Send("REL", "SIG", 2, 3, "MON");
                    Gui.WaitFor(() => usarsim.Robots[1].Mapping, "MON from the dropped Robot1 passed on to Robot2");
                }
            }
            finally
            {
                usarsim.Stop();
            }
        }
    }
}
