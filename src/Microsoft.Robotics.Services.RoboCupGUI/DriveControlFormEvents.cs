/*
 * Declares the event messages that a DriveControl form produces, one class for each user action or
 * form lifecycle step. None of them holds data of its own. Those deriving from DriveControlEvent
 * pass only the form to the base constructor, while those deriving from OnConnect also pass a
 * service string. A receiver therefore tells the events apart only by their runtime type.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    class OnLoad : DriveControlEvent
    {
        public OnLoad(DriveControl form) : base( form ){ }
    }
    /// <summary>
    /// Each OnConnect subclass differs only by type, and the service string goes to the OnConnect
    /// base unchanged, with no null or format check here.
    /// </summary>
    class OnConnectMotor : OnConnect
    {
        public OnConnectMotor(DriveControl form, string service) : base( form, service ){ }
    }

    class OnConnectSickLRF : OnConnect
    {
        public OnConnectSickLRF(DriveControl form, string service) : base( form, service ){ }
    }

    class OnConnectArticulatedArm : OnConnect
    {
        public OnConnectArticulatedArm(DriveControl form, string service) : base( form, service ){ }
    }

     class OnConnectSimulatedArm : OnConnect
    {
        public OnConnectSimulatedArm(DriveControl form, string service) : base( form, service ){ }
    }

    class OnClosed : DriveControlEvent
    {
        public OnClosed(DriveControl form) : base( form ){ }
    }

    class OnEStop : DriveControlEvent
    {
        public OnEStop(DriveControl form) : base( form ){ }
    }

    class OnSynchronizeArms : DriveControlEvent
    {
        public OnSynchronizeArms(DriveControl form) : base( form ){ }
    }

    class OnDisconnectSickLRF : DriveControlEvent
    {
        public OnDisconnectSickLRF(DriveControl form) : base( form ){ }
    }

    class OnConnectWebCam : OnConnect
    {
        public OnConnectWebCam(DriveControl form, string service) : base( form, service ){ }
    }

    class OnDisconnectWebCam : DriveControlEvent
    {
        public OnDisconnectWebCam(DriveControl form) : base( form ){ }
    }

    class OnQueryFrame : DriveControlEvent
    {
        public OnQueryFrame(DriveControl form) : base( form ){ }
    }
}
