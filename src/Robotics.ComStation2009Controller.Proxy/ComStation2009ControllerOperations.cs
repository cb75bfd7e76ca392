/*
 * Declares the ComStation2009Controller operations port, through which subscribers receive its
 * notifications: a connection made and lost, start poses, and initialisation. Each is an Update
 * whose reply is a DefaultUpdateResponseType or a Fault. Unlike the AirRobot controller's port,
 * this one has no mission package status message.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Robotics.ComStation2009Controller.Proxy
{
    /// <summary>
    /// ComStation2009Controller operations port: the messages that the controller sends its subscribers.
    /// </summary>
    public class ComStation2009ControllerOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Subscribe, CONNECTED_MSG, DISCONNECTED_MSG, START_POSES_MSG, INITIALIZED_MSG>
    {
        /// <summary>
        /// Posts a Subscribe naming the notification port and returns the port where the
        /// subscription's answer or a Fault arrives.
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

    /// <summary>
    /// Each message is built with a fresh, empty request body.
    /// </summary>
    public class CONNECTED_MSG : Update<ConnectedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public CONNECTED_MSG() : base(new ConnectedMSGRequest()) { }
    }

    public class DISCONNECTED_MSG : Update<DisconnectedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public DISCONNECTED_MSG() : base(new DisconnectedMSGRequest()) { }
    }

    public class START_POSES_MSG : Update<StartPosesMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public START_POSES_MSG() : base(new StartPosesMSGRequest()) { }
    }

    public class INITIALIZED_MSG : Update<InitializedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public INITIALIZED_MSG() : base(new InitializedMSGRequest()) { }
    }
}
