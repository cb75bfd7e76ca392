using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using System;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// Contract class for RoboCupGUI
    /// </summary>
    internal static class Contract
    {
        /// <summary>
        /// Service Contract
        /// </summary>
        public const String Identifier = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html";
    }
}
