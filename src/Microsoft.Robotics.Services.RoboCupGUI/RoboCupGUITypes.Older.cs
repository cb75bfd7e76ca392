/*
 * Defines the data-contract message bodies exchanged between the form and its service: commands
 * the form posts (connect, disconnect, get poses, init, waypoint) and reply bodies carrying start
 * poses, bot status, mission status and GPS. Most commands also hold an empty per-operation class
 * instance marked as an optional initial-state partner; these instances are not data members.
 */
using System.Collections.Generic;
using Robotics.AirRobotController.Proxy;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using RoboCupGUI = Microsoft.Robotics.Services.RoboCupGUI;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    #region Connect
    /// <summary>
    /// Carries the machine address and the three ports from the form's text boxes, posted by
    /// btnConnect_Click.
    /// </summary>
    [Description("Spawn the Aerial Robot and ComStation and subscribe to its Status & Mission Msgs Packages")]
    [DataContract]
    public class CONNECT_CMD
    {

        private string _machine;
        [DataMember]
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

        private int _GBPort;
        [DataMember]
        public int GBPort
        {
            get { return _GBPort; }
            set { _GBPort = value; }
        }

        private int _ISPort;
        [DataMember]
        public int ISPort
        {
            get { return _ISPort; }
            set { _ISPort = value; }
        }

        private int _WSSPort;
        [DataMember]
        public int WSSPort
        {
            get { return _WSSPort; }
            set { _WSSPort = value; }
        }

        /// <summary>
        /// Private and not a DataMember, so it is not part of the serialized contract.
        /// </summary>
        [InitialStatePartner(Optional = true)]
        ConnectServicePort _state = new ConnectServicePort();


        /// <summary>
        /// Leaves the machine null and all ports 0.
        /// </summary>
        public CONNECT_CMD()
        {
        }
        public CONNECT_CMD(string machine, int GBPort, int ISPort, int WSSPort)
        {
            _machine = machine;
            _GBPort = GBPort;
            _ISPort = ISPort;
            _WSSPort = WSSPort;
        }
    }

    [DataContract]
    public class ConnectServicePort
    {
    }
    #endregion

    #region ConnectionUp
    /// <summary>
    /// A result flag with a reason string.
    /// </summary>
    [DataContract]
    public class CONNECTSTATUS_CMD
    {
        private bool _result;
        [DataMember]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }

        string _reason;
        [DataMember]
        public string Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
    }

    #endregion

    #region Disconnect
    /// <summary>
    /// Has no data members; posting it alone requests the disconnect.
    /// </summary>
    [Description("Disconnect from AirRobotController and unsubscribe to its Status & Mission Msgs Packages")]
    [DataContract]
    public class DISCONNECT_CMD
    {
        [InitialStatePartner(Optional = true)]
        DisconnectServicePort _state = new DisconnectServicePort();

        public DISCONNECT_CMD()
        {
        }
    }

    [DataContract]
    public class DisconnectServicePort
    {
    }
    #endregion

    #region Disconnect Replace
    /// <summary>
    /// An empty body.
    /// </summary>
    [Description("Process Disconnect and unsubscribe to its StartPoses Msgs Packages")]
    [DataContract]
    public class DISCONNECT_REPLACE
    {
    }
    #endregion

    #region Get Poses
    /// <summary>
    /// Has no data members; DriveControl posts it from ProcessConnectedMSG.
    /// </summary>
    [Description("Send GET PoseStatus command")]
    [DataContract]
    public class GET_POSES_CMD
    {
        [InitialStatePartner(Optional = true)]
        GetPoseServicePort _state = new GetPoseServicePort();

        public GET_POSES_CMD()
        {
        }
    }

    [DataContract]
    public class GetPoseServicePort
    {
    }
    #endregion

    #region GET Poses Replace
    [Description("Process GET PoseStatus Message")]
    [DataContract]
    public class GET_POSES_REPLACE
    {
        /// <summary>
        /// Starts as an empty list, so a reply with no poses yields Count 0 rather than null unless
        /// the setter assigns null.
        /// </summary>
        List<StartPoses> _startPose = new List<StartPoses>();
        [DataMember]
        public List<StartPoses> startPose
        {
            get { return _startPose; }
            set { _startPose = value; }
        }
    }
    #endregion

    #region Get Status
    [Description("Send GET BotStatus command")]
    [DataContract]
    public class GET_MIS_CMD
    {
        [InitialStatePartner(Optional = true)]
        GetMISServicePort _state = new GetMISServicePort();

        public GET_MIS_CMD()
        {
        }
    }

    [DataContract]
    public class GetMISServicePort
    {
    }
    #endregion

    #region GET_Status Replace
    [Description("Process GET BotStatus Message")]
    [DataContract]
    public class GET_STA_REPLACE
    {
        [InitialStatePartner(Optional = true)]
        GetSTAServicePort _state = new GetSTAServicePort();

        /// <summary>
        /// Starts as a new BotStatus rather than null.
        /// </summary>
        BotStatus _botStatus = new BotStatus();
        [DataMember]
        public BotStatus botStatus
        {
            get { return _botStatus; }
            set { _botStatus = value; }
        }
        public GET_STA_REPLACE()
        {
        }
    }

    [DataContract]
    public class GetSTAServicePort
    {
    }
    #endregion

    #region Get Mission Status
    [Description("Send GET MisStatus command")]
    [DataContract]
    public class GET_STA_CMD
    {
        [InitialStatePartner(Optional = true)]
        GetSTAServicePort _state = new GetSTAServicePort();

        public GET_STA_CMD()
        {
        }
    }

    [DataContract]
    public class GetSTAServicePortt
    {
    }
    #endregion

    #region GET_Mission Status Replace
    [Description("Process GET MisStatus Message")]
    [DataContract]
    public class GET_MIS_REPLACE
    {
        [InitialStatePartner(Optional = true)]
        GetMISServicePort _state = new GetMISServicePort();

        /// <summary>
        /// Starts empty; DriveControl indexes misStatus by list position, so its order fixes the
        /// "n: name" numbering.
        /// </summary>
        List<MisStatus> _misStatus = new List<MisStatus>();
        [DataMember]
        public List<MisStatus> misStatus
        {
            get { return _misStatus; }
            set { _misStatus = value; }
        }
        public GET_MIS_REPLACE()
        {
        }
    }

    [DataContract]
    public class GetMISServicePorttt
    {
    }
    #endregion

    #region Get GPS Status
    [Description("Send GET GPS command")]
    [DataContract]
    public class GET_GPS_CMD
    {
        [InitialStatePartner(Optional = true)]
        GetGPSServicePort _state = new GetGPSServicePort();

        public GET_GPS_CMD()
        {
        }
    }

    [DataContract]
    public class GetGPSServicePort
    {
    }
    #endregion

    #region GET_GPS Replace
    [Description("Process GET POS Message")]
    [DataContract]
    public class GET_GPS_REPLACE
    {
        [InitialStatePartner(Optional = true)]
        GetGPSServicePort _state = new GetGPSServicePort();

        /// <summary>
        /// Starts as a new GPS rather than null.
        /// </summary>
        GPS _gps = new GPS();
        [DataMember]
        public GPS gps
        {
            get { return _gps; }
            set { _gps = value; }
        }
        public GET_GPS_REPLACE()
        {
        }
    }

    [DataContract]
    public class GetGPSServicePortt
    {
    }
    #endregion

    #region Init A Rover/ComStation
    [Description("Spawn Aerial Robot with the INIT command")]
    [DataContract]
    public class INIT_CMD
    {
        [InitialStatePartner(Optional = true)]
        InitServicePort _state = new InitServicePort();

        /// <summary>
        /// The DataMember attributes sit on the private fields, so the fields, not the properties,
        /// form the contract.
        /// </summary>
        [DataMember]
        string _whichRobot;
        public string WhichRobot
        {
            get { return _whichRobot; }
            set { _whichRobot = value; }
        }

        [DataMember]
        string _robotName;
        public string RobotName
        {
            get { return _robotName; }
            set { _robotName = value; }
        }

        [DataMember]
        string _designedLoc;
        public string DesignedLoc
        {
            get { return _designedLoc; }
            set { _designedLoc = value; }
        }

        [DataMember]
        string _designedRot;
        public string DesignedRot
        {
            get { return _designedRot; }
            set { _designedRot = value; }
        }

        public INIT_CMD()
        {
        }
        /// <summary>
        /// Posted for "ComStation" by btnSpawn_Click and for "AirRobot" by ProcessInitializedMSG;
        /// location and rotation are passed on as the unparsed "x,y,z" text.
        /// </summary>
        public INIT_CMD(string whichRobot, string robotName, string designedLoc, string designedRot)
        {
            _whichRobot = whichRobot;
            _robotName = robotName;
            _designedLoc = designedLoc;
            _designedRot = designedRot;
        }
    }

    [DataContract]
    public class InitServicePort
    {
    }

    #endregion

    #region WAYPOINT
    [Description("Send WAYPOINT command")]
    [DataContract]
    public class WAYPOINT_CMD
    {
        /// <summary>
        /// Null after the parameterless constructor; DriveControl always supplies a state with a
        /// time stamp and an x, y position.
        /// </summary>
        RoboCupGUIState _newstate = null;
        [DataMember]
        public RoboCupGUIState newstate
        {
            get { return _newstate; }
            set { _newstate = value; }
        }

        [InitialStatePartner(Optional = true)]
        WaypointServicePort _state = new WaypointServicePort();

        public WAYPOINT_CMD()
        {
        }

        public WAYPOINT_CMD(RoboCupGUIState newstate)
        {
            _newstate = newstate;
        }
    }

    [DataContract]
    public class WaypointServicePort
    {
        /// <summary>
        /// A public field without DataMember, starting null.
        /// </summary>
        public RoboCupGUIState CurrentState = null;
    }
    #endregion
}
