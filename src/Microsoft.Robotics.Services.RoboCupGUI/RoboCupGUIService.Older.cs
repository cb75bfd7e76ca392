/*
 * Runs a DSS service that shows a Windows Forms drive-control window and relays traffic between
 * it, an air robot controller partner registered as "Clock", and a game controller partner. The
 * form is built with both the events port and the main port. UI events (load, close, joystick
 * change) arrive on the events port. Commands the form posts on the main port are forwarded to
 * subscribers through the subscription manager. Status notifications from the controller, and the
 * status, GPS and image messages on the main port, are copied into fields of the form under the
 * form's locks. The Connected flag, changed only by the controller's connect and disconnect
 * notifications, gates the forwarding and the copying. Closing the form drops the service, and the
 * drop disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;

using Microsoft.Dss.Core.DsspHttp;

using xml = System.Xml;

using generic = System.Collections.Generic;

using Xml = System.Xml;

using System.Windows.Forms;
using Robotics.AirRobotController.Proxy;

using clock = Robotics.AirRobotController.Proxy;


namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// Service attributes used by DSS tooling; the contract URI identifies this service's message
    /// types to partners and subscribers.
    /// </summary>
    [DisplayName("RoboCup GUI")]
    [Description("Provides access to a simple Windows UI for interacting with sensor and actuator services.\n" +
        "(Partner with the 'Game Controller' service.)")]
    [Contract("http://schemas.microsoft.com/robotics/2008/01/robocupgui.html")]
    class RoboCupGUIService : DsspServiceBase
    {
        /// <summary>
        /// The window being driven; it is null until the form posts OnLoad and is set back to null
        /// by DropHandler.
        /// </summary>
        DriveControl _driveControl;

        /// <summary>
        /// Returned as-is by Get and HttpGet, and replaced wholesale by WAYPOINT_CMD while
        /// connected.
        /// </summary>
        RoboCupGUIState _state = new RoboCupGUIState();

        /// <summary>
        /// Only one instance of this service may run, at the /robocupgui path.
        /// </summary>
        [ServicePort("/robocupgui", AllowMultipleInstances = false)]
        RoboCupGUIOperations _mainPort = new RoboCupGUIOperations();

        /// <summary>
        /// Holds the subscribers that receive the commands forwarded by the main-port command
        /// handlers via SendNotification.
        /// </summary>
        [Partner("SubMgr", Contract = "http://schemas.microsoft.com/xw/2005/01/subscriptionmanager.html", CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();

        /// <summary>
        /// Requests go out on _clockPort, while _clockNotify receives that partner's notifications
        /// once Start has subscribed it.
        /// </summary>
        [Partner("Clock", Contract = "http://schemas.tempuri.org/2008/04/airrobotcontroller.html", CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        clock.AirRobotControllerOperations _clockPort = new clock.AirRobotControllerOperations();
        clock.AirRobotControllerOperations _clockNotify = new clock.AirRobotControllerOperations();

        /// <summary>
        /// Joystick partner: _gameControllerPort is used to list, subscribe to and change
        /// controllers, and _gameControllerNotify receives the Replace, UpdateAxes and
        /// UpdateButtons notifications.
        /// </summary>
        [Partner("GameController", Contract = "http://schemas.microsoft.com/robotics/2006/09/gamecontroller.html", CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations _gameControllerPort = new Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations();
        Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations _gameControllerNotify = new Microsoft.Robotics.Services.GameController.Proxy.GameControllerOperations();
        Port<Shutdown> _gameControllerShutdown = new Port<Shutdown>();

        /// <summary>
        /// The form posts OnLoad, OnClosed and OnChangeJoystick here; all three run as exclusive
        /// handlers.
        /// </summary>
        DriveControlEvents _eventsPort = new DriveControlEvents();

        /// <summary>
        /// Read and written only by exclusive handlers, so the interleave serializes every access
        /// and no lock is needed.
        /// </summary>
        bool Connected = false;

        public RoboCupGUIService(DsspServiceCreationPort creationPort)
            : base(creationPort)
        {
        }


        /// <summary>
        /// When this service starts it also subscribes
        /// to the air robot controller service
        /// </summary>
        protected override void Start()
        {
            // The exclusive group serializes every handler that touches Connected, _driveControl
            // or _state. Concurrent handlers never run alongside an exclusive one, so Get cannot
            // observe _state halfway through a WAYPOINT_CMD. For iterator handlers, the exclusive
            // lock is held until the iterator finishes. Drop runs last as teardown.
            Activate(Arbiter.Interleave(

			new TeardownReceiverGroup
			{
				Arbiter.Receive<DsspDefaultDrop>(
					false,
					_mainPort,
					DropHandler),
			},
            new ExclusiveReceiverGroup(
	        Arbiter.ReceiveWithIterator<OnLoad>(
		    true,
			_eventsPort,
			OnLoadHandler),
		Arbiter.Receive<OnClosed>(
			true,
			_eventsPort,
			OnClosedHandler),
        Arbiter.ReceiveWithIterator<OnChangeJoystick>(
			true,
			_eventsPort,
			OnChangeJoystickHandler),

		Arbiter.ReceiveWithIterator<CONNECT_CMD>(
			true,
			_mainPort,
			CONNECT_CMDHandler),

        Arbiter.ReceiveWithIterator<GET_POSES_CMD>(
			true,
			_mainPort,
			GET_POSES_CMDHandler),


                Arbiter.ReceiveWithIterator<INIT_CMD>(
			true,
			_mainPort,
			INIT_CMDHandler),


                Arbiter.ReceiveWithIterator<WAYPOINT_CMD>(
			true,
			_mainPort,
			WAYPOINT_CMDHandler),


                Arbiter.Receive<clock.CONNECTED_MSG>(
			true,
			_clockNotify,
			NotifyCONNECTED_MSGHandler),

                Arbiter.Receive<clock.DISCONNECTED_MSG>(
			true,
			_clockNotify,
			NotifyDISCONNECTED_MSGHandler),

                 Arbiter.Receive<clock.START_POSES_MSG>(
			true,
			_clockNotify,
			NotifySTART_POSES_MSGHandler),

                 Arbiter.Receive<clock.INITIALIZED_MSG>(
			true,
			_clockNotify,
			NotifyINITIALIZED_MSGHandler),

                 Arbiter.ReceiveWithIterator<STA_MSG>(
			true,
			_mainPort,
			NotifySTA_MSGHandler),


                 Arbiter.Receive<clock.MIS_STA_MSG>(
			true,
			_clockNotify,
			NotifyMIS_STA_MSGHandler),


                 Arbiter.ReceiveWithIterator<GPS_MSG>(
			true,
			_mainPort,
			NotifyGPS_MSGHandler),

                 Arbiter.ReceiveWithIterator<IMAGE_MSG>(
			true,
			_mainPort,
			NotifyIMAGE_MSGHandler)


   ),


   new ConcurrentReceiverGroup
   {
	   Arbiter.Receive<DsspDefaultLookup>(
		true,
		_mainPort,
		DefaultLookupHandler),
	   Arbiter.ReceiveWithIterator<Get>(
		true,
		_mainPort,
		GetHandler),
    Arbiter.ReceiveWithIterator<HttpGet>(
		true,
		_mainPort,
		HttpGetHandler),
    Arbiter.ReceiveWithIterator<Subscribe>(
		true,
		_mainPort,
		SubscribeHandler),

   Arbiter.ReceiveWithIterator<Microsoft.Robotics.Services.GameController.Proxy.Replace>(
	true,
	_gameControllerNotify,
	JoystickReplaceHandler),
    Arbiter.ReceiveWithIterator<Microsoft.Robotics.Services.GameController.Proxy.UpdateAxes>(
	true,
	_gameControllerNotify,
	JoystickUpdateAxesHandler),

    Arbiter.ReceiveWithIterator<Microsoft.Robotics.Services.GameController.Proxy.UpdateButtons>(
	true,
	_gameControllerNotify,
	JoystickUpdateButtonsHandler)
    }
    )
        );

            // Subscribe to the air robot controller
            _clockPort.Subscribe(_clockNotify);


            // Handlers are activated and the partner subscription is posted before the service is
            // announced, so messages arriving right after registration find receivers.
            base.DirectoryInsert();

            // Display the user interface for the robot
            WinFormsServicePort.Post(new RunForm(new WinFormConstructor(CreateForm)));
        }


        /// <summary>
        /// Create an instance of the user interface class for this partner
        /// </summary>
        /// <returns></returns>
        private Form CreateForm()
        {
            // Create a new form instance with a reference to the events port
            // and the main port
            return new DriveControl(_eventsPort, _mainPort);
        }


        /// <summary>
        /// Acts only on a false-to-true change, so a repeated CONNECTED_MSG does not re-notify the
        /// form.
        /// </summary>
        private void NotifyCONNECTED_MSGHandler(clock.CONNECTED_MSG connectedMSG)
        {
            if (Connected == false)
            {
                Connected = true;
                _driveControl.ProcessConnectedMSG();
            }
        }


        /// <summary>
        /// Mirrors the connect handler: only a true-to-false change reaches the form.
        /// </summary>
        private void NotifyDISCONNECTED_MSGHandler(clock.DISCONNECTED_MSG disconnectedMSG)
        {
            if (Connected == true)
            {
                Connected = false;
                _driveControl.ProcessDisconnect();
            }
        }

        /// <summary>
        /// Initialization results are ignored while disconnected; the robot field of the body is
        /// passed straight to the form.
        /// </summary>
        private void NotifyINITIALIZED_MSGHandler(clock.INITIALIZED_MSG initializedMSG)
        {
            if (Connected == true)
            {
                _driveControl.ProcessInitializedMSG(initializedMSG.Body.Robot);
            }
        }

        /// <summary>
        /// The assignment and the form's processing call both happen inside the form's
        /// startPoseLock, so code holding that lock never sees startPoses change partway through
        /// processing.
        /// </summary>
        private void NotifySTART_POSES_MSGHandler(clock.START_POSES_MSG startPosesMSG)
        {
            if (Connected == true)
            {
                lock (_driveControl.startPoseLock)
                {
                    _driveControl.startPoses = startPosesMSG.Body.startPoses;
                    _driveControl.ProcessStartPosesMSG();
                }
            }
        }


        /// <summary>
        /// Unlike the controller notifications, STA_MSG arrives on the main port. It is an iterator
        /// only to fit ReceiveWithIterator and yields nothing.
        /// </summary>
        IEnumerator<ITask> NotifySTA_MSGHandler(STA_MSG staMSG)
        {
            if (Connected == true)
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
        /// Same pattern as the start-pose handler: the mission status package is stored and
        /// processed under misStatusLock.
        /// </summary>
        private void NotifyMIS_STA_MSGHandler(clock.MIS_STA_MSG misStaMSG)
        {
            if (Connected == true)
            {
                lock (_driveControl.misStatusLock)
                {
                    _driveControl.misStatus = misStaMSG.Body.misPkg;
                    _driveControl.ProcessMisStaMSG();
                }
            }
        }

        /// <summary>
        /// GPS data arrives on the main port and is stored and processed under gpsLock.
        /// </summary>
        private IEnumerator<ITask> NotifyGPS_MSGHandler(GPS_MSG gpsMSG)
        {
            if (Connected == true)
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
        /// The frame buffer is replaced only when Valid is true. ProcessImageMSG is still called
        /// with the flag, so on an invalid frame the form is told but keeps its previous jpegImage.
        /// </summary>
        private IEnumerator<ITask> NotifyIMAGE_MSGHandler(IMAGE_MSG imageMSG)
        {
            if (Connected == true)
            {
                lock (_driveControl.jpegImageBufferLock)
                {
                    if (imageMSG.Body.Valid == true)
                    {
                        _driveControl.jpegImage = imageMSG.Body.JPEG;
                    } 
                    _driveControl.ProcessImageMSG(imageMSG.Body.Valid);
                }
            }
            yield break;
        }



        #region Main Ports handlers

        /// <summary>
        /// While disconnected, the command is broadcast to subscribers and acknowledged right away;
        /// the response does not wait for subscribers to act on it. While connected, nothing is
        /// sent or posted.
        /// </summary>
        private IEnumerator<ITask> CONNECT_CMDHandler(CONNECT_CMD connectCMD)
        {
            if (Connected == false)
            {
                System.Console.WriteLine("GUI: Sending CONNECT_CMD...");
                SendNotification<CONNECT_CMD>(_submgrPort, connectCMD);
                connectCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
                System.Console.WriteLine("GUI: DONE Sending CONNECT_CMD...");
            }
            else
            {
                // cannot connect...already connected
            }
                
            yield break;
        }




        /// <summary>
        /// Forwarded and acknowledged only while connected; when disconnected the message is
        /// dropped without a response.
        /// </summary>
        private IEnumerator<ITask> GET_POSES_CMDHandler(GET_POSES_CMD getPosesCMD)
        {
            if (Connected == true)
            {
                SendNotification<GET_POSES_CMD>(_submgrPort, getPosesCMD);
                getPosesCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            }
            yield break;
        }


        /// <summary>
        /// Same gating as GET_POSES_CMD: forwarded to subscribers and acknowledged only while
        /// connected.
        /// </summary>
        private IEnumerator<ITask> INIT_CMDHandler(INIT_CMD initCMD)
        {
            if (Connected == true)
            {
                System.Console.WriteLine("GUI: Sending INIT_CMD...");
                SendNotification<INIT_CMD>(_submgrPort, initCMD);
                initCMD.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            }
            yield break;
        }


        /// <summary>
        /// The command's GPS body becomes the whole service state. Nothing is forwarded to
        /// subscribers and no response is posted.
        /// </summary>
        private IEnumerator<ITask> WAYPOINT_CMDHandler(WAYPOINT_CMD waypointCMD)
        {
            if (Connected == true)
            {
                _state = waypointCMD.Body.GPS;
            }


            yield break;

        }

        #endregion

        #region Common Service Handlers

        /// <summary>
        /// Get Handler
        /// </summary>
        private IEnumerator<ITask> GetHandler(Get get)
        {
            // Posts the live state object rather than a copy built here.
            get.ResponsePort.Post(_state);
            yield break;
        }


        /// <summary>
        /// HttpGet Handler
        /// </summary>
        private IEnumerator<ITask> HttpGetHandler(HttpGet httpGet)
        {
            httpGet.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        }


        /// <summary>
        /// Subscribe Handler
        /// </summary>
        private IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            // SubscribeHelper registers the subscriber with the subscription manager, which is
            // what lets later SendNotification calls reach it.
            SubscribeRequestType request = subscribe.Body;
            Console.WriteLine("GUI: Subscribe request from: " + request.Subscriber);
            SubscribeHelper(_submgrPort, request, subscribe.ResponsePort);
            yield break;
        }

        /// <summary>
        /// Close the Form and release the resources
        /// </summary>
        /// <param name="drop"></param>
        private void DropHandler(DsspDefaultDrop drop)
        {
            // The field is copied and cleared first, so handlers that run after the drop see null.
            // Disposal is marshalled to the form's thread, and IsDisposed is checked because the
            // window may already have been closed.
            if (_driveControl != null)
            {
                DriveControl drive = _driveControl;
                _driveControl = null;

                WinFormsServicePort.FormInvoke(delegate()
                {
                    if (!drive.IsDisposed)
                    {
                        drive.Dispose();
                    }
                });
            }
            // The base drop handler runs after the form's disposal has been queued.
            base.DefaultDropHandler(drop);
        }


        #endregion


        /// <summary>
        /// Get the list of joysticks
        /// </summary>
        /// <returns></returns>
        Choice EnumerateJoysticks()
        {
            // Returns a Choice instead of activating it, so OnLoadHandler can yield on it. The
            // controller list is applied on the form's thread through FormInvoke, and a fault is
            // only logged.
            return Arbiter.Choice(
                _gameControllerPort.GetControllers(new Microsoft.Robotics.Services.GameController.Proxy.GetControllersRequest()),
                delegate(Microsoft.Robotics.Services.GameController.Proxy.GetControllersResponse response)
                {
                    WinFormsServicePort.FormInvoke(delegate()
                    {
                        _driveControl.ReplaceJoystickList(response.Controllers);
                    });
                },
                delegate(Fault fault)
                {
                    LogError(fault);
                }
                );
        }

        /// <summary>
        /// Subscribes _gameControllerNotify to joystick notifications. Success needs no action and
        /// a fault is only logged.
        /// </summary>
        Choice SubscribeToJoystick()
        {
            return Arbiter.Choice(
                _gameControllerPort.Subscribe(_gameControllerNotify),
                delegate(SubscribeResponseType response)
                {
                },
                delegate(Fault fault)
                {
                    LogError(fault);
                }
                );
        }


        #region Joystick Handlers

        /// <summary>
        /// A Replace carries the full joystick state, so both buttons and axes are pushed to the
        /// form.
        /// </summary>
        IEnumerator<ITask> JoystickReplaceHandler(Microsoft.Robotics.Services.GameController.Proxy.Replace replace)
        {
            DriveControl drive = _driveControl;   // the drop handler may clear the field before the window thread runs this
            if (drive != null)
            {
                WinFormsServicePort.FormInvoke(delegate()
                {
                    drive.UpdateJoystickButtons(replace.Body.Buttons);
                    drive.UpdateJoystickAxes(replace.Body.Axes);
                });
            }
            yield break;
        }

        /// <summary>
        /// Axis-only update; it uses the same null-safe local copy as the Replace handler.
        /// </summary>
        IEnumerator<ITask> JoystickUpdateAxesHandler(Microsoft.Robotics.Services.GameController.Proxy.UpdateAxes update)
        {
            DriveControl drive = _driveControl;
            if (drive != null)
            {
                WinFormsServicePort.FormInvoke(delegate()
                {
                    drive.UpdateJoystickAxes(update.Body);
                });
            }
            yield break;
        }

        /// <summary>
        /// Button-only update, with the same local copy and null check.
        /// </summary>
        IEnumerator<ITask> JoystickUpdateButtonsHandler(Microsoft.Robotics.Services.GameController.Proxy.UpdateButtons update)
        {
            DriveControl drive = _driveControl;
            if (drive != null)
            {
                WinFormsServicePort.FormInvoke(delegate()
                {
                    drive.UpdateJoystickButtons(update.Body);
                });
            }
            yield break;
        }

        #endregion


        #region UI Handlers

        /// <summary>
        /// A stale form's request is ignored. The Choice is activated and not yielded, so this
        /// handler returns before the game controller answers, and the outcome is only logged.
        /// </summary>
        IEnumerator<ITask> OnChangeJoystickHandler(OnChangeJoystick onChangeJoystick)
        {
            if (onChangeJoystick.DriveControl == _driveControl)
            {
                // verify this notification comes from this form
                Activate(
                    Arbiter.Choice(
                        _gameControllerPort.ChangeController(onChangeJoystick.Joystick),
                        delegate(DefaultUpdateResponseType response)
                        {
                            LogInfo("Changed Joystick");
                        },
                        delegate(Fault f)
                        {
                            LogError(null, "Unable to change Joystick", f);
                        }
                ));
            }
            yield break;
        }

        /// <summary>
        /// Handle Load event from the user interface
        /// </summary>
        /// <param name="onLoad"></param>
        /// <returns></returns>
        IEnumerator<ITask> OnLoadHandler(OnLoad onLoad)
        {
            // Storing the form first lets later handlers reach it. The two yields run in order,
            // listing the joysticks before subscribing. Because this is an exclusive iterator,
            // other exclusive handlers wait until both have finished.
            _driveControl = onLoad.DriveControl;

            LogInfo("Loaded Form");

            yield return EnumerateJoysticks();
            yield return SubscribeToJoystick();

            yield break;
        }


        /// <summary>
        /// Handle Closed event from the user interface
        /// </summary>
        /// <param name="onClosed"></param>
        void OnClosedHandler(OnClosed onClosed)
        {
            // Only the currently stored form triggers shutdown. Posting the drop sends the service
            // through DropHandler, which clears the field and disposes the form.
            if (onClosed.DriveControl == _driveControl)
            {
                // One form closed, stop everything
                _driveControl.CloseForm();
                _mainPort.Post(new DsspDefaultDrop(DropRequestType.Instance));
            }
        }
        #endregion
    }
}
