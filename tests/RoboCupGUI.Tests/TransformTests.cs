/*
 * Checks the 2009 transforms that convert request types between the proxy and service assemblies,
 * in both directions. TransformBase.Convert relies on the transforms registered in the
 * constructor. A connect request's fields and a list of start poses must survive a round trip, and
 * an empty list must stay empty.
 */
using System.Collections.Generic;
using Microsoft.Dss.Core.Transforms;
using Xunit;
using proxy = Microsoft.Robotics.Services.RoboCup2009GUI.Proxy;
using service = Microsoft.Robotics.Services.RoboCup2009GUI;

namespace RoboCupGUI.Tests
{
    /// <summary>The 2009 transforms (005) as the node applies them between the proxy (004) and the service.</summary>
    public class TransformTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Register runs before every one.
        /// </summary>
        public TransformTests()
        {
            Dss.Transforms.TransformRoboCup2009GUI.Transforms.Register();
        }

        [Fact]
        public void ConnectCommandCrossesToTheServiceAndBack()
        {
            // The IP and both ports must come through unchanged in each direction.
            proxy.ConnectCMDRequest sent = new proxy.ConnectCMDRequest { IP = "127.0.0.1", gameBotPort = 3000, wssPort = 5874 };
            service.ConnectCMDRequest there = (service.ConnectCMDRequest)TransformBase.Convert(sent, typeof(service.ConnectCMDRequest));
            Assert.Equal(new object[] { "127.0.0.1", 3000, 5874 }, new object[] { there.IP, there.gameBotPort, there.wssPort });
            proxy.ConnectCMDRequest back = (proxy.ConnectCMDRequest)TransformBase.Convert(there, typeof(proxy.ConnectCMDRequest));
            Assert.Equal(new object[] { "127.0.0.1", 3000, 5874 }, new object[] { back.IP, back.gameBotPort, back.wssPort });
        }

        [Fact]
        public void StartPosesListsCrossWithEveryPoseAndAnEmptyListStaysEmpty()
        {
            proxy.StartPosesMSGRequest sent = new proxy.StartPosesMSGRequest { startPoses = new List<proxy.StartPoses>
            {
                new proxy.StartPoses { Name = "CommStation", xPos = 1f, yPos = 2f, zPos = 1.8f },
                new proxy.StartPoses { Name = "PlayerStart1", xPos = 4.5f, yPos = -2f, zRot = 1.57f },
            } };
            // Each element must become a service.StartPoses that keeps its name, position and
            // rotation. The conversion back must keep zPos on the first pose.
            service.StartPosesMSGRequest there = (service.StartPosesMSGRequest)TransformBase.Convert(sent, typeof(service.StartPosesMSGRequest));
            Assert.Equal(2, there.startPoses.Count);
            Assert.IsType<service.StartPoses>(there.startPoses[1]);
            Assert.Equal("PlayerStart1", there.startPoses[1].Name);
            Assert.Equal(1.57f, there.startPoses[1].zRot);
            proxy.StartPosesMSGRequest back = (proxy.StartPosesMSGRequest)TransformBase.Convert(there, typeof(proxy.StartPosesMSGRequest));
            Assert.Equal(1.8f, back.startPoses[0].zPos);

            // An empty list must come out as an empty, non-null list, since Assert.Empty fails on
            // null.
            service.StartPosesMSGRequest none = (service.StartPosesMSGRequest)TransformBase.Convert(new proxy.StartPosesMSGRequest { startPoses = new List<proxy.StartPoses>() }, typeof(service.StartPosesMSGRequest));
            Assert.Empty(none.startPoses);
        }
    }
}
