/*
 * Defines the events of a DriveControl form, gathered in the DriveControlEvents port set so that a
 * handler can receive each kind separately. The events declared here each carry the form they
 * concern, and some add a joystick, a service name, or a contract with a constructor URI.
 */
using System;
using Microsoft.Ccr.Core;
using Microsoft.Robotics.Services.GameController.Proxy;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    #region FormEvents
    internal class DriveControlEvents : PortSet<
        OnLoad,
        OnClosed,
        OnChangeJoystick,
        OnConnect,
        OnStartService>
    { }

    /// <summary>
    /// Base of the events declared here: it holds the form the event concerns, set at construction.
    /// </summary>
    internal class DriveControlEvent
    {
        DriveControl _driveControl;
        public DriveControl DriveControl
        {
            get { return _driveControl; }
            set { _driveControl = value; }
        }

        public DriveControlEvent(DriveControl driveControl)
        {
            _driveControl = driveControl;
        }
    }

    internal class OnChangeJoystick : DriveControlEvent
    {
        Controller _joystick;

        public Controller Joystick
        {
            get { return _joystick; }
            set { _joystick = value; }
        }

        /// <summary>
        /// The joystick is not a constructor argument; it stays null until the Joystick property is
        /// set.
        /// </summary>
        public OnChangeJoystick(DriveControl form)
            : base(form)
        {
        }
    }

    internal class OnConnect : DriveControlEvent
    {
        string _service;

        public string Service
        {
            get { return _service; }
            set { _service = value; }
        }

        public OnConnect(DriveControl form, string service)
            : base(form)
        {
            _service = service;
        }
    }

    internal class OnStartService : DriveControlEvent
    {
        string _contract;
        Uri _constructor;

        public string Contract
        {
            get { return _contract; }
            set { _contract = value; }
        }

        public Uri Constructor
        {
            get { return _constructor; }
            set { _constructor = value; }
        }

        /// <summary>
        /// Keeps both values exactly as given; neither is checked here.
        /// </summary>
        public OnStartService(DriveControl form, string contract, Uri constructor)
            : base(form)
        {
            _contract = contract;
            _constructor = constructor;
        }
    }
    #endregion
}
