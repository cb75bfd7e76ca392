/*
 * Checks three CCR Interleave rules. Exclusive handlers run one at a time and never while an
 * exclusive one is running alongside a concurrent one. A teardown receiver retires the interleave,
 * so later messages stay queued. An exclusive iterator handler keeps its lock until the choice it
 * yields is answered. Each test posts to ports, polls with Gui.WaitFor and asserts on counters or
 * a log that the handlers share.
 */
using System.Collections.Generic;
using System.Threading;
using Microsoft.Ccr.Core;
using Xunit;

namespace RoboCupGUI.Tests
{
    /// <summary>The CCR rules that the services' handlers rest on.</summary>
    public class CcrTests
    {
        [Fact]
        public void ExclusiveHandlersNeverOverlapEachOtherNorTheConcurrentOnes()
        {
            Port<int> exclusive = new Port<int>(), concurrent = new Port<int>();
            int running = 0, overlaps = 0, done = 0;
            // running counts exclusive handlers in flight, so a value above 1 means two of them
            // overlapped.
            Handler<int> work = delegate(int n)
            {
                if (Interlocked.Increment(ref running) > 1) Interlocked.Increment(ref overlaps);
                // The short sleep widens each handler's window so that an overlap, if the arbiter
                // allowed one, would likely be seen.
                Thread.Sleep(2);
                Interlocked.Decrement(ref running);
                Interlocked.Increment(ref done);
            };
            int readers = 0;
            Handler<int> read = delegate(int n)
            {
                Interlocked.Increment(ref readers);
                // A concurrent handler that starts while an exclusive one is running is also
                // counted as an overlap.
                if (Volatile.Read(ref running) > 0) Interlocked.Increment(ref overlaps);
                Thread.Sleep(2);
                Interlocked.Decrement(ref readers);
                Interlocked.Increment(ref done);
            };
            // Both receivers are persistent (true), so every one of the 50 posts on each port is
            // handled.
            Arbiter.Activate(Arbiter.Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(Arbiter.Receive(true, exclusive, work)),
                new ConcurrentReceiverGroup(Arbiter.Receive(true, concurrent, read))));
            for (int i = 0; i < 50; i++) { exclusive.Post(i); concurrent.Post(i); }
            // 100 is 50 exclusive plus 50 concurrent completions.
            Gui.WaitFor(() => Volatile.Read(ref done) == 100, "all handlers");
            Assert.Equal(0, overlaps);
        }

        [Fact]
        public void TeardownEndsTheInterleave()
        {
            Port<int> work = new Port<int>();
            Port<bool> drop = new Port<bool>();
            int handled = 0;
            bool tornDown = false;
            // The teardown receiver is one-shot (false), so one drop message retires the whole
            // interleave.
            Interleave interleave = Arbiter.Interleave(
                new TeardownReceiverGroup(Arbiter.Receive(false, drop, delegate(bool b) { tornDown = true; })),
                new ExclusiveReceiverGroup(Arbiter.Receive(true, work, delegate(int n) { Interlocked.Increment(ref handled); })),
                new ConcurrentReceiverGroup());
            Arbiter.Activate(interleave);
            work.Post(1);
            Gui.WaitFor(() => Volatile.Read(ref handled) == 1, "the first message");
            drop.Post(true);
            Gui.WaitFor(() => tornDown, "the teardown");
            work.Post(2);
            // Gives a wrongly live receiver time to handle the second message before the count is
            // checked.
            Thread.Sleep(200);
            Assert.Equal(1, Volatile.Read(ref handled));
            Assert.True(interleave.Retired);
            int left;
            // The message posted after teardown was never taken, so it is still queued and Test
            // removes it: 2.
            Assert.True(work.Test(out left));
            Assert.Equal(2, left);
        }

        [Fact]
        public void AnExclusiveIteratorKeepsItsPlaceUntilTheChoiceItYieldedIsAnswered()
        {
            Port<int> requests = new Port<int>();
            PortSet<string, W3C.Soap.Fault> answer = new PortSet<string, W3C.Soap.Fault>();
            List<string> log = new List<string>();
            IteratorHandler<int> handler = delegate(int n) { return Steps(n, answer, log); };
            Arbiter.Activate(Arbiter.Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(Arbiter.ReceiveWithIterator(true, requests, handler)),
                new ConcurrentReceiverGroup()));
            // The second request must wait because the first handler still holds the exclusive
            // lock while its yielded choice is pending.
            requests.Post(1);
            requests.Post(2);
            Thread.Sleep(200);
            lock (log) Assert.Equal(new[] { "start 1" }, log.ToArray());
            // Answering lets request 1 log and finish, which releases the lock so request 2
            // starts: the log grows to 3 entries.
            answer.Post("a");
            Gui.WaitFor(() => { lock (log) return log.Count == 3; }, "the second request");
            answer.Post("b");
            Gui.WaitFor(() => { lock (log) return log.Count == 4; }, "the second answer");
            lock (log) Assert.Equal(new[] { "start 1", "1 got a", "start 2", "2 got b" }, log.ToArray());
        }

        /// <summary>
        /// Logs the start, then yields a choice on the answer port; the iterator ends once either
        /// branch runs, and a fault is ignored.
        /// </summary>
        private static IEnumerator<ITask> Steps(int n, PortSet<string, W3C.Soap.Fault> answer, List<string> log)
        {
            lock (log) log.Add("start " + n);
            yield return Arbiter.Choice(answer, delegate(string s) { lock (log) log.Add(n + " got " + s); }, delegate(W3C.Soap.Fault f) { });
        }
    }
}
