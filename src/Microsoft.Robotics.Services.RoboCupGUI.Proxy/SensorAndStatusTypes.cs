namespace Microsoft.Robotics.Services.RoboCupGUI.Proxy
{
    using Microsoft.Dss.Core.Attributes;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// StaMSG Request proxy class
    /// </summary>
    [XmlRoot("StaMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    public class StaMSGRequest : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// StaMSGRequest
        /// </summary>
        public StaMSGRequest()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// Backing store for the request's only payload. It may be null, and Clone, CopyTo and
        /// Serialize each test for that before touching it.
        /// </summary>
        private BotStatus _botStatus;
        
        /// <summary>
        /// botStatus
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public BotStatus botStatus
        {
            get
            {
                return _botStatus;
            }
            set
            {
                // The setter stores the caller's reference as is, so later changes made to that
                // BotStatus object are visible through this request until it is cloned.
                _botStatus = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // The "as" cast yields null both for a null target and for an object of another type,
            // so both reach the exception. An instance of a subclass of StaMSGRequest passes the
            // check.
            StaMSGRequest targetTyped = target as StaMSGRequest;
            if(targetTyped == null)
            {
                // The throw happens before any assignment, so a rejected target is left unchanged.
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // The payload is copied through BotStatus.Clone via the interface cast, so the target
            // ends up with its own BotStatus object and never shares the source's. A null payload
            // is copied as null.
            targetTyped.botStatus = (this.botStatus == null) ? null : ((BotStatus)(((Microsoft.Dss.Core.IDssSerializable)this.botStatus).Clone()));
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Starts from a new, empty request, so nothing from an existing instance leaks into
            // the copy except what the next line sets.
            StaMSGRequest cloneObj = new StaMSGRequest();
            // Because the nested BotStatus is cloned too, changing cloneObj.botStatus.Battery
            // afterwards leaves this request's BotStatus unchanged.
            cloneObj.botStatus = (this.botStatus == null) ? null : ((BotStatus)(((Microsoft.Dss.Core.IDssSerializable)this.botStatus).Clone()));            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Wire layout is one presence byte, then the nested BotStatus bytes only when present.
            // A null payload is exactly the single byte 0. A BotStatus whose Type is null
            // serializes to 18 bytes, so the whole request is 19 bytes: byte 1 followed by those
            // 18.
            if (this.botStatus == null) writer.Write((byte)0); else { writer.Write((byte)1); ((Microsoft.Dss.Core.IDssSerializable)botStatus).Serialize(writer); }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Any nonzero flag byte counts as present, and the payload is read into a new
            // BotStatus. A zero flag skips the assignment, so botStatus keeps whatever this
            // instance already held, which is null on a freshly constructed object.
            if (reader.ReadByte() > 0) { botStatus = (BotStatus)((Microsoft.Dss.Core.IDssSerializable)new BotStatus()).Deserialize(reader); }
            // Returns this same instance rather than a new object. This lets a caller write new
            // StaMSGRequest().Deserialize(reader) and cast the result, as the nested BotStatus
            // read above does.
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// GPSMSG Request proxy class
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [XmlRoot("GPSMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    public class GPSMSGRequest : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// GPSMSGRequest
        /// </summary>
        public GPSMSGRequest()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// Holds the single GPS payload; null is allowed and is encoded on the wire as a lone zero
        /// byte.
        /// </summary>
        private GPS _gps;
        
        /// <summary>
        /// gps
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public GPS gps
        {
            get
            {
                return _gps;
            }
            set
            {
                // Stores the reference without copying, so the request and the caller share the
                // GPS object until Clone or CopyTo makes a separate one.
                _gps = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // A null target or a target of a different class both produce null here and lead to
            // the exception below.
            GPSMSGRequest targetTyped = target as GPSMSGRequest;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // The target receives a separate GPS created by GPS.Clone, so later edits to either
            // request's GPS fields do not affect the other.
            targetTyped.gps = (this.gps == null) ? null : ((GPS)(((Microsoft.Dss.Core.IDssSerializable)this.gps).Clone()));
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            GPSMSGRequest cloneObj = new GPSMSGRequest();
            // Deep copy of the payload. GPS.Clone copies every field, and strings are immutable,
            // so the new request holds fully independent state.
            cloneObj.gps = (this.gps == null) ? null : ((GPS)(((Microsoft.Dss.Core.IDssSerializable)this.gps).Clone()));            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Byte 0 for a missing payload, otherwise byte 1 followed by the GPS fields. A GPS
            // with a null Name and single-byte cardinal chars takes 31 bytes, so a present payload
            // makes the request 32 bytes long.
            if (this.gps == null) writer.Write((byte)0); else { writer.Write((byte)1); ((Microsoft.Dss.Core.IDssSerializable)gps).Serialize(writer); }
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // The flag is tested with "> 0", so any nonzero value is treated as present. When the
            // flag is zero, gps is not assigned and keeps its previous value.
            if (reader.ReadByte() > 0) { gps = (GPS)((Microsoft.Dss.Core.IDssSerializable)new GPS()).Deserialize(reader); }
            // Handing back this instance matches the IDssSerializable pattern used for nested
            // reads elsewhere in this namespace.
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// ImageMSG Request proxy class
    /// </summary>
    [XmlRoot("ImageMSGRequest", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    public class ImageMSGRequest : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// ImageMSGRequest
        /// </summary>
        public ImageMSGRequest()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// Image payload. It is a System.Drawing.Image rather than an IDssSerializable type, so
        /// cloning goes through ICloneable and serialization goes through the DSS XML helper.
        /// </summary>
        private System.Drawing.Image _jPEG;
        
        /// <summary>
        /// JPEG
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public System.Drawing.Image JPEG
        {
            get
            {
                return _jPEG;
            }
            set
            {
                _jPEG = value;
            }
        }
        /// <summary>
        /// A value type, so it needs no presence byte. It defaults to false on a new request and is
        /// always written, even when JPEG is null.
        /// </summary>
        private bool _valid;
        
        /// <summary>
        /// Valid
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public bool Valid
        {
            get
            {
                return _valid;
            }
            set
            {
                _valid = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            ImageMSGRequest targetTyped = target as ImageMSGRequest;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // System.Drawing.Image implements ICloneable, and its Clone result is cast back to
            // Image so the target holds a separate image object. A null image stays null.
            targetTyped.JPEG = (this.JPEG == null) ? null : ((System.Drawing.Image)(((System.ICloneable)this.JPEG).Clone()));
            // Copied by value; it is independent of whether an image is present.
            targetTyped.Valid = this.Valid;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            ImageMSGRequest cloneObj = new ImageMSGRequest();
            // Deep copy of the image, matching CopyTo, so disposing or editing the clone's image
            // does not touch this request's image.
            cloneObj.JPEG = (this.JPEG == null) ? null : ((System.Drawing.Image)(((System.ICloneable)this.JPEG).Clone()));
            // The flag travels with the clone unchanged, so a clone of a request marked invalid is
            // also marked invalid.
            cloneObj.Valid = this.Valid;            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // After the presence byte, the image is written as XML by
            // BinarySerializationHelper.SerializeAsXml rather than as raw bytes. Deserialize must
            // use the matching DeserializeXml call, or the stream will not line up.
            if (this.JPEG == null) writer.Write((byte)0); else { writer.Write((byte)1); Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this.JPEG); }
            // BinaryWriter writes a bool as one byte (0 or 1). It comes after the image block in
            // every case.
            writer.Write(Valid);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads the XML block back as a System.Drawing.Image. It runs only when the presence
            // byte is nonzero, so the reader stays aligned with a writer that skipped a null
            // image.
            if (reader.ReadByte() > 0) { JPEG = (System.Drawing.Image)Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(System.Drawing.Image)); }
            // Read last because Serialize writes it last. Reading it before the image block would
            // take the presence byte as the bool and misalign everything after it.
            Valid = reader.ReadBoolean();
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// GPS proxy class
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [XmlRoot("GPS", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    public class GPS : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// GPS
        /// </summary>
        public GPS()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// First field on the wire: a 4-byte float read back with ReadSingle. It is a float, so
        /// large values keep only about seven significant digits.
        /// </summary>
        private float _timeStamp;
        
        /// <summary>
        /// TimeStamp
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }
        /// <summary>
        /// The only reference-typed member of GPS, and so the only one that gets a presence byte in
        /// Serialize.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// Name
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// Whole degrees stored as a 4-byte int. The fractional part is carried separately in
        /// LatitudeMinutes.
        /// </summary>
        private int _latitudeDegrees;
        
        /// <summary>
        /// LatitudeDegrees
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int LatitudeDegrees
        {
            get
            {
                return _latitudeDegrees;
            }
            set
            {
                _latitudeDegrees = value;
            }
        }
        /// <summary>
        /// Minutes part of the latitude, written as a 4-byte float directly after LatitudeDegrees.
        /// </summary>
        private float _latitudeMinutes;
        
        /// <summary>
        /// LatitudeMinutes
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float LatitudeMinutes
        {
            get
            {
                return _latitudeMinutes;
            }
            set
            {
                _latitudeMinutes = value;
            }
        }
        /// <summary>
        /// A single char. Its byte width on the wire depends on the writer's text encoding, unlike
        /// the fixed-width numeric fields around it.
        /// </summary>
        private char _latitudeCardinal;
        
        /// <summary>
        /// LatitudeCardinal
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public char LatitudeCardinal
        {
            get
            {
                return _latitudeCardinal;
            }
            set
            {
                _latitudeCardinal = value;
            }
        }
        /// <summary>
        /// Whole degrees of longitude as a 4-byte int, paired with LongitudeMinutes in the same way
        /// as the latitude fields.
        /// </summary>
        private int _longitudeDegrees;
        
        /// <summary>
        /// LongitudeDegrees
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int LongitudeDegrees
        {
            get
            {
                return _longitudeDegrees;
            }
            set
            {
                _longitudeDegrees = value;
            }
        }
        private float _longitudeMinutes;
        
        /// <summary>
        /// LongitudeMinutes
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float LongitudeMinutes
        {
            get
            {
                return _longitudeMinutes;
            }
            set
            {
                _longitudeMinutes = value;
            }
        }
        /// <summary>
        /// Written and read with the same char encoding rules as LatitudeCardinal.
        /// </summary>
        private char _longitudeCardinal;
        
        /// <summary>
        /// LongitudeCardinal
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public char LongitudeCardinal
        {
            get
            {
                return _longitudeCardinal;
            }
            set
            {
                _longitudeCardinal = value;
            }
        }
        /// <summary>
        /// Plain int carried through unchanged; nothing here checks or interprets its value.
        /// </summary>
        private int _fix;
        
        /// <summary>
        /// Fix
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int Fix
        {
            get
            {
                return _fix;
            }
            set
            {
                _fix = value;
            }
        }
        /// <summary>
        /// Plain int carried through unchanged; no range check is applied.
        /// </summary>
        private int _satellites;
        
        /// <summary>
        /// Satellites
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int Satellites
        {
            get
            {
                return _satellites;
            }
            set
            {
                _satellites = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // Rejects any target that is not a GPS by way of the null result of the "as" cast.
            GPS targetTyped = target as GPS;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Every field is copied straight across. All of them are value types except Name, and
            // a shared string reference behaves like a copy because strings are immutable.
            targetTyped.TimeStamp = this.TimeStamp;
            targetTyped.Name = this.Name;
            targetTyped.LatitudeDegrees = this.LatitudeDegrees;
            targetTyped.LatitudeMinutes = this.LatitudeMinutes;
            targetTyped.LatitudeCardinal = this.LatitudeCardinal;
            targetTyped.LongitudeDegrees = this.LongitudeDegrees;
            targetTyped.LongitudeMinutes = this.LongitudeMinutes;
            targetTyped.LongitudeCardinal = this.LongitudeCardinal;
            targetTyped.Fix = this.Fix;
            targetTyped.Satellites = this.Satellites;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Fresh GPS whose fields are then set one by one in the same order CopyTo uses.
            GPS cloneObj = new GPS();
            cloneObj.TimeStamp = this.TimeStamp;
            // The string reference is reused. Strings cannot change, so the clone and the source
            // never affect each other through it.
            cloneObj.Name = this.Name;
            cloneObj.LatitudeDegrees = this.LatitudeDegrees;
            cloneObj.LatitudeMinutes = this.LatitudeMinutes;
            cloneObj.LatitudeCardinal = this.LatitudeCardinal;
            cloneObj.LongitudeDegrees = this.LongitudeDegrees;
            cloneObj.LongitudeMinutes = this.LongitudeMinutes;
            cloneObj.LongitudeCardinal = this.LongitudeCardinal;
            cloneObj.Fix = this.Fix;
            cloneObj.Satellites = this.Satellites;            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Serialize writes fields in declaration order. With a null Name and cardinal chars
            // below 128 under the default UTF-8 encoding, the layout is 4 + 1 + 4 + 4 + 1 + 4 + 4
            // + 1 + 4 + 4 = 31 bytes.
            writer.Write(TimeStamp);
            // Null writes just byte 0. Otherwise byte 1 precedes a length-prefixed string. For
            // example, "ab" becomes 1, then a one-byte length 2, then two character bytes, which
            // is 4 bytes in total.
            if (this.Name == null) writer.Write((byte)0); else { writer.Write((byte)1); writer.Write(Name); }
            writer.Write(LatitudeDegrees);
            writer.Write(LatitudeMinutes);
            // BinaryWriter.Write(char) encodes the char with the writer's encoding. The reader
            // must use the same encoding for ReadChar to get the same char back.
            writer.Write(LatitudeCardinal);
            writer.Write(LongitudeDegrees);
            writer.Write(LongitudeMinutes);
            writer.Write(LongitudeCardinal);
            // Fix and Satellites are the last 8 bytes of a GPS record, so a nested GPS ends here,
            // just before whatever the enclosing message writes next.
            writer.Write(Fix);
            writer.Write(Satellites);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads strictly in the order Serialize wrote. Swapping any two reads of the same
            // width would silently exchange values rather than fail.
            TimeStamp = reader.ReadSingle();
            // The name is read only when the flag is nonzero. Otherwise Name keeps its current
            // value, which is null on a new instance.
            if (reader.ReadByte() > 0) { Name = reader.ReadString(); }
            LatitudeDegrees = reader.ReadInt32();
            LatitudeMinutes = reader.ReadSingle();
            // ReadChar decodes one character using the reader's encoding. A mismatch with the
            // writer's encoding would shift every later field.
            LatitudeCardinal = reader.ReadChar();
            LongitudeDegrees = reader.ReadInt32();
            LongitudeMinutes = reader.ReadSingle();
            LongitudeCardinal = reader.ReadChar();
            Fix = reader.ReadInt32();
            // If the stream ends early, BinaryReader throws EndOfStreamException here or on an
            // earlier read, and the fields already assigned stay set.
            Satellites = reader.ReadInt32();
            // Returns this instance so GPSMSGRequest.Deserialize can assign the result directly
            // after its cast.
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// GroundTruth proxy class
    /// </summary>
    [XmlRoot("GroundTruth", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    public class GroundTruth : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// GroundTruth
        /// </summary>
        public GroundTruth()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// 4-byte float written first, ahead of the name, unlike StartPoses, which has no
        /// timestamp.
        /// </summary>
        private float _timeStamp;
        
        /// <summary>
        /// TimeStamp
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }
        /// <summary>
        /// Optional name. It is the only reference member here and the only field with a presence
        /// byte.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// Name
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// First of three position floats. Units and axes are not defined by this code.
        /// </summary>
        private float _xPos;
        
        /// <summary>
        /// xPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float xPos
        {
            get
            {
                return _xPos;
            }
            set
            {
                _xPos = value;
            }
        }
        private float _yPos;
        
        /// <summary>
        /// yPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float yPos
        {
            get
            {
                return _yPos;
            }
            set
            {
                _yPos = value;
            }
        }
        private float _zPos;
        
        /// <summary>
        /// zPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float zPos
        {
            get
            {
                return _zPos;
            }
            set
            {
                _zPos = value;
            }
        }
        /// <summary>
        /// First of three rotation floats, stored and transmitted exactly as given, with no
        /// normalization of the angle range.
        /// </summary>
        private float _xRot;
        
        /// <summary>
        /// xRot
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float xRot
        {
            get
            {
                return _xRot;
            }
            set
            {
                _xRot = value;
            }
        }
        private float _yRot;
        
        /// <summary>
        /// yRot
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float yRot
        {
            get
            {
                return _yRot;
            }
            set
            {
                _yRot = value;
            }
        }
        private float _zRot;
        
        /// <summary>
        /// zRot
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float zRot
        {
            get
            {
                return _zRot;
            }
            set
            {
                _zRot = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // A target of any other class, or null, ends up at the exception below instead of
            // being partly written.
            GroundTruth targetTyped = target as GroundTruth;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Field-by-field copy. Every member is a value type or an immutable string, so the
            // target shares no mutable state with the source.
            targetTyped.TimeStamp = this.TimeStamp;
            targetTyped.Name = this.Name;
            targetTyped.xPos = this.xPos;
            targetTyped.yPos = this.yPos;
            targetTyped.zPos = this.zPos;
            targetTyped.xRot = this.xRot;
            targetTyped.yRot = this.yRot;
            targetTyped.zRot = this.zRot;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // New GroundTruth filled with the same eight values CopyTo assigns.
            GroundTruth cloneObj = new GroundTruth();
            cloneObj.TimeStamp = this.TimeStamp;
            cloneObj.Name = this.Name;
            cloneObj.xPos = this.xPos;
            cloneObj.yPos = this.yPos;
            cloneObj.zPos = this.zPos;
            cloneObj.xRot = this.xRot;
            cloneObj.yRot = this.yRot;
            cloneObj.zRot = this.zRot;            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout with a null Name is 4 (timestamp) + 1 (flag) + 6 × 4 (pose floats) = 29
            // bytes. A two-character ASCII name adds 1 length byte and 2 character bytes.
            writer.Write(TimeStamp);
            // The name block sits between the timestamp and the pose, so its length changes where
            // every pose float lands in the stream.
            if (this.Name == null) writer.Write((byte)0); else { writer.Write((byte)1); writer.Write(Name); }
            // The six pose floats are written position first, then rotation, x before y before z,
            // and Deserialize reads them in that exact order.
            writer.Write(xPos);
            writer.Write(yPos);
            writer.Write(zPos);
            writer.Write(xRot);
            writer.Write(yRot);
            writer.Write(zRot);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Mirrors Serialize: timestamp, optional name, then six floats.
            TimeStamp = reader.ReadSingle();
            // Only a nonzero flag triggers ReadString. A zero flag leaves Name untouched and
            // consumes no string bytes.
            if (reader.ReadByte() > 0) { Name = reader.ReadString(); }
            // Each ReadSingle consumes exactly 4 bytes, matching one float written by Serialize.
            xPos = reader.ReadSingle();
            yPos = reader.ReadSingle();
            zPos = reader.ReadSingle();
            xRot = reader.ReadSingle();
            yRot = reader.ReadSingle();
            zRot = reader.ReadSingle();
            // Returns the instance that was filled in place.
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// LinkProperty proxy class
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [XmlRoot("LinkProperty", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    public class LinkProperty : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// LinkProperty
        /// </summary>
        public LinkProperty()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// 4-byte int and the first field on the wire for each link record. Nothing here checks it
        /// for uniqueness within a MisStatus list.
        /// </summary>
        private int _iD;
        
        /// <summary>
        /// ID
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int ID
        {
            get
            {
                return _iD;
            }
            set
            {
                _iD = value;
            }
        }
        /// <summary>
        /// Optional string. It is the only member that carries a presence byte in a LinkProperty
        /// record.
        /// </summary>
        private string _type;
        
        /// <summary>
        /// Type
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        /// <summary>
        /// The four limit fields that follow are stored as given; nothing here checks that MinRange
        /// is at most MaxRange or that the values are non-negative.
        /// </summary>
        private float _maxSpeed;
        
        /// <summary>
        /// MaxSpeed
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float MaxSpeed
        {
            get
            {
                return _maxSpeed;
            }
            set
            {
                _maxSpeed = value;
            }
        }
        private float _maxTorque;
        
        /// <summary>
        /// MaxTorque
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float MaxTorque
        {
            get
            {
                return _maxTorque;
            }
            set
            {
                _maxTorque = value;
            }
        }
        private float _minRange;
        
        /// <summary>
        /// MinRange
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float MinRange
        {
            get
            {
                return _minRange;
            }
            set
            {
                _minRange = value;
            }
        }
        private float _maxRange;
        
        /// <summary>
        /// MaxRange
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float MaxRange
        {
            get
            {
                return _maxRange;
            }
            set
            {
                _maxRange = value;
            }
        }
        /// <summary>
        /// Current value and torque are plain floats, written right after the four limit fields.
        /// </summary>
        private float _currVal;
        
        /// <summary>
        /// CurrVal
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float CurrVal
        {
            get
            {
                return _currVal;
            }
            set
            {
                _currVal = value;
            }
        }
        private float _currTorque;
        
        /// <summary>
        /// CurrTorque
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float CurrTorque
        {
            get
            {
                return _currTorque;
            }
            set
            {
                _currTorque = value;
            }
        }
        /// <summary>
        /// Written as a float just before DesiredOrder, which is the record's only trailing int.
        /// </summary>
        private float _desiredVal;
        
        /// <summary>
        /// DesiredVal
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float DesiredVal
        {
            get
            {
                return _desiredVal;
            }
            set
            {
                _desiredVal = value;
            }
        }
        /// <summary>
        /// Int field and the last item of the record on the wire; an enclosing list continues with
        /// the next element's presence byte after it.
        /// </summary>
        private int _desiredOrder;
        
        /// <summary>
        /// DesiredOrder
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int DesiredOrder
        {
            get
            {
                return _desiredOrder;
            }
            set
            {
                _desiredOrder = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // Accepts only LinkProperty targets, including subclasses. Anything else, or null,
            // throws.
            LinkProperty targetTyped = target as LinkProperty;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Straight copy of all ten members. Type is a string, so sharing its reference is
            // equivalent to copying it.
            targetTyped.ID = this.ID;
            targetTyped.Type = this.Type;
            targetTyped.MaxSpeed = this.MaxSpeed;
            targetTyped.MaxTorque = this.MaxTorque;
            targetTyped.MinRange = this.MinRange;
            targetTyped.MaxRange = this.MaxRange;
            targetTyped.CurrVal = this.CurrVal;
            targetTyped.CurrTorque = this.CurrTorque;
            targetTyped.DesiredVal = this.DesiredVal;
            targetTyped.DesiredOrder = this.DesiredOrder;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // MisStatus clones each list element through this method, so its behavior governs how
            // deep a MisStatus clone goes.
            LinkProperty cloneObj = new LinkProperty();
            cloneObj.ID = this.ID;
            cloneObj.Type = this.Type;
            cloneObj.MaxSpeed = this.MaxSpeed;
            cloneObj.MaxTorque = this.MaxTorque;
            cloneObj.MinRange = this.MinRange;
            cloneObj.MaxRange = this.MaxRange;
            cloneObj.CurrVal = this.CurrVal;
            cloneObj.CurrTorque = this.CurrTorque;
            cloneObj.DesiredVal = this.DesiredVal;
            cloneObj.DesiredOrder = this.DesiredOrder;            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout with a null Type is 4 (ID) + 1 (flag) + 7 × 4 (floats) + 4 (DesiredOrder) =
            // 37 bytes per element.
            writer.Write(ID);
            // The presence byte and optional string come right after ID. Deserialize reads them in
            // the same position.
            if (this.Type == null) writer.Write((byte)0); else { writer.Write((byte)1); writer.Write(Type); }
            writer.Write(MaxSpeed);
            writer.Write(MaxTorque);
            writer.Write(MinRange);
            writer.Write(MaxRange);
            writer.Write(CurrVal);
            writer.Write(CurrTorque);
            // DesiredVal is the seventh and last float, directly followed by the DesiredOrder int.
            writer.Write(DesiredVal);
            writer.Write(DesiredOrder);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // ID is read as a 4-byte int first, matching the first write in Serialize.
            ID = reader.ReadInt32();
            // A zero flag skips ReadString, so Type stays at its prior value.
            if (reader.ReadByte() > 0) { Type = reader.ReadString(); }
            MaxSpeed = reader.ReadSingle();
            MaxTorque = reader.ReadSingle();
            MinRange = reader.ReadSingle();
            MaxRange = reader.ReadSingle();
            CurrVal = reader.ReadSingle();
            CurrTorque = reader.ReadSingle();
            DesiredVal = reader.ReadSingle();
            // Last read of the record. After it the reader is positioned at whatever the enclosing
            // MisStatus wrote next, normally the next element's flag.
            DesiredOrder = reader.ReadInt32();
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// MisStatus proxy class
    /// </summary>
    [XmlRoot("MisStatus", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    public class MisStatus : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// MisStatus
        /// </summary>
        public MisStatus()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// Optional name. Unlike most records here it is the first field on the wire, before the
        /// timestamp.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// Name
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// 4-byte float written after the name block.
        /// </summary>
        private float _timeStamp;
        
        /// <summary>
        /// TimeStamp
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }
        /// <summary>
        /// The list may be null, empty, or contain null entries. Clone and the binary format each
        /// preserve those three cases as distinct states.
        /// </summary>
        private List<LinkProperty> _link;
        
        /// <summary>
        /// Link
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public List<LinkProperty> Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // Only a MisStatus target passes; null and other types throw before any field changes.
            MisStatus targetTyped = target as MisStatus;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Name and TimeStamp are copied before the list, so they are already updated on the
            // target even though the list copy follows.
            targetTyped.Name = this.Name;
            targetTyped.TimeStamp = this.TimeStamp;
            // When this list is null the target's Link is not assigned, so the target keeps its
            // existing list instead of becoming null.
            if(this.Link != null)
            {
                // The target gets a new list object, so adding to or removing from either list
                // later does not affect the other.
                targetTyped.Link = new List<LinkProperty>();
                foreach (LinkProperty currLink in this.Link)
                {
                    // Each element is cloned individually through LinkProperty.Clone. A null
                    // element is kept as null in the same position, so indexes line up with the
                    // source.
                    targetTyped.Link.Add((currLink == null) ? null : ((LinkProperty)(((Microsoft.Dss.Core.IDssSerializable)currLink).Clone())));
                }
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // New MisStatus; its Link stays null unless the source list exists.
            MisStatus cloneObj = new MisStatus();
            cloneObj.Name = this.Name;
            cloneObj.TimeStamp = this.TimeStamp;
            // A null source list leaves the clone's Link null, while an empty source list produces
            // an empty but non-null list.
            if(this.Link != null)
            {
                cloneObj.Link = new List<LinkProperty>();
                foreach (LinkProperty currLink in this.Link)
                {
                    // Element-wise deep copy. For example, a two-item list [link, null] becomes a
                    // new list holding a cloned link followed by null.
                    cloneObj.Link.Add((currLink == null) ? null : ((LinkProperty)(((Microsoft.Dss.Core.IDssSerializable)currLink).Clone())));
                }
            }
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout: name block, 4-byte timestamp, then the list block. The list block is byte 0
            // for a null list, or byte 1, a 4-byte count, and for each element a presence byte
            // plus that element's bytes.
            if (this.Name == null) writer.Write((byte)0); else { writer.Write((byte)1); writer.Write(Name); }
            writer.Write(TimeStamp);
            // Example: Link = [A, null], where A has a null Type. This writes 1, count 2 (4
            // bytes), 1 plus A's 37 bytes, then 0, for 44 bytes in the list block. An empty list
            // writes 1 and count 0, which keeps it distinct from null.
            if (this.Link == null) writer.Write((byte)0); else { writer.Write((byte)1); writer.Write(Link.Count); for (int ind = 0; ind < Link.Count; ind++) { if (this.Link[ind] == null) writer.Write((byte)0); else { writer.Write((byte)1); ((Microsoft.Dss.Core.IDssSerializable)Link[ind]).Serialize(writer); }} };
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // The name is optional, as Serialize wrote it. A zero flag leaves Name as it was.
            if (reader.ReadByte() > 0) { Name = reader.ReadString(); }
            // TimeStamp comes second for this type; reading it first would take the name's
            // presence byte as part of the float.
            TimeStamp = reader.ReadSingle();
            // The count sets the loop bound. Each slot is first added as null and then replaced
            // when its flag is nonzero, so null entries keep their positions. A count of zero or
            // below yields an empty list, and a stream shorter than the count promises ends in
            // EndOfStreamException.
            if (reader.ReadByte() > 0) { {int _l = reader.ReadInt32(); Link = new List<LinkProperty>(); for (int ind = 0; ind < _l; ind++) { Link.Add(null); if (reader.ReadByte() > 0) { Link[ind] = (LinkProperty)((Microsoft.Dss.Core.IDssSerializable)new LinkProperty()).Deserialize(reader); } }} }
            // Returns the same instance, now holding a newly built list whenever the list flag was
            // nonzero.
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// StartPoses proxy class
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    [XmlRoot("StartPoses", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    public class StartPoses : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// StartPoses
        /// </summary>
        public StartPoses()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// Optional name. It is the first item written and the only member with a presence byte.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// Name
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// Position and rotation floats mirror the pose part of GroundTruth, but StartPoses carries
        /// no timestamp.
        /// </summary>
        private float _xPos;
        
        /// <summary>
        /// xPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float xPos
        {
            get
            {
                return _xPos;
            }
            set
            {
                _xPos = value;
            }
        }
        private float _yPos;
        
        /// <summary>
        /// yPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float yPos
        {
            get
            {
                return _yPos;
            }
            set
            {
                _yPos = value;
            }
        }
        private float _zPos;
        
        /// <summary>
        /// zPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float zPos
        {
            get
            {
                return _zPos;
            }
            set
            {
                _zPos = value;
            }
        }
        private float _xRot;
        
        /// <summary>
        /// xRot
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float xRot
        {
            get
            {
                return _xRot;
            }
            set
            {
                _xRot = value;
            }
        }
        private float _yRot;
        
        /// <summary>
        /// yRot
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float yRot
        {
            get
            {
                return _yRot;
            }
            set
            {
                _yRot = value;
            }
        }
        private float _zRot;
        
        /// <summary>
        /// zRot
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float zRot
        {
            get
            {
                return _zRot;
            }
            set
            {
                _zRot = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // The "as" cast filters out null and foreign types before any assignment is made.
            StartPoses targetTyped = target as StartPoses;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Seven straight copies. Every member is a value type or an immutable string, so the
            // target ends up fully independent.
            targetTyped.Name = this.Name;
            targetTyped.xPos = this.xPos;
            targetTyped.yPos = this.yPos;
            targetTyped.zPos = this.zPos;
            targetTyped.xRot = this.xRot;
            targetTyped.yRot = this.yRot;
            targetTyped.zRot = this.zRot;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // New StartPoses filled with the same seven values CopyTo assigns.
            StartPoses cloneObj = new StartPoses();
            cloneObj.Name = this.Name;
            cloneObj.xPos = this.xPos;
            cloneObj.yPos = this.yPos;
            cloneObj.zPos = this.zPos;
            cloneObj.xRot = this.xRot;
            cloneObj.yRot = this.yRot;
            cloneObj.zRot = this.zRot;            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout with a null Name is 1 (flag) + 6 × 4 (floats) = 25 bytes. There is no leading
            // timestamp, so this record's bytes are not interchangeable with GroundTruth's.
            if (this.Name == null) writer.Write((byte)0); else { writer.Write((byte)1); writer.Write(Name); }
            // Position floats are written x, y, z, followed by the rotations in the same axis
            // order.
            writer.Write(xPos);
            writer.Write(yPos);
            writer.Write(zPos);
            writer.Write(xRot);
            writer.Write(yRot);
            writer.Write(zRot);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // A zero flag skips the string and leaves Name at its previous value.
            if (reader.ReadByte() > 0) { Name = reader.ReadString(); }
            // Six ReadSingle calls, 4 bytes each, in the order Serialize wrote them.
            xPos = reader.ReadSingle();
            yPos = reader.ReadSingle();
            zPos = reader.ReadSingle();
            xRot = reader.ReadSingle();
            yRot = reader.ReadSingle();
            zRot = reader.ReadSingle();
            // Returns the instance that was filled in place.
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// BotStatus proxy class
    /// </summary>
    [XmlRoot("BotStatus", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    public class BotStatus : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// BotStatus
        /// </summary>
        public BotStatus()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// Optional string and the first field written. It is the only BotStatus member with a
        /// presence byte.
        /// </summary>
        private string _type;
        
        /// <summary>
        /// Type
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        /// <summary>
        /// 4-byte float written right after the Type block.
        /// </summary>
        private float _timeStamp;
        
        /// <summary>
        /// TimeStamp
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }
        /// <summary>
        /// Written as a single byte by BinaryWriter, 0 or 1.
        /// </summary>
        private bool _lightOn;
        
        /// <summary>
        /// LightOn
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public bool LightOn
        {
            get
            {
                return _lightOn;
            }
            set
            {
                _lightOn = value;
            }
        }
        /// <summary>
        /// Float carried as is; its range is not checked, and it is independent of LightOn.
        /// </summary>
        private float _lightIntensity;
        
        /// <summary>
        /// LightIntensity
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float LightIntensity
        {
            get
            {
                return _lightIntensity;
            }
            set
            {
                _lightIntensity = value;
            }
        }
        /// <summary>
        /// Plain int with no range check, written as 4 bytes.
        /// </summary>
        private int _battery;
        
        /// <summary>
        /// Battery
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int Battery
        {
            get
            {
                return _battery;
            }
            set
            {
                _battery = value;
            }
        }
        /// <summary>
        /// Int and the last field of the record. StaMSGRequest's stream ends right after it when
        /// BotStatus is its payload.
        /// </summary>
        private int _viewNum;
        
        /// <summary>
        /// ViewNum
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int ViewNum
        {
            get
            {
                return _viewNum;
            }
            set
            {
                _viewNum = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // Rejects null and targets of any other class with an ArgumentException.
            BotStatus targetTyped = target as BotStatus;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // Six straight copies. Type is an immutable string and the rest are value types, so no
            // mutable state is shared.
            targetTyped.Type = this.Type;
            targetTyped.TimeStamp = this.TimeStamp;
            targetTyped.LightOn = this.LightOn;
            targetTyped.LightIntensity = this.LightIntensity;
            targetTyped.Battery = this.Battery;
            targetTyped.ViewNum = this.ViewNum;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // StaMSGRequest.Clone and CopyTo rely on this method for their deep copy of the
            // payload.
            BotStatus cloneObj = new BotStatus();
            cloneObj.Type = this.Type;
            cloneObj.TimeStamp = this.TimeStamp;
            cloneObj.LightOn = this.LightOn;
            cloneObj.LightIntensity = this.LightIntensity;
            cloneObj.Battery = this.Battery;
            cloneObj.ViewNum = this.ViewNum;            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout with a null Type is 1 (flag) + 4 (TimeStamp) + 1 (LightOn) + 4
            // (LightIntensity) + 4 (Battery) + 4 (ViewNum) = 18 bytes.
            if (this.Type == null) writer.Write((byte)0); else { writer.Write((byte)1); writer.Write(Type); }
            writer.Write(TimeStamp);
            // The one-byte bool sits between two 4-byte fields, so reading it with a wider call
            // would shift LightIntensity and everything after it.
            writer.Write(LightOn);
            writer.Write(LightIntensity);
            writer.Write(Battery);
            writer.Write(ViewNum);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Type is read only when its flag is nonzero; otherwise the current value stays.
            if (reader.ReadByte() > 0) { Type = reader.ReadString(); }
            TimeStamp = reader.ReadSingle();
            // ReadBoolean consumes exactly one byte, matching Write(bool) in Serialize.
            LightOn = reader.ReadBoolean();
            LightIntensity = reader.ReadSingle();
            Battery = reader.ReadInt32();
            // Last read. A StaMSGRequest that contained this BotStatus has no more bytes of its
            // own after it.
            ViewNum = reader.ReadInt32();
            return this;
        }
        #endregion
        #region Private Members

        #endregion
    }

    /// <summary>
    /// VictimLoc proxy class
    /// </summary>
    [XmlRoot("VictimLoc", Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute()]
    public class VictimLoc : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        
        #region Constructors
        /// <summary>
        /// VictimLoc
        /// </summary>
        public VictimLoc()
        {
        }
    
        #endregion
                
        #region Public Members
        /// <summary>
        /// Int grid coordinate paired with Col. Nothing here relates them to xPos and yPos.
        /// </summary>
        private int _row;
        
        /// <summary>
        /// Row
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }
        /// <summary>
        /// Int column index, written directly after Row.
        /// </summary>
        private int _col;
        
        /// <summary>
        /// Col
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public int Col
        {
            get
            {
                return _col;
            }
            set
            {
                _col = value;
            }
        }
        /// <summary>
        /// Float position carried alongside the grid indices; both forms are stored independently.
        /// </summary>
        private float _xPos;
        
        /// <summary>
        /// xPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float xPos
        {
            get
            {
                return _xPos;
            }
            set
            {
                _xPos = value;
            }
        }
        private float _yPos;
        
        /// <summary>
        /// yPos
        /// </summary>
        [Microsoft.Dss.Core.Attributes.DataMemberAttribute()]public float yPos
        {
            get
            {
                return _yPos;
            }
            set
            {
                _yPos = value;
            }
        }
        /// <summary>
        /// Copy To
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // Null and non-VictimLoc targets fall through to the exception.
            VictimLoc targetTyped = target as VictimLoc;
            if(targetTyped == null)
            {
                throw new System.ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);
            }
            // All four members are value types, so these assignments make the target fully
            // independent of the source.
            targetTyped.Row = this.Row;
            targetTyped.Col = this.Col;
            targetTyped.xPos = this.xPos;
            targetTyped.yPos = this.yPos;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Plain value copy of the four fields into a new VictimLoc.
            VictimLoc cloneObj = new VictimLoc();
            cloneObj.Row = this.Row;
            cloneObj.Col = this.Col;
            cloneObj.xPos = this.xPos;
            cloneObj.yPos = this.yPos;            
            return cloneObj;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // VictimLoc has no reference members and therefore no presence bytes. Every record is
            // exactly 16 bytes: two 4-byte ints, then two 4-byte floats.
            writer.Write(Row);
            writer.Write(Col);
            writer.Write(xPos);
            writer.Write(yPos);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Two ReadInt32 calls followed by two ReadSingle calls. This must stay in step with
            // the int, int, float, float order Serialize uses.
            Row = reader.ReadInt32();
            Col = reader.ReadInt32();
            xPos = reader.ReadSingle();
            yPos = reader.ReadSingle();
            // Returns this instance after all four fields have been overwritten. No field keeps a
            // prior value, unlike the types with optional strings.
            return this;
        }
        #endregion
        #region Private Members
    
        #endregion
    }

}
