// Stand-in for the CCR's Windows Forms adapter (Microsoft.Ccr.Adapters.WinForms) of Microsoft Robotics
// Developer Studio: one window thread for all services, which outlives a failing window handler;
// RunForm creates and shows a service's form there and FormInvoke runs code on it.
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Ccr.Core;

namespace Microsoft.Ccr.Adapters.WinForms
{
    public delegate Form FormHandler();

    public class RunForm
    {
        private readonly FormHandler _handler;
        public RunForm(FormHandler handler) { _handler = handler; }
        internal FormHandler Handler { get { return _handler; } }
    }

    public class FormInvoke
    {
        private readonly MethodInvoker _handler;
        public FormInvoke(MethodInvoker handler) { _handler = handler; }
        internal MethodInvoker Handler { get { return _handler; } }
    }

    /// <summary>The port through which services reach the window thread.</summary>
    public class WinFormsServicePort : PortSet<RunForm, FormInvoke>
    {
        private static Control _marshal;
        private static readonly object _lock = new object();

        public WinFormsServicePort()
        {
            Arbiter.Activate(
                Arbiter.Receive<RunForm>(true, P0, delegate(RunForm run) { Invoke(delegate { Show(run.Handler()); }); }),
                Arbiter.Receive<FormInvoke>(true, P1, delegate(FormInvoke invoke) { Invoke(invoke.Handler); }));
        }

        /// <summary>Fires with each form that RunForm has shown.</summary>
        public static event Action<Form> FormShown;

        public void FormInvoke(MethodInvoker handler)
        {
            Post(new FormInvoke(handler));
        }

        private static void Show(Form form)
        {
            form.Show();
            if (FormShown != null) FormShown(form);
        }

        /// <summary>Runs code on the window thread, starting that thread the first time.</summary>
        public static void Invoke(MethodInvoker handler)
        {
            Control marshal;
            lock (_lock)
            {
                if (_marshal == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread ui = new Thread(delegate()
                    {
                        Control c = new Control();
                        IntPtr handle = c.Handle;
                        _marshal = c;
                        ready.Set();
                        // a window handler's failure is reported and the window thread goes on
                        Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { Console.Error.WriteLine("WinForms: " + e.Exception); };
                        while (true)
                        {
                            try
                            {
                                Application.Run();
                                return;
                            }
                            catch (Exception e) when (!(e is ThreadAbortException)) { Console.Error.WriteLine("WinForms: " + e); }
                        }
                    });
                    ui.IsBackground = true;
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    ready.WaitOne();
                }
                marshal = _marshal;
            }
            marshal.BeginInvoke(new MethodInvoker(delegate
            {
                try { handler(); }
                catch (Exception e) { Console.Error.WriteLine("WinForms: " + e); }
            }));
        }
    }
}
