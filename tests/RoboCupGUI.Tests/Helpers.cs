/*
 * Starts a DSS node from a manifest inside a fresh temporary folder and captures the form it
 * shows. Through reflection, tests can then reach the form's private fields and methods. It also
 * provides ways to run code on the window thread, polling waits and a wait for a response port's
 * single answer. Dispose closes the window and then drops the remaining services. The assembly
 * attribute runs tests one at a time, which matters because each Gui changes the process-wide
 * current directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DssHost;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoboCupGUI.Tests
{
    /// <summary>Starts a node from a manifest, as the host does, and reaches into the window it opens.</summary>
    public sealed class Gui : IDisposable
    {
        /// <summary>
        /// Includes non-public instance members so private controls and handlers are reachable;
        /// static members are not searched.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Node Node = new Node(50000);
        public readonly Form Form;
        public readonly string Directory;

        /// <summary>
        /// Copies the repository's samples/Config into the temporary folder so the forms read their
        /// own copy and write under their own RoboCup folder.
        /// </summary>
        public Gui(string manifest)
        {
            // each window works in a folder of its own: the forms read samples/Config and write RoboCup/
            Directory = Path.Combine(Path.GetTempPath(), "robocupgui-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Path.Combine(Directory, "samples/Config"));
            System.IO.Directory.CreateDirectory(Path.Combine(Directory, "RoboCup"));
            foreach (string file in System.IO.Directory.GetFiles(Path.Combine(Root, "samples/Config")))
                File.Copy(file, Path.Combine(Directory, "samples/Config", Path.GetFileName(file)));
            // Relative paths, including the manifest path below, resolve against this folder.
            Environment.CurrentDirectory = Directory;
            Form shown = null;
            Action<Form> onShown = delegate(Form f) { shown = f; };
            // Subscribes before Node.Start so a form shown during start-up is not missed; the
            // handler is removed once the form is caught.
            WinFormsServicePort.FormShown += onShown;
            Node.Start(Node.ReadManifest("samples/Config/" + manifest));
            WaitFor(() => shown != null, "the window to open");
            WinFormsServicePort.FormShown -= onShown;
            Form = shown;
        }

        /// <summary>
        /// Walks up from the test binaries until a folder containing samples is found; if none
        /// exists, dir becomes null and Path.Combine throws.
        /// </summary>
        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!System.IO.Directory.Exists(Path.Combine(dir, "samples"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public T Service<T>() where T : class
        {
            // Returns the first service assignable to T, or null if none is.
            foreach (object s in Node.Services) if (s is T) return (T)s;
            return null;
        }

        public T Control<T>(string name) { return Field<T>(Form, name); }

        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types because a private field declared on a base class is not
            // found through the derived type; throws ArgumentException with the name if no type
            // has it.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // Same walk as Field; an overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Members);
                if (m != null) return m.Invoke(owner, args);
            }
            throw new ArgumentException(method);
        }

        /// <summary>Runs code on the window thread and waits for it.</summary>
        public static T OnUi<T>(Func<T> code)
        {
            T result = default(T);
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The delegate captures either the result or the exception, so a failure on the window
            // thread is rethrown here wrapped in TargetInvocationException, with the original
            // error as its InnerException.
            WinFormsServicePort.Invoke(delegate
            {
                try { result = code(); } catch (Exception e) { error = e; }
                done.Set();
            });
            // A window thread that does not run the delegate within 20 seconds fails the test
            // instead of hanging it.
            Assert.True(done.WaitOne(20000), "the window thread did not answer");
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        public static void OnUi(Action code) { OnUi<bool>(() => { code(); return true; }); }

        public static void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Polls every 50 ms; the condition is tested before the deadline, so a condition that
            // is already true passes at once.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for the one answer of a response port.</summary>
        public static object Answer<T0, T1>(PortSet<T0, T1> port)
        {
            object answer = null;
            // The choice fires once, for whichever branch gets a message first.
            Arbiter.Activate(Arbiter.Choice(port, delegate(T0 a) { answer = a; }, delegate(T1 b) { answer = b; }));
            WaitFor(() => answer != null, "an answer");
            return answer;
        }

        /// <summary>
        /// Closes the window as the user does once the mission files are open (its reports are written
        /// and its service dropped), then drops the services that are left.
        /// </summary>
        public void Dispose()
        {
            // Closes through the form only while it is open and fVictims is set, then waits up to
            // 20 seconds, with no assertion, for services that have a _driveControl field to drop.
            if (OnUi(() => !Form.IsDisposed && Field<object>(Form, "fVictims") != null))
            {
                OnUi(() => Form.Close());
                DateTime end = DateTime.Now.AddSeconds(20);
                while (DateTime.Now < end && Node.Services.Any(s => s.GetType().GetField("_driveControl", Members) != null && !s.IsDropped))
                    Thread.Sleep(50);
            }
            // Any service still running gets a default drop message.
            foreach (var service in Node.Services)
                if (!service.IsDropped) Node.MainPort(service).PostUnknownType(new DsspDefaultDrop());
            // The form closes only once its own service is dropped, so this waits for that to
            // complete.
            WaitFor(() => OnUi(() => Form.IsDisposed), "the window to close");
        }
    }
}
