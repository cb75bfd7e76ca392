using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Core.DsspHttp;
using xml = System.Xml;
using ops = Microsoft.Dss.ServiceModel.Dssp.Operations;
using W3C.Soap;
using Microsoft.Ccr.Core;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    /// <summary>
    /// Operations for RoboCup2009GUI service.
    /// </summary>
    [DataContract]
    [System.ComponentModel.DisplayName("(User) RoboCup2009GUI")]
    [System.ComponentModel.Description("no description provided")]
    class RoboCup2009GUIOperations : PortSet<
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
    }

    /// <summary>
    /// The Get operation requests the RoboCup2009GUI service resource state.
    /// </summary>
    class Get : Get<GetRequestType, PortSet<RoboCup2009GUIState, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Get"/> class.
        /// </summary>
        public Get() : base() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Get"/> class.
        /// </summary>
        /// <param name="body">The body.</param>
        public Get(GetRequestType body) : base(body) {}
    }
}
