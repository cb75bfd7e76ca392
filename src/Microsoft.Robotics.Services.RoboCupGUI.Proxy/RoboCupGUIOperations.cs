/*
 * Gives partners of the 2008 RoboCup GUI service its operations port and message types. Besides
 * Get and Subscribe there are five command messages, each an Update whose reply is a
 * DefaultUpdateResponseType or a Fault.
 */
namespace Microsoft.Robotics.Services.RoboCupGUI.Proxy
{
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.ServiceModel.Dssp;
    using W3C.Soap;

    /// <summary>
    /// RoboCupGUI operations port, as its partners reach the service.
    /// </summary>
    public class RoboCupGUIOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Subscribe, CONNECT_CMD, DISCONNECT_CMD, GET_POSES_CMD, INIT_CMD, WAYPOINT_CMD>
    {
        /// <summary>
        /// Posts a Subscribe naming the notification port and returns its response port.
        /// Notifications then arrive on the notification port as messages of this same port set.
        /// </summary>
        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort)
        {
            Subscribe op = new Subscribe(new SubscribeRequestType(notificationPort));
            Post(op);
            return op.ResponsePort;
        }
    }

    public class Get : Get<GetRequestType, PortSet<RoboCupGUIState, Fault>>
    {
        public Get() : base(GetRequestType.Instance) { }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() : base(new SubscribeRequestType()) { }
        public Subscribe(SubscribeRequestType body) : base(body) { }
    }

    public class CONNECT_CMD : Update<ConnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public CONNECT_CMD() : base(new ConnectCMDRequest()) { }
    }

    public class DISCONNECT_CMD : Update<DisconnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public DISCONNECT_CMD() : base(new DisconnectCMDRequest()) { }
    }

    public class GET_POSES_CMD : Update<GetPosesCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public GET_POSES_CMD() : base(new GetPosesCMDRequest()) { }
    }

    public class INIT_CMD : Update<InitCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public INIT_CMD() : base(new InitCMDRequest()) { }
    }

    /// <summary>
    /// This is the only command with a constructor that takes a body, so a caller can post a
    /// waypoint it has already filled in; the other commands start with an empty request.
    /// </summary>
    public class WAYPOINT_CMD : Update<WaypointCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public WAYPOINT_CMD() : base(new WaypointCMDRequest()) { }
        public WAYPOINT_CMD(WaypointCMDRequest body) : base(body) { }
    }
}
