/*
 * Defines two small value types carried in messages, a grid-and-position record and a
 * two-coordinate point, plus a set of update operations that each pair one request body type with
 * a response port. Both value types keep their state in private fields behind plain properties and
 * share one contract: CopyTo moves every field into another instance, Clone builds a fresh
 * instance and fills it through CopyTo, and Serialize and Deserialize write and read the fields as
 * fixed-width binary in one matching order. Each operation class only forwards its constructors to
 * the DSSP Update base, so a sender builds one from a body and optionally its own port, posts it,
 * and waits for either a default update response or a Fault.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using System;
using System.IO;
using System.Xml.Serialization;
using W3C.Soap;
namespace Microsoft.Robotics.Services.RoboCup2009GUI.Proxy {
    /// <summary>
    /// Holds a grid cell as integer Row and Col together with a float position; the two pairs are
    /// independent fields and nothing here checks that they agree.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html", ElementName = "VictimLoc")]
    public class VictimLoc : IDssSerializable, ICloneable {
        
        /// <summary>
        /// CopyTo, Serialize and Deserialize read and write these backing fields directly, so any
        /// logic later added to a property setter is bypassed on those paths.
        /// </summary>
        private int _Row;
        
        private int _Col;
        
        private float _xPos;
        
        private float _yPos;
        
        public VictimLoc() {
        }

        [DataMemberAttribute(Order=-1)]
        public int Row {
            get {
                return this._Row;
            }
            set {
                this._Row = value;
            }
        }

        [DataMemberAttribute(Order=-1)]
        public int Col {
            get {
                return this._Col;
            }
            set {
                this._Col = value;
            }
        }

        [DataMemberAttribute(Order=-1)]
        public float xPos {
            get {
                return this._xPos;
            }
            set {
                this._xPos = value;
            }
        }

        [DataMemberAttribute(Order=-1)]
        public float yPos {
            get {
                return this._yPos;
            }
            set {
                this._yPos = value;
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when target is not a VictimLoc, and a null target
        /// fails on the first assignment, so callers must pass an instance of this type or a
        /// subclass. All four fields are value types, so the target shares no state with this
        /// object afterwards.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target) {
            VictimLoc typedTarget = ((VictimLoc)(target));
            typedTarget._Row = _Row;
            typedTarget._Col = _Col;
            typedTarget._xPos = _xPos;
            typedTarget._yPos = _yPos;
        }
        
        /// <summary>
        /// Goes through CopyTo so a new field needs copying in only one place; because CopyTo is
        /// virtual a subclass override still runs here, but the object created is always a plain
        /// VictimLoc.
        /// </summary>
        public virtual object Clone() {
            VictimLoc obj = new VictimLoc();
            CopyTo(obj);
            return obj;
        }
        
        /// <summary>
        /// Writes 16 bytes: two 4-byte ints then two 4-byte floats, in the order Row, Col, xPos,
        /// yPos. For Row 3 and Col 5, those two values fill the first eight bytes, and Deserialize
        /// must read back in exactly this order.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer) {
            writer.Write(_Row);
            writer.Write(_Col);
            writer.Write(_xPos);
            writer.Write(_yPos);
        }
        
        /// <summary>
        /// Overwrites this instance in place from the next 16 bytes and returns the same object
        /// rather than a new one. A stream with fewer bytes makes the reader throw
        /// EndOfStreamException partway, leaving the earlier fields already changed.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader) {
            this._Row = reader.ReadInt32();
            this._Col = reader.ReadInt32();
            this._xPos = reader.ReadSingle();
            this._yPos = reader.ReadSingle();
            return this;
        }
    }

    /// <summary>
    /// Carries a single X, Y pair of floats with the same copy and binary contract as VictimLoc.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html", ElementName = "Point")]
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class Point : IDssSerializable, ICloneable {
        
        private float _X;
        
        private float _Y;
        
        public Point() {
        }

        [DataMemberAttribute(Order=-1)]
        public float X {
            get {
                return this._X;
            }
            set {
                this._X = value;
            }
        }

        [DataMemberAttribute(Order=-1)]
        public float Y {
            get {
                return this._Y;
            }
            set {
                this._Y = value;
            }
        }
        
        /// <summary>
        /// Copies both coordinates directly; a target of another type fails at the cast.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target) {
            Point typedTarget = ((Point)(target));
            typedTarget._X = _X;
            typedTarget._Y = _Y;
        }
        
        public virtual object Clone() {
            Point obj = new Point();
            CopyTo(obj);
            return obj;
        }
        
        /// <summary>
        /// Writes 8 bytes, X then Y, which Deserialize reads back in the same order.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer) {
            writer.Write(_X);
            writer.Write(_Y);
        }
        
        /// <summary>
        /// Fills this instance from the stream and returns it. Since both values are floats,
        /// reading them in a different order than Serialize wrote them would swap the coordinates
        /// without any error.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader) {
            this._X = reader.ReadSingle();
            this._Y = reader.ReadSingle();
            return this;
        }
    }

    /// <summary>
    /// Each operation below has three constructors: an empty one, one taking only the body, and one
    /// also taking the port on which the reply arrives, either a DefaultUpdateResponseType on
    /// success or a Fault on failure. IncludeInSchema=false keeps the operation type itself out of
    /// generated XML schema.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class CONNECT_CMD : Update<ConnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public CONNECT_CMD() {
        }

        public CONNECT_CMD(ConnectCMDRequest body) : 
                base(body) {
        }

        /// <summary>
        /// Passing a port lets the caller choose where the reply lands, such as a port it is
        /// already receiving on; the body-only constructor leaves the port to the base class.
        /// </summary>
        public CONNECT_CMD(ConnectCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class DISCONNECT_CMD : Update<DisconnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public DISCONNECT_CMD() {
        }

        public DISCONNECT_CMD(DisconnectCMDRequest body) : 
                base(body) {
        }

        public DISCONNECT_CMD(DisconnectCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    /// <summary>
    /// Although the name suggests a query, this is an Update whose reply port carries only
    /// DefaultUpdateResponseType or Fault, so any poses cannot come back through this operation's
    /// response.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class GET_POSES_CMD : Update<GetPosesCMDRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public GET_POSES_CMD() {
        }

        public GET_POSES_CMD(GetPosesCMDRequest body) : 
                base(body) {
        }

        public GET_POSES_CMD(GetPosesCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class INIT_CMD : Update<InitCMDRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public INIT_CMD() {
        }

        public INIT_CMD(InitCMDRequest body) : 
                base(body) {
        }

        public INIT_CMD(InitCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class CHVIEW_CMD : Update<ChViewCMDRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public CHVIEW_CMD() {
        }

        public CHVIEW_CMD(ChViewCMDRequest body) : 
                base(body) {
        }

        public CHVIEW_CMD(ChViewCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class WAYPOINT_CMD : Update<WaypointCMDRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public WAYPOINT_CMD() {
        }

        public WAYPOINT_CMD(WaypointCMDRequest body) : 
                base(body) {
        }

        public WAYPOINT_CMD(WaypointCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    /// <summary>
    /// From here the types end in MSG rather than CMD but keep the identical Update shape and
    /// response port, so reply handling can treat both groups alike.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class CONNECTED_MSG : Update<ConnectedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public CONNECTED_MSG() {
        }

        public CONNECTED_MSG(ConnectedMSGRequest body) : 
                base(body) {
        }

        public CONNECTED_MSG(ConnectedMSGRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class START_POSES_MSG : Update<StartPosesMSGRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public START_POSES_MSG() {
        }

        public START_POSES_MSG(StartPosesMSGRequest body) : 
                base(body) {
        }

        public START_POSES_MSG(StartPosesMSGRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class INITIALIZED_MSG : Update<InitializedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public INITIALIZED_MSG() {
        }

        public INITIALIZED_MSG(InitializedMSGRequest body) : 
                base(body) {
        }

        public INITIALIZED_MSG(InitializedMSGRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    /// <summary>
    /// Whatever the body holds, the reply is still only an acknowledgement or a Fault; the body
    /// travels one way, from sender to handler.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class IMAGE_MSG : Update<ImageMSGRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public IMAGE_MSG() {
        }

        public IMAGE_MSG(ImageMSGRequest body) : 
                base(body) {
        }

        public IMAGE_MSG(ImageMSGRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class RTYPE_MSG : Update<RTypeMSGRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public RTYPE_MSG() {
        }

        public RTYPE_MSG(RTypeMSGRequest body) : 
                base(body) {
        }

        public RTYPE_MSG(RTypeMSGRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    [XmlType(IncludeInSchema=false)]
    public class RSS_MSG : Update<RSSMSGRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public RSS_MSG() {
        }

        public RSS_MSG(RSSMSGRequest body) : 
                base(body) {
        }

        public RSS_MSG(RSSMSGRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }

    /// <summary>
    /// Adding another operation means repeating this three-constructor pattern with its own body
    /// type and the same response PortSet.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class MAP_UPDATE_MSG : Update<MapUpdateMSGRequest, PortSet<DefaultUpdateResponseType, Fault>> {
        
        public MAP_UPDATE_MSG() {
        }

        public MAP_UPDATE_MSG(MapUpdateMSGRequest body) : 
                base(body) {
        }

        public MAP_UPDATE_MSG(MapUpdateMSGRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort) {
        }
    }
}
