/*
 * Describes one robot of the team: its name, type, display colour, victim list and battery value,
 * all exposed as data-contract members. Lists of these are indexed so that robot number n sits at
 * index n-1. WSS uses Name as the key in its station queries.
 */
using System;
using System.Collections.Generic;
using Microsoft.Dss.Services;
using Microsoft.Dss.Core.Attributes;
using System.Drawing;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    public class RobotsInformation
    {
        private string _rName;
        private string _type;
        /// <summary>
        /// Starts as the empty Color value. Victims starts as an empty list and BatteryLife as 0.
        /// </summary>
        private Color _color = new Color();

        private int _batteryLife = 0;
        private List<int> _victims = new List<int>();

        #region CMs
        [DataMember]
        public string Name
        {
            get { return _rName; }
            set { _rName = value; }
        }

        [DataMember]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [DataMember]
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
        [DataMember]
        public List<int> Victims
        {
            get { return _victims; }
            set { _victims = value; }
        }
        [DataMember]
        public int BatteryLife
        {
            get { return _batteryLife; }
            set { _batteryLife = value; }
        }
        #endregion
    }

}
