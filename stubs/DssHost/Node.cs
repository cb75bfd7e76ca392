// Stand-in for a DSS node: creates the services that a manifest names, hands each its [Partner]
// ports (the partner's own port, or a forwarder that turns messages into the partner's types through
// the registered transforms) and starts them.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.Directory;

namespace DssHost
{
    public class Node
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Dictionary<string, Type> _known = new Dictionary<string, Type>();
        private readonly List<DsspServiceBase> _services = new List<DsspServiceBase>();
        private readonly int _port;

        static Node()
        {
            foreach (Assembly assembly in new Assembly[] { typeof(Node).Assembly, typeof(Microsoft.Robotics.Services.RoboCup2009GUI.RobotsInformation).Assembly })
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (typeof(TransformBase).IsAssignableFrom(type) && type != typeof(TransformBase))
                        RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                    ContractAttribute contract = (ContractAttribute)Attribute.GetCustomAttribute(type, typeof(ContractAttribute));
                    if (contract != null && typeof(DsspServiceBase).IsAssignableFrom(type))
                        _known[contract.Identifier] = type;
                }
            }
        }

        public Node(int port)
        {
            _port = port;
            DsspServiceBase.ForwarderRequested += Serve;
        }

        /// <summary>The node's own services for a forwarder: its directory and its constructor.</summary>
        private void Serve(Uri uri, IPort port)
        {
            DirectoryPort directory = port as DirectoryPort;
            if (directory != null)
                Arbiter.Activate(Arbiter.Receive<Microsoft.Dss.Services.Directory.Get>(true, directory, delegate(Microsoft.Dss.Services.Directory.Get get)
                {
                    List<ServiceInfoType> records = new List<ServiceInfoType>();
                    foreach (DsspServiceBase service in _services) if (!service.IsDropped) records.Add(service.ServiceInfo);
                    get.ResponsePort.Post(new GetResponseType { RecordList = records.ToArray() });
                }));
            ConstructorPort constructor = port as ConstructorPort;
            if (constructor != null)
                Arbiter.Activate(Arbiter.Receive<Create>(true, constructor, delegate(Create create)
                {
                    if (!_known.ContainsKey(create.Body.Contract))
                    {
                        create.ResponsePort.Post(new W3C.Soap.Fault("no service has the contract " + create.Body.Contract));
                        return;
                    }
                    DsspServiceBase service = Create(create.Body.Contract);
                    JoinPartners(service);
                    service.StartService();
                    create.ResponsePort.Post(new CreateResponse { Contract = service.ServiceInfo.Contract, Service = service.ServiceInfo.Service });
                }));
        }

        public IList<DsspServiceBase> Services { get { return _services; } }

        /// <summary>The contracts that a manifest's service records name, in order.</summary>
        public static List<string> ReadManifest(string path)
        {
            XmlDocument manifest = new XmlDocument();
            manifest.Load(path);
            List<string> contracts = new List<string>();
            // Only the Contract of each ServiceRecordType is read here, so any partner list
            // written in a manifest record has no effect. Partners are found later, by contract,
            // from each service's [Partner] fields. MRDS's dsshost instead uses the partners that
            // a manifest record names.
            foreach (XmlNode record in manifest.GetElementsByTagName("ServiceRecordType"))
                foreach (XmlNode child in record.ChildNodes)
                    if (child.LocalName == "Contract") contracts.Add(child.InnerText.Trim());
            return contracts;
        }

        /// <summary>Creates the services, joins their partners, then starts them.</summary>
        public void Start(IEnumerable<string> contracts)
        {
            List<DsspServiceBase> created = new List<DsspServiceBase>();
            foreach (string contract in contracts) created.Add(Create(contract));
            for (int i = 0; i < created.Count; i++) JoinPartners(created[i]);
            foreach (DsspServiceBase service in created) service.StartService();
        }

        public DsspServiceBase Find(string contract)
        {
            foreach (DsspServiceBase service in _services)
                if (service.ServiceInfo.Contract == contract && !service.IsDropped) return service;
            return null;
        }

        public static IPort MainPort(DsspServiceBase service)
        {
            for (Type type = service.GetType(); type != null; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(Members))
                    if (Attribute.IsDefined(field, typeof(ServicePortAttribute))) return (IPort)field.GetValue(service);
            return null;
        }

        private DsspServiceBase Create(string contract)
        {
            Type type;
            if (!_known.TryGetValue(contract, out type)) throw new ArgumentException("no service has the contract " + contract);
            string path = "/" + type.Name.ToLowerInvariant();
            foreach (FieldInfo field in type.GetFields(Members))
            {
                ServicePortAttribute port = (ServicePortAttribute)Attribute.GetCustomAttribute(field, typeof(ServicePortAttribute));
                if (port != null) path = port.Path;
            }
            ServiceInfoType info = new ServiceInfoType(contract, "http://localhost:" + _port + path);
            DsspServiceBase service = (DsspServiceBase)Activator.CreateInstance(type, Members, null, new object[] { new DsspServiceCreationPort(info) }, null);
            _services.Add(service);
            return service;
        }

        private void JoinPartners(DsspServiceBase service)
        {
            foreach (FieldInfo field in service.GetType().GetFields(Members))
            {
                PartnerAttribute partner = (PartnerAttribute)Attribute.GetCustomAttribute(field, typeof(PartnerAttribute));
                if (partner == null || partner.Contract == Microsoft.Dss.Services.SubscriptionManager.Contract.Identifier) continue;
                DsspServiceBase target = Find(partner.Contract);
                if (target == null && partner.CreationPolicy != PartnerCreationPolicy.UseExisting && _known.ContainsKey(partner.Contract))
                {
                    target = Create(partner.Contract);
                    JoinPartners(target);
                    target.StartService();
                }
                if (target == null)
                {
                    Console.Error.WriteLine("DssHost: partner " + partner.Name + " (" + partner.Contract + ") of " + service.GetType().Name + " is not running");
                    continue;
                }
                IPort main = MainPort(target);
                if (field.FieldType.IsInstanceOfType(main))
                    field.SetValue(service, main);
                else
                    ((PortSet)field.GetValue(service)).SetForwarder(delegate(object message) { TransformBase.PostAcross(main, message); });
            }
        }
    }
}
