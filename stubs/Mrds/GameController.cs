// Stand-in for the proxy of MRDS's Game Controller (joystick) service: the contract, its operations
// port and the messages that this project sends and receives, with only the members it calls.
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Robotics.Services.GameController.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.microsoft.com/robotics/2006/09/gamecontroller.html";
    }

    [DataContract]
    public class Controller
    {
        public string InstanceName { get; set; }
        public bool Current { get; set; }
    }

    [DataContract]
    public class Axes
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Z { get; set; }
        public int Rz { get; set; }
    }

    [DataContract]
    public class Buttons
    {
        private List<bool> _pressed = new List<bool>();
        public List<bool> Pressed { get { return _pressed; } set { _pressed = value; } }
    }

    [DataContract]
    public class GameControllerState
    {
        private Controller _controller = new Controller();
        private Axes _axes = new Axes();
        private Buttons _buttons = new Buttons();
        public Controller Controller { get { return _controller; } set { _controller = value; } }
        public Axes Axes { get { return _axes; } set { _axes = value; } }
        public Buttons Buttons { get { return _buttons; } set { _buttons = value; } }
    }

    public class GetControllersRequest { }

    public class GetControllersResponse
    {
        private List<Controller> _controllers = new List<Controller>();
        public List<Controller> Controllers { get { return _controllers; } set { _controllers = value; } }
    }

    public class Get : Get<GetRequestType, PortSet<GameControllerState, Fault>>
    {
        public Get() : base(GetRequestType.Instance) { }
    }

    public class Replace : Replace<GameControllerState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() : base(new GameControllerState()) { }
        public Replace(GameControllerState body) : base(body) { }
    }

    public class DefaultReplaceResponseType { }

    public class UpdateAxes : Update<Axes, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public UpdateAxes() : base(new Axes()) { }
        public UpdateAxes(Axes body) : base(body) { }
    }

    public class UpdateButtons : Update<Buttons, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public UpdateButtons() : base(new Buttons()) { }
        public UpdateButtons(Buttons body) : base(body) { }
    }

    public class GetControllers : Get<GetControllersRequest, PortSet<GetControllersResponse, Fault>>
    {
        public GetControllers() : base(new GetControllersRequest()) { }
        public GetControllers(GetControllersRequest body) : base(body) { }
    }

    public class ChangeController : Update<Controller, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public ChangeController() : base(new Controller()) { }
        public ChangeController(Controller body) : base(body) { }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() : base(new SubscribeRequestType()) { }
        public Subscribe(SubscribeRequestType body) : base(body) { }
    }

    public class GameControllerOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, UpdateAxes, UpdateButtons, GetControllers, ChangeController, Subscribe>
    {
        public PortSet<GetControllersResponse, Fault> GetControllers(GetControllersRequest body)
        {
            GetControllers op = new GetControllers(body);
            Post(op);
            return op.ResponsePort;
        }

        public PortSet<DefaultUpdateResponseType, Fault> ChangeController(Controller body)
        {
            ChangeController op = new ChangeController(body);
            Post(op);
            return op.ResponsePort;
        }

        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort)
        {
            Subscribe op = new Subscribe(new SubscribeRequestType(notificationPort));
            Post(op);
            return op.ResponsePort;
        }
    }
}
