// Stand-in for the Decentralized Software Services runtime (Microsoft.Dss.*, W3C.Soap) of Microsoft
// Robotics Developer Studio, written from this project's calls only: attributes, DSSP operations,
// the service base, the subscription manager, the transforms registry and the directory of the
// running services (the node that the host program in stubs/DssHost starts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace W3C.Soap
{
    public class Fault
    {
        public string Reason;
        public Fault() { }
        public Fault(string reason) { Reason = reason; }
        public override string ToString() { return "Fault: " + Reason; }
    }
}

namespace Microsoft.Dss.Core.Attributes
{
    public delegate object Transform(object transformFrom);

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
    public class DataContractAttribute : Attribute
    {
        public string Namespace { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DataMemberAttribute : Attribute
    {
        public int Order { get; set; }
        public bool IsRequired { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContractAttribute : Attribute
    {
        public ContractAttribute(string identifier) { Identifier = identifier; }
        public string Identifier { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ServicePortAttribute : Attribute
    {
        public ServicePortAttribute(string path) { Path = path; }
        public string Path { get; private set; }
        public bool AllowMultipleInstances { get; set; }
    }

    public enum PartnerCreationPolicy { UseExisting, UseExistingOrCreate, CreateAlways }

    [AttributeUsage(AttributeTargets.Field)]
    public class PartnerAttribute : Attribute
    {
        public PartnerAttribute(string name) { Name = name; }
        public string Name { get; private set; }
        public string Contract { get; set; }
        public PartnerCreationPolicy CreationPolicy { get; set; }
    }
}

namespace Microsoft.Dss.Core
{
    /// <summary>Data that a DSS node copies and sends between services.</summary>
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        object Clone();
        void Serialize(BinaryWriter writer);
        object Deserialize(BinaryReader reader);
    }

    public class DssOperationsPortMetadata
    {
        public DssOperationsPortMetadata(IPort port, string contract, string name, string prefix)
        {
            Port = port;
            Contract = contract;
        }
        internal readonly IPort Port;
        internal readonly string Contract;
    }

    /// <summary>The operations ports of a service that answers more than one contract.</summary>
    public class DssCombinedOperationsPort
    {
        internal DssOperationsPortMetadata[] Contracts;
        protected void Initialize(DssOperationsPortMetadata[] contracts) { Contracts = contracts; }
    }
}

namespace Microsoft.Dss.Core.DsspHttp
{
    public class HttpGetRequestType { }

    /// <summary>The page of a service: the state that the node shows over HTTP.</summary>
    public class HttpResponseType
    {
        public HttpResponseType(object state) { State = state; }
        public object State { get; private set; }
    }

    public class HttpGet : DsspOperation<HttpGetRequestType, PortSet<HttpResponseType, Fault>>
    {
        public HttpGet() : base(new HttpGetRequestType()) { }
    }
}

namespace Microsoft.Dss.Core.Transforms
{
    /// <summary>
    /// The transforms registry: proxy to service types and back, as a transforms assembly registers
    /// them; where none is registered, data members are copied by name, as a node re-reads a message.
    /// </summary>
    public class TransformBase
    {
        private static readonly Dictionary<Type, Microsoft.Dss.Core.Attributes.Transform> _transforms = new Dictionary<Type, Microsoft.Dss.Core.Attributes.Transform>();

        public static void AddProxyTransform(Type proxyType, Microsoft.Dss.Core.Attributes.Transform transform)
        {
            lock (_transforms) _transforms[proxyType] = transform;
        }

        public static void AddSourceTransform(Type sourceType, Microsoft.Dss.Core.Attributes.Transform transform)
        {
            lock (_transforms) _transforms[sourceType] = transform;
        }

        /// <summary>Makes a value of the given type out of a value of a twin type.</summary>
        public static object Convert(object value, Type target)
        {
            if (value == null || target.IsInstanceOfType(value)) return value;
            Microsoft.Dss.Core.Attributes.Transform transform;
            lock (_transforms) _transforms.TryGetValue(value.GetType(), out transform);
            if (transform != null)
            {
                object result = transform(value);
                if (target.IsInstanceOfType(result)) return result;
            }
            DsspOperation op = value as DsspOperation;
            if (op != null) return op.ConvertTo(target);
            if (target.IsEnum) return Enum.Parse(target, value.ToString());
            if (target.IsPrimitive || target == typeof(string) || target == typeof(decimal))
                return System.Convert.ChangeType(value, target);
            if (target.IsArray)
            {
                IList from = (IList)value;
                Array array = Array.CreateInstance(target.GetElementType(), from.Count);
                for (int i = 0; i < from.Count; i++) array.SetValue(Convert(from[i], target.GetElementType()), i);
                return array;
            }
            if (typeof(IList).IsAssignableFrom(target) && value is IList)
            {
                IList list = (IList)Activator.CreateInstance(target);
                Type element = target.IsGenericType ? target.GetGenericArguments()[0] : typeof(object);
                foreach (object item in (IList)value) list.Add(Convert(item, element));
                return list;
            }
            object copy = Activator.CreateInstance(target);
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            foreach (MemberInfo to in target.GetMembers(flags))
            {
                PropertyInfo toProperty = to as PropertyInfo;
                FieldInfo toField = to as FieldInfo;
                if ((toProperty == null || !toProperty.CanWrite || toProperty.GetIndexParameters().Length > 0) && toField == null) continue;
                PropertyInfo fromProperty = value.GetType().GetProperty(to.Name, flags);
                FieldInfo fromField = value.GetType().GetField(to.Name, flags);
                if ((fromProperty == null || !fromProperty.CanRead || fromProperty.GetIndexParameters().Length > 0) && fromField == null) continue;
                object member = fromField != null ? fromField.GetValue(value) : fromProperty.GetValue(value, null);
                if (toField != null) toField.SetValue(copy, Convert(member, toField.FieldType));
                else toProperty.SetValue(copy, Convert(member, toProperty.PropertyType), null);
            }
            return copy;
        }

        /// <summary>Posts a message to a port, turned into the port's own twin type where it takes another.</summary>
        public static void PostAcross(IPort target, object message)
        {
            if (target.TryPostUnknownType(message)) return;
            PortSet portSet = target as PortSet;
            if (portSet == null) throw new ArgumentException("cannot deliver " + message.GetType().FullName);
            Type chosen = null;
            foreach (Type t in portSet.Types)
                if (t.Name == message.GetType().Name) chosen = t;
            if (chosen == null)
                throw new ArgumentException(portSet.GetType().FullName + " takes no " + message.GetType().FullName);
            portSet.PostUnknownType(Convert(message, chosen));
        }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    /// <summary>A DSSP message: a body and the port that the answer goes to.</summary>
    public abstract class DsspOperation
    {
        public abstract object GetBody();
        internal abstract void SetBody(object body);
        internal abstract Type BodyType { get; }
        public abstract IPort ResponsePortObject { get; }

        /// <summary>A new message of the same kind and body, with its own response port.</summary>
        public DsspOperation CopyForNotification()
        {
            DsspOperation copy = (DsspOperation)Activator.CreateInstance(GetType());
            copy.SetBody(GetBody());
            return copy;
        }

        internal object ConvertTo(Type target)
        {
            DsspOperation converted = (DsspOperation)Activator.CreateInstance(target);
            converted.SetBody(TransformBase.Convert(GetBody(), converted.BodyType));
            PortSet answers = converted.ResponsePortObject as PortSet;
            IPort original = ResponsePortObject;
            if (answers != null && original != null)
                answers.SetForwarder(delegate(object answer) { TransformBase.PostAcross(original, answer); });
            return converted;
        }
    }

    public class DsspOperation<TBody, TResponse> : DsspOperation where TResponse : IPort, new()
    {
        public DsspOperation() : this(default(TBody)) { }
        public DsspOperation(TBody body) : this(body, new TResponse()) { }
        public DsspOperation(TBody body, TResponse responsePort)
        {
            Body = body;
            ResponsePort = responsePort;
        }

        public TBody Body { get; set; }
        public TResponse ResponsePort { get; set; }

        public override object GetBody() { return Body; }
        internal override void SetBody(object body) { Body = (TBody)body; }
        internal override Type BodyType { get { return typeof(TBody); } }
        public override IPort ResponsePortObject { get { return ResponsePort; } }
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPort, new()
    {
        public Get() : base() { }
        public Get(TBody body) : base(body) { }
        public Get(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Update<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPort, new()
    {
        public Update() : base() { }
        public Update(TBody body) : base(body) { }
        public Update(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Replace<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPort, new()
    {
        public Replace() : base() { }
        public Replace(TBody body) : base(body) { }
        public Replace(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Subscribe<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : IPort, new()
    {
        public Subscribe() : base() { }
        public Subscribe(TBody body) : base(body) { }
        public Subscribe(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class DefaultUpdateResponseType
    {
        public static readonly DefaultUpdateResponseType Instance = new DefaultUpdateResponseType();
    }

    public class DefaultDropResponseType
    {
        public static readonly DefaultDropResponseType Instance = new DefaultDropResponseType();
    }

    public class GetRequestType
    {
        public static readonly GetRequestType Instance = new GetRequestType();
    }

    public class DropRequestType
    {
        public static readonly DropRequestType Instance = new DropRequestType();
    }

    public class LookupRequestType { }

    /// <summary>Asks a service to send its notifications to the subscriber's port.</summary>
    public class SubscribeRequestType
    {
        public SubscribeRequestType() { }
        public SubscribeRequestType(IPort notificationPort)
        {
            NotificationPort = notificationPort;
            // In this stub, Subscriber is only a label built from the port's type, and the port
            // itself is kept in NotificationPort. In DSS, Subscriber holds the subscriber's
            // service address, and the notification port is never carried in the request.
            Subscriber = "notify:" + notificationPort.GetType().FullName;
        }
        public string Subscriber { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public IPort NotificationPort { get; set; }
    }

    public class SubscribeResponseType { }

    public class PartnerType { }

    public class ServiceInfoType
    {
        public ServiceInfoType() { }
        public ServiceInfoType(string contract) { Contract = contract; }
        public ServiceInfoType(string contract, string service) { Contract = contract; Service = service; }
        public string Contract { get; set; }
        public string Service { get; set; }
        public List<PartnerType> PartnerList { get; set; }
    }

    public class CreateResponse : ServiceInfoType { }

    public class DsspResponsePort<T> : PortSet<T, Fault> { }

    public class DsspDefaultLookup : DsspOperation<LookupRequestType, PortSet<ServiceInfoType, Fault>>
    {
        public DsspDefaultLookup() : base(new LookupRequestType()) { }
    }

    public class DsspDefaultDrop : DsspOperation<DropRequestType, PortSet<DefaultDropResponseType, Fault>>
    {
        public DsspDefaultDrop() : base(DropRequestType.Instance) { }
        public DsspDefaultDrop(DropRequestType body) : base(body) { }
    }

    /// <summary>What a node hands a service it creates.</summary>
    public class DsspServiceCreationPort : Port<CreateResponse>
    {
        public DsspServiceCreationPort(ServiceInfoType info) { Info = info; }
        public ServiceInfoType Info { get; private set; }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp.Operations
{
    /// <summary>The DSSP verbs, as the node's pages name them.</summary>
    public enum DsspActions { Get, HttpGet, Update, Replace, Subscribe, Lookup, Drop }
}

namespace Microsoft.Dss.Services.SubscriptionManager
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.microsoft.com/xw/2005/01/subscriptionmanager.html";
    }

    /// <summary>A service's subscription manager: the ports that its notifications go to.</summary>
    public class SubscriptionManagerPort
    {
        private readonly List<IPort> _subscribers = new List<IPort>();

        internal void Add(IPort subscriber)
        {
            lock (_subscribers) _subscribers.Add(subscriber);
        }

        internal IPort[] Subscribers
        {
            get { lock (_subscribers) return _subscribers.ToArray(); }
        }
    }
}

namespace Microsoft.Dss.Services.Serializer
{
    public static class BinarySerializationHelper
    {
        public static void SerializeAsXml(BinaryWriter writer, object value)
        {
            System.Drawing.Image image = value as System.Drawing.Image;
            MemoryStream buffer = new MemoryStream();
            if (image != null) image.Save(buffer, System.Drawing.Imaging.ImageFormat.Png);
            else new System.Xml.Serialization.XmlSerializer(value.GetType()).Serialize(buffer, value);
            writer.Write((int)buffer.Length);
            writer.Write(buffer.ToArray());
        }

        public static object DeserializeXml(BinaryReader reader, Type type)
        {
            MemoryStream buffer = new MemoryStream(reader.ReadBytes(reader.ReadInt32()));
            if (typeof(System.Drawing.Image).IsAssignableFrom(type)) return System.Drawing.Image.FromStream(buffer);
            return new System.Xml.Serialization.XmlSerializer(type).Deserialize(buffer);
        }
    }
}

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    using Microsoft.Dss.Services.SubscriptionManager;

    /// <summary>The base of every DSS service: its node hands it its partners and then calls Start.</summary>
    public abstract class DsspServiceBase
    {
        private static readonly WinFormsServicePort _winForms = new WinFormsServicePort();
        private readonly ServiceInfoType _info;

        protected DsspServiceBase(DsspServiceCreationPort creationPort)
        {
            _info = creationPort == null ? new ServiceInfoType() : creationPort.Info;
        }

        /// <summary>Fires when a service has been dropped.</summary>
        public static event Action<DsspServiceBase> Dropped;

        public ServiceInfoType ServiceInfo { get { return _info; } }

        public bool IsDropped { get; private set; }

        protected WinFormsServicePort WinFormsServicePort { get { return _winForms; } }

        /// <summary>
        /// The base Start does nothing in this stub. In DSS, base.Start() activates the main
        /// interleave for the [ServiceHandler] methods and inserts the service into the directory.
        /// Here a service must activate its handlers itself, and the node's directory lists it
        /// without being asked.
        /// </summary>
        protected virtual void Start() { }

        /// <summary>Called by the node once the partners are in place.</summary>
        public void StartService() { Start(); }

        /// <summary>
        /// Each task here goes to Arbiter.Activate and so to the thread pool. DSS instead activates
        /// tasks on the service's own dispatcher queue.
        /// </summary>
        protected void Activate<T>(params T[] tasks) where T : ITask
        {
            foreach (T task in tasks) Arbiter.Activate(task);
        }

        /// <summary>Publishes the service; the node's directory lists every service that it runs.</summary>
        protected void DirectoryInsert() { }

        protected void SendNotification<T>(SubscriptionManagerPort submgr, T notification) where T : DsspOperation
        {
            // Notifications are posted straight to each subscriber's port here, turned into its
            // twin type where needed, and any port that takes neither is quietly skipped. In DSS,
            // they pass through the subscription manager service instead.
            foreach (IPort subscriber in submgr.Subscribers)
            {
                try { TransformBase.PostAcross(subscriber, notification.CopyForNotification()); }
                catch (ArgumentException) { }
            }
        }

        protected void SubscribeHelper(SubscriptionManagerPort submgr, SubscribeRequestType request, PortSet<SubscribeResponseType, Fault> responsePort)
        {
            if (request.NotificationPort == null)
            {
                responsePort.Post(new Fault("no notification port"));
                return;
            }
            // The notification port is only remembered in memory. DSS forwards the subscribe
            // request to the subscription manager service, which records the subscriber's address.
            submgr.Add(request.NotificationPort);
            responsePort.Post(new SubscribeResponseType());
        }

        /// <summary>Asks the node for a port that reaches the service at the given address.</summary>
        public static event Action<Uri, IPort> ForwarderRequested;

        protected T ServiceForwarder<T>(Uri uri) where T : IPort, new()
        {
            // The port comes back empty unless a node handles ForwarderRequested, as DssHost.Node
            // does for its directory and constructor ports. The address is handed to that handler
            // and not resolved here. In DSS, the forwarder is a proxy that sends every post to the
            // service at that address.
            T port = new T();
            if (ForwarderRequested != null) ForwarderRequested(uri, port);
            return port;
        }

        protected void DefaultLookupHandler(DsspDefaultLookup lookup)
        {
            lookup.ResponsePort.Post(_info);
        }

        protected void DefaultDropHandler(DsspDefaultDrop drop)
        {
            // Here a drop only sets IsDropped, answers the request and raises Dropped. The
            // service's receivers stay active. In DSS, the default drop handler also removes the
            // service from the directory and shuts down its main interleave.
            IsDropped = true;
            drop.ResponsePort.Post(DefaultDropResponseType.Instance);
            if (Dropped != null) Dropped(this);
        }

        protected void LogInfo(string message)
        {
            Console.WriteLine("INFO " + GetType().Name + ": " + message);
        }

        protected void LogError(string message)
        {
            Console.Error.WriteLine("ERROR " + GetType().Name + ": " + message);
        }

        protected void LogError(Fault fault)
        {
            LogError(fault == null ? "fault" : fault.ToString());
        }

        protected void LogError(string category, string message, Fault fault)
        {
            LogError(message + (fault == null ? "" : " (" + fault + ")"));
        }
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    /// <summary>Asks the node to create a service of the given contract.</summary>
    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create() : base(new ServiceInfoType()) { }
        public Create(ServiceInfoType body) : base(body) { }
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort) : base(body, responsePort) { }
    }

    public class ConstructorPort : Port<Create> { }
}

namespace Microsoft.Dss.Services.ContractModel
{
    public class ServiceSummary
    {
        public string Contract { get; set; }
        public string Name { get; set; }
    }
}

namespace Microsoft.Dss.Services.ContractManager
{
    using Microsoft.Dss.Services.ContractModel;

    /// <summary>Lists the services (classes with a contract) that an assembly holds.</summary>
    public class ServiceSummaryLoader
    {
        public List<ServiceSummary> GetServiceSummaries(Assembly assembly)
        {
            List<ServiceSummary> summaries = new List<ServiceSummary>();
            foreach (Type type in assembly.GetTypes())
            {
                Microsoft.Dss.Core.Attributes.ContractAttribute contract = (Microsoft.Dss.Core.Attributes.ContractAttribute)Attribute.GetCustomAttribute(type, typeof(Microsoft.Dss.Core.Attributes.ContractAttribute));
                if (contract != null && typeof(Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase).IsAssignableFrom(type))
                    summaries.Add(new ServiceSummary { Contract = contract.Identifier, Name = type.Name });
            }
            return summaries;
        }
    }
}

namespace Microsoft.Dss.Services.Directory
{
    /// <summary>The node's directory: Get lists the services that run there.</summary>
    public class GetResponseType
    {
        public ServiceInfoType[] RecordList { get; set; }
    }

    public class Get : DsspOperation<GetRequestType, PortSet<GetResponseType, Fault>>
    {
        public Get() : base(GetRequestType.Instance) { }
    }

    public class DirectoryPort : Port<Get> { }
}
