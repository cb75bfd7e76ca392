using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// The Get operation requests the RoboCupGUI service state.
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<RoboCupGUIState, Fault>>
    {
        /// <summary>
        /// Every Get shares the single GetRequestType.Instance body.
        /// </summary>
        public Get() : base(GetRequestType.Instance) { }
    }
}
