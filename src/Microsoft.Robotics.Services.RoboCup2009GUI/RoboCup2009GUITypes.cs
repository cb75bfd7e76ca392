/*
 * Defines the message contract for a DSS service: a contract identifier, a Subscribe operation,
 * and a set of Update operations that each carry a [DataContract] request body. Each operation
 * class hands its Update base a newly built request, either empty through the parameterless
 * constructor or filled from its own arguments. Replies come back on a port set of
 * DefaultUpdateResponseType or Fault. RoboCup2009GUIState is both a standalone data contract and
 * the payload that WaypointCMDRequest carries. StartPoses and MOASTMapInfo serve only as list
 * element types here.
 */
using System.Collections.Generic;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
		//Contract Class
		internal static class Contract
		{
        /// <summary>
        /// Contract string that identifies this service's message types to the DSS runtime; a peer
        /// built against a different value will not match these types.
        /// </summary>
        public const string Identifier = "http://schemas.microsoft.com/robotics/2008/01/robocup2009gui.html";
		}
		
		
    /// <summary>
    /// Standard subscription operation; the request and response are the framework's own types, so
    /// no custom payload is defined.
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {}

		

    /// <summary>
    /// The parameterless constructor leaves IP null and both ports zero; the three-argument form
    /// stores the values without checking them, so a negative or out-of-range port is passed on as
    /// given.
    /// </summary>
    public class CONNECT_CMD : Update<ConnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		    public CONNECT_CMD() : base( new ConnectCMDRequest() ) { }
		    public CONNECT_CMD(string IP, int gameBotPort, int wssPort) : base(new ConnectCMDRequest(IP, gameBotPort, wssPort)) { }
    }

		[DataContract]
		public class ConnectCMDRequest
		{
    
		    /// <summary>
		    /// Backing fields reached through the [DataMember] properties below; serialization uses
		    /// the properties, not these private fields.
		    /// </summary>
		    private string _ip;
		    private int _gameBotPort;
				private int _wssPort;

		    public ConnectCMDRequest() 
				{
				}
		    public ConnectCMDRequest(string ip, int gameBotPort, int wssPort) 
				{
            _ip = ip;
            _gameBotPort = gameBotPort;
						_wssPort = wssPort;
		    }
		    [DataMember]
		    public  string IP
		    {
		    get { return _ip; }
		    set { _ip = value; }
		    }
		    [DataMember]
		    public  int gameBotPort
		    {
		    get { return _gameBotPort; }
		    set { _gameBotPort = value; }
		    }
		    [DataMember]
		    public  int wssPort
		    {
		    get { return _wssPort; }
		    set { _wssPort = value; }
		}
		
		}

		
    /// <summary>
    /// The request has no members, so the operation carries meaning only through its type.
    /// </summary>
    public class DISCONNECT_CMD : Update<DisconnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		public DISCONNECT_CMD() : base( new DisconnectCMDRequest() ) { }
    }

		[DataContract]
		public class DisconnectCMDRequest
		{
    
		    public DisconnectCMDRequest() 
				{
				}
		
		}

		
    /// <summary>
    /// Same shape as DISCONNECT_CMD: an empty request whose type alone identifies the operation.
    /// </summary>
    public class GET_POSES_CMD : Update<GetPosesCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		public GET_POSES_CMD() : base( new GetPosesCMDRequest() ) { }
    }

		[DataContract]
		public class GetPosesCMDRequest
		{
   
		    public GetPosesCMDRequest() 
				{
				}
		
		}

		
    public class INIT_CMD : Update<InitCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		    public INIT_CMD() : base( new InitCMDRequest() ) { }
		    /// <summary>
		    /// Location and Rotation are kept as strings; nothing in this type parses or checks
		    /// their format.
		    /// </summary>
		    public INIT_CMD(string Name, string Location, string Rotation) : base(new InitCMDRequest(Name, Location, Rotation)) { }
    }

		[DataContract]
		public class InitCMDRequest
		{
    
		    private string _name;
		    private string _location;
				private string _rotation;

		    public InitCMDRequest() 
				{
				}
		    /// <summary>
		    /// Values are stored unchanged, and null is accepted for any of the three.
		    /// </summary>
		    public InitCMDRequest(string name, string location, string rotation) 
				{
            _name = name;
            _location = location;
						_rotation = rotation;
		    }
		    [DataMember]
		    public  string Name
		    {
		    get { return _name; }
		    set { _name = value; }
		    }
		    [DataMember]
		    public  string Location
		    {
		    get { return _location; }
		    set { _location = value; }
		    }
		    [DataMember]
		    public  string Rotation
		    {
		    get { return _rotation; }
		    set { _rotation = value; }
		}
		
		}

		
    public class CHVIEW_CMD : Update<ChViewCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		    public CHVIEW_CMD() : base( new ChViewCMDRequest() ) { }
		    /// <summary>
		    /// Argument order is RobotName, CameraName, IP, matching the order of the request
		    /// constructor.
		    /// </summary>
		    public CHVIEW_CMD(string RobotName, string CameraName, string IP) : base(new ChViewCMDRequest(RobotName, CameraName, IP)) { }
    }

		[DataContract]
		public class ChViewCMDRequest
		{
    
		    private string _robotName;
		    private string _cameraName;
				private string _IP;

		    public ChViewCMDRequest() 
				{
				}
		    public ChViewCMDRequest(string robotName, string cameraName, string IP) 
				{
            _robotName = robotName;
            _cameraName = cameraName;
						_IP = IP;
		    }
		    [DataMember]
		    public  string RobotName
		    {
		    get { return _robotName; }
		    set { _robotName = value; }
		    }
		    [DataMember]
		    public  string CameraName
		    {
		    get { return _cameraName; }
		    set { _cameraName = value; }
		    }
		    [DataMember]
		    public  string IP
		    {
		    get { return _IP; }
		    set { _IP = value; }
		}
		
		}

		
    public class WAYPOINT_CMD : Update<WaypointCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		    public WAYPOINT_CMD() : base( new WaypointCMDRequest() ) { }
		    /// <summary>
		    /// The request keeps the same RoboCup2009GUIState reference it is given, so changes
		    /// made to that object before the message is serialized appear in what is sent.
		    /// </summary>
		    public WAYPOINT_CMD(RoboCup2009GUIState gps) : base(new WaypointCMDRequest(gps)) { }
    }

		[DataContract]
		public class WaypointCMDRequest
		{
    
		    /// <summary>
		    /// Reuses the state contract as a carrier for its TimeStamp, xPos and yPos fields
		    /// rather than defining a separate waypoint type.
		    /// </summary>
		    private RoboCup2009GUIState _gps;

		    public WaypointCMDRequest() 
				{
				}
		    public WaypointCMDRequest(RoboCup2009GUIState gps) 
				{
            _gps = gps;
		    }
		    [DataMember]
		    public  RoboCup2009GUIState GPS
		    {
		    get { return _gps; }
		    set { _gps = value; }
		}
		
		}

		
    /// <summary>
    /// Request with no payload, like the other empty message types in this file.
    /// </summary>
    public class CONNECTED_MSG : Update<ConnectedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		public CONNECTED_MSG() : base( new ConnectedMSGRequest() ) { }
    }

		[DataContract]
		public class ConnectedMSGRequest
		{
   
		    public ConnectedMSGRequest() 
				{
				}
		
		}

		
    /// <summary>
    /// Only a parameterless constructor is offered, so callers fill Body.startPoses after
    /// construction.
    /// </summary>
    public class START_POSES_MSG : Update<StartPosesMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		public START_POSES_MSG() : base( new StartPosesMSGRequest() ) { }
    }

		[DataContract]
		public class StartPosesMSGRequest
		{
    
		    private List<StartPoses> _startPoses;

		    public StartPosesMSGRequest() 
				{
					 // The list is created up front so callers can Add to it without a null check;
					 // the public setter can still replace it, including with null.
					 _startPoses = new List<StartPoses>();
				}
		    [DataMember]
		    public  List<StartPoses> startPoses
		    {
		    get { return _startPoses; }
		    set { _startPoses = value; }
		}
		
		}

		
    /// <summary>
    /// Request with no payload.
    /// </summary>
    public class INITIALIZED_MSG : Update<InitializedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		public INITIALIZED_MSG() : base( new InitializedMSGRequest() ) { }
    }

		[DataContract]
		public class InitializedMSGRequest
		{
   
		    public InitializedMSGRequest() 
				{
				}
		
		}

		
    public class IMAGE_MSG : Update<ImageMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		    public IMAGE_MSG() : base( new ImageMSGRequest() ) { }
		    /// <summary>
		    /// This constructor is the only path that marks the request as Valid.
		    /// </summary>
		    public IMAGE_MSG(byte[] ImgBuffer) : base(new ImageMSGRequest(ImgBuffer)) { }
    }

		[DataContract]
		public class ImageMSGRequest
		{
    
		    private byte[] _imgBuffer;
		    private bool _valid;

		    public ImageMSGRequest() 
				{
				    // A request built empty reports Valid false with a null buffer. Assigning
				    // ImgBuffer later does not change Valid: new ImageMSGRequest() followed by
				    // ImgBuffer = data still reports false until Valid is set explicitly.
				    _valid = false;
				}
		    public ImageMSGRequest(byte[] imgBuffer) 
				{
            _imgBuffer = imgBuffer;
            // Valid is set to true without inspecting the buffer, so a null or empty array passed
            // here still counts as valid.
            _valid = true;
		    }
		    [DataMember]
		    public  byte[] ImgBuffer
		    {
		    get { return _imgBuffer; }
		    set { _imgBuffer = value; }
		    }
		    [DataMember]
		    public  bool Valid
		    {
		    get { return _valid; }
		    set { _valid = value; }
		}
		
		}

		
    public class RTYPE_MSG : Update<RTypeMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		    public RTYPE_MSG() : base( new RTypeMSGRequest() ) { }
		    /// <summary>
		    /// RobotNumber is stored as given; nothing here checks it against any range.
		    /// </summary>
		    public RTYPE_MSG(int RobotNumber, string RobotType) : base(new RTypeMSGRequest(RobotNumber, RobotType)) { }
    }

		[DataContract]
		public class RTypeMSGRequest
		{
    
		    private int _robotNumber;
		    private string _robotType;

		    public RTypeMSGRequest() 
				{
				}
		    public RTypeMSGRequest(int robotNumber, string robotType) 
				{
            _robotNumber = robotNumber;
            _robotType = robotType;
		    }
		    [DataMember]
		    public  int RobotNumber
		    {
		    get { return _robotNumber; }
		    set { _robotNumber = value; }
		    }
		    [DataMember]
		    public  string RobotType
		    {
		    get { return _robotType; }
		    set { _robotType = value; }
		}
		
		}

		
    public class RSS_MSG : Update<RSSMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		    public RSS_MSG() : base( new RSSMSGRequest() ) { }
		    /// <summary>
		    /// The SS array is stored by reference and exposed as SignalStrength; nothing here
		    /// fixes its length or copies it.
		    /// </summary>
		    public RSS_MSG(int RobotNumber, float[] SS, int batteryLife) : base(new RSSMSGRequest(RobotNumber, SS, batteryLife)) { }
    }

		[DataContract]
		public class RSSMSGRequest
		{
    
		    private int _robotNumber;
		    private float[] _ss;
				private int _batteryLife;

		    public RSSMSGRequest() 
				{
				}
		    /// <summary>
		    /// The parameter named SS becomes the SignalStrength data member, so serialized data
		    /// uses that name rather than SS.
		    /// </summary>
		    public RSSMSGRequest(int robotNumber, float[] SS, int batteryLife) 
				{
            _robotNumber = robotNumber;
            _ss = SS;
						_batteryLife = batteryLife;
		    }
		    [DataMember]
		    public  int RobotNumber
		    {
		    get { return _robotNumber; }
		    set { _robotNumber = value; }
		    }
		    [DataMember]
		    public  float[] SignalStrength
		    {
		    get { return _ss; }
		    set { _ss = value; }
		    }
		    [DataMember]
		    public  int BatteryLife
		    {
		    get { return _batteryLife; }
		    set { _batteryLife = value; }
		}
		
		}
		
    /// <summary>
    /// Only a parameterless constructor exists; robotNumber, the bounds, the position and the
    /// mapInfo entries are all assigned afterwards.
    /// </summary>
    public class MAP_UPDATE_MSG : Update<MapUpdateMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
		public MAP_UPDATE_MSG() : base( new MapUpdateMSGRequest() ) { }
    }

		[DataContract]
		public class MapUpdateMSGRequest
		{
    
		    private int _robotNumber;

		    /// <summary>
		    /// xLow, yLow and resolution are double while xPos and yPos are float, so arithmetic
		    /// that mixes them widens the floats to double.
		    /// </summary>
		    private double _xLow;
				private double _yLow;
				private double _resolution;

				private float _xPos;
				private float _yPos;

				private List<MOASTMapInfo> _mapInfo;

		    /// <summary>
		    /// The zero assignments repeat the fields' default values; the one step with an effect
		    /// is creating mapInfo, which keeps the list non-null until the setter replaces it.
		    /// </summary>
		    public MapUpdateMSGRequest() 
				{
				 _xLow = 0;
				 _yLow = 0;
				 _resolution = 0;
				 _xPos = 0;
				 _yPos = 0;
				 _mapInfo = new List<MOASTMapInfo>();
				}
		    [DataMember]
		    public  int robotNumber
		    {
		    get { return _robotNumber; }
		    set { _robotNumber = value; }
		    }
		    [DataMember]
		    public  double xLow
		    {
		    get { return _xLow; }
		    set { _xLow = value; }
		    }
				[DataMember]
		    public  double yLow
		    {
		    get { return _yLow; }
		    set { _yLow = value; }
		    }
				[DataMember]
		    public  double resolution
		    {
		    get { return _resolution; }
		    set { _resolution = value; }
		    }
				[DataMember]
		    public  float xPos
		    {
		    get { return _xPos; }
		    set { _xPos = value; }
		    }
		    [DataMember]
		    public  float yPos
		    {
		    get { return _yPos; }
		    set { _yPos = value; }
		    }

				[DataMember]
		    public  List<MOASTMapInfo> mapInfo
		    {
		    get { return _mapInfo; }
		    set { _mapInfo= value; }
		}
		
		}

		
		/// <summary>
		/// Unlike the request classes, this contract serializes public fields directly rather than
		/// going through properties.
		/// </summary>
		[DataContract]
		public class RoboCup2009GUIState
		{
		    [DataMember]
		    public float TimeStamp;
				
		    [DataMember]
		    public float xPos;
				
		    [DataMember]
		    public float yPos;
		
		    
		    /// <summary>
		    /// The empty constructor leaves TimeStamp, xPos and yPos at 0, which is what
		    /// WAYPOINT_CMD sends if the caller never sets them.
		    /// </summary>
		    public RoboCup2009GUIState() 
				{
				}
		}
		
}
