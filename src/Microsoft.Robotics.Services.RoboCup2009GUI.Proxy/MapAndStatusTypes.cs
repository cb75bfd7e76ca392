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
    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("MapUpdateMSGRequest", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class MapUpdateMSGRequest: IDssSerializable, ICloneable
    {
        private int _robotNumber;

        private double _xLow;

        private double _yLow;

        private double _resolution;

        private float _xPos;

        private float _yPos;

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
                return this._mapInfo;
            }
            set
            {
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
            MapUpdateMSGRequest host = (MapUpdateMSGRequest)target;
            host._robotNumber = this._robotNumber;
            host._xLow = this._xLow;
            host._yLow = this._yLow;
            host._resolution = this._resolution;
            host._xPos = this._xPos;
            host._yPos = this._yPos;
            if ((this._mapInfo != null))
            {
                int count_1 = this._mapInfo.Count;
                List<MOASTMapInfo> vcopy_3 = new List<MOASTMapInfo>(count_1);
                for (int i_2 = 0; (i_2 < count_1); i_2 = (i_2 + 1))
                {
                    MOASTMapInfo vnewvar_4 = null;
                    if ((this._mapInfo[i_2] != null))
                    {
                        MOASTMapInfo vnewvar_5 = new MOASTMapInfo();
                        ((IDssSerializable)(this._mapInfo[i_2])).CopyTo(((IDssSerializable)(vnewvar_5)));
                        vnewvar_4 = vnewvar_5;
                    }
                    vcopy_3.Add(vnewvar_4);
                }
                host._mapInfo = vcopy_3;
            }
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            MapUpdateMSGRequest newinstance = new MapUpdateMSGRequest();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this._robotNumber);
            writer.Write(this._xLow);
            writer.Write(this._yLow);
            writer.Write(this._resolution);
            writer.Write(this._xPos);
            writer.Write(this._yPos);
            if ((this._mapInfo == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._mapInfo.Count);
                for (int i_6 = 0; (i_6 < this._mapInfo.Count); i_6 = (i_6 + 1))
                {
                    MOASTMapInfo v_7 = this._mapInfo[i_6];
                    if ((v_7 == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        ((IDssSerializable)(v_7)).Serialize(writer);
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
            this._robotNumber = reader.ReadInt32();
            this._xLow = reader.ReadDouble();
            this._yLow = reader.ReadDouble();
            this._resolution = reader.ReadDouble();
            this._xPos = reader.ReadSingle();
            this._yPos = reader.ReadSingle();
            if ((((byte)(reader.ReadByte())) > 0))
            {
                int count_8 = reader.ReadInt32();
                this._mapInfo = new List<MOASTMapInfo>(count_8);
                for (int i_9 = 0; (i_9 < count_8); i_9 = (i_9 + 1))
                {
                    this._mapInfo.Add(null);
                    if ((((byte)(reader.ReadByte())) > 0))
                    {
                        this._mapInfo[i_9] = ((MOASTMapInfo)(((IDssSerializable)(new MOASTMapInfo())).Deserialize(reader)));
                    }
                }
            }
            return this;
        }
    }

    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("MOASTMapInfo", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class MOASTMapInfo: IDssSerializable, ICloneable
    {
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
            MOASTMapInfo host = (MOASTMapInfo)target;
            host._Prob = this._Prob;
            host._xPos = this._xPos;
            host._yPos = this._yPos;
        }

        ///<summary>
        ///Clone
        ///</summary>
        public virtual Object Clone()
        {
            MOASTMapInfo newinstance = new MOASTMapInfo();
            this.CopyTo(((IDssSerializable)(newinstance)));
            return newinstance;
        }

        ///<summary>
        ///Serializer
        ///</summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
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
            this._Prob = reader.ReadSingle();
            this._xPos = reader.ReadDouble();
            this._yPos = reader.ReadDouble();
            return this;
        }
    }

    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("RobotMapInfo", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class RobotMapInfo: IDssSerializable, ICloneable
    {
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
            RobotMapInfo host = (RobotMapInfo)target;
            host._Initialized = this._Initialized;
            host._xPos = this._xPos;
            host._yPos = this._yPos;
            host._MapRegionXlow = this._MapRegionXlow;
            host._MapRegionYlow = this._MapRegionYlow;
            host._MapRegionXhigh = this._MapRegionXhigh;
            host._MapRegionYhigh = this._MapRegionYhigh;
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

    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("GPS", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class GPS: IDssSerializable, ICloneable
    {
        private Single _TimeStamp;

        private string _Name;

        private Int32 _LatitudeDegrees;

        private Single _LatitudeMinutes;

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
            GPS host = (GPS)target;
            host._TimeStamp = this._TimeStamp;
            host._Name = this._Name;
            host._LatitudeDegrees = this._LatitudeDegrees;
            host._LatitudeMinutes = this._LatitudeMinutes;
            host._LatitudeCardinal = this._LatitudeCardinal;
            host._LongitudeDegrees = this._LongitudeDegrees;
            host._LongitudeMinutes = this._LongitudeMinutes;
            host._LongitudeCardinal = this._LongitudeCardinal;
            host._Fix = this._Fix;
            host._Satellites = this._Satellites;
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
            writer.Write(this._LatitudeDegrees);
            writer.Write(this._LatitudeMinutes);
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
            if ((((byte)(reader.ReadByte())) > 0))
            {
                this._Name = reader.ReadString();
            }
            this._LatitudeDegrees = reader.ReadInt32();
            this._LatitudeMinutes = reader.ReadSingle();
            this._LatitudeCardinal = reader.ReadChar();
            this._LongitudeDegrees = reader.ReadInt32();
            this._LongitudeMinutes = reader.ReadSingle();
            this._LongitudeCardinal = reader.ReadChar();
            this._Fix = reader.ReadInt32();
            this._Satellites = reader.ReadInt32();
            return this;
        }
    }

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
            GroundTruth host = (GroundTruth)target;
            host._TimeStamp = this._TimeStamp;
            host._Name = this._Name;
            host._xPos = this._xPos;
            host._yPos = this._yPos;
            host._zPos = this._zPos;
            host._xRot = this._xRot;
            host._yRot = this._yRot;
            host._zRot = this._zRot;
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
            if ((((byte)(reader.ReadByte())) > 0))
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

    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("LinkProperty", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class LinkProperty: IDssSerializable, ICloneable
    {
        private Int32 _ID;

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
            LinkProperty host = (LinkProperty)target;
            host._ID = this._ID;
            host._Type = this._Type;
            host._MaxSpeed = this._MaxSpeed;
            host._MaxTorque = this._MaxTorque;
            host._MinRange = this._MinRange;
            host._MaxRange = this._MaxRange;
            host._CurrVal = this._CurrVal;
            host._CurrTorque = this._CurrTorque;
            host._DesiredVal = this._DesiredVal;
            host._DesiredOrder = this._DesiredOrder;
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
            writer.Write(this._DesiredOrder);
            return;
        }

        ///<summary>
        ///Deserializer
        ///</summary>
        public virtual Object Deserialize(System.IO.BinaryReader reader)
        {
            this._ID = reader.ReadInt32();
            if ((((byte)(reader.ReadByte())) > 0))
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

    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("MisStatus", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class MisStatus: IDssSerializable, ICloneable
    {
        private string _Name;

        private Single _TimeStamp;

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
            MisStatus host = (MisStatus)target;
            host._Name = this._Name;
            host._TimeStamp = this._TimeStamp;
            if ((this._Link != null))
            {
                int count_11 = this._Link.Count;
                List<LinkProperty> vcopy_13 = new List<LinkProperty>(count_11);
                for (int i_12 = 0; (i_12 < count_11); i_12 = (i_12 + 1))
                {
                    LinkProperty vnewvar_14 = null;
                    if ((this._Link[i_12] != null))
                    {
                        LinkProperty vnewvar_15 = new LinkProperty();
                        ((IDssSerializable)(this._Link[i_12])).CopyTo(((IDssSerializable)(vnewvar_15)));
                        vnewvar_14 = vnewvar_15;
                    }
                    vcopy_13.Add(vnewvar_14);
                }
                host._Link = vcopy_13;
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
            if ((this._Name == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Name);
            }
            writer.Write(this._TimeStamp);
            if ((this._Link == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Link.Count);
                for (int i_16 = 0; (i_16 < this._Link.Count); i_16 = (i_16 + 1))
                {
                    LinkProperty v_17 = this._Link[i_16];
                    if ((v_17 == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        ((IDssSerializable)(v_17)).Serialize(writer);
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
            if ((((byte)(reader.ReadByte())) > 0))
            {
                this._Name = reader.ReadString();
            }
            this._TimeStamp = reader.ReadSingle();
            if ((((byte)(reader.ReadByte())) > 0))
            {
                int count_18 = reader.ReadInt32();
                this._Link = new List<LinkProperty>(count_18);
                for (int i_19 = 0; (i_19 < count_18); i_19 = (i_19 + 1))
                {
                    this._Link.Add(null);
                    if ((((byte)(reader.ReadByte())) > 0))
                    {
                        this._Link[i_19] = ((LinkProperty)(((IDssSerializable)(new LinkProperty())).Deserialize(reader)));
                    }
                }
            }
            return this;
        }
    }

    [DataContract(Namespace = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    [XmlRoot("BotStatus", Namespace="http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html")]
    public class BotStatus: IDssSerializable, ICloneable
    {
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
            BotStatus host = (BotStatus)target;
            host._Type = this._Type;
            host._TimeStamp = this._TimeStamp;
            host._LightOn = this._LightOn;
            host._LightIntensity = this._LightIntensity;
            host._Battery = this._Battery;
            host._ViewNum = this._ViewNum;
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
            if ((((byte)(reader.ReadByte())) > 0))
            {
                this._Type = reader.ReadString();
            }
            this._TimeStamp = reader.ReadSingle();
            this._LightOn = reader.ReadBoolean();
            this._LightIntensity = reader.ReadSingle();
            this._Battery = reader.ReadInt32();
            this._ViewNum = reader.ReadInt32();
            return this;
        }
    }
}
