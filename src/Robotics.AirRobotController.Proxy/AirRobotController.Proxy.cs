/*
 * Declares the AirRobotController contract and its operations port, on which subscribers receive
 * the controller's notifications as Update messages. These cover a connection made and lost, start
 * poses, a robot initialised, and mission package status. The list bodies start empty rather than
 * null, and the pose and status items reuse the RoboCupGUI service's data classes.
 */
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;
using robocupgui = Microsoft.Robotics.Services.RoboCupGUI;

namespace Robotics.AirRobotController.Proxy
{
    /// <summary>
    /// AirRobotController contract: the partner ("Clock") of the RoboCup GUI that drives USARSim for it.
    /// </summary>
    public static class Contract
    {
        public const string Identifier = "http://schemas.tempuri.org/2008/01/airrobotcontroller.html";
    }

    /// <summary>
    /// AirRobotController operations port: the messages that the controller sends its subscribers.
    /// </summary>
    public class AirRobotControllerOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Subscribe, CONNECTED_MSG, DISCONNECTED_MSG, START_POSES_MSG, INITIALIZED_MSG, MIS_STA_MSG>
    {
        /// <summary>
        /// Posts a Subscribe naming the port that should receive the notifications, then returns
        /// the response port, where the subscription's answer or a Fault arrives.
        /// </summary>
        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort)
        {
            Subscribe op = new Subscribe(new SubscribeRequestType(notificationPort));
            Post(op);
            return op.ResponsePort;
        }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() : base(new SubscribeRequestType()) { }
        public Subscribe(SubscribeRequestType body) : base(body) { }
    }

    public class CONNECTED_MSG : Update<ConnectedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public CONNECTED_MSG() : base(new ConnectedMSGRequest()) { }
    }

    /// <summary>
    /// Has no members: the arrival of CONNECTED_MSG is itself the news, and the same holds for
    /// DISCONNECTED_MSG.
    /// </summary>
    [DataContract]
    public class ConnectedMSGRequest { }

    public class DISCONNECTED_MSG : Update<DisconnectedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public DISCONNECTED_MSG() : base(new DisconnectedMSGRequest()) { }
    }

    [DataContract]
    public class DisconnectedMSGRequest { }

    public class START_POSES_MSG : Update<StartPosesMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public START_POSES_MSG() : base(new StartPosesMSGRequest()) { }
    }

    [DataContract]
    public class StartPosesMSGRequest
    {
        private List<robocupgui.StartPoses> _startPoses = new List<robocupgui.StartPoses>();
        [DataMember]
        public List<robocupgui.StartPoses> startPoses
        {
            get { return _startPoses; }
            set { _startPoses = value; }
        }
    }

    public class INITIALIZED_MSG : Update<InitializedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public INITIALIZED_MSG() : base(new InitializedMSGRequest()) { }
    }

    [DataContract]
    public class InitializedMSGRequest
    {
        private string _robot;
        [DataMember]
        public string Robot
        {
            get { return _robot; }
            set { _robot = value; }
        }
    }

    public class MIS_STA_MSG : Update<MisStaMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public MIS_STA_MSG() : base(new MisStaMSGRequest()) { }
    }

    [DataContract]
    public class MisStaMSGRequest
    {
        /// <summary>
        /// Holds a list, so one message can carry the status of several packages, each with its own
        /// list of links.
        /// </summary>
        private List<robocupgui.MisStatus> _misPkg = new List<robocupgui.MisStatus>();
        [DataMember]
        public List<robocupgui.MisStatus> misPkg
        {
            get { return _misPkg; }
            set { _misPkg = value; }
        }
    }
}
