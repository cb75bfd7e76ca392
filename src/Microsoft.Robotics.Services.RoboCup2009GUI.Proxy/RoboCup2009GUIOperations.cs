/*
 * Declares the operations port through which partners reach the RoboCup 2009 GUI service, along
 * with its Get and Subscribe messages. The Subscribe helper posts a subscription and returns the
 * port where the answer arrives.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Robotics.Services.RoboCup2009GUI.Proxy
{
    /// <summary>
    /// RoboCup2009GUI contract.
    /// </summary>
    public static class Contract
    {
        public const string Identifier = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html";
    }

    /// <summary>
    /// Operations for RoboCup2009GUI service.
    /// </summary>
    public class RoboCup2009GUIOperations : PortSet<
        DsspDefaultLookup,
        DsspDefaultDrop,
        Get,
        HttpGet,
        Subscribe,
        CONNECT_CMD,
        DISCONNECT_CMD,
        GET_POSES_CMD,
        INIT_CMD,
        CHVIEW_CMD,
        WAYPOINT_CMD,
        CONNECTED_MSG,
        START_POSES_MSG,
        INITIALIZED_MSG,
        IMAGE_MSG,
        RTYPE_MSG,
        RSS_MSG,
        MAP_UPDATE_MSG>
    {
        /// <summary>
        /// Wraps the notification port in a Subscribe message and posts it to this port set. It
        /// returns that message's response port, on which a SubscribeResponseType or a Fault
        /// arrives.
        /// </summary>
        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort)
        {
            Subscribe op = new Subscribe(new SubscribeRequestType(notificationPort));
            Post(op);
            return op.ResponsePort;
        }
    }

    /// <summary>
    /// Asks for the whole RoboCup2009GUIState; the reply is that state or a Fault.
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<RoboCup2009GUIState, Fault>>
    {
        public Get() : base(GetRequestType.Instance) { }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() : base(new SubscribeRequestType()) { }
        public Subscribe(SubscribeRequestType body) : base(body) { }
    }
}
