/*
 * Gives the service contract identifier as one constant, visible only inside this assembly.
 */
using Microsoft.Dss.Core.Attributes;
using W3C.Soap;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    internal static class Contract
    {
        public const string Identifier = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html";
    }
}
