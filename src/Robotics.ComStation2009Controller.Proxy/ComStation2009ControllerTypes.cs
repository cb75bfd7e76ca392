using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Services.Serializer;
using W3C.Soap;

namespace Robotics.ComStation2009Controller.Proxy
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Service state with no fields. Serialize writes nothing and Deserialize reads nothing, so
    /// this type takes no bytes in a binary stream, and cloning just produces a new empty instance.
    /// </summary>
    [XmlRoot(ElementName = "ComStation2009ControllerState", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [Description("The ComStation2009Controller State")]
    public class ComStation2009ControllerState : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        public ComStation2009ControllerState()
        {
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // The cast is the only work done here. A target of another type throws
            // InvalidCastException, while a null target passes because nothing is written to it.
            ComStation2009ControllerState typedTarget = (ComStation2009ControllerState)target;

        }

        virtual public object Clone()
        {
            // Clone is only as deep as CopyTo, so for a type without fields it is just a new
            // instance.
            ComStation2009ControllerState target = new ComStation2009ControllerState();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // No Serialization required
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // No Deserialization required
            return this;
        }
    }
    /// <summary>
    /// Message with no payload. It contributes zero bytes to the binary stream, and its CopyTo only
    /// checks the target's type.
    /// </summary>
    [XmlRoot(ElementName = "ConnectedMSGRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class ConnectedMSGRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        public ConnectedMSGRequest()
        {
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            ConnectedMSGRequest typedTarget = (ConnectedMSGRequest)target;

        }

        virtual public object Clone()
        {
            ConnectedMSGRequest target = new ConnectedMSGRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // No Serialization required
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // No Deserialization required
            return this;
        }
    }
    /// <summary>
    /// Message with no payload. Serialize and Deserialize touch no bytes, so it can be added to a
    /// stream or removed from one without shifting anything else.
    /// </summary>
    [XmlRoot(ElementName = "DisconnectedMSGRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class DisconnectedMSGRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        public DisconnectedMSGRequest()
        {
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            DisconnectedMSGRequest typedTarget = (DisconnectedMSGRequest)target;

        }

        virtual public object Clone()
        {
            DisconnectedMSGRequest target = new DisconnectedMSGRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // No Serialization required
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // No Deserialization required
            return this;
        }
    }
    /// <summary>
    /// Request carrying an ordered list of StartPoses. Both the list and its entries may be null,
    /// and both states survive Serialize/Deserialize and CopyTo.
    /// </summary>
    [XmlRoot(ElementName = "StartPosesMSGRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class StartPosesMSGRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        /// <summary>
        /// List of poses. Null entries are allowed and keep their positions through every copy and
        /// serialization path.
        /// </summary>
        private List<StartPoses> _startPoses; /// <summary> startPoses field </summary>

        public StartPosesMSGRequest()
        {
        }

        /// <summary>
        /// Gets or sets the startPoses field
        /// </summary>
        [DataMember(Order = -1)]
        public List<StartPoses> startPoses
        {
            get
            {
                return _startPoses;
            }

            set
            {
                _startPoses = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            StartPosesMSGRequest typedTarget = (StartPosesMSGRequest)target;

            // When the source list is null, the target's list is left as it was instead of being
            // set to null.
            if (this._startPoses != null)
            {
                int count = this._startPoses.Count;
                // Each element is copied into a new StartPoses, so the target shares no pose
                // objects with the source. Null entries stay null at the same index.
                List<global::Robotics.ComStation2009Controller.Proxy.StartPoses> tmp = new List<global::Robotics.ComStation2009Controller.Proxy.StartPoses>(count);

                for (int i = 0; i < count; i++)
                {
                    global::Robotics.ComStation2009Controller.Proxy.StartPoses targetStartPoses = null;
                    if (this._startPoses[i] != null)
                    {
                        targetStartPoses = new global::Robotics.ComStation2009Controller.Proxy.StartPoses();
                        ((global::Microsoft.Dss.Core.IDssSerializable)this._startPoses[i]).CopyTo((global::Microsoft.Dss.Core.IDssSerializable)targetStartPoses);
                    }
                    tmp.Add(targetStartPoses);
                }

                // The new list is assigned only after every element has been copied, so if an
                // element's CopyTo throws, the target's list is left as it was.
                typedTarget._startPoses = tmp;
            }

        }

        virtual public object Clone()
        {
            // The clone gets its own list and its own pose objects because CopyTo rebuilds both.
            StartPosesMSGRequest target = new StartPosesMSGRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // Wire layout: one presence byte, then an Int32 count, then for each entry a presence
            // byte followed by that entry's own Serialize output. For example, two non-null poses
            // with null names take 1 + 4 + 2 × (1 + 25) = 57 bytes. Deserialize reads in exactly
            // this order, so both methods must change together.
            if (this._startPoses == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._startPoses.Count);
                // Count is read again on every pass, so the list must not change while it is being
                // written, or the number of entries will disagree with the count already sent.
                for (int i = 0; i < this._startPoses.Count; i++)
                {
                    if (this._startPoses[i] == null)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)1);
                        ((global::Microsoft.Dss.Core.IDssSerializable)this._startPoses[i]).Serialize(writer);
                    }
                }
            }
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // A zero presence byte skips the whole block, so the list keeps whatever it held
            // before, and on a fresh instance that is null. A nonzero byte means an Int32 count
            // follows, then one flagged entry per item, in the same order Serialize wrote them.
            if ((byte)0 != reader.ReadByte())
            {
                // The count is used as written. A negative value makes the List constructor throw
                // ArgumentOutOfRangeException. Zero gives an empty list, which comes back as an
                // empty list, not as null.
                int length = reader.ReadInt32();
                this._startPoses = new List<global::Robotics.ComStation2009Controller.Proxy.StartPoses>(length);
                for (int i = 0; i < length; i++)
                {
                    // A null placeholder is added before the item's flag is read, so that index i
                    // exists for the assignment below and null entries keep their place. For
                    // example, three entries whose middle flag is zero give a list of length three
                    // with null at index 1.
                    this._startPoses.Add(default(global::Robotics.ComStation2009Controller.Proxy.StartPoses));
                    if ((byte)0 != reader.ReadByte())
                    {
                        // Each non-null entry is read by a fresh StartPoses, whose Deserialize
                        // consumes exactly the bytes its Serialize produced. The stream is left
                        // positioned at the next entry's flag.
                        this._startPoses[i] = (global::Robotics.ComStation2009Controller.Proxy.StartPoses)((global::Microsoft.Dss.Core.IDssSerializable)new global::Robotics.ComStation2009Controller.Proxy.StartPoses()).Deserialize(reader);
                    }
                }
            }
            return this;
        }
    }
    /// <summary>
    /// A named pose of three position floats and three rotation floats. Name is the only nullable
    /// member, so it is the only one with a presence byte.
    /// </summary>
    [XmlRoot(ElementName = "StartPoses", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class StartPoses : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        private string _Name; /// <summary> Name field </summary>
        private float _xPos; /// <summary> xPos field </summary>
        private float _yPos; /// <summary> yPos field </summary>
        private float _zPos; /// <summary> zPos field </summary>
        private float _xRot; /// <summary> xRot field </summary>
        private float _yRot; /// <summary> yRot field </summary>
        private float _zRot; /// <summary> zRot field </summary>

        public StartPoses()
        {
        }

        /// <summary>
        /// Gets or sets the Name field
        /// </summary>
        [DataMember(Order = -1)]
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the xPos field
        /// </summary>
        [DataMember(Order = -1)]
        public float xPos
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

        /// <summary>
        /// Gets or sets the yPos field
        /// </summary>
        [DataMember(Order = -1)]
        public float yPos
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
        /// Gets or sets the zPos field
        /// </summary>
        [DataMember(Order = -1)]
        public float zPos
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
        /// Gets or sets the xRot field
        /// </summary>
        [DataMember(Order = -1)]
        public float xRot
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

        /// <summary>
        /// Gets or sets the yRot field
        /// </summary>
        [DataMember(Order = -1)]
        public float yRot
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

        /// <summary>
        /// Gets or sets the zRot field
        /// </summary>
        [DataMember(Order = -1)]
        public float zRot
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
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // A null target throws NullReferenceException at the first assignment, and a target of
            // another type throws InvalidCastException here.
            StartPoses typedTarget = (StartPoses)target;

            // Strings are immutable and the other fields are floats, so plain field assignment
            // gives a copy that shares nothing mutable with the source.
            typedTarget._Name = this._Name;
            typedTarget._xPos = this._xPos;
            typedTarget._yPos = this._yPos;
            typedTarget._zPos = this._zPos;
            typedTarget._xRot = this._xRot;
            typedTarget._yRot = this._yRot;
            typedTarget._zRot = this._zRot;
        }

        virtual public object Clone()
        {
            StartPoses target = new StartPoses();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {

            // StartPoses layout: a presence byte, the Name string if present, then six 4-byte
            // floats, positions before rotations. With Name "A" that is 1 + 2 + 24 = 27 bytes;
            // with a null Name it is 1 + 24 = 25.
            if (this._Name == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                // BinaryWriter puts the string's UTF-8 byte length in front of it as a 7-bit
                // encoded integer, which is the form ReadString expects.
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
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // The reads follow Serialize exactly: the flag, the optional name, then xPos, yPos,
            // zPos, xRot, yRot, zRot. A zero flag leaves _Name as it was.
            if ((byte)0 != reader.ReadByte())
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
    /// Message with no payload. Its binary form is empty and its copy checks only the target's
    /// type.
    /// </summary>
    [XmlRoot(ElementName = "InitializedMSGRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class InitializedMSGRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        public InitializedMSGRequest()
        {
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            InitializedMSGRequest typedTarget = (InitializedMSGRequest)target;

        }

        virtual public object Clone()
        {
            InitializedMSGRequest target = new InitializedMSGRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // No Serialization required
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // No Deserialization required
            return this;
        }
    }
    /// <summary>
    /// Request carrying an ordered list of MisStatus entries. Null entries are kept in place
    /// through both copying and binary round trips.
    /// </summary>
    [XmlRoot(ElementName = "MisStaMSGRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class MisStaMSGRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        /// <summary>
        /// List of status entries. Null is kept distinct from an empty list in binary form.
        /// </summary>
        private List<MisStatus> _misPkg; /// <summary> misPkg field </summary>

        public MisStaMSGRequest()
        {
        }

        /// <summary>
        /// Gets or sets the misPkg field
        /// </summary>
        [DataMember(Order = -1)]
        public List<MisStatus> misPkg
        {
            get
            {
                return _misPkg;
            }

            set
            {
                _misPkg = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            MisStaMSGRequest typedTarget = (MisStaMSGRequest)target;

            // When _misPkg is null the target's list is left as it was. Otherwise each entry
            // becomes a new MisStatus, including its own copy of the Link list.
            if (this._misPkg != null)
            {
                int count = this._misPkg.Count;
                List<global::Robotics.ComStation2009Controller.Proxy.MisStatus> tmp = new List<global::Robotics.ComStation2009Controller.Proxy.MisStatus>(count);

                for (int i = 0; i < count; i++)
                {
                    global::Robotics.ComStation2009Controller.Proxy.MisStatus targetMisStatus = null;
                    if (this._misPkg[i] != null)
                    {
                        targetMisStatus = new global::Robotics.ComStation2009Controller.Proxy.MisStatus();
                        ((global::Microsoft.Dss.Core.IDssSerializable)this._misPkg[i]).CopyTo((global::Microsoft.Dss.Core.IDssSerializable)targetMisStatus);
                    }
                    tmp.Add(targetMisStatus);
                }

                // The target's list is replaced only after the whole loop completes, so an
                // exception in an element's CopyTo leaves it unchanged.
                typedTarget._misPkg = tmp;
            }

        }

        virtual public object Clone()
        {
            // The clone shares no MisStatus or LinkProperty objects with the source, since CopyTo
            // rebuilds every level.
            MisStaMSGRequest target = new MisStaMSGRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout: presence byte, Int32 count, then per entry a presence byte followed by
            // MisStatus.Serialize output, which itself carries a nested list.
            if (this._misPkg == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._misPkg.Count);
                for (int i = 0; i < this._misPkg.Count; i++)
                {
                    if (this._misPkg[i] == null)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)1);
                        ((global::Microsoft.Dss.Core.IDssSerializable)this._misPkg[i]).Serialize(writer);
                    }
                }
            }
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // Same scheme as Serialize: a presence byte, then a count, then a flag and a payload
            // for each entry. A zero first byte leaves _misPkg as it was.
            if ((byte)0 != reader.ReadByte())
            {
                int length = reader.ReadInt32();
                this._misPkg = new List<global::Robotics.ComStation2009Controller.Proxy.MisStatus>(length);
                for (int i = 0; i < length; i++)
                {
                    // The placeholder gives index i a slot before the flag is read, so null
                    // entries keep their positions.
                    this._misPkg.Add(default(global::Robotics.ComStation2009Controller.Proxy.MisStatus));
                    if ((byte)0 != reader.ReadByte())
                    {
                        this._misPkg[i] = (global::Robotics.ComStation2009Controller.Proxy.MisStatus)((global::Microsoft.Dss.Core.IDssSerializable)new global::Robotics.ComStation2009Controller.Proxy.MisStatus()).Deserialize(reader);
                    }
                }
            }
            return this;
        }
    }
    /// <summary>
    /// Status entry with a Name, a float TimeStamp and a nested list of LinkProperty. Copying is
    /// deep, down to each link.
    /// </summary>
    [XmlRoot(ElementName = "MisStatus", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class MisStatus : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        private string _Name; /// <summary> Name field </summary>
        private float _TimeStamp; /// <summary> TimeStamp field </summary>
        /// <summary>
        /// Nested list of links. It may be null, and it may also hold null entries.
        /// </summary>
        private List<LinkProperty> _Link; /// <summary> Link field </summary>

        public MisStatus()
        {
        }

        /// <summary>
        /// Gets or sets the Name field
        /// </summary>
        [DataMember(Order = -1)]
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the TimeStamp field
        /// </summary>
        [DataMember(Order = -1)]
        public float TimeStamp
        {
            get
            {
                return _TimeStamp;
            }

            set
            {
                _TimeStamp = value;
            }
        }

        /// <summary>
        /// Gets or sets the Link field
        /// </summary>
        [DataMember(Order = -1)]
        public List<LinkProperty> Link
        {
            get
            {
                return _Link;
            }

            set
            {
                _Link = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            MisStatus typedTarget = (MisStatus)target;

            // Name is an immutable string and TimeStamp a float, so assignment is enough for both.
            typedTarget._Name = this._Name;
            typedTarget._TimeStamp = this._TimeStamp;
            // Links are deep-copied one by one into a new list, which is assigned only after all
            // copies succeed. When the source list is null, the target's list is left as it was.
            if (this._Link != null)
            {
                int count = this._Link.Count;
                List<global::Robotics.ComStation2009Controller.Proxy.LinkProperty> tmp = new List<global::Robotics.ComStation2009Controller.Proxy.LinkProperty>(count);

                for (int i = 0; i < count; i++)
                {
                    global::Robotics.ComStation2009Controller.Proxy.LinkProperty targetLinkProperty = null;
                    if (this._Link[i] != null)
                    {
                        targetLinkProperty = new global::Robotics.ComStation2009Controller.Proxy.LinkProperty();
                        ((global::Microsoft.Dss.Core.IDssSerializable)this._Link[i]).CopyTo((global::Microsoft.Dss.Core.IDssSerializable)targetLinkProperty);
                    }
                    tmp.Add(targetLinkProperty);
                }

                typedTarget._Link = tmp;
            }

        }

        virtual public object Clone()
        {
            MisStatus target = new MisStatus();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {

            // MisStatus layout: the flagged Name, a 4-byte TimeStamp, then the Link list in the
            // same flagged-list form as the request lists: presence byte, Int32 count, one flagged
            // LinkProperty per entry.
            if (this._Name == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Name);
            }
            writer.Write(this._TimeStamp);
            if (this._Link == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Link.Count);
                for (int i = 0; i < this._Link.Count; i++)
                {
                    if (this._Link[i] == null)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)1);
                        ((global::Microsoft.Dss.Core.IDssSerializable)this._Link[i]).Serialize(writer);
                    }
                }
            }
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            if ((byte)0 != reader.ReadByte())
            {
                this._Name = reader.ReadString();
            }
            this._TimeStamp = reader.ReadSingle();
            // A zero byte leaves _Link as it was. Otherwise a count and the per-item flags follow.
            // The nested loop has its own counter names so it stays separate from any outer loop.
            if ((byte)0 != reader.ReadByte())
            {
                int length1 = reader.ReadInt32();
                this._Link = new List<global::Robotics.ComStation2009Controller.Proxy.LinkProperty>(length1);
                for (int i1 = 0; i1 < length1; i1++)
                {
                    // The null slot is added before the flag is read so that null links keep their
                    // index and i1 is always a valid position.
                    this._Link.Add(default(global::Robotics.ComStation2009Controller.Proxy.LinkProperty));
                    if ((byte)0 != reader.ReadByte())
                    {
                        this._Link[i1] = (global::Robotics.ComStation2009Controller.Proxy.LinkProperty)((global::Microsoft.Dss.Core.IDssSerializable)new global::Robotics.ComStation2009Controller.Proxy.LinkProperty()).Deserialize(reader);
                    }
                }
            }
            return this;
        }
    }
    /// <summary>
    /// Flat record of two ints, one nullable string and seven floats. Field order in Serialize and
    /// Deserialize defines the binary layout.
    /// </summary>
    [XmlRoot(ElementName = "LinkProperty", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class LinkProperty : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        private int _ID; /// <summary> ID field </summary>
        private string _Type; /// <summary> Type field </summary>
        private float _MaxSpeed; /// <summary> MaxSpeed field </summary>
        private float _MaxTorque; /// <summary> MaxTorque field </summary>
        private float _MinRange; /// <summary> MinRange field </summary>
        private float _MaxRange; /// <summary> MaxRange field </summary>
        private float _CurrVal; /// <summary> CurrVal field </summary>
        private float _CurrTorque; /// <summary> CurrTorque field </summary>
        private float _DesiredVal; /// <summary> DesiredVal field </summary>
        private int _DesiredOrder; /// <summary> DesiredOrder field </summary>

        public LinkProperty()
        {
        }

        /// <summary>
        /// Gets or sets the ID field
        /// </summary>
        [DataMember(Order = -1)]
        public int ID
        {
            get
            {
                return _ID;
            }

            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// Gets or sets the Type field
        /// </summary>
        [DataMember(Order = -1)]
        public string Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxSpeed field
        /// </summary>
        [DataMember(Order = -1)]
        public float MaxSpeed
        {
            get
            {
                return _MaxSpeed;
            }

            set
            {
                _MaxSpeed = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxTorque field
        /// </summary>
        [DataMember(Order = -1)]
        public float MaxTorque
        {
            get
            {
                return _MaxTorque;
            }

            set
            {
                _MaxTorque = value;
            }
        }

        /// <summary>
        /// Gets or sets the MinRange field
        /// </summary>
        [DataMember(Order = -1)]
        public float MinRange
        {
            get
            {
                return _MinRange;
            }

            set
            {
                _MinRange = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxRange field
        /// </summary>
        [DataMember(Order = -1)]
        public float MaxRange
        {
            get
            {
                return _MaxRange;
            }

            set
            {
                _MaxRange = value;
            }
        }

        /// <summary>
        /// Gets or sets the CurrVal field
        /// </summary>
        [DataMember(Order = -1)]
        public float CurrVal
        {
            get
            {
                return _CurrVal;
            }

            set
            {
                _CurrVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the CurrTorque field
        /// </summary>
        [DataMember(Order = -1)]
        public float CurrTorque
        {
            get
            {
                return _CurrTorque;
            }

            set
            {
                _CurrTorque = value;
            }
        }

        /// <summary>
        /// Gets or sets the DesiredVal field
        /// </summary>
        [DataMember(Order = -1)]
        public float DesiredVal
        {
            get
            {
                return _DesiredVal;
            }

            set
            {
                _DesiredVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the DesiredOrder field
        /// </summary>
        [DataMember(Order = -1)]
        public int DesiredOrder
        {
            get
            {
                return _DesiredOrder;
            }

            set
            {
                _DesiredOrder = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // Every field is a value type or an immutable string, so this is a full copy. A null
            // target throws at the first assignment.
            LinkProperty typedTarget = (LinkProperty)target;

            typedTarget._ID = this._ID;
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

        virtual public object Clone()
        {
            LinkProperty target = new LinkProperty();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // LinkProperty layout: Int32 ID, a presence byte with the optional Type string, seven
            // 4-byte floats, then an Int32 DesiredOrder. With Type null that comes to 4 + 1 + 28 +
            // 4 = 37 bytes.
            writer.Write(this._ID);

            if (this._Type == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Type);
            }
            writer.Write(this._MaxSpeed);
            writer.Write(this._MaxTorque);
            writer.Write(this._MinRange);
            writer.Write(this._MaxRange);
            writer.Write(this._CurrVal);
            writer.Write(this._CurrTorque);
            writer.Write(this._DesiredVal);
            writer.Write(this._DesiredOrder);
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // ID is read before the Type flag because Serialize writes it first. Unlike the other
            // payloads here, this one does not begin with a presence byte.
            this._ID = reader.ReadInt32();
            if ((byte)0 != reader.ReadByte())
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
            // DesiredOrder was written as an int, so it must be read with ReadInt32. ReadSingle
            // would also consume four bytes but would give a different value.
            this._DesiredOrder = reader.ReadInt32();
            return this;
        }
    }
    /// <summary>
    /// Request carrying one Image. In binary form the image is written as XML through the DSS
    /// helper, after a presence byte.
    /// </summary>
    [XmlRoot(ElementName = "ImageMSGRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class ImageMSGRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        private System.Drawing.Image _JPEG; /// <summary> JPEG field </summary>

        public ImageMSGRequest()
        {
        }

        /// <summary>
        /// Gets or sets the JPEG field
        /// </summary>
        [DataMember(Order = -1)]
        public System.Drawing.Image JPEG
        {
            get
            {
                return _JPEG;
            }

            set
            {
                _JPEG = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            ImageMSGRequest typedTarget = (ImageMSGRequest)target;

            if(this._JPEG != null)
            {
                // Image.Clone gives the target its own Image object instead of a shared reference.
                // A null source image leaves the target's image as it was.
                typedTarget._JPEG = (System.Drawing.Image)this._JPEG.Clone();
            }

        }

        virtual public object Clone()
        {
            // When the source has an image, the clone holds a separate Image from Image.Clone.
            // Otherwise its JPEG stays null.
            ImageMSGRequest target = new ImageMSGRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            if (this._JPEG == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                // After the presence byte the image goes through the DSS XML helper rather than a
                // field-by-field binary layout. Deserialize has to use the matching DeserializeXml
                // call with the same type.
                global::Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this._JPEG);
            }
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            if ((byte)0 != reader.ReadByte())
            {
                // The helper is given typeof(Image) to match what was written, and its result is
                // cast back to Image. A zero flag leaves _JPEG as it was.
                this._JPEG = (System.Drawing.Image)global::Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(System.Drawing.Image)); 
            }
            return this;
        }
    }
    /// <summary>
    /// Connection command with an IP string and two integer ports. Only the IP may be null on the
    /// wire.
    /// </summary>
    [XmlRoot(ElementName = "ConnectCMDRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class ConnectCMDRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        private string _IP; /// <summary> IP field </summary>
        private int _gameBotPort; /// <summary> gameBotPort field </summary>
        private int _imgSvrPort; /// <summary> imgSvrPort field </summary>

        public ConnectCMDRequest()
        {
        }

        /// <summary>
        /// Gets or sets the IP field
        /// </summary>
        [DataMember(Order = -1)]
        public string IP
        {
            get
            {
                return _IP;
            }

            set
            {
                _IP = value;
            }
        }

        /// <summary>
        /// Gets or sets the gameBotPort field
        /// </summary>
        [DataMember(Order = -1)]
        public int gameBotPort
        {
            get
            {
                return _gameBotPort;
            }

            set
            {
                _gameBotPort = value;
            }
        }

        /// <summary>
        /// Gets or sets the imgSvrPort field
        /// </summary>
        [DataMember(Order = -1)]
        public int imgSvrPort
        {
            get
            {
                return _imgSvrPort;
            }

            set
            {
                _imgSvrPort = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // The IP string is immutable and the ports are ints, so assignment copies everything.
            // A null target throws at the first assignment.
            ConnectCMDRequest typedTarget = (ConnectCMDRequest)target;

            typedTarget._IP = this._IP;
            typedTarget._gameBotPort = this._gameBotPort;
            typedTarget._imgSvrPort = this._imgSvrPort;
        }

        virtual public object Clone()
        {
            ConnectCMDRequest target = new ConnectCMDRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // Layout: the flagged IP string, then gameBotPort and imgSvrPort as four bytes each.
            // No range check is made here, so any int value travels as a port.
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
            writer.Write(this._imgSvrPort);
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            if ((byte)0 != reader.ReadByte())
            {
                this._IP = reader.ReadString();
            }
            // The ports must be read in the order they were written: game bot port first, then
            // image server port. Because both are Int32, swapping them would exchange the values
            // without any error.
            this._gameBotPort = reader.ReadInt32();
            this._imgSvrPort = reader.ReadInt32();
            return this;
        }
    }
    /// <summary>
    /// Command with no payload. Serialize writes nothing and Deserialize returns the same instance
    /// without reading.
    /// </summary>
    [XmlRoot(ElementName = "GetPosesCMDRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class GetPosesCMDRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        public GetPosesCMDRequest()
        {
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            GetPosesCMDRequest typedTarget = (GetPosesCMDRequest)target;

        }

        virtual public object Clone()
        {
            GetPosesCMDRequest target = new GetPosesCMDRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // No Serialization required
        }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // No Deserialization required
            return this;
        }
    }
    /// <summary>
    /// Init command made up entirely of four nullable strings, each flagged separately in binary
    /// form.
    /// </summary>
    [XmlRoot(ElementName = "InitCMDRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class InitCMDRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        private string _Robot; /// <summary> Robot field </summary>
        private string _Name; /// <summary> Name field </summary>
        private string _Location; /// <summary> Location field </summary>
        private string _Rotation; /// <summary> Rotation field </summary>

        public InitCMDRequest()
        {
        }

        /// <summary>
        /// Gets or sets the Robot field
        /// </summary>
        [DataMember(Order = -1)]
        public string Robot
        {
            get
            {
                return _Robot;
            }

            set
            {
                _Robot = value;
            }
        }

        /// <summary>
        /// Gets or sets the Name field
        /// </summary>
        [DataMember(Order = -1)]
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the Location field
        /// </summary>
        [DataMember(Order = -1)]
        public string Location
        {
            get
            {
                return _Location;
            }

            set
            {
                _Location = value;
            }
        }

        /// <summary>
        /// Gets or sets the Rotation field
        /// </summary>
        [DataMember(Order = -1)]
        public string Rotation
        {
            get
            {
                return _Rotation;
            }

            set
            {
                _Rotation = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // All four fields are immutable strings, so assigning the references gives an
            // independent copy.
            InitCMDRequest typedTarget = (InitCMDRequest)target;

            typedTarget._Robot = this._Robot;
            typedTarget._Name = this._Name;
            typedTarget._Location = this._Location;
            typedTarget._Rotation = this._Rotation;
        }

        virtual public object Clone()
        {
            InitCMDRequest target = new InitCMDRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // Four independent flagged strings in the fixed order Robot, Name, Location, Rotation.
            // Each null writes a single zero byte, so an all-null request is four bytes long.
            if (this._Robot == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Robot);
            }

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
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // The reads mirror the order of Serialize. A zero flag leaves the matching field as it
            // was, so on a fresh instance it stays null.
            if ((byte)0 != reader.ReadByte())
            {
                this._Robot = reader.ReadString();
            }

            if ((byte)0 != reader.ReadByte())
            {
                this._Name = reader.ReadString();
            }

            if ((byte)0 != reader.ReadByte())
            {
                this._Location = reader.ReadString();
            }

            if ((byte)0 != reader.ReadByte())
            {
                this._Rotation = reader.ReadString();
            }

            return this;
        }
    }
    /// <summary>
    /// Command made up of two nullable strings, Type and Name, flagged separately in binary form.
    /// </summary>
    [XmlRoot(ElementName = "GetConfCMDRequest", Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    [DataContract(Namespace = "http://schemas.tempuri.org/2008/04/comstation2009controller.html")]
    public class GetConfCMDRequest : Microsoft.Dss.Core.IDssSerializable, ICloneable
    {
        private string _Type; /// <summary> Type field </summary>
        private string _Name; /// <summary> Name field </summary>

        public GetConfCMDRequest()
        {
        }

        /// <summary>
        /// Gets or sets the Type field
        /// </summary>
        [DataMember(Order = -1)]
        public string Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Gets or sets the Name field
        /// </summary>
        [DataMember(Order = -1)]
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Used to copy the service state from one instance to another.
        /// </summary>
        /// <param name="target">The target instance.</param>
        virtual public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            GetConfCMDRequest typedTarget = (GetConfCMDRequest)target;

            typedTarget._Type = this._Type;
            typedTarget._Name = this._Name;
        }

        virtual public object Clone()
        {
            GetConfCMDRequest target = new GetConfCMDRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Used to serialize an instance.
        /// </summary>
        virtual public void Serialize(System.IO.BinaryWriter writer)
        {
            // Two flagged strings, Type then Name. An all-null request is two bytes.
            if (this._Type == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Type);
            }

            if (this._Name == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._Name);
            }
       }

        /// <summary>
        /// Used to deserialize an instance.
        /// </summary>
        virtual public object Deserialize(System.IO.BinaryReader reader)
        {
            // The read order must match Serialize: Type first, then Name.
            if ((byte)0 != reader.ReadByte())
            {
                this._Type = reader.ReadString();
            }

            if ((byte)0 != reader.ReadByte())
            {
                this._Name = reader.ReadString();
            }

            return this;
        }
    }
    
}
