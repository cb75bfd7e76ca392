/*
 * Defines the state and message types that this robotics GUI service exchanges, each implementing
 * IDssSerializable and ICloneable in the same pattern. CopyTo copies fields from one instance into
 * another, and Clone builds a fresh instance and fills it through CopyTo. Serialize writes fields
 * to a BinaryWriter in a fixed order, and Deserialize must read them back in exactly that order.
 * Every reference-typed field is preceded by a presence byte, 0 for null and 1 otherwise, and
 * lists and arrays also carry an Int32 count before their items. Nested types (the state inside a
 * waypoint, each pose in a start-pose list) are copied and serialized by calling their own
 * methods, so changing one layout changes every message that embeds it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;


namespace Microsoft.Robotics.Services.RoboCup2009GUI.Proxy
{
    /// <summary>
    /// Holds a timestamp and a 2D position as floats. Its binary form is exactly 12 bytes: three
    /// 4-byte floats in the order TimeStamp, xPos, yPos. There are no presence bytes because every
    /// field is a value type. WaypointCMDRequest embeds it.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [System.ComponentModel.Description("RoboCup2009GUI StateType")]
    [XmlRoot("RoboCup2009GUIState", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class RoboCup2009GUIState
        : IDssSerializable, ICloneable
    {
        /// <summary>
        /// These backing fields are read and written directly by CopyTo, Serialize and Deserialize,
        /// so any logic added to the property setters would not run during copying or
        /// deserialization.
        /// </summary>
        private float _TimeStamp;
        private float _xPos;
        private float _yPos;
        
        public RoboCup2009GUIState()
        {
        }
        
        [DataMember(Order = -1)]
        public float TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }
        
        [DataMember(Order = -1)]
        public float xPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }
        
        [DataMember(Order = -1)]
        public float yPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }

        /// <summary>
        /// Casts the target before copying, so a target of any other type throws
        /// InvalidCastException. A null target passes the cast and then throws
        /// NullReferenceException at the first assignment. All three fields of the target are
        /// overwritten.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            RoboCup2009GUIState typedTarget = (RoboCup2009GUIState)target;
            typedTarget._TimeStamp = this._TimeStamp;
            typedTarget._xPos = this._xPos;
            typedTarget._yPos = this._yPos;
        }
        
        /// <summary>
        /// Because every field is a value type, the clone shares nothing with the original, and
        /// changing one never affects the other.
        /// </summary>
        public virtual object Clone()
        {
            RoboCup2009GUIState newClone = new RoboCup2009GUIState();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// The write order here is the wire layout, and Deserialize must mirror it. For example,
        /// TimeStamp 1.5, xPos 2 and yPos 3 produce 12 bytes: the three floats in that order.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this._TimeStamp);
            writer.Write(this._xPos);
            writer.Write(this._yPos);
        }
        
        /// <summary>
        /// Fills this instance in place and returns it, which allows the `new
        /// RoboCup2009GUIState().Deserialize(reader)` form used by WaypointCMDRequest. If fewer
        /// than 12 bytes remain, BinaryReader throws EndOfStreamException.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this._TimeStamp = reader.ReadSingle();
            this._xPos = reader.ReadSingle();
            this._yPos = reader.ReadSingle();
            return this;
        }
    }

    /// <summary>
    /// Carries one string and two Int32 values. On the wire this is a presence byte, the string if
    /// present, then gameBotPort and wssPort as 4 bytes each.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("ConnectCMDRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class ConnectCMDRequest
        : IDssSerializable, ICloneable
    {
        private string _IP;
        private int _gameBotPort;
        private int _wssPort;
        
        public ConnectCMDRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        
        [DataMember(Order = -1)]
        public int gameBotPort
        {
            get { return _gameBotPort; }
            set { _gameBotPort = value; }
        }
        
        [DataMember(Order = -1)]
        public int wssPort
        {
            get { return _wssPort; }
            set { _wssPort = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            ConnectCMDRequest typedTarget = (ConnectCMDRequest)target;
            typedTarget._IP = this._IP;
            typedTarget._gameBotPort = this._gameBotPort;
            typedTarget._wssPort = this._wssPort;
        }
        
        public virtual object Clone()
        {
            ConnectCMDRequest newClone = new ConnectCMDRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// BinaryWriter.Write(string) emits a 7-bit-encoded length followed by UTF-8 bytes, and
        /// ReadString reverses this. For example, IP "abc" gives 1 (flag) + 1 (length) + 3 + 4 + 4
        /// = 13 bytes. A null IP gives 1 + 4 + 4 = 9 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._IP == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._IP);
            }
            writer.Write(this._gameBotPort);
            writer.Write(this._wssPort);
        }
        
        /// <summary>
        /// Any nonzero flag byte counts as present. On a 0 flag, _IP is not assigned at all: it
        /// stays null on a fresh instance but keeps its old value if this instance is reused for
        /// another read.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this._IP = reader.ReadString();
            }
            this._gameBotPort = reader.ReadInt32();
            this._wssPort = reader.ReadInt32();
            return this;
        }
    }

    /// <summary>
    /// Has no fields. CopyTo only performs the type cast, Serialize writes zero bytes and
    /// Deserialize consumes none, so the message carries meaning only through its type.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("DisconnectCMDRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class DisconnectCMDRequest
        : IDssSerializable, ICloneable
    {
        
        public DisconnectCMDRequest()
        {
        }

        /// <summary>
        /// With no fields to copy, the only effect is the cast. A target of another type still
        /// throws InvalidCastException, and a null target passes without error.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            DisconnectCMDRequest typedTarget = (DisconnectCMDRequest)target;
        }
        
        public virtual object Clone()
        {
            DisconnectCMDRequest newClone = new DisconnectCMDRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
        }
        
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }

    /// <summary>
    /// Field-less, like DisconnectCMDRequest. Copying and serialization move no data and occupy
    /// zero bytes on the wire.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("GetPosesCMDRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class GetPosesCMDRequest
        : IDssSerializable, ICloneable
    {
        
        public GetPosesCMDRequest()
        {
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            GetPosesCMDRequest typedTarget = (GetPosesCMDRequest)target;
        }
        
        public virtual object Clone()
        {
            GetPosesCMDRequest newClone = new GetPosesCMDRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
        }
        
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }

    /// <summary>
    /// Carries three strings, each with its own presence byte, in the order Name, Location,
    /// Rotation. Location and Rotation are kept as text, and this type neither parses nor checks
    /// their contents.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("InitCMDRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class InitCMDRequest
        : IDssSerializable, ICloneable
    {
        private string _Name;
        private string _Location;
        private string _Rotation;
        
        public InitCMDRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        
        [DataMember(Order = -1)]
        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        
        [DataMember(Order = -1)]
        public string Rotation
        {
            get { return _Rotation; }
            set { _Rotation = value; }
        }

        /// <summary>
        /// Copies string references. Because .NET strings are immutable, sharing them is as
        /// independent as a deep copy.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            InitCMDRequest typedTarget = (InitCMDRequest)target;
            typedTarget._Name = this._Name;
            typedTarget._Location = this._Location;
            typedTarget._Rotation = this._Rotation;
        }
        
        public virtual object Clone()
        {
            InitCMDRequest newClone = new InitCMDRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// Each string is flagged separately, so any of the three can be null independently. For
        /// example, Name "a", Location null and Rotation "b" serialize as 1, 1, 'a', 0, 1, 1, 'b',
        /// which is 7 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._Name == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Name);
            }
            if (this._Location == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Location);
            }
            if (this._Rotation == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Rotation);
            }
        }
        
        /// <summary>
        /// Reads the three flags in the same order they were written. A field whose flag is 0 keeps
        /// whatever value the instance already held.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this._Name = reader.ReadString();
            }
            if (reader.ReadByte() != 0)
            {
                this._Location = reader.ReadString();
            }
            if (reader.ReadByte() != 0)
            {
                this._Rotation = reader.ReadString();
            }
            return this;
        }
    }

    /// <summary>
    /// Carries three strings in the order RobotName, CameraName, IP, using the same
    /// flag-then-string layout as InitCMDRequest.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("ChViewCMDRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class ChViewCMDRequest
        : IDssSerializable, ICloneable
    {
        private string _RobotName;
        private string _CameraName;
        private string _IP;
        
        public ChViewCMDRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public string RobotName
        {
            get { return _RobotName; }
            set { _RobotName = value; }
        }
        
        [DataMember(Order = -1)]
        public string CameraName
        {
            get { return _CameraName; }
            set { _CameraName = value; }
        }
        
        [DataMember(Order = -1)]
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            ChViewCMDRequest typedTarget = (ChViewCMDRequest)target;
            typedTarget._RobotName = this._RobotName;
            typedTarget._CameraName = this._CameraName;
            typedTarget._IP = this._IP;
        }
        
        public virtual object Clone()
        {
            ChViewCMDRequest newClone = new ChViewCMDRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// The order RobotName, CameraName, IP is fixed by Deserialize. Since all three are
        /// strings, swapping two writes would not fail; the values would silently land in the wrong
        /// fields on the receiving side.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._RobotName == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._RobotName);
            }
            if (this._CameraName == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._CameraName);
            }
            if (this._IP == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._IP);
            }
        }
        
        /// <summary>
        /// Mirrors Serialize field for field. A 0 flag leaves that field untouched rather than
        /// setting it to null.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this._RobotName = reader.ReadString();
            }
            if (reader.ReadByte() != 0)
            {
                this._CameraName = reader.ReadString();
            }
            if (reader.ReadByte() != 0)
            {
                this._IP = reader.ReadString();
            }
            return this;
        }
    }

    /// <summary>
    /// Wraps a single RoboCup2009GUIState, which may be null and is guarded by one presence byte
    /// when serialized.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("WaypointCMDRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class WaypointCMDRequest
        : IDssSerializable, ICloneable
    {
        private RoboCup2009GUIState _GPS;
        
        public WaypointCMDRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public RoboCup2009GUIState GPS
        {
            get { return _GPS; }
            set { _GPS = value; }
        }

        /// <summary>
        /// Deep-copies GPS into a new state object, so edits to the clone's GPS never reach the
        /// original. When the source GPS is null, the target's GPS is left as it was instead of
        /// being cleared.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            WaypointCMDRequest typedTarget = (WaypointCMDRequest)target;
            if (this._GPS != null)
            {
                RoboCup2009GUIState newCopy_GPS = new RoboCup2009GUIState();
                ((IDssSerializable)this._GPS).CopyTo((IDssSerializable)newCopy_GPS);
                typedTarget._GPS = newCopy_GPS;
            }
        }
        
        public virtual object Clone()
        {
            WaypointCMDRequest newClone = new WaypointCMDRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// Produces either 1 byte (flag 0) or 13 bytes: flag 1 followed by the embedded state's 12
        /// bytes of floats.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._GPS == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                ((IDssSerializable)this._GPS).Serialize(writer);
            }
        }
        
        /// <summary>
        /// Always builds a new state object for the embedded data rather than reusing any existing
        /// _GPS instance.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this._GPS = (RoboCup2009GUIState)((IDssSerializable)new RoboCup2009GUIState()).Deserialize(reader);
            }
            return this;
        }
    }

    /// <summary>
    /// Field-less. It serializes to zero bytes and Deserialize reads nothing.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("ConnectedMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class ConnectedMSGRequest
        : IDssSerializable, ICloneable
    {
        
        public ConnectedMSGRequest()
        {
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            ConnectedMSGRequest typedTarget = (ConnectedMSGRequest)target;
        }
        
        public virtual object Clone()
        {
            ConnectedMSGRequest newClone = new ConnectedMSGRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
        }
        
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }

    /// <summary>
    /// Carries a list of StartPoses. Both the list itself and each of its elements may be null, and
    /// each has its own presence byte on the wire.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("StartPosesMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class StartPosesMSGRequest
        : IDssSerializable, ICloneable
    {
        private List<StartPoses> _startPoses;
        
        public StartPosesMSGRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public List<StartPoses> startPoses
        {
            get { return _startPoses; }
            set { _startPoses = value; }
        }

        /// <summary>
        /// Builds a new list with the same count and deep-copies each non-null pose into a new
        /// StartPoses. Null elements stay null at the same index, so positions match the source. If
        /// the source list is null, the target's list is left unchanged.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            StartPosesMSGRequest typedTarget = (StartPosesMSGRequest)target;
            if (this._startPoses != null)
            {
                int count = this._startPoses.Count;
                List<StartPoses> newCopy__startPoses = new List<StartPoses>(count);
                for (int i = 0; i < count; i++)
                {
                    StartPoses newCopy_item = null;
                    if (this._startPoses[i] != null)
                    {
                        StartPoses typed_newCopy_item = new StartPoses();
                        ((IDssSerializable)this._startPoses[i]).CopyTo((IDssSerializable)typed_newCopy_item);
                        newCopy_item = typed_newCopy_item;
                    }
                    newCopy__startPoses.Add(newCopy_item);
                }
                typedTarget._startPoses = newCopy__startPoses;
            }
        }
        
        public virtual object Clone()
        {
            StartPosesMSGRequest newClone = new StartPosesMSGRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// Layout: list flag, Int32 count, then for each element a flag followed by that pose's
        /// bytes when present. For example, [p, null] gives 1, count 2 (4 bytes), 1, p's bytes, 0.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._startPoses == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._startPoses.Count);
                for (int i = 0; i < this._startPoses.Count; i++)
                {
                    if (this._startPoses[i] == null)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)1);
                        ((IDssSerializable)this._startPoses[i]).Serialize(writer);
                    }
                }
            }
        }
        
        /// <summary>
        /// The count read from the stream sets the list capacity. A negative count makes the List
        /// constructor throw ArgumentOutOfRangeException, and a count larger than the remaining
        /// data leads to EndOfStreamException while reading the elements.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                int count__startPoses = reader.ReadInt32();
                this._startPoses = new List<StartPoses>(count__startPoses);
                for (int i = 0; i < count__startPoses; i++)
                {
                    // Adds a null slot before checking the flag so that index i exists for the
                    // assignment below. Elements sent as null stay null, keeping the same
                    // positions the sender had.
                    this._startPoses.Add(null);
                    if (reader.ReadByte() != 0)
                    {
                        this._startPoses[i] = (StartPoses)((IDssSerializable)new StartPoses()).Deserialize(reader);
                    }
                }
            }
            return this;
        }
    }

    /// <summary>
    /// A named pose: a nullable Name followed by three position floats and three rotation floats.
    /// It serializes to the name's flag, the name if present, and then 24 bytes of floats.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("StartPoses", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class StartPoses
        : IDssSerializable, ICloneable
    {
        private string _Name;
        private float _xPos;
        private float _yPos;
        private float _zPos;
        private float _xRot;
        private float _yRot;
        private float _zRot;
        
        public StartPoses()
        {
        }
        
        [DataMember(Order = -1)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        
        [DataMember(Order = -1)]
        public float xPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }
        
        [DataMember(Order = -1)]
        public float yPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }
        
        [DataMember(Order = -1)]
        public float zPos
        {
            get { return _zPos; }
            set { _zPos = value; }
        }
        
        [DataMember(Order = -1)]
        public float xRot
        {
            get { return _xRot; }
            set { _xRot = value; }
        }
        
        [DataMember(Order = -1)]
        public float yRot
        {
            get { return _yRot; }
            set { _yRot = value; }
        }
        
        [DataMember(Order = -1)]
        public float zRot
        {
            get { return _zRot; }
            set { _zRot = value; }
        }

        /// <summary>
        /// Copies all seven fields. Name is an immutable string and the rest are floats, so the
        /// copy shares nothing mutable with the source.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            StartPoses typedTarget = (StartPoses)target;
            typedTarget._Name = this._Name;
            typedTarget._xPos = this._xPos;
            typedTarget._yPos = this._yPos;
            typedTarget._zPos = this._zPos;
            typedTarget._xRot = this._xRot;
            typedTarget._yRot = this._yRot;
            typedTarget._zRot = this._zRot;
        }
        
        public virtual object Clone()
        {
            StartPoses newClone = new StartPoses();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// Writes the Name flag first, then xPos, yPos, zPos, xRot, yRot, zRot. A pose with a null
        /// Name takes 1 + 24 = 25 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._Name == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Name);
            }
            writer.Write(this._xPos);
            writer.Write(this._yPos);
            writer.Write(this._zPos);
            writer.Write(this._xRot);
            writer.Write(this._yRot);
            writer.Write(this._zRot);
        }
        
        /// <summary>
        /// Reads the Name flag and then exactly six floats in the write order. A 0 flag leaves Name
        /// at its previous value.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this._Name = reader.ReadString();
            }
            this._xPos = reader.ReadSingle();
            this._yPos = reader.ReadSingle();
            this._zPos = reader.ReadSingle();
            this._xRot = reader.ReadSingle();
            this._yRot = reader.ReadSingle();
            this._zRot = reader.ReadSingle();
            return this;
        }
    }

    /// <summary>
    /// Field-less. It serializes to zero bytes and needs no data to deserialize.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("InitializedMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class InitializedMSGRequest
        : IDssSerializable, ICloneable
    {
        
        public InitializedMSGRequest()
        {
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            InitializedMSGRequest typedTarget = (InitializedMSGRequest)target;
        }
        
        public virtual object Clone()
        {
            InitializedMSGRequest newClone = new InitializedMSGRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
        }
        
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }

    /// <summary>
    /// Carries a raw byte buffer, which may be null, and a Valid flag. The flag is copied and
    /// serialized independently of whether the buffer exists.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("ImageMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class ImageMSGRequest
        : IDssSerializable, ICloneable
    {
        private byte[] _ImgBuffer;
        private bool _Valid;
        
        public ImageMSGRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public byte[] ImgBuffer
        {
            get { return _ImgBuffer; }
            set { _ImgBuffer = value; }
        }
        
        [DataMember(Order = -1)]
        public bool Valid
        {
            get { return _Valid; }
            set { _Valid = value; }
        }

        /// <summary>
        /// Allocates a new array and copies Buffer.ByteLength bytes into it, which for byte[]
        /// equals Length, so the target gets its own buffer. A null source buffer leaves the
        /// target's buffer untouched, while Valid is copied in either case.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            ImageMSGRequest typedTarget = (ImageMSGRequest)target;
            if (this._ImgBuffer != null)
            {
                int count = this._ImgBuffer.Length;
                byte[] newCopy__ImgBuffer = new byte[count];
                Buffer.BlockCopy(this._ImgBuffer, 0, newCopy__ImgBuffer, 0, Buffer.ByteLength(this._ImgBuffer));
                typedTarget._ImgBuffer = newCopy__ImgBuffer;
            }
            typedTarget._Valid = this._Valid;
        }
        
        public virtual object Clone()
        {
            ImageMSGRequest newClone = new ImageMSGRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// Layout: flag, then Int32 length and the raw bytes when the buffer is present, then Valid
        /// as one byte. A 3-byte buffer gives 1 + 4 + 3 + 1 = 9 bytes. An empty non-null array
        /// writes flag 1 and length 0, so it round-trips as an empty array rather than as null.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._ImgBuffer == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._ImgBuffer.Length);
                writer.Write(this._ImgBuffer);
            }
            writer.Write(this._Valid);
        }
        
        /// <summary>
        /// BinaryReader.ReadBytes returns at most the requested count. If the stream ends early,
        /// the array is shorter than the sent length, and a negative length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                int count__ImgBuffer = reader.ReadInt32();
                this._ImgBuffer = reader.ReadBytes(count__ImgBuffer);
            }
            this._Valid = reader.ReadBoolean();
            return this;
        }
    }

    /// <summary>
    /// Holds an Int32 robot number followed by a nullable string. Unlike the string-first types,
    /// the number leads on the wire.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("RTypeMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class RTypeMSGRequest
        : IDssSerializable, ICloneable
    {
        private int _RobotNumber;
        private string _RobotType;
        
        public RTypeMSGRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public int RobotNumber
        {
            get { return _RobotNumber; }
            set { _RobotNumber = value; }
        }
        
        [DataMember(Order = -1)]
        public string RobotType
        {
            get { return _RobotType; }
            set { _RobotType = value; }
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            RTypeMSGRequest typedTarget = (RTypeMSGRequest)target;
            typedTarget._RobotNumber = this._RobotNumber;
            typedTarget._RobotType = this._RobotType;
        }
        
        public virtual object Clone()
        {
            RTypeMSGRequest newClone = new RTypeMSGRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// For example, RobotNumber 2 with a null RobotType gives 4 + 1 = 5 bytes, and RobotType
        /// "ab" gives 4 + 1 + 1 + 2 = 8 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this._RobotNumber);
            if (this._RobotType == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._RobotType);
            }
        }
        
        /// <summary>
        /// Reads the number before the flag, mirroring Serialize. A 0 flag leaves RobotType
        /// unchanged.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this._RobotNumber = reader.ReadInt32();
            if (reader.ReadByte() != 0)
            {
                this._RobotType = reader.ReadString();
            }
            return this;
        }
    }

    /// <summary>
    /// Carries a robot number, a nullable float array and an Int32 BatteryLife. On the wire the
    /// array sits between the two integers.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("RSSMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class RSSMSGRequest
        : IDssSerializable, ICloneable
    {
        private int _RobotNumber;
        private float[] _SignalStrength;
        private int _BatteryLife;
        
        public RSSMSGRequest()
        {
        }
        
        [DataMember(Order = -1)]
        public int RobotNumber
        {
            get { return _RobotNumber; }
            set { _RobotNumber = value; }
        }
        
        [DataMember(Order = -1)]
        public float[] SignalStrength
        {
            get { return _SignalStrength; }
            set { _SignalStrength = value; }
        }
        
        [DataMember(Order = -1)]
        public int BatteryLife
        {
            get { return _BatteryLife; }
            set { _BatteryLife = value; }
        }

        /// <summary>
        /// Deep-copies the float array. Buffer.ByteLength gives 4 bytes per float, so 3 floats copy
        /// 12 bytes, exactly filling the new array of the same length. A null source array leaves
        /// the target's array as it was.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            RSSMSGRequest typedTarget = (RSSMSGRequest)target;
            typedTarget._RobotNumber = this._RobotNumber;
            if (this._SignalStrength != null)
            {
                int count = this._SignalStrength.Length;
                float[] newCopy__SignalStrength = new float[count];
                Buffer.BlockCopy(this._SignalStrength, 0, newCopy__SignalStrength, 0, Buffer.ByteLength(this._SignalStrength));
                typedTarget._SignalStrength = newCopy__SignalStrength;
            }
            typedTarget._BatteryLife = this._BatteryLife;
        }
        
        public virtual object Clone()
        {
            RSSMSGRequest newClone = new RSSMSGRequest();
            this.CopyTo(newClone);
            return newClone;
        }
        
        /// <summary>
        /// Array layout: flag, then a fixed Int32 1, then the Int32 length and each float. For
        /// example, RobotNumber 4, [0.5, 0.7] and BatteryLife 80 give 4 + 1 + 4 + 4 + 8 + 4 = 25
        /// bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this._RobotNumber);
            if (this._SignalStrength == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                // Always writes this extra Int32 before the length. Deserialize reads and discards
                // it, so both sides must keep it or every later field would be misread.
                writer.Write(1);
                writer.Write(this._SignalStrength.Length);
                for (int i = 0; i < this._SignalStrength.Length; i++)
                {
                    writer.Write(this._SignalStrength[i]);
                }
            }
            writer.Write(this._BatteryLife);
        }
        
        /// <summary>
        /// Skips the fixed Int32 written by Serialize before reading the real count. A negative
        /// count makes the array allocation throw OverflowException, and too few remaining bytes
        /// throw EndOfStreamException.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this._RobotNumber = reader.ReadInt32();
            if (reader.ReadByte() != 0)
            {
                int dummy_SignalStrength = reader.ReadInt32();
                int count__SignalStrength = reader.ReadInt32();
                this._SignalStrength = new float[count__SignalStrength];
                for (int i = 0; i < count__SignalStrength; i++)
                {
                    this._SignalStrength[i] = reader.ReadSingle();
                }
            }
            this._BatteryLife = reader.ReadInt32();
            return this;
        }
    }
}
