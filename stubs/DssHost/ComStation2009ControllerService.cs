// Stand-in for the ComStation2009Controller service (the RoboCup 2009 GUI's partner "Clock"), which
// drives USARSim's game-bot port for the GUI. It subscribes to the GUI through the GUI's proxy and
// answers its notifications: CONNECT_CMD -> link to the game-bot port, CONNECTED_MSG; GET_POSES_CMD ->
// START_POSES_MSG with the poses that USARSim gives; INIT_CMD -> spawns the comm station there,
// INITIALIZED_MSG; CHVIEW_CMD -> the view changes there; the link's end -> DISCONNECTED_MSG.
using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Robotics.ComStation2009Controller.Proxy;
using gui = Microsoft.Robotics.Services.RoboCup2009GUI.Proxy;
using submgr = Microsoft.Dss.Services.SubscriptionManager;

namespace DssHost
{
    [Contract(Contract.Identifier)]
    public class ComStation2009ControllerService : GameBotController
    {
        [ServicePort("/comstation2009controller")]
        private ComStation2009ControllerOperations _mainPort = new ComStation2009ControllerOperations();

        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private submgr.SubscriptionManagerPort _submgrPort = new submgr.SubscriptionManagerPort();

        [Partner("RoboCup2009GUI", Contract = gui.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private gui.RoboCup2009GUIOperations _guiPort = new gui.RoboCup2009GUIOperations();
        private gui.RoboCup2009GUIOperations _guiNotify = new gui.RoboCup2009GUIOperations();


        public ComStation2009ControllerService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        protected override void Start()
        {
            Activate(Arbiter.Interleave(
                new TeardownReceiverGroup(Arbiter.Receive<DsspDefaultDrop>(false, _mainPort, DropHandler)),
                new ExclusiveReceiverGroup(
                    Arbiter.Receive<gui.CONNECT_CMD>(true, _guiNotify, ConnectHandler),
                    Arbiter.Receive<gui.GET_POSES_CMD>(true, _guiNotify, delegate(gui.GET_POSES_CMD c) { Send("GETSTARTPOSES"); }),
                    Arbiter.Receive<gui.INIT_CMD>(true, _guiNotify, InitHandler),
                    Arbiter.Receive<gui.CHVIEW_CMD>(true, _guiNotify, delegate(gui.CHVIEW_CMD c) { Send("CHVIEW {Robot " + c.Body.RobotName + "} {Camera " + c.Body.CameraName + "} {Client " + c.Body.IP + "}"); }),
                    Arbiter.Receive<string>(true, GameBotLines, GameBotLineHandler),
                    Arbiter.Receive<GameBotClosed>(true, GameBotClosedPort, GameBotClosedHandler)),
                new ConcurrentReceiverGroup(
                    Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler),
                    Arbiter.Receive<Subscribe>(true, _mainPort, delegate(Subscribe s) { SubscribeHelper(_submgrPort, s.Body, s.ResponsePort); }))));
            _guiPort.Subscribe(_guiNotify);
            DirectoryInsert();
        }

        private void ConnectHandler(gui.CONNECT_CMD connect)
        {
            if (OpenLink(connect.Body.IP, connect.Body.gameBotPort))
                SendNotification(_submgrPort, new CONNECTED_MSG());
        }

        private void InitHandler(gui.INIT_CMD init)
        {
            Send("INIT {ClassName USARBot.ComStation} {Name " + init.Body.Name + "} {Location " + init.Body.Location + "} {Rotation " + init.Body.Rotation + "}");
        }

        private void GameBotLineHandler(string line)
        {
            if (GameBotLink.Value(line, "StartPoses") != null)
            {
                START_POSES_MSG poses = new START_POSES_MSG();
                poses.Body.startPoses = (List<StartPoses>)TransformBase.Convert(GameBotLink.ReadStartPoses(line), typeof(List<StartPoses>));
                SendNotification(_submgrPort, poses);
            }
            else if (GameBotLink.Value(line, "Spawned") != null)
            {
                SendNotification(_submgrPort, new INITIALIZED_MSG());
            }
            else if (line.StartsWith("ERR"))
            {
                LogError("USARSim: " + line);
            }
        }

        private void GameBotClosedHandler(GameBotClosed closed)
        {
            SendNotification(_submgrPort, new DISCONNECTED_MSG());
        }
    }
}
