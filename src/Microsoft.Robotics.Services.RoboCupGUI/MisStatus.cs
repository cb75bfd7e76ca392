/*
 * Bundles a named, time-stamped set of LinkProperty joint entries into one serializable mission
 * status record.
 */
using System.Collections.Generic;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// Mission Status Information for each robot
    /// </summary>
    [DataContract]
    public class MisStatus
    {
        private string _name;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private float _timeStamp;
        [DataMember]
        public float TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        /// <summary>
        /// The list is created with the field, so a new instance has an empty, non-null Link. The
        /// getter returns this same list, so a caller who adds to it changes this status. The
        /// setter replaces the whole list, and it accepts null.
        /// </summary>
        private List<LinkProperty> _link = new List<LinkProperty>();
        [DataMember]
        public List<LinkProperty> Link
        {
            get { return _link; }
            set { _link = value; }
        }

        public MisStatus()
        {
            _name = "";
            _timeStamp = 0f;
        }
    }
}
