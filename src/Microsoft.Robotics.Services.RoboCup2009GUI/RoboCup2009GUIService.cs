/*
 * Hosts a Windows Forms driving window and relays messages between it, a clock partner and a game
 * controller partner. Start wires every handler into one interleave, subscribes to the clock
 * partner and opens the form. The form's load event hands its instance back, and only then are
 * joysticks listed and subscribed. Clock notifications toggle a Connected flag; while it is set,
 * image, robot type, signal, map, initialization and start-pose messages are passed to the form,
 * and commands arriving on the main port are rebroadcast to this service's subscribers. Closing
 * the form posts a drop to this service, which disposes the window and shuts the service down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using dssp = Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;
using System.Drawing;
using System.IO;

using submgr = Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Dss.Core.DsspHttp;

using Microsoft.Ccr.Core;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Robotics.Services.GameController.Proxy;

using Robotics.ComStation2009Controller.Proxy;
using clock = Robotics.ComStation2009Controller.Proxy;

using Color = System.Drawing.Color;



namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    /// <summary>
    /// RoboCup GUI Service
    /// </summary>
    [DisplayName("RoboCup GUI")]
    [Description("Provides access to a simple Windows UI for interacting with sensor and actuator services.\n(Partner with the 'Game Controller' service.)")]
    [Microsoft.Dss.Core.Attributes.Contract(Contract.Identifier)]
    class RoboCup2009GUIService : DsspServiceBase
    {
        /// <summary>
        /// The window that the handlers drive. It is set from the OnLoad event rather than from
        /// CreateForm, so it is null until the form has loaded, and DropHandler sets it back to
        /// null.
        /// </summary>
        DriveControl _driveControl;

        /// <summary>
        /// Service state
        /// </summary>
        private RoboCup2009GUIState _state = new RoboCup2009GUIState();

        /// <summary>
        /// Main service port
        /// </summary>
        [ServicePort("/robocup2009gui", AllowMultipleInstances = false)]
        private RoboCup2009GUIOperations _mainPort = new RoboCup2009GUIOperations();


        /// <summary>
        /// Holds this service's subscribers. SubscribeHelper registers them here, and
        /// SendNotification in the command handlers reaches them through it.
        /// </summary>
        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private submgr.SubscriptionManagerPort _submgrPort = new submgr.SubscriptionManagerPort();


        ///////////////////////////////////////////////////////////////////
        // MSRDS Partners

        // Partner with the ComStation2009
        [Partner("Clock", Contract = "http://schemas.tempuri.org/2008/04/comstation2009controller.html", CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private ComStation2009ControllerOperations _clockPort = new ComStation2009ControllerOperations();
        /// <summary>
        /// Receives the clock partner's notifications once Start has subscribed it to _clockPort.
        /// Its connected, disconnected, initialized and start-pose messages are all handled in the
        /// exclusive group.
        /// </summary>
        private ComStation2009ControllerOperations _clockNotify = new ComStation2009ControllerOperations();

        // Partner with the Game Controller (joystick)
        [Partner("GameController", Contract = "http://schemas.microsoft.com/robotics/2006/09/gamecontroller.html", CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private GameControllerOperations _gameControllerPort = new GameControllerOperations();
        /// <summary>
        /// Receives joystick Replace, UpdateAxes and UpdateButtons notifications after
        /// SubscribeToJoystick has run, which happens only once the form has loaded.
        /// </summary>
        private GameControllerOperations _gameControllerNotify = new GameControllerOperations();
        private Port<Shutdown> _gameControllerShutdown = new Port<Shutdown>();

        //Joystick Events Port
        private DriveControlEvents _eventsPort = new DriveControlEvents();

        /// <summary>
        /// Set by the CONNECTED notification and cleared by DISCONNECTED. Every handler that reads
        /// or writes it is in the exclusive group, so none of them sees it change while it runs.
        /// </summary>
        bool Connected = false;

        public RoboCup2009GUIService(DsspServiceCreationPort pCreate)
           : base(pCreate)
        {
        }

        #region Service handlers

        protected override void Start()
        {
            // Exclusive receivers run one at a time and never alongside concurrent ones. This lets
            // them replace _state, flip Connected and set _driveControl without locks. The
            // concurrent handlers shown here only read _state or copy _driveControl. The teardown
            // drop ends all receivers once it is handled.
            Activate(Arbiter.Interleave(
                // Teardown
                new TeardownReceiverGroup
                (
                    Arbiter.Receive<DsspDefaultDrop>(false, _mainPort, DropHandler)
                ),

                // Exclusive Receivers
                new ExclusiveReceiverGroup
                (
                    Arbiter.ReceiveWithIterator<OnLoad>(true, _eventsPort, OnLoadHandler),
                    Arbiter.Receive<OnClosed>(true, _eventsPort, OnClosedHandler),
                    Arbiter.ReceiveWithIterator<OnChangeJoystick>(true, _eventsPort, OnChangeJoystickHandler),

                    Arbiter.ReceiveWithIterator<CONNECT_CMD>(true, _mainPort, CONNECT_CMDHandler),
                    Arbiter.ReceiveWithIterator<GET_POSES_CMD>(true, _mainPort, GET_POSES_CMDHandler),
                    Arbiter.ReceiveWithIterator<INIT_CMD>(true, _mainPort, INIT_CMDHandler),
                    Arbiter.ReceiveWithIterator<CHVIEW_CMD>(true, _mainPort, CHVIEW_CMDHandler),
                    Arbiter.ReceiveWithIterator<WAYPOINT_CMD>(true, _mainPort, WAYPOINT_CMDHandler),
                    Arbiter.Receive<clock.CONNECTED_MSG>(true, _clockNotify, NotifyCONNECTED_MSGHandler),
                    Arbiter.Receive<clock.DISCONNECTED_MSG>(true, _clockNotify, NotifyDISCONNECTED_MSGHandler),
                    Arbiter.Receive<clock.START_POSES_MSG>(true, _clockNotify, NotifySTART_POSES_MSGHandler),
                    Arbiter.Receive<clock.INITIALIZED_MSG>(true, _clockNotify, NotifyINITIALIZED_MSGHandler),
                    Arbiter.ReceiveWithIterator<IMAGE_MSG>(true, _mainPort, NotifyIMAGE_MSGHandler),
                    Arbiter.ReceiveWithIterator<RTYPE_MSG>(true, _mainPort, RTYPE_MSGHandler),
                    Arbiter.ReceiveWithIterator<RSS_MSG>(true, _mainPort, RSS_MSGHandler),
                    Arbiter.ReceiveWithIterator<MAP_UPDATE_MSG>(true, _mainPort, MAP_UPDATE_MSGHandler)
                ),

                // Concurrent Receivers
                new ConcurrentReceiverGroup
                (
                    // Default
                    Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler),
                    Arbiter.ReceiveWithIterator<Get>(true, _mainPort, GetHandler),
                    Arbiter.ReceiveWithIterator<HttpGet>(true, _mainPort, HttpGetHandler),
                    Arbiter.ReceiveWithIterator<Subscribe>(true, _mainPort, SubscribeHandler),

                    // From Game Controller
                    Arbiter.ReceiveWithIterator<Replace>(true, _gameControllerNotify, JoystickReplaceHandler),
                    Arbiter.ReceiveWithIterator<UpdateAxes>(true, _gameControllerNotify, JoystickUpdateAxesHandler),
                    Arbiter.ReceiveWithIterator<UpdateButtons>(true, _gameControllerNotify, JoystickUpdateButtonsHandler)
                )
            ));

            // Clock messages, including CONNECTED, arrive only through this subscription. A fault
            // is just logged, and Connected then stays false.
            Activate(Arbiter.Choice(_clockPort.Subscribe(_clockNotify),
                delegate(SubscribeResponseType response) { },
                delegate(W3C.Soap.Fault fault) { LogError(fault); }));

            // publish the service to the local Node Directory
            DirectoryInsert();

            // The form is opened last, on the WinForms adapter thread. Its load event comes back
            // through _eventsPort.
            WinFormsServicePort.Post(new RunForm(CreateForm));
        }

        private System.Windows.Forms.Form CreateForm()
        {
            // The form gets the event port, for its load, close and joystick-change events, and
            // the main port, so it can post to this service.
            return new DriveControl(_eventsPort, _mainPort);
        }
        #endregion


        private void NotifyCONNECTED_MSGHandler(clock.CONNECTED_MSG connectedMSG)
        {
            // Repeated CONNECTED messages are ignored, so the form is told about a connection once
            // per connect/disconnect cycle.
            if (!Connected)
            {
                Connected = true;
                _driveControl.ProcessConnectedMSG();
            }
        }

        private void NotifyDISCONNECTED_MSGHandler(clock.DISCONNECTED_MSG disconnectedMSG)
        {
            // A DISCONNECTED that arrives without a prior connect does nothing.
            if (Connected)
            {
                Connected = false;
                _driveControl.ProcessDisconnect();
            }
        }

        private void NotifyINITIALIZED_MSGHandler(clock.INITIALIZED_MSG initializedMSG)
        {
            // Initialization, like start poses below, reaches the form only while connected.
            // Messages that come before CONNECTED or after DISCONNECTED are dropped.
            if (Connected)
            {
                _driveControl.ProcessInitializedMSG();
            }
        }

        private void NotifySTART_POSES_MSGHandler(clock.START_POSES_MSG startPosesMSG)
        {
            if (Connected)
            {
                _driveControl.ProcessStartPosesMSG(startPosesMSG.Body.startPoses);
            }
        }

        private IEnumerator<ITask> NotifyIMAGE_MSGHandler(IMAGE_MSG imageMSG)
        {
            if (Connected)
            {
                // Buffers not marked Valid are skipped even while connected.
                if (imageMSG.Body.Valid)
                {
                    _driveControl.ProcessImageMSG(imageMSG.Body.ImgBuffer);
                }
            }
            yield break;
        }

        private IEnumerator<ITask> RTYPE_MSGHandler(RTYPE_MSG rTypeMSG)
        {
            if (Connected)
            {
                // Robot number and type are passed through as received.
                _driveControl.ProcessRTypeMSG(rTypeMSG.Body.RobotNumber, rTypeMSG.Body.RobotType);
            }
            yield break;
        }


        private IEnumerator<ITask> RSS_MSGHandler(RSS_MSG rssMSG)
        {
            if (Connected)
            {
                // Signal strength and battery life are forwarded together for the given robot.
                _driveControl.ProcessRssMSG(rssMSG.Body.RobotNumber, rssMSG.Body.SignalStrength, rssMSG.Body.BatteryLife);
            }
            yield break;
        }
        
        private IEnumerator<ITask> MAP_UPDATE_MSGHandler(MAP_UPDATE_MSG mapMSG)
        {
            if (Connected)
            {
                // All map fields are forwarded unchanged. Bounds, resolution and robot position
                // are interpreted by the form.
                _driveControl.ProcessMapMSG(
                    mapMSG.Body.robotNumber,
                    mapMSG.Body.mapInfo,
                    mapMSG.Body.xLow,
                    mapMSG.Body.yLow,
                    mapMSG.Body.resolution,
                    mapMSG.Body.xPos,
                    mapMSG.Body.yPos);
            }
            yield break;
        }

        private IEnumerator<ITask> CONNECT_CMDHandler(CONNECT_CMD connectCMD)
        {
            // A connect request is rebroadcast to subscribers only while not yet connected, so
            // repeating it after connecting goes nowhere. The caller is acknowledged in both
            // cases.
            if (!Connected)
            {
                SendNotification<CONNECT_CMD>(_submgrPort, connectCMD);
            }
            connectCMD.ResponsePort.Post(new dssp.DefaultUpdateResponseType());
            yield break;
        }
        
        private IEnumerator<ITask> GET_POSES_CMDHandler(GET_POSES_CMD getPosesCMD)
        {
            // While connected, the command is rebroadcast unchanged to subscribers through the
            // subscription manager and then acknowledged.
            if (Connected)
            {
                SendNotification<GET_POSES_CMD>(_submgrPort, getPosesCMD);
                getPosesCMD.ResponsePort.Post(new dssp.DefaultUpdateResponseType());
            }
            yield break;
        }
        
        private IEnumerator<ITask> INIT_CMDHandler(INIT_CMD initCMD)
        {
            // Same pattern as GET_POSES_CMD: it is rebroadcast and acknowledged only while
            // connected.
            if (Connected)
            {
                SendNotification<INIT_CMD>(_submgrPort, initCMD);
                initCMD.ResponsePort.Post(new dssp.DefaultUpdateResponseType());
            }
            yield break;
        }

        private IEnumerator<ITask> CHVIEW_CMDHandler(CHVIEW_CMD chViewCMD)
        {
            // Same pattern as GET_POSES_CMD.
            if (Connected)
            {
                SendNotification<CHVIEW_CMD>(_submgrPort, chViewCMD);
                chViewCMD.ResponsePort.Post(new dssp.DefaultUpdateResponseType());
            }
            yield break;
        }
        
        private IEnumerator<ITask> WAYPOINT_CMDHandler(WAYPOINT_CMD waypointCMD)
        {
            if (Connected)
            {
                // The whole service state is replaced by the waypoint's GPS body, so the next Get
                // or HttpGet returns it. Outside a connection the state is kept and only the
                // acknowledgement is sent.
                _state = waypointCMD.Body.GPS;
            }
            waypointCMD.ResponsePort.Post(new dssp.DefaultUpdateResponseType());

            yield break;
        }

        /// <summary>
        /// Handles Get requests
        /// </summary>
        /// <param name="get">the request message</param>
        /// <returns></returns>
        private IEnumerator<ITask> GetHandler(Get get)
        {
            // Posts the current state object itself. Get runs concurrently, but the interleave
            // keeps it from overlapping the exclusive WAYPOINT handler that replaces the state.
            get.ResponsePort.Post(_state);
            yield break;
        }

        /// <summary>
        /// Handle HttpGet
        /// </summary>
        /// <param name="httpGet"></param>
        /// <returns></returns>
        IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            // The same state object, wrapped for an HTTP response.
            httpGet.ResponsePort.Post(new HttpResponseType(this._state));
            yield break;
        }

        /// <summary>
        /// Handles Subscribe requests
        /// </summary>
        /// <param name="subscribe">the subscribe request</param>
        /// <returns></returns>
        IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            SubscribeRequestType request = subscribe.Body;
            Console.WriteLine("GUI: Subscribe request from: " + request.Subscriber);
            // Registers the subscriber with the subscription manager and answers the request
            // there. This is what lets later SendNotification calls reach it.
            SubscribeHelper(_submgrPort, request, subscribe.ResponsePort);
            yield break;
        }


        #region Exclusive handlers

        /// <summary>
        /// Default Drop Handler
        /// </summary>
        /// <param name="drop">the drop request</param>
        void DropHandler(DsspDefaultDrop drop)
        {
            if (_driveControl != null)
            {
                // The field is cleared before disposal is queued, so handlers that run later see
                // null rather than a window being torn down. Disposal itself is marshalled onto
                // the window thread.
                DriveControl drive = _driveControl;
                _driveControl = null;
                WinFormsServicePort.FormInvoke(delegate()
                {
                    // The form may already have been disposed by the time this runs on the window
                    // thread.
                    if (!drive.IsDisposed)
                    {
                        drive.Dispose();
                    }
                });
            }
            // Base drop handling runs only after the form has been released, and ends the service.
            base.DefaultDropHandler(drop);
        }

        #endregion

        #region Joystick Handling

        private Choice EnumerateJoysticks()
        {
            // Asks the game controller partner for its controllers and gives the list to the form
            // on the window thread; a fault is only logged. It is returned as a Choice so that
            // OnLoadHandler can yield on it and wait for the reply.
            return Arbiter.Choice(
                _gameControllerPort.GetControllers(new GetControllersRequest()),

                delegate(GetControllersResponse response)
                {
                    // _driveControl is read when the reply arrives, not when the request was sent.
                    WinFormsServicePort.FormInvoke(delegate() { this._driveControl.ReplaceJoystickList(response.Controllers); });
                },

                delegate(W3C.Soap.Fault fault)
                { LogError(fault); }
            );
        }

        // Subscribe To Joystick Device
        private Choice SubscribeToJoystick()
        {
            // The response needs no handling, because controller changes arrive afterwards on
            // _gameControllerNotify.
            return Arbiter.Choice(
                _gameControllerPort.Subscribe(_gameControllerNotify),

                delegate(SubscribeResponseType response)
                {
                    // Do nothing. We'll get notified when the joystick changes.
                },

                delegate(W3C.Soap.Fault fault)
                { LogError(fault); }
            );
        }

        private IEnumerator<ITask> JoystickReplaceHandler(Replace replace)
        {
            DriveControl drive = _driveControl;   // the drop handler may clear the field before the window thread runs this
            if (drive != null)
                WinFormsServicePort.FormInvoke(delegate()
                {
                    // A Replace carries a full controller snapshot, so buttons and axes are
                    // refreshed together.
                    drive.UpdateJoystickButtons(replace.Body.Buttons);
                    drive.UpdateJoystickAxes(replace.Body.Axes);
                });

            yield break;
        }

        private IEnumerator<ITask> JoystickUpdateAxesHandler(UpdateAxes update)
        {
            // Copied into a local for the same reason as in JoystickReplaceHandler.
            DriveControl drive = _driveControl;
            if (drive != null)
                WinFormsServicePort.FormInvoke(delegate()
                {
                    drive.UpdateJoystickAxes(update.Body);
                });

            yield break;
        }

        private IEnumerator<ITask> JoystickUpdateButtonsHandler(UpdateButtons update)
        {
            // Same local copy, so the delegate never reads a field that the drop handler has since
            // cleared.
            DriveControl drive = _driveControl;
            if (drive != null)
                WinFormsServicePort.FormInvoke(delegate()
                {
                    drive.UpdateJoystickButtons(update.Body);
                });

            yield break;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Changes the joystick we're listening to, gets run in response to a message from DriveControl
        /// </summary>
        /// <param name="onChangeJoystick">The joystick to change to (the value of replace.Body.ControllerId)</param>
        /// <returns></returns>
        IEnumerator<ITask> OnChangeJoystickHandler(OnChangeJoystick onChangeJoystick)
        {
            // Events from any form other than the current one are ignored, so a stale window
            // cannot switch the controller.
            if (onChangeJoystick.DriveControl == _driveControl)
                Activate(Arbiter.Choice(
                    _gameControllerPort.ChangeController(onChangeJoystick.Joystick),

                    delegate(DefaultUpdateResponseType response)
                    {
                        // Logged only after the partner confirms the change; a fault goes to the
                        // error branch instead.
                        LogInfo("Changed Joystick");
                    },

                    delegate(W3C.Soap.Fault f)
                    {
                        LogError(null, "Unable to change Joystick", f);
                    }
                ));
            yield break;
        }

        /// <summary>
        /// Handles the OnLoad event in DriveControl
        /// </summary>
        /// <param name="onLoad">The OnLoad event</param>
        /// <returns></returns>
        IEnumerator<ITask> OnLoadHandler(OnLoad onLoad)
        {
            // Stores the form instance that every other handler works with. This handler is
            // exclusive, so no other exclusive handler runs while the field is being set.
            _driveControl = onLoad.DriveControl;

            LogInfo("Loaded Form");

            // Yielding waits for the controller list before subscribing, so the form's joystick
            // list is filled before notifications start. The exclusive lock is held until both
            // steps finish.
            yield return this.EnumerateJoysticks();

            yield return this.SubscribeToJoystick();
        }

        /// <summary>
        /// Handles the OnClosed event in DriveControl
        /// </summary>
        /// <param name="onClosed">The OnClosed event</param>
        void OnClosedHandler(OnClosed onClosed)
        {
            // Only a close from the current form tears the service down. The form is told to
            // close, then a drop is posted to this service's own main port, which DropHandler
            // handles as teardown.
            if (onClosed.DriveControl == _driveControl)
            {
                _driveControl.CloseForm();
                _mainPort.Post(new DsspDefaultDrop(DropRequestType.Instance));
            }
        }

        #endregion
    }
}
