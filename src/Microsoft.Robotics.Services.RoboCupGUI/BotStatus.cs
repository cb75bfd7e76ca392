/*
 * Holds one robot's status as a set of plain get/set properties. Each property is marked
 * [DataMember] so the DSS data contract carries it. No property checks or changes what it stores,
 * so callers fill an instance and pass it on as a snapshot of values.
 */
using System;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// Status information for each robot
    /// </summary>
    [DataContract]
    public class BotStatus
    {
        private string _type;
        [DataMember]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private float _timeStamp;
        [DataMember]
        public float TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        private bool _lightOn;
        [DataMember]
        public bool LightOn
        {
            get { return _lightOn; }
            set { _lightOn = value; }
        }

        private float _lightIntensity;
        [DataMember]
        public float LightIntensity
        {
            get { return _lightIntensity; }
            set { _lightIntensity = value; }
        }

        private int _battery;
        [DataMember]
        public int Battery
        {
            get { return _battery; }
            set { _battery = value; }
        }

        private int _viewNum;
        [DataMember]
        public int ViewNum
        {
            get { return _viewNum; }
            set { _viewNum = value; }
        }

        /// <summary>
        /// Sets every number to zero and Type to an empty string rather than null, so a new status
        /// has no null member. A later assignment can still store null in Type.
        /// </summary>
        public BotStatus()
        {
            _type = "";
            _timeStamp = 0f;
            _lightOn = false;
            _lightIntensity = 0f;
            _battery = 0;
            _viewNum = 0;
        }
    }
}
