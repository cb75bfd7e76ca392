/*
 * Defines the messages a DriveControl form posts back to the service and the port set that carries
 * them. Every message derives from DriveControlEvent and so carries the form that raised it.
 * OnLoad and OnClosed add nothing more, while OnChangeJoystick also carries a Controller.
 */
using Microsoft.Ccr.Core;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services;
using Microsoft.Robotics.Services.GameController.Proxy;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    #region FormEvents
    /// <summary>
    /// One instance accepts all three event types, and the CCR routes each message to the handlers
    /// registered for its own type.
    /// </summary>
    internal class DriveControlEvents : PortSet<
        OnLoad,
        OnClosed,
        OnChangeJoystick>
    { }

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

    internal class OnLoad : DriveControlEvent
    {
        public OnLoad(DriveControl form)
            : base(form)
        {
        }
    }

    internal class OnClosed : DriveControlEvent
    {
        public OnClosed(DriveControl form)
            : base(form)
        {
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

        public OnChangeJoystick(DriveControl form)
            : base(form)
        {
        }
    }
    #endregion
}
