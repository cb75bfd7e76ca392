/*
 * Hosts a Windows Forms drive window as a DSS service and relays traffic between that window, an
 * AirRobotController partner named "Clock" and a game controller partner. At start it registers
 * its receivers, subscribes to the clock partner, inserts itself into the directory and asks the
 * WinForms adapter to build the form. The form reports its lifecycle and user actions on the
 * events port, and commands on the main port. Commands go out to this service's subscribers. Robot
 * notifications are written into the form's fields under the form's lock objects, gated by a
 * Connected flag that only the clock's connect and disconnect notifications change.
 */
namespace Microsoft.Robotics.Services.RoboCupGUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;


    using Microsoft.Ccr.Adapters.WinForms;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.ServiceModel.DsspServiceBase;
    using Microsoft.Dss.Services.Constructor;
    using Microsoft.Dss.Services.Directory;
    using Microsoft.Dss.Services.SubscriptionManager;

    using xml = System.Xml;
    using global::Robotics.AirRobotController.Proxy;

    using W3C.Soap;

    using Microsoft.Robotics.Services.GameController.Proxy;

    /// <summary>
    /// Service contract class. Only one instance may exist because the main port disallows multiple
    /// instances.
    /// </summary>
    [DisplayName("RoboCup GUI")]
    [Description("Provides access to a simple Windows UI for interacting with sensor and actuator services.\n(Partner with the 'Game Controller' service.)")]
    [Contract(Contract.Identifier)]
    class RoboCupGUIService : DsspServiceBase
    {
        // Service State
        private RoboCupGUIState _state = new RoboCupGUIState();

        /// <summary>
        /// The live form. OnLoadHandler sets it and DropHandler sets it back to null, so it is null
        /// before the form loads and after a drop.
        /// </summary>
        private DriveControl _driveControl;

        /// <summary>
        /// Main Service Port
        /// </summary>
        [ServicePort("/robocupgui", AllowMultipleInstances = false)]
        private RoboCupGUIOperations _mainPort = new RoboCupGUIOperations();

        /// <summary>
        /// Subscription Management Port
        /// </summary>
        [Partner("SubMgr", Contract = Microsoft.Dss.Services.SubscriptionManager.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();

        /// <summary>
        /// UAV Port
        /// </summary>
        [Partner("Clock", Contract = global::Robotics.AirRobotController.Proxy.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private AirRobotControllerOperations _clockPort = new AirRobotControllerOperations();
        /// <summary>
        /// Receives the notifications from the clock subscription made in Start; the clock handlers
        /// in the exclusive group listen here.
        /// </summary>
        private AirRobotControllerOperations _clockNotify = new AirRobotControllerOperations();

        /// <summary>
        /// Game Controller Port
        /// </summary>
        [Partner("GameController", Contract = Microsoft.Robotics.Services.GameController.Proxy.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations _gameControllerPort = new Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations();
        /// <summary>
        /// Target of the game controller subscription made after the form loads; the Replace,
        /// UpdateAxes and UpdateButtons receivers listen on it.
        /// </summary>
        private Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations _gameControllerNotify = new Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations();

        /// <summary>
        /// Joystick shutdown port
        /// </summary>
        private Port<Shutdown> _gameControllerShutdown = new Port<Shutdown>();

        // Port for DriveControl events
        private DriveControlEvents _eventsPort = new DriveControlEvents();

        /// <summary>
        /// Whether the clock partner has reported a connection. Only the exclusive CONNECTED_MSG
        /// and DISCONNECTED_MSG handlers write it, so writes never overlap with the other exclusive
        /// handlers that read it.
        /// </summary>
        private bool Connected = false;

        /// <summary>
        /// Service Constructor
        /// </summary>
        public RoboCupGUIService(DsspServiceCreationPort pCreate)
            : base(pCreate)
        {
        }

        /// <summary>
        /// Service start
        /// </summary>
        protected override void Start()
        {
            // Drop is a teardown receiver, so it runs alone and ends the interleave. Anything that
            // changes Connected, _state or _driveControl, and every command, is exclusive. Reads
            // of state, subscriptions, joystick notifications and OnConnect can run concurrently.
            Activate(
                Arbiter.Interleave(
                    new TeardownReceiverGroup
                    (
                        Arbiter.Receive<DsspDefaultDrop>(false, _mainPort, DropHandler)
                    ),
                    new ExclusiveReceiverGroup
                    (
                        Arbiter.ReceiveWithIterator<OnLoad>(true, _eventsPort, OnLoadHandler),
                        Arbiter.Receive<OnClosed>(true, _eventsPort, OnClosedHandler),
                        Arbiter.ReceiveWithIterator<OnChangeJoystick>(true, _eventsPort, OnChangeJoystickHandler),

                        Arbiter.ReceiveWithIterator<CONNECT_CMD>(true, _mainPort, CONNECT_CMDHandler),
                        Arbiter.ReceiveWithIterator<DISCONNECT_CMD>(true, _mainPort, DISCONNECT_CMDHandler),
                        Arbiter.ReceiveWithIterator<GET_POSES_CMD>(true, _mainPort, GET_POSES_CMDHandler),
                        Arbiter.ReceiveWithIterator<INIT_CMD>(true, _mainPort, INIT_CMDHandler),
                        Arbiter.ReceiveWithIterator<WAYPOINT_CMD>(true, _mainPort, WAYPOINT_CMDHandler),

                        Arbiter.Receive<global::Robotics.AirRobotController.Proxy.CONNECTED_MSG>(true, _clockNotify, NotifyCONNECTED_MSGHandler),
                        Arbiter.Receive<global::Robotics.AirRobotController.Proxy.DISCONNECTED_MSG>(true, _clockNotify, NotifyDISCONNECTED_MSGHandler),
                        Arbiter.Receive<global::Robotics.AirRobotController.Proxy.START_POSES_MSG>(true, _clockNotify, NotifySTART_POSES_MSGHandler),
                        Arbiter.Receive<global::Robotics.AirRobotController.Proxy.INITIALIZED_MSG>(true, _clockNotify, NotifyINITIALIZED_MSGHandler),
                        Arbiter.ReceiveWithIterator<STA_MSG>(true, _mainPort, NotifySTA_MSGHandler),
                        Arbiter.Receive<global::Robotics.AirRobotController.Proxy.MIS_STA_MSG>(true, _clockNotify, NotifyMIS_STA_MSGHandler),
                        Arbiter.ReceiveWithIterator<GPS_MSG>(true, _mainPort, NotifyGPS_MSGHandler),
                        Arbiter.ReceiveWithIterator<IMAGE_MSG>(true, _mainPort, NotifyIMAGE_MSGHandler)
                    ),
                    new ConcurrentReceiverGroup
                    (
                        Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler),
                        Arbiter.ReceiveWithIterator<Get>(true, _mainPort, GetHandler),
                        Arbiter.ReceiveWithIterator<HttpGet>(true, _mainPort, HttpGetHandler),
                        Arbiter.ReceiveWithIterator<Subscribe>(true, _mainPort, SubscribeHandler),

                        Arbiter.ReceiveWithIterator<Robotics.Services.GameController.Proxy.Replace>(true, _gameControllerNotify, JoystickReplaceHandler),
                        Arbiter.ReceiveWithIterator<UpdateAxes>(true, _gameControllerNotify, JoystickUpdateAxesHandler),
                        Arbiter.ReceiveWithIterator<UpdateButtons>(true, _gameControllerNotify, JoystickUpdateButtonsHandler),

                        Arbiter.ReceiveWithIterator<OnConnect>(true, _eventsPort, OnConnectHandler)
                    )
                )
            );

            // Listen to the Clock AirRobotController
            Activate(Arbiter.Choice(_clockPort.Subscribe(_clockNotify),
                delegate(SubscribeResponseType response) { },
                delegate(W3C.Soap.Fault fault) { LogError(fault); }));

            // Registers this service in the local directory so other services can find it.
            DirectoryInsert();

            // RunForm makes the WinForms adapter call CreateForm on its UI thread, and the form
            // then reports OnLoad on the events port.
            WinFormsServicePort.Post(new RunForm(CreateForm));

        }

        /// <summary>
        /// Runs on the WinForms thread. The form receives the events port for lifecycle and user
        /// events and the main port for commands.
        /// </summary>
        private Form CreateForm()
        {
            return new DriveControl(_eventsPort, _mainPort);
        }

        #region ClockNotifyHandlers
        /// <summary>
        /// Acts only on a transition from disconnected to connected, so a repeated CONNECTED_MSG is
        /// ignored. The form is called directly here rather than through FormInvoke.
        /// </summary>
        void NotifyCONNECTED_MSGHandler(global::Robotics.AirRobotController.Proxy.CONNECTED_MSG connectedMSG)
        {
            if (!Connected)
            {
                Connected = true;
                _driveControl.ProcessConnectedMSG();
            }
        }

        /// <summary>
        /// Acts only on a transition from connected to disconnected. The form update is marshalled
        /// to the UI thread with FormInvoke.
        /// </summary>
        void NotifyDISCONNECTED_MSGHandler(global::Robotics.AirRobotController.Proxy.DISCONNECTED_MSG disconnectedMSG)
        {
            if (Connected)
            {
                Connected = false;
                WinFormsServicePort.FormInvoke(delegate { _driveControl.ProcessDisconnect(); });
            }
        }

        /// <summary>
        /// Ignored unless connected. Otherwise it logs the robot reported in the message and passes
        /// it to the form.
        /// </summary>
        void NotifyINITIALIZED_MSGHandler(global::Robotics.AirRobotController.Proxy.INITIALIZED_MSG initializedMSG)
        {
            if (Connected)
            {
                System.Console.WriteLine("GUI: Got INITIALIZEDMSG notification from Controller: " + initializedMSG.Body.Robot);
                _driveControl.ProcessInitializedMSG(initializedMSG.Body.Robot);
            }
        }

        /// <summary>
        /// The pose array is stored and processed inside the form's startPoseLock, so code holding
        /// the same lock sees the new value together with its processing.
        /// </summary>
        void NotifySTART_POSES_MSGHandler(global::Robotics.AirRobotController.Proxy.START_POSES_MSG startPosesMSG)
        {
            if (Connected)
            {
                lock (_driveControl.startPoseLock)
                {
                    _driveControl.startPoses = startPosesMSG.Body.startPoses;
                    _driveControl.ProcessStartPosesMSG();
                }
            }
        }

        /// <summary>
        /// Taken from the main port rather than the clock notification port. It stores the status
        /// under botStatusLock and processes it there, only while connected.
        /// </summary>
        IEnumerator<ITask> NotifySTA_MSGHandler(STA_MSG staMSG)
        {
            if (Connected)
            {
                lock (_driveControl.botStatusLock)
                {
                    _driveControl.botStatus = staMSG.Body.botStatus;
                    _driveControl.ProcessStaMSG();
                }
            }
            yield break;
        }

        /// <summary>
        /// Same pattern as the pose handler, but the mission package goes into misStatus under
        /// misStatusLock.
        /// </summary>
        void NotifyMIS_STA_MSGHandler(global::Robotics.AirRobotController.Proxy.MIS_STA_MSG misStaMSG)
        {
            if (Connected)
            {
                lock (_driveControl.misStatusLock)
                {
                    _driveControl.misStatus = misStaMSG.Body.misPkg;
                    _driveControl.ProcessMisStaMSG();
                }
            }
        }

        /// <summary>
        /// Taken from the main port. While connected, it replaces the form's gps value under
        /// gpsLock and processes it before the lock is released.
        /// </summary>
        IEnumerator<ITask> NotifyGPS_MSGHandler(GPS_MSG gpsMSG)
        {
            if (Connected)
            {
                lock (_driveControl.gpsLock)
                {
                    _driveControl.gps = gpsMSG.Body.gps;
                    _driveControl.ProcessGPSMSG();
                }
            }
            yield break;
        }

        /// <summary>
        /// Taken from the main port. The JPEG is copied only when the message is marked valid, so
        /// an invalid message leaves the previous image in place. ProcessImageMSG is still called
        /// with the flag either way.
        /// </summary>
        IEnumerator<ITask> NotifyIMAGE_MSGHandler(IMAGE_MSG imageMSG)
        {
            if (Connected)
            {
                lock (_driveControl.jpegImageBufferLock)
                {
                    if (imageMSG.Body.Valid)
                    {
                        _driveControl.jpegImage = imageMSG.Body.JPEG;
                    }
                    _driveControl.ProcessImageMSG(imageMSG.Body.Valid);
                }
            }
            yield break;
        }
        #endregion

        #region MainService Operations
        /// <summary>
        /// While disconnected, the command is forwarded to this service's subscribers. A reply is
        /// always posted, so the sender gets a response even when nothing was forwarded.
        /// </summary>
        IEnumerator<ITask> CONNECT_CMDHandler(CONNECT_CMD connectCMD)
        {
            if (!Connected)
            {
                SendNotification<CONNECT_CMD>(_submgrPort, connectCMD);
            }
            connectCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Mirror of the connect command: forwarded only while connected, and always answered.
        /// </summary>
        IEnumerator<ITask> DISCONNECT_CMDHandler(DISCONNECT_CMD disconnectCMD)
        {
            if (Connected)
            {
                SendNotification<DISCONNECT_CMD>(_submgrPort, disconnectCMD);
            }
            disconnectCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Forwarded only while connected. Unlike CONNECT_CMD, the reply is also posted only while
        /// connected.
        /// </summary>
        IEnumerator<ITask> GET_POSES_CMDHandler(GET_POSES_CMD getPosesCMD)
        {
            if (Connected)
            {
                SendNotification<GET_POSES_CMD>(_submgrPort, getPosesCMD);
                getPosesCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            }
            yield break;
        }

        /// <summary>
        /// Same as GET_POSES_CMD: logged, forwarded and answered only while connected.
        /// </summary>
        IEnumerator<ITask> INIT_CMDHandler(INIT_CMD initCMD)
        {
            if (Connected)
            {
                System.Console.WriteLine("GUI: Sending INIT_CMD...");
                SendNotification<INIT_CMD>(_submgrPort, initCMD);
                initCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            }
            yield break;
        }
        /// <summary>
        /// While connected, the whole service state is replaced by the GPS value in the message
        /// body, and Get and HttpGet return that value afterwards. A reply is always posted.
        /// </summary>
        IEnumerator<ITask> WAYPOINT_CMDHandler(WAYPOINT_CMD waypointCMD)
        {
            if (Connected)
            {
                _state = waypointCMD.Body.GPS;
            }
            waypointCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Returns the current state object itself. It may be the value last set by a waypoint
        /// command.
        /// </summary>
        IEnumerator<ITask> GetHandler(Get get)
        {
            get.ResponsePort.Post(_state);
            yield break;
        }

        IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            httpGet.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        }

        /// <summary>
        /// Logs the subscriber and hands the request to the subscription manager. Notifications
        /// sent by the command handlers reach every subscriber registered here.
        /// </summary>
        IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            System.Console.WriteLine("GUI: Subscribe request from: " + subscribe.Body.Subscriber);
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
            yield break;
        }

        /// <summary>
        /// Reached from a direct drop or from OnClosedHandler posting a drop to the main port. The
        /// field is cleared before the form is disposed so later handlers see null. Disposal runs
        /// on the UI thread and is skipped if the form is already disposed.
        /// </summary>
        private void DropHandler(DsspDefaultDrop drop)
        {
            if (_driveControl != null)
            {
                DriveControl drive = _driveControl;
                _driveControl = null;
                WinFormsServicePort.FormInvoke(
                    delegate()
                    {
                        if (!drive.IsDisposed)
                        {
                            drive.Dispose();
                        }
                    });
            }
            base.DefaultDropHandler(drop);
        }

        /// <summary>
        /// Enumerate joysticks
        /// </summary>
        Choice EnumerateJoysticks()
        {
            // Returns the Choice without activating it; OnLoadHandler yields it. On success the
            // form's joystick list is refreshed on the UI thread, and on a fault only an error is
            // logged.
            return Arbiter.Choice(
                _gameControllerPort.GetControllers(new Robotics.Services.GameController.Proxy.GetControllersRequest()),
                delegate(Robotics.Services.GameController.Proxy.GetControllersResponse response)
                {
                    // refresh drop-list
                    WinFormsServicePort.FormInvoke(
                        delegate()
                        {
                            _driveControl.ReplaceJoystickList(response.Controllers);
                        });
                },
                delegate(W3C.Soap.Fault fault)
                {
                    LogError(fault);
                }
            );
        }

        /// <summary>
        /// Subscribe to the Game Controller
        /// </summary>
        Choice SubscribeToJoystick()
        {
            // subscribe to joystick events
            return Arbiter.Choice(
                _gameControllerPort.Subscribe(_gameControllerNotify),
                delegate(SubscribeResponseType response)
                {
                },
                delegate(W3C.Soap.Fault fault)
                {
                    // Subscribes _gameControllerNotify, so joystick state starts arriving at the
                    // Replace, UpdateAxes and UpdateButtons handlers. A fault is logged and no
                    // retry is made.
                    LogError(fault);
                }
                );
        }

        /// <summary>
        /// A full replace sets buttons first, then axes, both in one UI-thread call.
        /// </summary>
        IEnumerator<ITask> JoystickReplaceHandler(Robotics.Services.GameController.Proxy.Replace replace)
        {
            DriveControl drive = _driveControl;   // the drop handler may clear the field before the window thread runs this
            if (drive != null)
            {
                MethodInvoker action = delegate()
                {
                    drive.UpdateJoystickButtons(replace.Body.Buttons);
                    drive.UpdateJoystickAxes(replace.Body.Axes);
                };

                WinFormsServicePort.FormInvoke(action);
            }
            yield break;
        }

        /// <summary>
        /// Same null-safe pattern as the replace handler, updating only the axes.
        /// </summary>
        IEnumerator<ITask> JoystickUpdateAxesHandler(UpdateAxes update)
        {
            DriveControl drive = _driveControl;
            if (drive != null)
            {
                MethodInvoker action = delegate()
                {
                    drive.UpdateJoystickAxes(update.Body);
                };

                WinFormsServicePort.FormInvoke(action);
            }
            yield break;
        }

        /// <summary>
        /// Same null-safe pattern, updating only the buttons.
        /// </summary>
        IEnumerator<ITask> JoystickUpdateButtonsHandler(UpdateButtons update)
        {
            DriveControl drive = _driveControl;
            if (drive != null)
            {
                MethodInvoker action = delegate()
                {
                    drive.UpdateJoystickButtons(update.Body);
                };

                WinFormsServicePort.FormInvoke(action);
            }
            yield break;
        }
        #endregion

        #region Winform View-Forwarded Operations

        /// <summary>
        /// The identity check ignores events from any form other than the current one, such as a
        /// form left over after a drop. The change request goes to the game controller, and its
        /// outcome is only logged.
        /// </summary>
        IEnumerator<ITask> OnChangeJoystickHandler(OnChangeJoystick onChangeJoystick)
        {
            if (onChangeJoystick.DriveControl == _driveControl)
            {
                Activate(
                    Arbiter.Choice(
                        _gameControllerPort.ChangeController(onChangeJoystick.Joystick),
                        delegate(DefaultUpdateResponseType response)
                        {
                            LogInfo("Changed Joystick");
                        },
                        delegate(W3C.Soap.Fault f)
                        {
                            LogError(null, "Unable to change Joystick", f);
                        }
                    )
                );
            }
            yield break;
        }

        /// <summary>
        /// Takes its form reference from the event; this is where _driveControl is first set. It
        /// then yields to the joystick enumeration and afterwards to the joystick subscription, so
        /// the subscription is requested only after the enumeration reply or fault.
        /// </summary>
        IEnumerator<ITask> OnLoadHandler(OnLoad onLoad)
        {
            _driveControl = onLoad.DriveControl;
            LogInfo("Loaded Form");
            yield return EnumerateJoysticks();
            yield return SubscribeToJoystick();
        }

        /// <summary>
        /// Closing the current form shuts the whole service down: CloseForm runs, then a drop is
        /// posted to the service's own main port for the teardown receiver to handle.
        /// </summary>
        void OnClosedHandler(OnClosed onClosed)
        {
            if (onClosed.DriveControl == _driveControl)
            {
                _driveControl.CloseForm();
                _mainPort.Post(new DsspDefaultDrop(DropRequestType.Instance));
            }
        }

        IEnumerator<ITask> OnConnectHandler(OnConnect onConnect)
        {
            if (onConnect.DriveControl == _driveControl)
            {
                // create URI for partner
                UriBuilder builder = new UriBuilder(onConnect.Service);
                builder.Scheme = new Uri(this.ServiceInfo.Service).Scheme;
                DirectoryPort directory = ServiceForwarder<DirectoryPort>(builder.Uri);

                // get list of services
                Microsoft.Dss.Services.Directory.Get get = new Microsoft.Dss.Services.Directory.Get();
                directory.Post(get);
                ServiceInfoType[] list = null;
                yield return Arbiter.Choice(
                  get.ResponsePort,
                    delegate(GetResponseType response)
                    {
                        list = response.RecordList;
                    },
                    delegate(W3C.Soap.Fault fault)
                    {
                        list = new ServiceInfoType[0];
                        LogError(fault);
                    }
                );
            }
            yield break;
        }

        /// <summary>
        /// Handles a request from the current form to start a service. If a constructor URI is
        /// given, it asks that constructor to create a service of the given contract and waits for
        /// the reply. On success it keeps the new service's URI; on a fault it only logs the error.
        /// </summary>
        IEnumerator<ITask> OnStartServiceHandler(OnStartService onStartService)
        {
            if (onStartService.DriveControl == _driveControl)
            {
                if (onStartService.Constructor != null)
                {
                    // get constructor
                    ConstructorPort constructor = ServiceForwarder<ConstructorPort>(onStartService.Constructor);

                    // create service
                    ServiceInfoType info = new ServiceInfoType(onStartService.Contract);
                    Create create = new Create(info);
                    constructor.Post(create);

                    // wait for results of create
                    string service = null;
                    yield return Arbiter.Choice(
                        create.ResponsePort,
                        delegate(CreateResponse response)
                        {
                            service = response.Service;
                        },
                        delegate(W3C.Soap.Fault fault)
                        {
                            LogError(fault);
                        }
                    );
                }
            }
            yield break;
        }
        #endregion
    }
}
