// Stand-in for the AirRobotController service (the RoboCup GUI's partner "Clock"), which drives
// USARSim's game-bot port for the GUI. It subscribes to the GUI through the GUI's proxy and answers its
// notifications: CONNECT_CMD -> link to the game-bot port, CONNECTED_MSG; GET_POSES_CMD ->
// START_POSES_MSG; INIT_CMD -> spawns the comm station or the AirRobot, INITIALIZED_MSG with the kind;
// DISCONNECT_CMD or the link's end -> DISCONNECTED_MSG; USARSim's mission package status -> MIS_STA_MSG.
// Every second it reads the GUI's state (Get), and a new waypoint there sends the AirRobot to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using LinkProperty = Microsoft.Robotics.Services.RoboCupGUI.LinkProperty;
using MisStatus = Microsoft.Robotics.Services.RoboCupGUI.MisStatus;
using Robotics.AirRobotController.Proxy;
using gui = Microsoft.Robotics.Services.RoboCupGUI.Proxy;
using submgr = Microsoft.Dss.Services.SubscriptionManager;

namespace DssHost
{
    [Contract(Contract.Identifier)]
    public class AirRobotControllerService : GameBotController
    {
        [ServicePort("/airrobotcontroller")]
        private AirRobotControllerOperations _mainPort = new AirRobotControllerOperations();

        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private submgr.SubscriptionManagerPort _submgrPort = new submgr.SubscriptionManagerPort();

        [Partner("RoboCupGUI", Contract = gui.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private gui.RoboCupGUIOperations _guiPort = new gui.RoboCupGUIOperations();
        private gui.RoboCupGUIOperations _guiNotify = new gui.RoboCupGUIOperations();

        private readonly Dictionary<string, string> _spawning = new Dictionary<string, string>();
        private readonly Port<DateTime> _seconds = new Port<DateTime>();
        private Timer _clock;
        private float _waypointTime;

        public AirRobotControllerService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        protected override void Start()
        {
            Activate(Arbiter.Interleave(
                new TeardownReceiverGroup(Arbiter.Receive<DsspDefaultDrop>(false, _mainPort, delegate(DsspDefaultDrop drop) { _clock.Dispose(); DropHandler(drop); })),
                new ExclusiveReceiverGroup(
                    Arbiter.Receive<gui.CONNECT_CMD>(true, _guiNotify, ConnectHandler),
                    Arbiter.Receive<gui.DISCONNECT_CMD>(true, _guiNotify, delegate(gui.DISCONNECT_CMD d) { CloseLink(); }),
                    Arbiter.Receive<gui.GET_POSES_CMD>(true, _guiNotify, delegate(gui.GET_POSES_CMD c) { Send("GETSTARTPOSES"); }),
                    Arbiter.Receive<gui.INIT_CMD>(true, _guiNotify, InitHandler),
                    Arbiter.Receive<string>(true, GameBotLines, GameBotLineHandler),
                    Arbiter.Receive<GameBotClosed>(true, GameBotClosedPort, GameBotClosedHandler),
                    Arbiter.ReceiveWithIterator<DateTime>(true, _seconds, WaypointHandler)),
                new ConcurrentReceiverGroup(
                    Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler),
                    Arbiter.Receive<Subscribe>(true, _mainPort, delegate(Subscribe s) { SubscribeHelper(_submgrPort, s.Body, s.ResponsePort); }))));
            _guiPort.Subscribe(_guiNotify);
            DirectoryInsert();
            _clock = new Timer(delegate { _seconds.Post(DateTime.Now); }, null, 1000, 1000);
        }

        private IEnumerator<ITask> WaypointHandler(DateTime now)
        {
            string airRobot = null;
            foreach (KeyValuePair<string, string> spawned in _spawning) if (spawned.Value == "AirRobot") airRobot = spawned.Key;
            if (!Linked || airRobot == null) yield break;
            gui.Get get = new gui.Get();
            _guiPort.Post(get);
            yield return Arbiter.Choice(get.ResponsePort,
                delegate(gui.RoboCupGUIState state)
                {
                    if (state.TimeStamp == _waypointTime) return;
                    _waypointTime = state.TimeStamp;
                    Send("WAYPOINT {Robot " + airRobot + "} {Location " + state.xPos.ToString(CultureInfo.InvariantCulture) + "," + state.yPos.ToString(CultureInfo.InvariantCulture) + "}");
                },
                delegate(W3C.Soap.Fault fault) { LogError(fault); });
        }

        private void ConnectHandler(gui.CONNECT_CMD connect)
        {
            if (OpenLink(connect.Body.IP, connect.Body.gameBotPort))
                SendNotification(_submgrPort, new CONNECTED_MSG());
        }

        private void InitHandler(gui.INIT_CMD init)
        {
            _spawning[init.Body.Name] = init.Body.Robot;
            Send("INIT {ClassName USARBot." + init.Body.Robot + "} {Name " + init.Body.Name + "} {Location " + init.Body.Location + "} {Rotation " + init.Body.Rotation + "}");
        }

        private void GameBotLineHandler(string line)
        {
            string spawned = GameBotLink.Value(line, "Spawned");
            if (GameBotLink.Value(line, "StartPoses") != null)
            {
                START_POSES_MSG poses = new START_POSES_MSG();
                poses.Body.startPoses = GameBotLink.ReadStartPoses(line);
                SendNotification(_submgrPort, poses);
            }
            else if (spawned != null && _spawning.ContainsKey(spawned))
            {
                INITIALIZED_MSG initialized = new INITIALIZED_MSG();
                initialized.Body.Robot = _spawning[spawned];
                SendNotification(_submgrPort, initialized);
            }
            else if (line.StartsWith("MISSTA"))
            {
                MIS_STA_MSG status = new MIS_STA_MSG();
                status.Body.misPkg.Add(ReadMissionPackage(line));
                SendNotification(_submgrPort, status);
            }
            else if (line.StartsWith("ERR"))
            {
                LogError("USARSim: " + line);
            }
        }

        /// <summary>Reads "MISSTA {Time t} {Name n} {Link id} {Value v} {Torque q} ...".</summary>
        private static MisStatus ReadMissionPackage(string line)
        {
            MisStatus package = new MisStatus();
            package.Name = GameBotLink.Value(line, "Name");
            package.TimeStamp = float.Parse(GameBotLink.Value(line, "Time"), CultureInfo.InvariantCulture);
            string[] parts = line.Split(new[] { "{Link " }, StringSplitOptions.None);
            for (int i = 1; i < parts.Length; i++)
            {
                string part = "{Link " + parts[i];
                LinkProperty link = new LinkProperty();
                link.ID = Convert.ToInt32(GameBotLink.Value(part, "Link"));
                link.CurrVal = float.Parse(GameBotLink.Value(part, "Value"), CultureInfo.InvariantCulture);
                link.CurrTorque = float.Parse(GameBotLink.Value(part, "Torque"), CultureInfo.InvariantCulture);
                package.Link.Add(link);
            }
            return package;
        }

        private void GameBotClosedHandler(GameBotClosed closed)
        {
            SendNotification(_submgrPort, new DISCONNECTED_MSG());
        }
    }
}
