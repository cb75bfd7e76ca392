/*
 * Defines eight data-contract message classes for map updates, map points, map regions,
 * latitude/longitude readings, position-and-rotation readings, joint-like link properties, and two
 * status records. Each class keeps private fields behind public DataMember properties, so
 * property-based serialization goes through the properties, while CopyTo, Serialize and
 * Deserialize work on the fields directly. Serialize and Deserialize must handle the same fields
 * in the same order and with the same types, because the binary stream carries no field names or
 * lengths. Strings and lists are written behind a one-byte presence flag. MapUpdateMSGRequest and
 * MisStatus copy and stream their lists by calling the element class's own CopyTo, Serialize and
 * Deserialize, and every Clone builds a fresh instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using xml = System.Xml;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using dssp = Microsoft.Dss.ServiceModel.Dssp;

namespace Microsoft.Robotics.Services.RoboCup2009GUI.Proxy
{
    /// <summary>
    /// Map update message: a robot number, the map's real-world origin, a resolution, a float
    /// position and a list of MOASTMapInfo points. CopyTo gives the target its own list and its own
    /// point objects, so a clone can be edited without touching the source.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("MapUpdateMSGRequest", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class MapUpdateMSGRequest: IDssSerializable, ICloneable
    {
        /// <summary>
        /// Written first in the binary form as a 4-byte int, so the stream starts with it.
        /// </summary>
        private int _robotNumber;

        private double _xLow;

        private double _yLow;

        private double _resolution;

        private float _xPos;

        private float _yPos;

        /// <summary>
        /// Can be null, and null differs from empty on the wire: null writes a single 0 byte, while
        /// an empty list writes a 1 byte followed by a count of 0. Entries inside the list can also
        /// be null.
        /// </summary>
        private List<MOASTMapInfo> _mapInfo;

        ///<summary>
        ///Robot number
        ///</summary>
        [DataMember(Order = -1)]
        public int robotNumber
        {
            get
            {
                return this._robotNumber;
            }
            set
            {
                this._robotNumber = value;
            }
        }

        ///<summary>
        ///The real world x coordinate of the lower left pixel of the map
        ///</summary>
        [DataMember(Order = -1)]
        public double xLow
        {
            get
            {
                return this._xLow;
            }
            set
            {
                this._xLow = value;
            }
        }

        ///<summary>
        ///The real world y coordinate of the lower left pixel of the map
        ///</summary>
        [DataMember(Order = -1)]
        public double yLow
        {
            get
            {
                return this._yLow;
            }
            set
            {
                this._yLow = value;
            }
        }

        ///<summary>
        ///Map resolution
        ///</summary>
        [DataMember(Order = -1)]
        public double resolution
        {
            get
            {
                return this._resolution;
            }
            set
            {
                this._resolution = value;
            }
        }

        ///<summary>
        ///xPos
        ///</summary>
        [DataMember(Order = -1)]
        public float xPos
        {
            get
            {
                return this._xPos;
            }
            set
            {
                this._xPos = value;
            }
        }

        ///<summary>
        ///yPos
        ///</summary>
        [DataMember(Order = -1)]
        public float yPos
        {
            get
            {
                return this._yPos;
            }
            set
            {
                this._yPos = value;
            }
        }

        ///<summary>
        ///Map point information.
        ///</summary>
        [DataMember(Order = -1)]
        public List<MOASTMapInfo> mapInfo
        {
            get
            {
                // Returns the stored list itself rather than a copy, so a caller that adds or
                // removes points changes this message directly.
                return this._mapInfo;
            }
            set
            {
                // Stores the caller's list reference as it is; later changes the caller makes to
                // that list show through this message until CopyTo or Clone makes a separate copy.
                this._mapInfo = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public MapUpdateMSGRequest()
            : 
                base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // A target of another type throws InvalidCastException here. A null target passes the
            // cast and then throws NullReferenceException on the first assignment.
            MapUpdateMSGRequest typedTarget = (MapUpdateMSGRequest)target;
            typedTarget._robotNumber = this._robotNumber;
            typedTarget._xLow = this._xLow;
            typedTarget._yLow = this._yLow;
            typedTarget._resolution = this._resolution;
            typedTarget._xPos = this._xPos;
            typedTarget._yPos = this._yPos;
            // When the source list is null this block is skipped and the target keeps whatever
            // list it already had. For Clone the target is new, so its list stays null as well.
            if ((this._mapInfo != null))
            {
                int count = this._mapInfo.Count;
                // Sized to the source count up front. Each entry below becomes a new MOASTMapInfo
                // filled by that class's CopyTo, so the two lists share no point objects.
                List<MOASTMapInfo> newCopy__mapInfo = new List<MOASTMapInfo>(count);
                for (int i = 0; (i < count); i = (i + 1))
                {
                    MOASTMapInfo newCopy_item = null;
                    // Null entries keep their position. For example, a source [a, null, b] becomes
                    // [copy of a, null, copy of b], so indexes still line up.
                    if ((this._mapInfo[i] != null))
                    {
                        MOASTMapInfo typed_newCopy_item = new MOASTMapInfo();
                        ((IDssSerializable)(this._mapInfo[i])).CopyTo(((IDssSerializable)(typed_newCopy_item)));
                        newCopy_item = typed_newCopy_item;
                    }
                    newCopy__mapInfo.Add(newCopy_item);
                }
                // The new list replaces the target's list outright; it is not merged with any list
                // the target already held.
                typedTarget._mapInfo = newCopy__mapInfo;
            }
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            // A fresh instance starts with a null list, so after CopyTo its list is null exactly
            // when the source's is, and is otherwise an independent deep copy.
            MapUpdateMSGRequest newinstance = new MapUpdateMSGRequest();
            // CopyTo is declared virtual, so an override in a derived class also runs for this
            // call.
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Fixed header: a 4-byte int, three 8-byte doubles and two 4-byte floats, which makes
            // 36 bytes before the list flag. Deserialize reads these back with ReadInt32,
            // ReadDouble three times and ReadSingle twice, in the same order.
            writer.Write(this._robotNumber);
            writer.Write(this._xLow);
            writer.Write(this._yLow);
            writer.Write(this._resolution);
            writer.Write(this._xPos);
            writer.Write(this._yPos);
            // A single byte records whether the list exists. 0 means null and nothing else follows
            // for the list; 1 means a 4-byte count and then one flagged entry per element follow.
            if ((this._mapInfo == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // The count is written before the entries so the reader knows how many
                // flag-and-payload pairs to consume.
                writer.Write(this._mapInfo.Count);
                // Count is read again on each pass. The list must not change while it is being
                // written, or the written count and the number of entries will disagree.
                for (int i = 0; (i < this._mapInfo.Count); i = (i + 1))
                {
                    MOASTMapInfo item = this._mapInfo[i];
                    if ((item == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        // Only non-null entries write a payload, and each payload is the fixed 20
                        // bytes of MOASTMapInfo. For example, the list [p, null] writes 1, count
                        // 2, then 1 plus 20 bytes for p, then 0: 27 bytes after the header.
                        writer.Write(((byte)(1)));
                        ((IDssSerializable)(item)).Serialize(writer);
                    }
                }
            }
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            // Mirrors Serialize field for field. Reordering either side, or changing a type's
            // width (such as float to double), shifts every later read.
            this._robotNumber = reader.ReadInt32();
            this._xLow = reader.ReadDouble();
            this._yLow = reader.ReadDouble();
            this._resolution = reader.ReadDouble();
            this._xPos = reader.ReadSingle();
            this._yPos = reader.ReadSingle();
            // Any non-zero flag counts as present, not only 1. When the flag is 0 no list is
            // created here.
            if ((reader.ReadByte() > 0))
            {
                // The count comes straight from the stream. If the stream ends early, ReadByte or
                // ReadInt32 throws EndOfStreamException.
                int count = reader.ReadInt32();
                // The stream count becomes the list capacity. A negative value makes the List
                // constructor throw ArgumentOutOfRangeException.
                this._mapInfo = new List<MOASTMapInfo>(count);
                for (int i = 0; (i < count); i = (i + 1))
                {
                    // A null placeholder is added first so that index i exists before the optional
                    // assignment below. Entries whose flag is 0 stay null, matching the null
                    // entries Serialize skipped.
                    this._mapInfo.Add(null);
                    if ((reader.ReadByte() > 0))
                    {
                        // Deserialize returns the instance it filled, so the cast result is the
                        // freshly read point, which has consumed exactly its 20 bytes.
                        this._mapInfo[i] = ((MOASTMapInfo)(((IDssSerializable)(new MOASTMapInfo())).Deserialize(reader)));
                    }
                }
            }
            // Returns this same object, so callers can use either the return value or the instance
            // they called it on.
            return this;
        }
    }

    /// <summary>
    /// A single map point: a float value and two double coordinates. It has no reference fields and
    /// no flags, so its binary form is always 20 bytes, which MapUpdateMSGRequest relies on when it
    /// reads entries inline.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("MOASTMapInfo", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class MOASTMapInfo: IDssSerializable, ICloneable
    {
        /// <summary>
        /// Serialized as a 4-byte float ahead of the two 8-byte coordinates.
        /// </summary>
        private Single _Prob;

        private double _xPos;

        private double _yPos;

        ///<summary>
        ///Probability
        ///</summary>
        [DataMember(Order = -1)]
        public Single Prob
        {
            get
            {
                return this._Prob;
            }
            set
            {
                this._Prob = value;
            }
        }

        ///<summary>
        ///X position
        ///</summary>
        [DataMember(Order = -1)]
        public double xPos
        {
            get
            {
                return this._xPos;
            }
            set
            {
                this._xPos = value;
            }
        }

        ///<summary>
        ///Y position
        ///</summary>
        [DataMember(Order = -1)]
        public double yPos
        {
            get
            {
                return this._yPos;
            }
            set
            {
                this._yPos = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public MOASTMapInfo(): base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            MOASTMapInfo typedTarget = (MOASTMapInfo)target;
            // Every field is a value type, so these three assignments make a full, independent
            // copy.
            typedTarget._Prob = this._Prob;
            typedTarget._xPos = this._xPos;
            typedTarget._yPos = this._yPos;
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            // Clone and CopyTo produce the same result here, because there is no nested state to
            // share or duplicate.
            MOASTMapInfo newinstance = new MOASTMapInfo();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Writes 4 + 8 + 8 = 20 bytes with no length or presence markers. The reader must know
            // the record's type and read it in this same order.
            writer.Write(this._Prob);
            writer.Write(this._xPos);
            writer.Write(this._yPos);
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads a float and then two doubles, matching Serialize. Reading the first field as a
            // double would take 8 bytes and misalign the rest of the stream.
            this._Prob = reader.ReadSingle();
            this._xPos = reader.ReadDouble();
            this._yPos = reader.ReadDouble();
            // Returned so that list readers can cast and store the filled object in a single
            // expression.
            return this;
        }
    }

    /// <summary>
    /// Fixed-size record holding a flag, a float position and four int bounds. Its binary form is 1
    /// + 4 + 4 + 16 = 25 bytes, and it has no nullable members.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("RobotMapInfo", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class RobotMapInfo: IDssSerializable, ICloneable
    {
        /// <summary>
        /// BinaryWriter writes a bool as one byte, and ReadBoolean turns any non-zero byte back
        /// into true.
        /// </summary>
        private Boolean _Initialized;

        private Single _xPos;

        private Single _yPos;

        private Int32 _MapRegionXlow;

        private Int32 _MapRegionYlow;

        private Int32 _MapRegionXhigh;

        private Int32 _MapRegionYhigh;

        ///<summary>
        ///Initialized or not
        ///</summary>
        [DataMember(Order = -1)]
        public Boolean Initialized
        {
            get
            {
                return this._Initialized;
            }
            set
            {
                this._Initialized = value;
            }
        }

        ///<summary>
        ///xPos
        ///</summary>
        [DataMember(Order = -1)]
        public Single xPos
        {
            get
            {
                return this._xPos;
            }
            set
            {
                this._xPos = value;
            }
        }

        ///<summary>
        ///yPos
        ///</summary>
        [DataMember(Order = -1)]
        public Single yPos
        {
            get
            {
                return this._yPos;
            }
            set
            {
                this._yPos = value;
            }
        }

        ///<summary>
        ///Region X low bound
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 MapRegionXlow
        {
            get
            {
                return this._MapRegionXlow;
            }
            set
            {
                this._MapRegionXlow = value;
            }
        }

        ///<summary>
        ///Region Y low bound
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 MapRegionYlow
        {
            get
            {
                return this._MapRegionYlow;
            }
            set
            {
                this._MapRegionYlow = value;
            }
        }

        ///<summary>
        ///Region X high bound
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 MapRegionXhigh
        {
            get
            {
                return this._MapRegionXhigh;
            }
            set
            {
                this._MapRegionXhigh = value;
            }
        }

        ///<summary>
        ///Region Y high bound
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 MapRegionYhigh
        {
            get
            {
                return this._MapRegionYhigh;
            }
            set
            {
                this._MapRegionYhigh = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public RobotMapInfo()
            : 
                base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            RobotMapInfo typedTarget = (RobotMapInfo)target;
            // All seven fields are value types, so this is a complete copy with nothing shared
            // between source and target.
            typedTarget._Initialized = this._Initialized;
            typedTarget._xPos = this._xPos;
            typedTarget._yPos = this._yPos;
            typedTarget._MapRegionXlow = this._MapRegionXlow;
            typedTarget._MapRegionYlow = this._MapRegionYlow;
            typedTarget._MapRegionXhigh = this._MapRegionXhigh;
            typedTarget._MapRegionYhigh = this._MapRegionYhigh;
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            RobotMapInfo newinstance = new RobotMapInfo();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Field order here defines the wire format: bool, two floats, then the X low, Y low, X
            // high and Y high ints. The Deserialize method below must keep the same sequence.
            writer.Write(this._Initialized);
            writer.Write(this._xPos);
            writer.Write(this._yPos);
            writer.Write(this._MapRegionXlow);
            writer.Write(this._MapRegionYlow);
            writer.Write(this._MapRegionXhigh);
            writer.Write(this._MapRegionYhigh);
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads in the same order Serialize wrote. For example, swapping the Xlow and Ylow
            // reads would silently exchange the two bounds without any error.
            this._Initialized = reader.ReadBoolean();
            this._xPos = reader.ReadSingle();
            this._yPos = reader.ReadSingle();
            this._MapRegionXlow = reader.ReadInt32();
            this._MapRegionYlow = reader.ReadInt32();
            this._MapRegionXhigh = reader.ReadInt32();
            this._MapRegionYhigh = reader.ReadInt32();
            return this;
        }
    }

    /// <summary>
    /// Latitude/longitude reading with a float time stamp, a nullable name string, degree, minute
    /// and cardinal parts for each axis, and two int counters. Its binary size varies with the name
    /// and with how the char fields encode.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("GPS", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class GPS: IDssSerializable, ICloneable
    {
        private Single _TimeStamp;

        /// <summary>
        /// The only reference field. It is written behind a presence flag, and CopyTo passes the
        /// same string reference to the target, which is harmless because strings are immutable.
        /// </summary>
        private string _Name;

        private Int32 _LatitudeDegrees;

        private Single _LatitudeMinutes;

        /// <summary>
        /// Char fields go through BinaryWriter.Write(char), which encodes the character with the
        /// writer's encoding. Their byte width therefore depends on that encoding, and the reader
        /// must use a matching encoding for ReadChar to line up.
        /// </summary>
        private Char _LatitudeCardinal;

        private Int32 _LongitudeDegrees;

        private Single _LongitudeMinutes;

        private Char _LongitudeCardinal;

        private Int32 _Fix;

        private Int32 _Satellites;

        ///<summary>
        ///TimeStamp
        ///</summary>
        [DataMember(Order = -1)]
        public Single TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                this._TimeStamp = value;
            }
        }

        ///<summary>
        ///Name
        ///</summary>
        [DataMember(Order = -1)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        ///<summary>
        ///Latitude Degrees
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 LatitudeDegrees
        {
            get
            {
                return this._LatitudeDegrees;
            }
            set
            {
                this._LatitudeDegrees = value;
            }
        }

        ///<summary>
        ///Latitude Minutes
        ///</summary>
        [DataMember(Order = -1)]
        public Single LatitudeMinutes
        {
            get
            {
                return this._LatitudeMinutes;
            }
            set
            {
                this._LatitudeMinutes = value;
            }
        }

        ///<summary>
        ///Latitude Cardinal
        ///</summary>
        [DataMember(Order = -1)]
        public Char LatitudeCardinal
        {
            get
            {
                return this._LatitudeCardinal;
            }
            set
            {
                this._LatitudeCardinal = value;
            }
        }

        ///<summary>
        ///Longitude Degrees
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 LongitudeDegrees
        {
            get
            {
                return this._LongitudeDegrees;
            }
            set
            {
                this._LongitudeDegrees = value;
            }
        }

        ///<summary>
        ///Longitude Minutes
        ///</summary>
        [DataMember(Order = -1)]
        public Single LongitudeMinutes
        {
            get
            {
                return this._LongitudeMinutes;
            }
            set
            {
                this._LongitudeMinutes = value;
            }
        }

        ///<summary>
        ///Longitude Cardinal
        ///</summary>
        [DataMember(Order = -1)]
        public Char LongitudeCardinal
        {
            get
            {
                return this._LongitudeCardinal;
            }
            set
            {
                this._LongitudeCardinal = value;
            }
        }

        ///<summary>
        ///Fix
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 Fix
        {
            get
            {
                return this._Fix;
            }
            set
            {
                this._Fix = value;
            }
        }

        ///<summary>
        ///Satellites
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 Satellites
        {
            get
            {
                return this._Satellites;
            }
            set
            {
                this._Satellites = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public GPS(): base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GPS typedTarget = (GPS)target;
            typedTarget._TimeStamp = this._TimeStamp;
            // Shares the string reference; a later reassignment of Name on either object does not
            // affect the other.
            typedTarget._Name = this._Name;
            typedTarget._LatitudeDegrees = this._LatitudeDegrees;
            typedTarget._LatitudeMinutes = this._LatitudeMinutes;
            typedTarget._LatitudeCardinal = this._LatitudeCardinal;
            typedTarget._LongitudeDegrees = this._LongitudeDegrees;
            typedTarget._LongitudeMinutes = this._LongitudeMinutes;
            typedTarget._LongitudeCardinal = this._LongitudeCardinal;
            typedTarget._Fix = this._Fix;
            typedTarget._Satellites = this._Satellites;
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            GPS newinstance = new GPS();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // The time stamp comes first here and the name flag second; Deserialize follows the
            // same order. Other classes in this namespace put the name flag first, so layouts
            // cannot be assumed to match across classes.
            writer.Write(this._TimeStamp);
            if ((this._Name == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // BinaryWriter.Write(string) writes a 7-bit-encoded length prefix and then the
                // encoded bytes. For example, "ab" in UTF-8 is written as one length byte of 2
                // followed by two bytes.
                writer.Write(this._Name);
            }
            writer.Write(this._LatitudeDegrees);
            writer.Write(this._LatitudeMinutes);
            // The latitude cardinal sits between the minutes and the longitude degrees. Changing
            // it to a string or an int would change its width and shift every field after it.
            writer.Write(this._LatitudeCardinal);
            writer.Write(this._LongitudeDegrees);
            writer.Write(this._LongitudeMinutes);
            writer.Write(this._LongitudeCardinal);
            writer.Write(this._Fix);
            writer.Write(this._Satellites);
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            this._TimeStamp = reader.ReadSingle();
            // A flag of 0 means no string bytes follow. In that case _Name is not assigned here
            // and keeps whatever value the instance already had.
            if ((reader.ReadByte() > 0))
            {
                // ReadString uses the length prefix written by Write(string), so exactly the
                // name's bytes are consumed before the latitude fields.
                this._Name = reader.ReadString();
            }
            this._LatitudeDegrees = reader.ReadInt32();
            this._LatitudeMinutes = reader.ReadSingle();
            // Decoded with the reader's encoding; it must match the writer's for the following
            // ReadInt32 to start at the right byte.
            this._LatitudeCardinal = reader.ReadChar();
            this._LongitudeDegrees = reader.ReadInt32();
            this._LongitudeMinutes = reader.ReadSingle();
            this._LongitudeCardinal = reader.ReadChar();
            this._Fix = reader.ReadInt32();
            this._Satellites = reader.ReadInt32();
            return this;
        }
    }

    /// <summary>
    /// Position and rotation record with a float time stamp and a nullable name. After the name it
    /// holds six 4-byte floats, with positions and rotations stored in separate field groups.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("GroundTruth", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class GroundTruth: IDssSerializable, ICloneable
    {
        private Single _TimeStamp;

        private string _Name;

        private Single _xPos;

        private Single _yPos;

        private Single _zPos;

        private Single _xRot;

        private Single _yRot;

        private Single _zRot;

        ///<summary>
        ///TimeStamp
        ///</summary>
        [DataMember(Order = -1)]
        public Single TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                this._TimeStamp = value;
            }
        }

        ///<summary>
        ///Name
        ///</summary>
        [DataMember(Order = -1)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        ///<summary>
        ///xPos
        ///</summary>
        [DataMember(Order = -1)]
        public Single xPos
        {
            get
            {
                return this._xPos;
            }
            set
            {
                this._xPos = value;
            }
        }

        ///<summary>
        ///yPos
        ///</summary>
        [DataMember(Order = -1)]
        public Single yPos
        {
            get
            {
                return this._yPos;
            }
            set
            {
                this._yPos = value;
            }
        }

        ///<summary>
        ///zPos
        ///</summary>
        [DataMember(Order = -1)]
        public Single zPos
        {
            get
            {
                return this._zPos;
            }
            set
            {
                this._zPos = value;
            }
        }

        ///<summary>
        ///xRot
        ///</summary>
        [DataMember(Order = -1)]
        public Single xRot
        {
            get
            {
                return this._xRot;
            }
            set
            {
                this._xRot = value;
            }
        }

        ///<summary>
        ///yRot
        ///</summary>
        [DataMember(Order = -1)]
        public Single yRot
        {
            get
            {
                return this._yRot;
            }
            set
            {
                this._yRot = value;
            }
        }

        ///<summary>
        ///zRot
        ///</summary>
        [DataMember(Order = -1)]
        public Single zRot
        {
            get
            {
                return this._zRot;
            }
            set
            {
                this._zRot = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public GroundTruth()
            : 
                base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GroundTruth typedTarget = (GroundTruth)target;
            typedTarget._TimeStamp = this._TimeStamp;
            // The name string is shared by reference and all other fields are copied by value, so
            // the copy is effectively independent.
            typedTarget._Name = this._Name;
            typedTarget._xPos = this._xPos;
            typedTarget._yPos = this._yPos;
            typedTarget._zPos = this._zPos;
            typedTarget._xRot = this._xRot;
            typedTarget._yRot = this._yRot;
            typedTarget._zRot = this._zRot;
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            GroundTruth newinstance = new GroundTruth();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout: float time stamp, name flag with an optional length-prefixed string, then
            // xPos, yPos, zPos, xRot, yRot and zRot as 24 bytes of floats.
            writer.Write(this._TimeStamp);
            if ((this._Name == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Name);
            }
            writer.Write(this._xPos);
            writer.Write(this._yPos);
            writer.Write(this._zPos);
            writer.Write(this._xRot);
            writer.Write(this._yRot);
            writer.Write(this._zRot);
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            this._TimeStamp = reader.ReadSingle();
            // Same presence rule as Serialize: any non-zero flag means a length-prefixed string
            // follows, and 0 means the next bytes are already xPos.
            if ((reader.ReadByte() > 0))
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
    /// Describes one link with an int ID, a nullable type string, seven float values and an int
    /// order. MisStatus holds a list of these and streams each one through this class's Serialize
    /// and Deserialize.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("LinkProperty", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class LinkProperty: IDssSerializable, ICloneable
    {
        private Int32 _ID;

        /// <summary>
        /// The only nullable member. It is written behind a flag, so a LinkProperty's binary size
        /// depends on whether this string is present and how long it is.
        /// </summary>
        private string _Type;

        private Single _MaxSpeed;

        private Single _MaxTorque;

        private Single _MinRange;

        private Single _MaxRange;

        private Single _CurrVal;

        private Single _CurrTorque;

        private Single _DesiredVal;

        private Int32 _DesiredOrder;

        ///<summary>
        ///ID
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        ///<summary>
        ///Type
        ///</summary>
        [DataMember(Order = -1)]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        ///<summary>
        ///MaxSpeed
        ///</summary>
        [DataMember(Order = -1)]
        public Single MaxSpeed
        {
            get
            {
                return this._MaxSpeed;
            }
            set
            {
                this._MaxSpeed = value;
            }
        }

        ///<summary>
        ///MaxTorque
        ///</summary>
        [DataMember(Order = -1)]
        public Single MaxTorque
        {
            get
            {
                return this._MaxTorque;
            }
            set
            {
                this._MaxTorque = value;
            }
        }

        ///<summary>
        ///MinRange
        ///</summary>
        [DataMember(Order = -1)]
        public Single MinRange
        {
            get
            {
                return this._MinRange;
            }
            set
            {
                this._MinRange = value;
            }
        }

        ///<summary>
        ///MaxRange
        ///</summary>
        [DataMember(Order = -1)]
        public Single MaxRange
        {
            get
            {
                return this._MaxRange;
            }
            set
            {
                this._MaxRange = value;
            }
        }

        ///<summary>
        ///CurrVal
        ///</summary>
        [DataMember(Order = -1)]
        public Single CurrVal
        {
            get
            {
                return this._CurrVal;
            }
            set
            {
                this._CurrVal = value;
            }
        }

        ///<summary>
        ///CurrTorque
        ///</summary>
        [DataMember(Order = -1)]
        public Single CurrTorque
        {
            get
            {
                return this._CurrTorque;
            }
            set
            {
                this._CurrTorque = value;
            }
        }

        ///<summary>
        ///DesiredVal
        ///</summary>
        [DataMember(Order = -1)]
        public Single DesiredVal
        {
            get
            {
                return this._DesiredVal;
            }
            set
            {
                this._DesiredVal = value;
            }
        }

        ///<summary>
        ///DesiredOrder
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 DesiredOrder
        {
            get
            {
                return this._DesiredOrder;
            }
            set
            {
                this._DesiredOrder = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public LinkProperty()
            : 
                base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            LinkProperty typedTarget = (LinkProperty)target;
            typedTarget._ID = this._ID;
            // Copies the reference; every other field assigned here is a value type.
            typedTarget._Type = this._Type;
            typedTarget._MaxSpeed = this._MaxSpeed;
            typedTarget._MaxTorque = this._MaxTorque;
            typedTarget._MinRange = this._MinRange;
            typedTarget._MaxRange = this._MaxRange;
            typedTarget._CurrVal = this._CurrVal;
            typedTarget._CurrTorque = this._CurrTorque;
            typedTarget._DesiredVal = this._DesiredVal;
            typedTarget._DesiredOrder = this._DesiredOrder;
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            LinkProperty newinstance = new LinkProperty();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout: 4-byte ID, type flag with an optional string, then seven 4-byte floats
            // (MaxSpeed, MaxTorque, MinRange, MaxRange, CurrVal, CurrTorque, DesiredVal) and a
            // 4-byte DesiredOrder. That is 32 bytes after the type.
            writer.Write(this._ID);
            if ((this._Type == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Type);
            }
            writer.Write(this._MaxSpeed);
            writer.Write(this._MaxTorque);
            writer.Write(this._MinRange);
            writer.Write(this._MaxRange);
            writer.Write(this._CurrVal);
            writer.Write(this._CurrTorque);
            writer.Write(this._DesiredVal);
            // Written as an int, unlike the float fields before it; Deserialize must read it with
            // ReadInt32 to stay aligned.
            writer.Write(this._DesiredOrder);
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            this._ID = reader.ReadInt32();
            // The flag is read between ID and MaxSpeed, matching where Serialize wrote it.
            if ((reader.ReadByte() > 0))
            {
                this._Type = reader.ReadString();
            }
            this._MaxSpeed = reader.ReadSingle();
            this._MaxTorque = reader.ReadSingle();
            this._MinRange = reader.ReadSingle();
            this._MaxRange = reader.ReadSingle();
            this._CurrVal = reader.ReadSingle();
            this._CurrTorque = reader.ReadSingle();
            this._DesiredVal = reader.ReadSingle();
            this._DesiredOrder = reader.ReadInt32();
            return this;
        }
    }

    /// <summary>
    /// Status record with a nullable name, a float time stamp and a nullable list of LinkProperty.
    /// It follows the same list rules as MapUpdateMSGRequest, but its entries vary in size because
    /// each may contain a string.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("MisStatus", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class MisStatus: IDssSerializable, ICloneable
    {
        private string _Name;

        private Single _TimeStamp;

        /// <summary>
        /// Null and empty are kept distinct on the wire, and null entries keep their positions, as
        /// with the map point list.
        /// </summary>
        private List<LinkProperty> _Link;

        ///<summary>
        ///Name
        ///</summary>
        [DataMember(Order = -1)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        ///<summary>
        ///TimeStamp
        ///</summary>
        [DataMember(Order = -1)]
        public Single TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                this._TimeStamp = value;
            }
        }

        ///<summary>
        ///Link
        ///</summary>
        [DataMember(Order = -1)]
        public List<LinkProperty> Link
        {
            get
            {
                // Hands out the live list, so changes made by a caller through this reference
                // change the status object.
                return this._Link;
            }
            set
            {
                this._Link = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public MisStatus()
            : 
                base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            MisStatus typedTarget = (MisStatus)target;
            typedTarget._Name = this._Name;
            typedTarget._TimeStamp = this._TimeStamp;
            // When Link is null the target's existing list is left in place. Otherwise the target
            // gets a new list of new LinkProperty objects.
            if ((this._Link != null))
            {
                int count = this._Link.Count;
                List<LinkProperty> newCopy__Link = new List<LinkProperty>(count);
                for (int i = 0; (i < count); i = (i + 1))
                {
                    LinkProperty newCopy_item = null;
                    if ((this._Link[i] != null))
                    {
                        // Each non-null link is copied through LinkProperty.CopyTo, which shares
                        // only the immutable Type string with the source.
                        LinkProperty typed_newCopy_item = new LinkProperty();
                        ((IDssSerializable)(this._Link[i])).CopyTo(((IDssSerializable)(typed_newCopy_item)));
                        newCopy_item = typed_newCopy_item;
                    }
                    newCopy__Link.Add(newCopy_item);
                }
                typedTarget._Link = newCopy__Link;
            }
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            MisStatus newinstance = new MisStatus();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // The name flag comes first here, before the time stamp; Deserialize reads in that
            // same order.
            if ((this._Name == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Name);
            }
            // The time stamp sits between the two flagged members. It is always 4 bytes, even when
            // the name or the list is absent.
            writer.Write(this._TimeStamp);
            if ((this._Link == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // The count is followed by one flag per entry. A list of [link, null] writes 2,
                // then a 1 and the link's bytes, then a 0.
                writer.Write(this._Link.Count);
                for (int i = 0; (i < this._Link.Count); i = (i + 1))
                {
                    LinkProperty item = this._Link[i];
                    if ((item == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        ((IDssSerializable)(item)).Serialize(writer);
                    }
                }
            }
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads the name flag before the time stamp, mirroring Serialize. A flag of 0 leaves
            // _Name as it was.
            if ((reader.ReadByte() > 0))
            {
                this._Name = reader.ReadString();
            }
            this._TimeStamp = reader.ReadSingle();
            if ((reader.ReadByte() > 0))
            {
                int count = reader.ReadInt32();
                // A negative count from the stream makes the List constructor throw
                // ArgumentOutOfRangeException; a truncated stream throws EndOfStreamException
                // during the loop.
                this._Link = new List<LinkProperty>(count);
                for (int i = 0; (i < count); i = (i + 1))
                {
                    // The placeholder is added before the flag is read, so the index exists for
                    // assignment and absent links remain null.
                    this._Link.Add(null);
                    if ((reader.ReadByte() > 0))
                    {
                        // LinkProperty.Deserialize reads its own flagged Type string, so it
                        // consumes a variable number of bytes before the next entry's flag.
                        this._Link[i] = ((LinkProperty)(((IDssSerializable)(new LinkProperty())).Deserialize(reader)));
                    }
                }
            }
            return this;
        }
    }

    /// <summary>
    /// Status record with a nullable type string, a float time stamp, a light flag, a float
    /// intensity and two ints. Only the type string makes its binary size vary.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("BotStatus", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class BotStatus: IDssSerializable, ICloneable
    {
        /// <summary>
        /// Written first behind a presence flag, so the first byte of a serialized BotStatus is
        /// always that flag.
        /// </summary>
        private string _Type;

        private Single _TimeStamp;

        private Boolean _LightOn;

        private Single _LightIntensity;

        private Int32 _Battery;

        private Int32 _ViewNum;

        ///<summary>
        ///Type of message
        ///</summary>
        [DataMember(Order = -1)]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        ///<summary>
        ///Timestamp
        ///</summary>
        [DataMember(Order = -1)]
        public Single TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                this._TimeStamp = value;
            }
        }

        ///<summary>
        ///Light on or off
        ///</summary>
        [DataMember(Order = -1)]
        public Boolean LightOn
        {
            get
            {
                return this._LightOn;
            }
            set
            {
                this._LightOn = value;
            }
        }

        ///<summary>
        ///Light intensity
        ///</summary>
        [DataMember(Order = -1)]
        public Single LightIntensity
        {
            get
            {
                return this._LightIntensity;
            }
            set
            {
                this._LightIntensity = value;
            }
        }

        ///<summary>
        ///Battery state of charge
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 Battery
        {
            get
            {
                return this._Battery;
            }
            set
            {
                this._Battery = value;
            }
        }

        ///<summary>
        ///Current camera view
        ///</summary>
        [DataMember(Order = -1)]
        public Int32 ViewNum
        {
            get
            {
                return this._ViewNum;
            }
            set
            {
                this._ViewNum = value;
            }
        }

        ///<summary>
        ///Default Constructor
        ///</summary>
        public BotStatus()
            : 
                base()
        {
        }

        ///<summary>
        ///CopyTo
        ///</summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            BotStatus typedTarget = (BotStatus)target;
            // Shares the string reference and copies the value fields, so Clone yields an
            // independent object.
            typedTarget._Type = this._Type;
            typedTarget._TimeStamp = this._TimeStamp;
            typedTarget._LightOn = this._LightOn;
            typedTarget._LightIntensity = this._LightIntensity;
            typedTarget._Battery = this._Battery;
            typedTarget._ViewNum = this._ViewNum;
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            BotStatus newinstance = new BotStatus();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout: type flag with an optional string, then a 4-byte float, a 1-byte bool, a
            // 4-byte float and two 4-byte ints, which is 17 bytes after the type.
            if ((this._Type == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Type);
            }
            writer.Write(this._TimeStamp);
            // Written as one byte. Between the time stamp and LightIntensity, this is the one
            // field that is not 4 bytes wide.
            writer.Write(this._LightOn);
            writer.Write(this._LightIntensity);
            writer.Write(this._Battery);
            writer.Write(this._ViewNum);
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads the type flag first, matching Serialize. A flag of 0 leaves _Type unassigned,
            // and reading continues with the time stamp.
            if ((reader.ReadByte() > 0))
            {
                this._Type = reader.ReadString();
            }
            this._TimeStamp = reader.ReadSingle();
            // ReadBoolean consumes exactly one byte and treats any non-zero value as true, so
            // LightIntensity starts at the next byte.
            this._LightOn = reader.ReadBoolean();
            this._LightIntensity = reader.ReadSingle();
            this._Battery = reader.ReadInt32();
            this._ViewNum = reader.ReadInt32();
            return this;
        }
    }
}
