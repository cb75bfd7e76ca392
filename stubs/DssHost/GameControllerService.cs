// Stand-in for MRDS's Game Controller service (a joystick device): two controllers, each with its own
// axes and buttons. The device's readings come in as UpdateAxes / UpdateButtons posted to this
// service's port (as a driver would post them); the service keeps them and notifies its subscribers.
// ChangeController picks the current controller and notifies its state as a Replace.
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.Services.GameController.Proxy;
using W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;

namespace DssHost
{
    [Contract(Contract.Identifier)]
    public class GameControllerService : DsspServiceBase
    {
        [ServicePort("/gamecontroller")]
        private GameControllerOperations _mainPort = new GameControllerOperations();

        [Partner("SubMgr", Contract = submgr.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private submgr.SubscriptionManagerPort _submgrPort = new submgr.SubscriptionManagerPort();

        private readonly List<GameControllerState> _controllers = new List<GameControllerState>();
        private GameControllerState _current;

        public GameControllerService(DsspServiceCreationPort creationPort) : base(creationPort)
        {
            // The stub always starts with two controllers, each with ten released buttons,
            // whatever devices are attached. MRDS's Game Controller service lists the joysticks
            // and gamepads it finds on the machine instead.
            for (int i = 1; i <= 2; i++)
            {
                GameControllerState state = new GameControllerState();
                state.Controller.InstanceName = "Gamepad " + i;
                for (int b = 0; b < 10; b++) state.Buttons.Pressed.Add(false);
                _controllers.Add(state);
            }
            _current = _controllers[0];
            _current.Controller.Current = true;
        }

        public GameControllerOperations MainPort { get { return _mainPort; } }

        protected override void Start()
        {
            Activate(Arbiter.Interleave(
                new TeardownReceiverGroup(Arbiter.Receive<DsspDefaultDrop>(false, _mainPort, DefaultDropHandler)),
                new ExclusiveReceiverGroup(
                    Arbiter.Receive<UpdateAxes>(true, _mainPort, UpdateAxesHandler),
                    Arbiter.Receive<UpdateButtons>(true, _mainPort, UpdateButtonsHandler),
                    Arbiter.Receive<ChangeController>(true, _mainPort, ChangeControllerHandler)),
                new ConcurrentReceiverGroup(
                    Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler),
                    Arbiter.Receive<Get>(true, _mainPort, delegate(Get get) { get.ResponsePort.Post(_current); }),
                    Arbiter.Receive<GetControllers>(true, _mainPort, GetControllersHandler),
                    Arbiter.Receive<Subscribe>(true, _mainPort, delegate(Subscribe s) { SubscribeHelper(_submgrPort, s.Body, s.ResponsePort); }))));
            DirectoryInsert();
        }

        private void GetControllersHandler(GetControllers get)
        {
            GetControllersResponse response = new GetControllersResponse();
            foreach (GameControllerState state in _controllers) response.Controllers.Add(state.Controller);
            get.ResponsePort.Post(response);
        }

        private void UpdateAxesHandler(UpdateAxes update)
        {
            _current.Axes = update.Body;
            SendNotification(_submgrPort, update);
            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }

        private void UpdateButtonsHandler(UpdateButtons update)
        {
            _current.Buttons = update.Body;
            SendNotification(_submgrPort, update);
            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }

        private void ChangeControllerHandler(ChangeController change)
        {
            GameControllerState chosen = _controllers.Find(delegate(GameControllerState s) { return s.Controller.InstanceName == change.Body.InstanceName; });
            if (chosen == null)
            {
                change.ResponsePort.Post(new Fault("no controller named " + change.Body.InstanceName));
                return;
            }
            _current.Controller.Current = false;
            _current = chosen;
            _current.Controller.Current = true;
            SendNotification(_submgrPort, new Replace(_current));
            change.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
    }
}
