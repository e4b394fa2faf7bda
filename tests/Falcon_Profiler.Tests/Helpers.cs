/*
 * Test helpers shared by the test classes. FakeUnit starts a socat pseudo-terminal pair and points
 * the program's comPort setting at one end. A background thread on the other end records each
 * command and answers it. Ui drives WinForms from tests: it polls for and closes modal boxes from
 * another thread, reaches private fields and handlers through reflection, and opens the wizard the
 * way the start-up code does.
 */
namespace Falcon_Profiler.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Plays the unit on the far end of a socat pty pair; the program's comPort setting points at
    /// the near end. Commands that Accepts refuses are answered ERROR, the others OK.
    /// </summary>
    internal sealed class FakeUnit : IDisposable
    {
        /// <summary>
        /// Decides per command line whether the reply is OK or ERROR; the default accepts
        /// everything. The reader thread calls it, so a replacement must be callable from that
        /// thread.
        /// </summary>
        public Func<string, bool> Accepts = command => true;
        /// <summary>
        /// Written by the reader thread and read by tests, so every access takes a lock on the list
        /// itself.
        /// </summary>
        private readonly List<string> commands = new List<string>();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "falcon-" + Guid.NewGuid().ToString("N"));
        private readonly Process socat;
        private readonly SerialPort port;
        private readonly Thread reader;
        private volatile bool running = true;

        public FakeUnit()
        {
            Directory.CreateDirectory(dir);
            string near = Path.Combine(dir, "program");
            string far = Path.Combine(dir, "unit");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + near + " pty,raw,echo=0,link=" + far) { UseShellExecute = false });
            // Waits up to 100 × 50 ms, about 5 seconds, for socat to create both links. If they
            // never appear, opening the port on the next lines fails.
            for (int i = 0; i < 100 && !(File.Exists(near) && File.Exists(far)); i++)
            {
                Thread.Sleep(50);
            }
            // The 100 ms read timeout lets the reader loop wake up and see running go false, so
            // Dispose can join it.
            port = new SerialPort(far) { ReadTimeout = 100 };
            port.Open();
            // From here on, any leoComms the program creates talks to this fake unit.
            Properties.Settings.Default.comPort = near;
            reader = new Thread(Serve) { IsBackground = true };
            reader.Start();
        }

        public string[] Commands
        {
            get
            {
                lock (commands)
                {
                    return commands.ToArray();
                }
            }
        }

        private void Serve()
        {
            string line = "";
            while (running)
            {
                int c;
                try
                {
                    c = port.ReadChar();
                }
                catch (TimeoutException)
                {
                    continue;
                }
                // A command ends at a carriage return. Every other character, line feeds included,
                // is added to the current line.
                if (c != '\r')
                {
                    line += (char) c;
                    continue;
                }
                lock (commands)
                {
                    commands.Add(line);
                }
                // Every completed line gets exactly one reply, terminated by CRLF.
                port.Write(Accepts(line) ? "OK\r\n" : "ERROR\r\n");
                line = "";
            }
        }

        public void Dispose()
        {
            running = false;
            // The join returns within about one read timeout, after the loop sees running false.
            // The port is closed only after that, so the reader never reads from a closed port.
            reader.Join();
            port.Close();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Waits on another thread for an open form with this caption that is ready, runs inspect
        /// on it on its own thread and closes it with result, until stop. The task's result tells
        /// whether it was found.
        /// </summary>
        public static Task<bool> Answer(string caption, DialogResult result, Action<Form> inspect = null, CancellationToken stop = default(CancellationToken), Func<Form, bool> ready = null)
        {
            return Task.Run(() =>
            {
                // Polls up to 200 × 50 ms, about 10 seconds, or until stop is cancelled. The task
                // result is false if no matching form was handled in that time.
                for (int i = 0; i < 200 && !stop.IsCancellationRequested; i++)
                {
                    Form form = null;
                    try
                    {
                        // OpenForms is enumerated off the UI thread and may change while it is
                        // being read. The resulting InvalidOperationException is ignored and the
                        // next poll tries again.
                        form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption && f.Visible);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    // ready runs through Invoke on the form's own thread, so it can read controls
                    // safely. A form that is not ready yet is polled again later.
                    if ((form != null) && ((ready == null) || (bool) form.Invoke(ready, form)))
                    {
                        // Setting DialogResult and closing on the UI thread ends the modal loop
                        // that is waiting on this form. The finally block closes it even if
                        // inspect throws, so the test does not hang.
                        form.Invoke(new Action(() =>
                        {
                            try
                            {
                                inspect?.Invoke(form);
                            }
                            finally
                            {
                                form.DialogResult = result;
                                form.Close();
                            }
                        }));
                        return true;
                    }
                    Thread.Sleep(50);
                }
                return false;
            });
        }

        public static T Get<T>(object owner, string field)
        {
            // Finds a non-public instance field on the object's runtime type and casts it. A wrong
            // name makes GetField return null, and the call then throws.
            return (T) owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
            // PerformClick raises the click synchronously; DoEvents then handles any pending
            // messages on the calling thread before the test goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the wizard for the model as the start does, on the calling thread.
        /// </summary>
        public static EventWizard OpenWizard(IsatDock_Model_Types model, NVRAM_Structure nvram)
        {
            // The model is set before construction, because the wizard is built and loaded for
            // whatever global model is current.
            @global.IsatDockModel = model;
            EventWizard wizard = new EventWizard(ref nvram, "");
            wizard.Show();
            Application.DoEvents();
            return wizard;
        }
    }
}
