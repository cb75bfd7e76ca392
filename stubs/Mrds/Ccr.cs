// Stand-in for the Concurrency and Coordination Runtime (Microsoft.Ccr.Core) of Microsoft Robotics
// Developer Studio: ports, port sets, receivers, choices, interleaves and iterator handlers, written
// from this project's calls only. Handlers run on the .NET thread pool; an interleave keeps its
// exclusive handlers one at a time and apart from its concurrent ones, an iterator handler keeps its
// place until it ends, and a teardown handler ends the interleave.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Ccr.Core
{
    public delegate void Handler();
    public delegate void Handler<T>(T message);
    public delegate IEnumerator<ITask> IteratorHandler<T>(T message);

    /// <summary>A unit of work that an arbiter or an iterator hands around.</summary>
    public interface ITask { }

    public interface IPort
    {
        void PostUnknownType(object item);
        bool TryPostUnknownType(object item);
    }

    /// <summary>Message that asks a port's owner to shut down.</summary>
    public class Shutdown { }

    /// <summary>How a receiver's handler is run: on the pool, through an interleave, or before an iterator resumes.</summary>
    internal interface IDispatch
    {
        void Run(Action<Action> work);
    }

    internal class PoolDispatch : IDispatch
    {
        public static readonly PoolDispatch Instance = new PoolDispatch();
        public void Run(Action<Action> work)
        {
            ThreadPool.QueueUserWorkItem(delegate { work(delegate { }); });
        }
    }

    internal class ContinuationDispatch : IDispatch
    {
        private readonly Action _resume;
        public ContinuationDispatch(Action resume) { _resume = resume; }
        public void Run(Action<Action> work)
        {
            ThreadPool.QueueUserWorkItem(delegate { work(_resume); });
        }
    }

    internal static class TaskRunner
    {
        public static void Report(Exception e)
        {
            // A handler's exception is only written to standard error here, and the iterator or
            // receiver goes on to its next step. CCR instead routes such an exception to the
            // active causality's exception port, or to its dispatcher.
            Console.Error.WriteLine("CCR: handler failed: " + e);
        }

        /// <summary>Runs an iterator handler step by step; each yielded receiver resumes it when it fires.</summary>
        public static void Iterate(IEnumerator<ITask> iterator, Action done)
        {
            while (true)
            {
                bool more;
                try { more = iterator != null && iterator.MoveNext(); }
                catch (Exception e) { Report(e); more = false; }
                if (!more)
                {
                    done();
                    return;
                }
                // When an iterator yields a task that is not a receiver, this stub skips it at
                // once and moves the iterator on. CCR instead schedules whatever task is yielded
                // and resumes the iterator only after it completes.
                ReceiverTask next = iterator.Current as ReceiverTask;
                if (next != null)
                {
                    next.Activate(new ContinuationDispatch(delegate { Iterate(iterator, done); }));
                    return;
                }
            }
        }
    }

    /// <summary>An arbiter that waits on one or more ports.</summary>
    public abstract class ReceiverTask : ITask
    {
        internal abstract void Activate(IDispatch dispatch);
        internal abstract void Deactivate();
    }

    internal interface IReceiver
    {
        bool Claim();
        bool Persistent { get; }
        void Fire(object item);
    }

    public class Port<T> : IPort
    {
        private readonly Queue<T> _items = new Queue<T>();
        private readonly List<IReceiver> _receivers = new List<IReceiver>();
        internal Action<object> Forward;

        public void Post(T item)
        {
            if (Forward != null)
            {
                Forward(item);
                return;
            }
            IReceiver taker = null;
            lock (_receivers)
            {
                for (int i = 0; i < _receivers.Count && taker == null; i++)
                {
                    if (_receivers[i].Claim())
                    {
                        taker = _receivers[i];
                        if (!taker.Persistent) _receivers.RemoveAt(i);
                    }
                }
                if (taker == null) _items.Enqueue(item);
            }
            if (taker != null) taker.Fire(item);
        }

        public void PostUnknownType(object item)
        {
            Post((T)item);
        }

        public bool TryPostUnknownType(object item)
        {
            if (!(item is T)) return false;
            Post((T)item);
            return true;
        }

        public bool Test(out T item)
        {
            lock (_receivers)
            {
                if (_items.Count > 0)
                {
                    item = _items.Dequeue();
                    return true;
                }
            }
            item = default(T);
            return false;
        }

        internal void Register(IReceiver receiver)
        {
            List<T> taken = new List<T>();
            lock (_receivers)
            {
                bool active = true;
                while (_items.Count > 0 && active && receiver.Claim())
                {
                    taken.Add(_items.Dequeue());
                    active = receiver.Persistent;
                }
                if (active) _receivers.Add(receiver);
            }
            foreach (T item in taken) receiver.Fire(item);
        }

        internal void Unregister(IReceiver receiver)
        {
            lock (_receivers) _receivers.Remove(receiver);
        }
    }

    /// <summary>Receives on one port, once or for every message.</summary>
    public class Receiver<T> : ReceiverTask, IReceiver
    {
        private readonly bool _persist;
        private readonly Port<T> _port;
        private readonly Handler<T> _handler;
        private readonly IteratorHandler<T> _iterator;
        private IDispatch _dispatch;
        private int _claimed;
        internal Choice Owner;

        internal Receiver(bool persist, Port<T> port, Handler<T> handler, IteratorHandler<T> iterator)
        {
            _persist = persist;
            _port = port;
            _handler = handler;
            _iterator = iterator;
        }

        public bool Persistent { get { return _persist; } }

        public bool Claim()
        {
            if (Owner != null) return Owner.Claim();
            return _persist || Interlocked.Exchange(ref _claimed, 1) == 0;
        }

        public void Fire(object item)
        {
            if (Owner != null) Owner.Fired(this);
            _dispatch.Run(delegate(Action done) { Execute((T)item, done); });
        }

        private void Execute(T item, Action done)
        {
            if (_handler != null)
            {
                try { _handler(item); }
                catch (Exception e) { TaskRunner.Report(e); }
                done();
            }
            else
            {
                IEnumerator<ITask> steps = null;
                try { steps = _iterator(item); }
                catch (Exception e) { TaskRunner.Report(e); }
                TaskRunner.Iterate(steps, done);
            }
        }

        internal override void Activate(IDispatch dispatch)
        {
            _dispatch = dispatch;
            _port.Register(this);
        }

        internal override void Deactivate()
        {
            _port.Unregister(this);
        }
    }

    /// <summary>Waits on several receivers and runs only the first that fires.</summary>
    public class Choice : ReceiverTask
    {
        private readonly ReceiverTask[] _branches;
        private int _claimed;

        internal Choice(params ReceiverTask[] branches)
        {
            _branches = branches;
        }

        internal bool Claim()
        {
            return Interlocked.Exchange(ref _claimed, 1) == 0;
        }

        internal void Fired(ReceiverTask winner)
        {
            foreach (ReceiverTask branch in _branches)
                if (branch != winner) branch.Deactivate();
        }

        internal override void Activate(IDispatch dispatch)
        {
            foreach (ReceiverTask branch in _branches) branch.Activate(dispatch);
        }

        internal override void Deactivate()
        {
            foreach (ReceiverTask branch in _branches) branch.Deactivate();
        }
    }

    public abstract class ReceiverGroup
    {
        internal readonly ReceiverTask[] Receivers;
        protected ReceiverGroup(ReceiverTask[] receivers) { Receivers = receivers; }
    }

    public class TeardownReceiverGroup : ReceiverGroup
    {
        public TeardownReceiverGroup(params ReceiverTask[] receivers) : base(receivers) { }
    }

    public class ExclusiveReceiverGroup : ReceiverGroup
    {
        public ExclusiveReceiverGroup(params ReceiverTask[] receivers) : base(receivers) { }
    }

    public class ConcurrentReceiverGroup : ReceiverGroup
    {
        public ConcurrentReceiverGroup(params ReceiverTask[] receivers) : base(receivers) { }
    }

    /// <summary>
    /// Reader/writer scheduling of a service's handlers: exclusive handlers run alone, concurrent ones
    /// together, waiting exclusive work goes first, and a teardown handler runs last and retires it all.
    /// </summary>
    public class Interleave : ReceiverTask
    {
        private readonly TeardownReceiverGroup _teardown;
        private readonly ExclusiveReceiverGroup _exclusive;
        private readonly ConcurrentReceiverGroup _concurrent;
        private readonly Queue<Action<Action>> _exclusiveQueue = new Queue<Action<Action>>();
        private readonly Queue<Action<Action>> _concurrentQueue = new Queue<Action<Action>>();
        private readonly object _lock = new object();
        private bool _exclusiveRunning;
        private int _concurrentRunning;
        private Action<Action> _teardownWork;
        private bool _retired;

        public Interleave(TeardownReceiverGroup teardown, ExclusiveReceiverGroup exclusive, ConcurrentReceiverGroup concurrent)
        {
            _teardown = teardown;
            _exclusive = exclusive;
            _concurrent = concurrent;
        }

        /// <summary>True once the teardown handler has run.</summary>
        public bool Retired
        {
            get { lock (_lock) return _retired; }
        }

        private class GroupDispatch : IDispatch
        {
            private readonly Interleave _owner;
            private readonly int _kind; // 0 teardown, 1 exclusive, 2 concurrent
            public GroupDispatch(Interleave owner, int kind) { _owner = owner; _kind = kind; }
            public void Run(Action<Action> work) { _owner.Enqueue(work, _kind); }
        }

        internal override void Activate(IDispatch dispatch)
        {
            foreach (ReceiverTask r in _teardown.Receivers) r.Activate(new GroupDispatch(this, 0));
            foreach (ReceiverTask r in _exclusive.Receivers) r.Activate(new GroupDispatch(this, 1));
            foreach (ReceiverTask r in _concurrent.Receivers) r.Activate(new GroupDispatch(this, 2));
        }

        internal override void Deactivate()
        {
            foreach (ReceiverTask r in _teardown.Receivers) r.Deactivate();
            foreach (ReceiverTask r in _exclusive.Receivers) r.Deactivate();
            foreach (ReceiverTask r in _concurrent.Receivers) r.Deactivate();
        }

        private void Enqueue(Action<Action> work, int kind)
        {
            lock (_lock)
            {
                if (_retired || _teardownWork != null) return;
                if (kind == 0) _teardownWork = work;
                else if (kind == 1) _exclusiveQueue.Enqueue(work);
                else _concurrentQueue.Enqueue(work);
            }
            Pump();
        }

        private void Pump()
        {
            List<Action<Action>> start = new List<Action<Action>>();
            bool exclusive = false;
            lock (_lock)
            {
                if (_retired || _exclusiveRunning || _concurrentRunning > 0)
                {
                    if (!_exclusiveRunning && !_retired && _teardownWork == null && _exclusiveQueue.Count == 0)
                        while (_concurrentQueue.Count > 0) { start.Add(_concurrentQueue.Dequeue()); _concurrentRunning++; }
                }
                else if (_teardownWork != null)
                {
                    start.Add(_teardownWork);
                    _exclusiveRunning = true;
                    exclusive = true;
                    _retired = true;
                    _exclusiveQueue.Clear();
                    _concurrentQueue.Clear();
                }
                else if (_exclusiveQueue.Count > 0)
                {
                    start.Add(_exclusiveQueue.Dequeue());
                    _exclusiveRunning = true;
                    exclusive = true;
                }
                else
                {
                    while (_concurrentQueue.Count > 0) { start.Add(_concurrentQueue.Dequeue()); _concurrentRunning++; }
                }
            }
            if (exclusive && Retired) Deactivate();
            foreach (Action<Action> work in start)
            {
                bool isExclusive = exclusive;
                ThreadPool.QueueUserWorkItem(delegate { work(delegate { Finished(isExclusive); }); });
            }
        }

        private void Finished(bool exclusive)
        {
            lock (_lock)
            {
                if (exclusive) _exclusiveRunning = false;
                else _concurrentRunning--;
            }
            Pump();
        }
    }

    public static class Arbiter
    {
        public static Receiver<T> Receive<T>(bool persist, Port<T> port, Handler<T> handler)
        {
            return new Receiver<T>(persist, port, handler, null);
        }

        public static Receiver<T> ReceiveWithIterator<T>(bool persist, Port<T> port, IteratorHandler<T> handler)
        {
            return new Receiver<T>(persist, port, null, handler);
        }

        public static Choice Choice<T0, T1>(PortSet<T0, T1> portSet, Handler<T0> handler0, Handler<T1> handler1)
        {
            Receiver<T0> r0 = new Receiver<T0>(false, portSet.P0, handler0, null);
            Receiver<T1> r1 = new Receiver<T1>(false, portSet.P1, handler1, null);
            Choice choice = new Choice(r0, r1);
            r0.Owner = choice;
            r1.Owner = choice;
            return choice;
        }

        public static Interleave Interleave(TeardownReceiverGroup teardown, ExclusiveReceiverGroup exclusive, ConcurrentReceiverGroup concurrent)
        {
            return new Interleave(teardown, exclusive, concurrent);
        }

        /// <summary>Starts the given arbiters; their handlers run on the thread pool.</summary>
        public static void Activate(params ITask[] tasks)
        {
            foreach (ITask task in tasks)
            {
                ReceiverTask receiver = task as ReceiverTask;
                // CCR's Arbiter.Activate takes a DispatcherQueue first and runs the handlers on
                // that queue's dispatcher. This stub takes only the tasks and sends every handler
                // to the .NET thread pool. It also silently ignores any task that is not a
                // receiver.
                if (receiver != null) receiver.Activate(PoolDispatch.Instance);
            }
        }
    }

    /// <summary>Several ports under one name; Post picks the port by the message's type.</summary>
    public class PortSet : IPort
    {
        private readonly IPort[] _ports;
        private readonly Type[] _types;

        protected PortSet(Type[] types, params IPort[] ports)
        {
            _types = types;
            _ports = ports;
        }

        public IPort[] Ports { get { return _ports; } }
        public Type[] Types { get { return _types; } }

        /// <summary>Sends every message posted here to the given function instead (a partner's proxy port).</summary>
        public void SetForwarder(Action<object> forward)
        {
            // CCR's PortSet has no forwarder. This stub adds one through a private field on each
            // member port. Once it is set, every Post to those ports goes straight to the function
            // and never reaches a queue or a receiver.
            foreach (IPort port in _ports)
                port.GetType().GetField("Forward", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(port, forward);
        }

        public virtual void PostUnknownType(object item)
        {
            if (!TryPostUnknownType(item))
                throw new ArgumentException("No port in " + GetType().Name + " takes " + (item == null ? "null" : item.GetType().FullName));
        }

        public virtual bool TryPostUnknownType(object item)
        {
            if (item == null) return false;
            for (int i = 0; i < _types.Length; i++)
                if (_types[i] == item.GetType()) { _ports[i].PostUnknownType(item); return true; }
            for (int i = 0; i < _types.Length; i++)
                if (_types[i].IsInstanceOfType(item)) { _ports[i].PostUnknownType(item); return true; }
            return false;
        }
    }
}
