using System.Collections.Generic;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    // The data classes that the 2009 service shares with the RoboCup GUI (2008) service: the same
    // classes under this service's namespace, as its proxy and transform (004, 005) name them.

    [DataContract]
    public class GPS : Microsoft.Robotics.Services.RoboCupGUI.GPS { }

    [DataContract]
    public class GroundTruth : Microsoft.Robotics.Services.RoboCupGUI.GroundTruth { }

    [DataContract]
    public class LinkProperty : Microsoft.Robotics.Services.RoboCupGUI.LinkProperty { }

    [DataContract]
    public class MisStatus : Microsoft.Robotics.Services.RoboCupGUI.MisStatus
    {
        private List<LinkProperty> _link = new List<LinkProperty>();
        /// <summary>
        /// This hides the base Link, so code that reaches the object through the base type sees the
        /// base list, not this one.
        /// </summary>
        [DataMember]
        public new List<LinkProperty> Link
        {
            get { return _link; }
            set { _link = value; }
        }
    }

    [DataContract]
    public class BotStatus : Microsoft.Robotics.Services.RoboCupGUI.BotStatus { }

    [DataContract]
    public class StartPoses : Microsoft.Robotics.Services.RoboCupGUI.StartPoses { }

    [DataContract]
    public class VictimLoc : Microsoft.Robotics.Services.RoboCupGUI.VictimLoc { }

    /// <summary>
    /// A map point in metres; the forms of this namespace also place their controls with it, so it
    /// turns into a window point.
    /// </summary>
    [DataContract]
    public class Point : Microsoft.Robotics.Services.RoboCupGUI.Point
    {
        public Point() { }

        public Point(float x, float y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// The conversion truncates toward zero: (1.9, -0.7) becomes (1, 0).
        /// </summary>
        public static implicit operator System.Drawing.Point(Point p)
        {
            return new System.Drawing.Point((int)p.X, (int)p.Y);
        }
    }
}
