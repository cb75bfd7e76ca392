/*
 * Describes one robot joint as serializable data: its ID and type, its limits on speed, torque and
 * range, its current value and torque, and a requested value with an order number. Every property
 * is a direct get/set pair over its backing field and is marked [DataMember] for the DSS contract.
 * MisStatus gathers these records in its Link list.
 */
using System;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// Property (joint angle) of robot link
    /// </summary>
    [DataContract]
    public class LinkProperty
    {
        private int _id;
        [DataMember]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _type;
        [DataMember]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private float _maxSpeed;
        [DataMember]
        public float MaxSpeed
        {
            get { return _maxSpeed; }
            set { _maxSpeed = value; }
        }

        private float _maxTorque;
        [DataMember]
        public float MaxTorque
        {
            get { return _maxTorque; }
            set { _maxTorque = value; }
        }

        /// <summary>
        /// MinRange and MaxRange are stored as given. Nothing here checks that MinRange is at most
        /// MaxRange, or keeps CurrVal and DesiredVal inside that range, so a value of 2.5 with a
        /// range of 0 to 1 is kept unchanged.
        /// </summary>
        private float _minRange;
        [DataMember]
        public float MinRange
        {
            get { return _minRange; }
            set { _minRange = value; }
        }

        private float _maxRange;
        [DataMember]
        public float MaxRange
        {
            get { return _maxRange; }
            set { _maxRange = value; }
        }

        private float _currVal;
        [DataMember]
        public float CurrVal
        {
            get { return _currVal; }
            set { _currVal = value; }
        }

        private float _currTorque;
        [DataMember]
        public float CurrTorque
        {
            get { return _currTorque; }
            set { _currTorque = value; }
        }

        private float _desiredVal;
        [DataMember]
        public float DesiredVal
        {
            get { return _desiredVal; }
            set { _desiredVal = value; }
        }

        private int _desiredOrder;
        [DataMember]
        public int DesiredOrder
        {
            get { return _desiredOrder; }
            set { _desiredOrder = value; }
        }

        /// <summary>
        /// All numbers start at zero and Type at an empty string, so a new joint has a range from 0
        /// to 0.
        /// </summary>
        public LinkProperty()
        {
            _id = 0;
            _type = "";
            _maxSpeed = 0f;
            _maxTorque = 0f;
            _minRange = 0f;
            _maxRange = 0f;
            _currVal = 0f;
            _currTorque = 0f;
            _desiredVal = 0f;
            _desiredOrder = 0;
        }
    }
}
