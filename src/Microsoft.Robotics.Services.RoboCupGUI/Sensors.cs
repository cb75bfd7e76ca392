/*
 * Defines serializable sensor and position records for DSS data contracts: a GPS reading in
 * degrees and minutes, a ground-truth pose with position and rotation on three axes, a start pose
 * of the same shape without a time stamp, a victim location given both as a grid cell and as x/y,
 * and a 2D point. Each public class is a flat set of [DataMember] properties over private fields,
 * with a constructor that sets them to zero or empty. None of these classes refer to one another,
 * and an empty internal Sensors class sits alongside them.
 */
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// Internal, with no data contract attribute and no members, so it carries no sensor data; the
    /// public classes below do.
    /// </summary>
    class Sensors
    {
        public Sensors()
        {
        }

    }

    /// <summary>
    /// GPS
    /// </summary>
    [DataContract]
    public class GPS
    {
        private float _timeStamp;
        [DataMember]
        public float TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        private string _name;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// A latitude is split into whole degrees and decimal minutes, with the direction letter
        /// kept in LatitudeCardinal. For example, 47 degrees and 30.6 minutes stand for 47 +
        /// 30.6/60 = 47.51 degrees. No conversion or range check is done here.
        /// </summary>
        private int _latitudeDegrees;
        [DataMember]
        public int LatitudeDegrees
        {
            get { return _latitudeDegrees; }
            set { _latitudeDegrees = value; }
        }

        private float _latitudeMinutes;
        [DataMember]
        public float LatitudeMinutes
        {
            get { return _latitudeMinutes; }
            set { _latitudeMinutes = value; }
        }

        private char _latitudeCardinal;
        [DataMember]
        public char LatitudeCardinal
        {
            get { return _latitudeCardinal; }
            set { _latitudeCardinal = value; }
        }

        /// <summary>
        /// Longitude uses the same split into degrees, minutes and cardinal letter as latitude, and
        /// each part is stored on its own.
        /// </summary>
        private int _longitudeDegrees;
        [DataMember]
        public int LongitudeDegrees
        {
            get { return _longitudeDegrees; }
            set { _longitudeDegrees = value; }
        }

        private float _longitudeMinutes;
        [DataMember]
        public float LongitudeMinutes
        {
            get { return _longitudeMinutes; }
            set { _longitudeMinutes = value; }
        }

        private char _longitudeCardinal;
        [DataMember]
        public char LongitudeCardinal
        {
            get { return _longitudeCardinal; }
            set { _longitudeCardinal = value; }
        }

        /// <summary>
        /// Fix and Satellites are plain integers copied in by whoever fills the record; their
        /// values are not interpreted or limited here.
        /// </summary>
        private int _fix;
        [DataMember]
        public int Fix
        {
            get { return _fix; }
            set { _fix = value; }
        }

        private int _satellites;
        [DataMember]
        public int Satellites
        {
            get { return _satellites; }
            set { _satellites = value; }
        }

        /// <summary>
        /// Both cardinals start as 'Q' instead of the char default, while every number starts at
        /// zero and Name starts empty.
        /// </summary>
        public GPS()
        {
            _timeStamp = 0f;
            _name = "";
            _latitudeDegrees = 0;
            _latitudeMinutes = 0f;
            _latitudeCardinal = 'Q';
            _longitudeDegrees = 0;
            _longitudeMinutes = 0f;
            _longitudeCardinal = 'Q';
            _fix = 0;
            _satellites = 0;
        }
    }

    /// <summary>
    /// Ground Truth localization
    /// </summary>
    [DataContract]
    public class GroundTruth
    {
        private float _timeStamp;
        [DataMember]
        public float TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        private string _name;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Position and rotation are kept as three separate floats each, and this type applies no
        /// unit or angle convention; it only carries the values.
        /// </summary>
        private float _xPos;
        [DataMember]
        public float xPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }

        private float _yPos;
        [DataMember]
        public float yPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }

        private float _zPos;
        [DataMember]
        public float zPos
        {
            get { return _zPos; }
            set { _zPos = value; }
        }

        private float _xRot;
        [DataMember]
        public float xRot
        {
            get { return _xRot; }
            set { _xRot = value; }
        }

        private float _yRot;
        [DataMember]
        public float yRot
        {
            get { return _yRot; }
            set { _yRot = value; }
        }

        private float _zRot;
        [DataMember]
        public float zRot
        {
            get { return _zRot; }
            set { _zRot = value; }
        }

        /// <summary>
        /// A new instance sits at the origin with zero rotation, a zero time stamp and an empty
        /// name.
        /// </summary>
        public GroundTruth()
        {
            _timeStamp = 0f;
            _name = "";
            _xPos = 0f;
            _yPos = 0f;
            _zPos = 0f;
            _xRot = 0f;
            _yRot = 0f;
            _zRot = 0f;
        }
    }

    /// <summary>
    /// Initial robot position
    /// </summary>
    [DataContract]
    public class StartPoses
    {
        /// <summary>
        /// StartPoses has the same xPos to zRot members as GroundTruth but no TimeStamp, and
        /// neither type is converted into the other here.
        /// </summary>
        private string _name;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private float _xPos;
        [DataMember]
        public float xPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }

        private float _yPos;
        [DataMember]
        public float yPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }

        private float _zPos;
        [DataMember]
        public float zPos
        {
            get { return _zPos; }
            set { _zPos = value; }
        }

        private float _xRot;
        [DataMember]
        public float xRot
        {
            get { return _xRot; }
            set { _xRot = value; }
        }

        private float _yRot;
        [DataMember]
        public float yRot
        {
            get { return _yRot; }
            set { _yRot = value; }
        }

        private float _zRot;
        [DataMember]
        public float zRot
        {
            get { return _zRot; }
            set { _zRot = value; }
        }

        /// <summary>
        /// A new start pose sits at the origin with zero rotation and an empty name.
        /// </summary>
        public StartPoses()
        {
            _xPos = 0f;
            _yPos = 0f;
            _zPos = 0f;
            _xRot = 0f;
            _yRot = 0f;
            _zRot = 0f;
            _name = "";
        }
    }

    /// <summary>
    /// Victim Location (Row / Col)
    /// </summary>
    [DataContract]
    public class VictimLoc
    {
        /// <summary>
        /// Row and Col give a grid cell, and xPos and yPos give a position. Both pairs are stored
        /// side by side with no conversion between them, so each pair holds only what the caller
        /// sets.
        /// </summary>
        private int _row;
        [DataMember]
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        private int _col;
        [DataMember]
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }

        private float _xPos;
        [DataMember]
        public float xPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }

        private float _yPos;
        [DataMember]
        public float yPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }

        /// <summary>
        /// All four fields start at zero, so a new location is cell (0, 0) at position (0, 0).
        /// </summary>
        public VictimLoc()
        {
            _row = 0;
            _col = 0;
            _xPos = 0f;
            _yPos = 0f;
        }
    }

    /// <summary>
    /// A 2D point that exposes its backing fields _xPos and _yPos through the properties X and Y.
    /// </summary>
    [DataContract]
    public class Point
    {
        private float _xPos;
        [DataMember]
        public float X
        {
            get { return _xPos; }
            set { _xPos = value; }
        }

        private float _yPos;
        [DataMember]
        public float Y
        {
            get { return _yPos; }
            set { _yPos = value; }
        }

        /// <summary>
        /// A new point starts at (0, 0). X and Y are independent floats with no bounds.
        /// </summary>
        public Point()
        {
            _xPos = 0f;
            _yPos = 0f;
        }
    }
}
