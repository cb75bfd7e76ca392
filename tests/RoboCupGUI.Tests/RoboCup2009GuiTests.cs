/*
 * Tests of the 2009 window's game controller input. Joystick choice, axes and buttons are posted
 * to the GameControllerService hosted with the form, and the labels, pictures and lists they
 * update are read back on the window thread. The shared JoystickReachesTheForm also checks that an
 * update held up on the window thread until after the service drops does not raise a
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DssHost;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Robotics.Services.GameController.Proxy;
using Xunit;

namespace RoboCupGUI.Tests
{
    public class RoboCup2009GuiTests
    {
        private const string Manifest = "RoboCup2009GUI.manifest.xml";

        [Fact]
        public void G1_StartOpensTheFormWithTheRobotsOfTheSettingsAndTheJoysticks()
        {
            using (Gui gui = new Gui(Manifest))
            {
                ComboBox joysticks = gui.Control<ComboBox>("cbJoystick");
                // The joystick list fills in after the form opens, so it is polled until it has
                // two entries.
                Gui.WaitFor(() => Gui.OnUi(() => joysticks.Items.Count) == 2, "the joystick list");
                Assert.Equal("Gamepad 1", Gui.OnUi(() => joysticks.Items[0].ToString()));

                DataTable signal = gui.Control<DataTable>("ssTable");
                // The signal table's columns are a blank one, the comm station, then one per robot
                // of the settings.
                Assert.Equal(new[] { " ", "CS", "R1", "R2" }, Gui.OnUi(() => ColumnNames(signal)));
                DataGridView maps = gui.Control<DataGridView>("mapGrid");
                Assert.Equal("Robot1", Gui.OnUi(() => maps.Rows[0].Cells[1].Value));
                Assert.Equal("Robot2", Gui.OnUi(() => maps.Rows[1].Cells[1].Value));
                Assert.Equal("127.0.0.1", Gui.OnUi(() => gui.Control<TextBox>("txtMachine").Text));
            }
        }

        [Fact]
        public void G2_JoystickChoiceAxesButtonsAndMouseDragReachTheForm()
        {
            using (Gui gui = new Gui(Manifest))
                JoystickReachesTheForm(gui);
        }

        /// <summary>Choosing the other joystick, its axes and buttons, and a drag of the on-screen stick.</summary>
        public static void JoystickReachesTheForm(Gui gui)
        {
            GameControllerService pad = gui.Service<GameControllerService>();
            ComboBox joysticks = gui.Control<ComboBox>("cbJoystick");
            Gui.WaitFor(() => Gui.OnUi(() => joysticks.Items.Count) == 2, "the joystick list");

            Gui.OnUi(() => joysticks.SelectedIndex = 1);
            // ChangeController is reached when the service's own Get names the second pad.
            Gui.WaitFor(() => ((GameControllerState)Gui.Answer(Send(pad, new Get()))).Controller.InstanceName == "Gamepad 2", "ChangeController");

            Axes axes = new Axes { X = 500, Y = -300, Z = 200, Rz = 100 };
            Gui.Answer(Send(pad, new UpdateAxes(axes)));
            Label left = gui.Control<Label>("lblLJoy"), right = gui.Control<Label>("lblRJoy");
            // Left shows X and Y negated, right shows Z and Rz negated: X 500, Y -300 gives
            // "500,300", and Z 200, Rz 100 gives "200,-100".
            Gui.WaitFor(() => Gui.OnUi(() => left.Text) == "500,300" && Gui.OnUi(() => right.Text) == "200,-100", "the axes labels");
            Assert.NotNull(Gui.OnUi(() => gui.Control<PictureBox>("picLJoystick").Image));

            Buttons buttons = new Buttons { Pressed = new List<bool> { true, false, false, false, false, false, false, false } };
            Gui.Answer(Send(pad, new UpdateButtons(buttons)));
            Label pressed = gui.Control<Label>("lblButtons");
            // Each of the eight buttons shows X when pressed and O when not, separated by spaces.
            Gui.WaitFor(() => Gui.OnUi(() => pressed.Text) == "X O O O O O O O", "the buttons label");

            PictureBox stick = gui.Control<PictureBox>("picLJoystick");
            Gui.OnUi(() =>
            {
                // A left-button move to the stick picture's right edge at its top; the label then
                // reads "1000,1000".
                MouseEventArgs drag = new MouseEventArgs(MouseButtons.Left, 0, stick.Width, 0, 0);
                stick.GetType().GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(stick, new object[] { drag });
            });
            Assert.Equal("1000,1000", Gui.OnUi(() => left.Text));

            // an update that reaches the window thread only after the service has dropped still finds its form
            TextWriter errors = Console.Error;
            StringWriter written = new StringWriter();
            ManualResetEvent held = new ManualResetEvent(false), release = new ManualResetEvent(false);
            // Blocks the window thread until release is set, so the axes update posted next is
            // queued behind it.
            WinFormsServicePort.Invoke(delegate { held.Set(); release.WaitOne(); });
            Assert.True(held.WaitOne(20000));
            // Errors are captured in a synchronised writer, since the window thread writes to it
            // while this thread reads.
            Console.SetError(TextWriter.Synchronized(written));
            try
            {
                Gui.Answer(Send(pad, new UpdateAxes(new Axes { X = -500 })));
                Thread.Sleep(500);
                // The form's service is found as the one with a _driveControl field, and a drop is
                // posted to it while the window thread is still blocked.
                var service = gui.Node.Services.First(s => s.GetType().GetField("_driveControl", BindingFlags.Instance | BindingFlags.NonPublic) != null);
                Node.MainPort(service).PostUnknownType(new Microsoft.Dss.ServiceModel.Dssp.DsspDefaultDrop());
                Gui.WaitFor(() => service.IsDropped, "the drop");
                // Only now can the queued update run, after the service has dropped, followed by
                // the closing of the window.
                release.Set();
                Gui.WaitFor(() => Gui.OnUi(() => gui.Form.IsDisposed), "the window to close");
            }
            finally
            {
                // Setting release again is harmless and frees the window thread if a wait above
                // failed.
                release.Set();
                Console.SetError(errors);
            }
            Assert.DoesNotContain("NullReferenceException", written.ToString());
        }

        private static Microsoft.Ccr.Core.PortSet<GameControllerState, W3C.Soap.Fault> Send(GameControllerService pad, Get get)
        {
            pad.MainPort.Post(get);
            return get.ResponsePort;
        }

        /// <summary>
        /// The operation's type is generic, so it is posted with PostUnknownType. The returned port
        /// carries the DefaultUpdateResponseType or a Fault.
        /// </summary>
        private static Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> Send<TBody>(GameControllerService pad, Microsoft.Dss.ServiceModel.Dssp.Update<TBody, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault>> op)
        {
            pad.MainPort.PostUnknownType(op);
            return op.ResponsePort;
        }

        private static string[] ColumnNames(DataTable table)
        {
            List<string> names = new List<string>();
            foreach (DataColumn c in table.Columns) names.Add(c.ColumnName);
            return names.ToArray();
        }
    }
}
