/*
 * Defines the message set of the RoboCupGUI service: an operations port set that accepts the
 * standard DSS lookup, drop, get, HTTP get and subscribe messages plus fifteen custom ones. Each
 * custom message is an Update subclass paired with a DataContract body class. Every custom message
 * has PortSet<DefaultUpdateResponseType, Fault> as its response port, so a handler answers with
 * either a default update response or a fault. The code treats names ending in CMD and in MSG
 * alike: both are plain request bodies. A parameterless constructor wraps a default body, and the
 * other constructors copy their arguments into a new body.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// RoboCupGUI Operations
    /// </summary>
    class RoboCupGUIOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, HttpGet, Subscribe, CONNECT_CMD, DISCONNECT_CMD, GET_POSES_CMD, INIT_CMD, DRIVE_AERIAL_CMD, MIS_PKG_CMD, IMG_SVR_CAM_CMD, IMG_SVR_OK_CMD, WAYPOINT_CMD, CONNECTED_MSG, START_POSES_MSG, INITIALIZED_MSG, STA_MSG, GPS_MSG, IMAGE_MSG>
    {
    }

    /// <summary>
    /// RoboCupGUI Subscribe Request Type
    /// </summary>
    /// <remarks>This class derives from the <see cref="Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType"/> class that 
    /// provides the SubscriptionManager partner and an empty <see cref="Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType.NotificationPort"/> 
    /// field that can be optionally set by clients to specify the notification port that should be used when sending 
    /// notifications to this subscription. If the NotificationPort field is left empty, the partner will get notification 
    /// using the GeneralNotify operation. The Subscribe also contains optional include types that should be sent 
    /// to a subscriber.</remarks>
    public class Subscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// CONNECT_CMD Request
    /// </summary>
    public class CONNECT_CMD : Update<ConnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Wraps a body whose IP is null and whose three ports are 0; these stay at their defaults
        /// unless set later through the operation's Body.
        /// </summary>
        public CONNECT_CMD()
            : base(new ConnectCMDRequest()) { }
        /// <summary>
        /// Arguments map in order onto the body, e.g. ports (3000, 5003, 5874) become gameBotPort
        /// 3000, imgSvrPort 5003 and wssPort 5874.
        /// </summary>
        public CONNECT_CMD(string IP, int gameBotPort, int imgSvrPort, int wssPort) : base(new ConnectCMDRequest(IP, gameBotPort, imgSvrPort, wssPort)) { }
    }

    /// <summary>
    /// CONNECT_CMD Class
    /// </summary>
    [DataContract()]
    public class ConnectCMDRequest
    {
        /// <summary>
        /// Null until assigned by the four-argument constructor or the IP setter.
        /// </summary>
        private string _ip;
        /// <summary>
        /// All three ports are plain ints, and nothing here limits them to the 0–65535 port range.
        /// </summary>
        private int _gameBotPort, _imgSvrPort, _wssPort;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ConnectCMDRequest()
        {
        }
        /// <summary>
        /// Copies each argument into its field without validation, so a null ip or a negative port
        /// is stored as given.
        /// </summary>
        public ConnectCMDRequest(string ip, int gameBotPort, int imgSvrPort, int wssPort)
        {
            _ip = ip;
            _gameBotPort = gameBotPort;
            _imgSvrPort = imgSvrPort;
            _wssPort = wssPort;
        }
        /// <summary>
        /// With no Name given, DataMember serializes each property under its own name, so renaming
        /// a property changes the serialized form; the lowercase names below are kept as they
        /// stand.
        /// </summary>
        [DataMember()]
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }
        [DataMember()]
        public int gameBotPort
        {
            get { return _gameBotPort; }
            set { _gameBotPort = value; }
        }
        [DataMember()]
        public int imgSvrPort
        {
            get { return _imgSvrPort; }
            set { _imgSvrPort = value; }
        }
        [DataMember()]
        public int wssPort
        {
            get { return _wssPort; }
            set { _wssPort = value; }
        }
    }

    /// <summary>
    /// DISCONNECT_CMD Request
    /// </summary>
    public class DISCONNECT_CMD : Update<DisconnectCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// DisconnectCMDRequest has no members, so the message type alone carries the request.
        /// </summary>
        public DISCONNECT_CMD()
            : base(new DisconnectCMDRequest()) { }
    }

    /// <summary>
    /// DISCONNECT_CMD Class
    /// </summary>
    [DataContract()]
    public class DisconnectCMDRequest
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public DisconnectCMDRequest()
        {
        }
    }

    /// <summary>
    /// GET_POSES_CMD Request
    /// </summary>
    public class GET_POSES_CMD : Update<GetPosesCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// The body is empty as well, so a GET_POSES_CMD is identified by its type alone.
        /// </summary>
        public GET_POSES_CMD()
            : base(new GetPosesCMDRequest()) { }
    }

    /// <summary>
    /// GET_POSES_CMD Class
    /// </summary>
    [DataContract()]
    public class GetPosesCMDRequest
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetPosesCMDRequest()
        {
        }
    }

    /// <summary>
    /// INIT_CMD Request
    /// </summary>
    public class INIT_CMD : Update<InitCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Leaves all four strings of the body null.
        /// </summary>
        public INIT_CMD()
            : base(new InitCMDRequest()) { }
        /// <summary>
        /// Location and Rotation travel as text, and nothing in these types parses them or checks
        /// their format.
        /// </summary>
        public INIT_CMD(string Robot, string Name, string Location, string Rotation) : base(new InitCMDRequest(Robot, Name, Location, Rotation)) { }
    }

    /// <summary>
    /// INIT_CMD Class
    /// </summary>
    [DataContract()]
    public class InitCMDRequest
    {
        /// <summary>
        /// Four independent strings with no defaults, each null until set.
        /// </summary>
        private string _robot;
        private string _name;
        private string _location;
        private string _rotation;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InitCMDRequest()
        {
        }
        /// <summary>
        /// Stores each argument as given; a null argument stays null.
        /// </summary>
        public InitCMDRequest(string robot, string name, string location, string rotation)
        {
            _robot = robot;
            _name = name;
            _location = location;
            _rotation = rotation;
        }
        [DataMember()]
        public string Robot
        {
            get { return _robot; }
            set { _robot = value; }
        }
        [DataMember()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        [DataMember()]
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }
        [DataMember()]
        public string Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
    }

    /// <summary>
    /// DRIVE_AERIAL_CMD Request
    /// </summary>
    public class DRIVE_AERIAL_CMD : Update<DriveAerialCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// The velocity strings are null and Normalized is false in this body.
        /// </summary>
        public DRIVE_AERIAL_CMD()
            : base(new DriveAerialCMDRequest()) { }
        /// <summary>
        /// Arguments map in order onto altitude, linear, lateral and rotational velocity and the
        /// Normalized flag.
        /// </summary>
        public DRIVE_AERIAL_CMD(string AltitudeVelocity, string LinearVelocity, string LateralVelocity, string RotationalVelocity, bool Normalized) : base(new DriveAerialCMDRequest(AltitudeVelocity, LinearVelocity, LateralVelocity, RotationalVelocity, Normalized)) { }
    }

    /// <summary>
    /// DRIVE_AERIAL_CMD Class
    /// </summary>
    [DataContract()]
    public class DriveAerialCMDRequest
    {
        /// <summary>
        /// The velocities are kept as strings rather than numbers, so any conversion has to happen
        /// wherever they are consumed.
        /// </summary>
        private string _altitudeVelocity;
        private string _linearVelocity, _lateralVelocity;
        private string _rotationalVelocity;
        private bool _normalized;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DriveAerialCMDRequest()
        {
        }
        /// <summary>
        /// Assigns each field directly with no range or format check.
        /// </summary>
        public DriveAerialCMDRequest(string altitudeVelocity, string linearVelocity, string lateralVelocity, string rotationalVelocity, bool normalized)
        {
            _altitudeVelocity = altitudeVelocity;
            _linearVelocity = linearVelocity;
            _lateralVelocity = lateralVelocity;
            _rotationalVelocity = rotationalVelocity;
            _normalized = normalized;
        }
        [DataMember()]
        public string AltitudeVelocity
        {
            get { return _altitudeVelocity; }
            set { _altitudeVelocity = value; }
        }
        [DataMember()]
        public string LinearVelocity
        {
            get { return _linearVelocity; }
            set { _linearVelocity = value; }
        }
        [DataMember()]
        public string LateralVelocity
        {
            get { return _lateralVelocity; }
            set { _lateralVelocity = value; }
        }
        [DataMember()]
        public string RotationalVelocity
        {
            get { return _rotationalVelocity; }
            set { _rotationalVelocity = value; }
        }
        /// <summary>
        /// A bool with no field initializer, so it is false unless the five-argument constructor or
        /// the setter supplies true.
        /// </summary>
        [DataMember()]
        public bool Normalized
        {
            get { return _normalized; }
            set { _normalized = value; }
        }
    }

    /// <summary>
    /// MIS_PKG_CMD Request
    /// </summary>
    public class MIS_PKG_CMD : Update<MisPkgCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Leaves Name and Link null; Link is not pre-allocated here, unlike the lists in
        /// StartPosesMSGRequest.
        /// </summary>
        public MIS_PKG_CMD()
            : base(new MisPkgCMDRequest()) { }
        /// <summary>
        /// The list passed in is stored by reference in the body rather than copied.
        /// </summary>
        public MIS_PKG_CMD(string Name, List<LinkProperty> Link) : base(new MisPkgCMDRequest(Name, Link)) { }
    }

    /// <summary>
    /// MIS_PKG_CMD Class
    /// </summary>
    [DataContract()]
    public class MisPkgCMDRequest
    {
        private string _name;
        /// <summary>
        /// Holds the caller's list instance, so items the caller adds to or removes from that list
        /// after construction show up in the request too.
        /// </summary>
        private List<LinkProperty> _link;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MisPkgCMDRequest()
        {
        }
        /// <summary>
        /// No copy and no null check: a null link leaves Link null.
        /// </summary>
        public MisPkgCMDRequest(string name, List<LinkProperty> link)
        {
            _name = name;
            _link = link;
        }
        [DataMember()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        [DataMember()]
        public List<LinkProperty> Link
        {
            get { return _link; }
            set { _link = value; }
        }
    }

    /// <summary>
    /// IMG_SVR_CAM_CMD Request
    /// </summary>
    public class IMG_SVR_CAM_CMD : Update<ImgSvrCamCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Leaves RobotName, CamName and IP null.
        /// </summary>
        public IMG_SVR_CAM_CMD()
            : base(new ImgSvrCamCMDRequest()) { }
        /// <summary>
        /// Robot, Cam and IP map in that order onto RobotName, CamName and IP of the body.
        /// </summary>
        public IMG_SVR_CAM_CMD(string Robot, string Cam, string IP) : base(new ImgSvrCamCMDRequest(Robot, Cam, IP)) { }
    }

    /// <summary>
    /// IMG_SVR_CAM_CMD Class
    /// </summary>
    [DataContract()]
    public class ImgSvrCamCMDRequest
    {
        private string _robot;
        /// <summary>
        /// These fields back CamName and IP, which are the names that get serialized.
        /// </summary>
        private string _cam, _ip;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ImgSvrCamCMDRequest()
        {
        }
        /// <summary>
        /// Assigns robot, cam and ip straight to their fields without checks.
        /// </summary>
        public ImgSvrCamCMDRequest(string robot, string cam, string ip)
        {
            _robot = robot;
            _cam = cam;
            _ip = ip;
        }
        /// <summary>
        /// The serialized names are RobotName and CamName, not the constructor's parameter names
        /// robot and cam.
        /// </summary>
        [DataMember()]
        public string RobotName
        {
            get { return _robot; }
            set { _robot = value; }
        }
        [DataMember()]
        public string CamName
        {
            get { return _cam; }
            set { _cam = value; }
        }
        [DataMember()]
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }
    }

    /// <summary>
    /// IMG_SVR_OK_CMD Request
    /// </summary>
    public class IMG_SVR_OK_CMD : Update<ImgSvrOKCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// ImgSvrOKCMDRequest has no members, so only the message type carries meaning.
        /// </summary>
        public IMG_SVR_OK_CMD()
            : base(new ImgSvrOKCMDRequest()) { }
    }

    /// <summary>
    /// IMG_SVR_OK_CMD Class
    /// </summary>
    [DataContract()]
    public class ImgSvrOKCMDRequest
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ImgSvrOKCMDRequest()
        {
        }
    }

    /// <summary>
    /// WAYPOINT_CMD Request
    /// </summary>
    public class WAYPOINT_CMD : Update<WaypointCMDRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Leaves the body's GPS null.
        /// </summary>
        public WAYPOINT_CMD()
            : base(new WaypointCMDRequest()) { }
        /// <summary>
        /// The body keeps a reference to the given RoboCupGUIState, so later changes to that object
        /// are visible through GPS.
        /// </summary>
        public WAYPOINT_CMD(RoboCupGUIState gps)
            : base(new WaypointCMDRequest(gps))
        { }
    }

    /// <summary>
    /// WAYPOINT_CMD Class
    /// </summary>
    [DataContract()]
    public class WaypointCMDRequest
    {
        /// <summary>
        /// Set only by the one-argument constructor or the GPS setter.
        /// </summary>
        private RoboCupGUIState _gps;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WaypointCMDRequest()
        {
        }
        /// <summary>
        /// Stores the reference as given; passing null leaves GPS null.
        /// </summary>
        public WaypointCMDRequest(RoboCupGUIState gps)
        {
            _gps = gps;
        }
        /// <summary>
        /// Serialized as a nested data contract whose members are TimeStamp, xPos and yPos.
        /// </summary>
        [DataMember()]
        public RoboCupGUIState GPS
        {
            get { return _gps; }
            set { _gps = value; }
        }
    }

    /// <summary>
    /// CONNECTED_MSG Request
    /// </summary>
    public class CONNECTED_MSG : Update<ConnectedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// ConnectedMSGRequest has no members, so the message type alone carries the notice.
        /// </summary>
        public CONNECTED_MSG()
            : base(new ConnectedMSGRequest()) { }
    }

    /// <summary>
    /// CONNECTED_MSG Class
    /// </summary>
    [DataContract()]
    public class ConnectedMSGRequest
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ConnectedMSGRequest()
        {
        }
    }

    /// <summary>
    /// START_POSES_MSG Request
    /// </summary>
    public class START_POSES_MSG : Update<StartPosesMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// START_POSES_MSG has no argument constructor; poses are added to body.startPoses after
        /// construction.
        /// </summary>
        public START_POSES_MSG()
            : base(new StartPosesMSGRequest()) { }
    }

    /// <summary>
    /// START_POSES_MSG Class
    /// </summary>
    [DataContract()]
    public class StartPosesMSGRequest
    {
        /// <summary>
        /// Starts as an empty list, so it is not null until the setter replaces it.
        /// </summary>
        private List<StartPoses> _startPoses;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StartPosesMSGRequest()
        {
            // Pre-allocating the list lets a handler call Add or read Count on a new body without
            // a null check.
            _startPoses = new List<StartPoses>();
        }
        [DataMember()]
        public List<StartPoses> startPoses
        {
            get { return _startPoses; }
            // Accepts any list, including null, which removes the guarantee made by the
            // constructor.
            set { _startPoses = value; }
        }
    }

    /// <summary>
    /// INITIALIZED_MSG Request
    /// </summary>
    public class INITIALIZED_MSG : Update<InitializedMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// InitializedMSGRequest has no members, so only the type of the message matters.
        /// </summary>
        public INITIALIZED_MSG()
            : base(new InitializedMSGRequest()) { }
    }

    /// <summary>
    /// INITIALIZED_MSG Class
    /// </summary>
    [DataContract()]
    public class InitializedMSGRequest
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public InitializedMSGRequest()
        {
        }
    }

    /// <summary>
    /// STA_MSG Request
    /// </summary>
    public class STA_MSG : Update<StaMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Has only a default constructor; the status is filled in through body.botStatus.
        /// </summary>
        public STA_MSG()
            : base(new StaMSGRequest()) { }
    }

    /// <summary>
    /// STA_MSG Class
    /// </summary>
    [DataContract()]
    public class StaMSGRequest
    {
        /// <summary>
        /// Created in the constructor, so a new body never returns null here unless the setter
        /// assigns null.
        /// </summary>
        private BotStatus _botStatus;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StaMSGRequest()
        {
            // Each StaMSGRequest gets its own BotStatus instance, so two messages do not share
            // status objects.
            _botStatus = new BotStatus();
        }
        [DataMember()]
        public BotStatus botStatus
        {
            get { return _botStatus; }
            set { _botStatus = value; }
        }
    }

    /// <summary>
    /// GPS_MSG Request
    /// </summary>
    public class GPS_MSG : Update<GPSMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Has only a default constructor; the position is written through body.gps.
        /// </summary>
        public GPS_MSG()
            : base(new GPSMSGRequest()) { }
    }

    /// <summary>
    /// GPS_MSG Class
    /// </summary>
    [DataContract()]
    public class GPSMSGRequest
    {
        /// <summary>
        /// Created in the constructor, like botStatus in StaMSGRequest.
        /// </summary>
        private GPS _gps;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GPSMSGRequest()
        {
            // A new GPS for each body, so a new message reports whatever defaults GPS has until
            // fields are assigned.
            _gps = new GPS();
        }
        [DataMember()]
        public GPS gps
        {
            get { return _gps; }
            set { _gps = value; }
        }
    }

    /// <summary>
    /// IMAGE_MSG Request
    /// </summary>
    public class IMAGE_MSG : Update<ImageMSGRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public IMAGE_MSG()
            : base(new ImageMSGRequest()) { }
        /// <summary>
        /// Marks the body Valid, so a receiver can tell a posted frame apart from a body made by
        /// the default constructor.
        /// </summary>
        public IMAGE_MSG(Image jpeg)
          : base(new ImageMSGRequest(jpeg))
        { }
    }

    /// <summary>
    /// IMAGE_MSG Class
    /// </summary>
    [DataContract()]
    public class ImageMSGRequest
    {
        /// <summary>
        /// Stored by reference; the Image is not cloned, so disposing it elsewhere affects this
        /// message.
        /// </summary>
        private Image _jpeg;
        /// <summary>
        /// Records which constructor built the body and can be changed through the setter.
        /// </summary>
        private bool _valid;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ImageMSGRequest()
        {
            // A default body carries a null JPEG and reports Valid false.
            _valid = false;
        }
        public ImageMSGRequest(Image jpeg)
        {
            _jpeg = jpeg;
            // Valid is set to true even when jpeg is null, because it reflects the constructor
            // used and not a check of the image.
            _valid = true;
        }
        [DataMember()]
        public Image JPEG
        {
            get { return _jpeg; }
            set { _jpeg = value; }
        }
        /// <summary>
        /// Receivers can test Valid before using JPEG instead of testing JPEG for null.
        /// </summary>
        [DataMember()]
        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }
    }

    /// <summary>
    /// Position with time stamp, used as a waypoint.
    /// </summary>
    [DataContract()]
    public class RoboCupGUIState
    {
        /// <summary>
        /// Public fields rather than properties; DataMember still serializes them, and all three
        /// default to 0.
        /// </summary>
        [DataMember()]
        public float TimeStamp;
        /// <summary>
        /// Both coordinates are float and carry no unit or frame here; a new instance sits at (0,
        /// 0) with TimeStamp 0.
        /// </summary>
        [DataMember()]
        public float xPos, yPos;
        /// <summary>
        /// Default constructor
        /// </summary>
        public RoboCupGUIState()
        {
        }
    }
}
