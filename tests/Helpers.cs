/*
 * Helpers shared by the test classes: reflection access to private fields and methods, answering
 * modal dialogs from a timer, finding a form's controls by type or text, and waiting while the
 * message loop turns. Peer is a loopback TCP server that takes one client for the socket tests.
 * Tests run one at a time, as the assembly attribute sets, because they share environment
 * variables, open forms and this thread's message loop.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaxPiloteDll.Tests
{
    /// <summary>Reaches a form's own controls and handlers, and answers its modal dialogs.</summary>
    static class Helpers
    {
        /// <summary>
        /// Instance members of any visibility, so tests can read a form's private controls and call
        /// its handlers.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name)
        {
            // A wrong name makes GetField return null, so the test fails with a
            // NullReferenceException rather than an assertion.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static void Click(object form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Once a form titled title is open, hands it to answer, from a timer of this thread, so
        /// that it runs inside the modal loop of the dialog.
        /// </summary>
        public static System.Windows.Forms.Timer WhenDialog(string title, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the thread that made it, so the handler runs inside
            // the modal loop of whatever dialog is blocking the test, every 100 ms until a form
            // with that title is open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Text == title)
                    {
                        // Stopped first, so answer runs only once.
                        timer.Stop();
                        answer(form);
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        public static T Control<T>(Form form) where T : Control
        {
            // Searches only the form's direct controls, not those inside containers; null when
            // none matches.
            foreach (Control control in form.Controls)
                if (control is T) return (T)control;
            return null;
        }

        public static Button Button(Form form, string text)
        {
            foreach (Control control in form.Controls)
                if (control is Button && control.Text == text) return (Button)control;
            return null;
        }

        public static void WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                // DoEvents lets timers and other queued messages run between checks, every 10 ms.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checked once more after the loop, so a condition that turns true at the deadline
            // still passes.
            Assert.True(condition(), "timed out");
        }
    }

    /// <summary>A TCP server on 127.0.0.1 that takes one client, keeps what it sends and answers it.</summary>
    sealed class Peer : IDisposable
    {
        readonly TcpListener listener;
        readonly StringBuilder received = new StringBuilder();
        /// <summary>
        /// Set on the server thread and read by Send on the test thread.
        /// </summary>
        volatile TcpClient client;

        public Peer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public string Received { get { lock (received) return received.ToString(); } }

        void Serve()
        {
            try
            {
                // Accepts a single client; a second connection is never taken.
                client = listener.AcceptTcpClient();
                byte[] buffer = new byte[256];
                int count;
                // Read returns 0 once the client closes; exceptions from Dispose stopping the
                // listener or closing the client end the thread quietly.
                while ((count = client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                    lock (received) received.Append(Encoding.ASCII.GetString(buffer, 0, count));
            }
            catch (Exception)
            {
            }
        }

        public void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            // The client may be connected before this thread has taken it.
            Helpers.WaitFor(() => client != null, 5000);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            listener.Stop();
            // Closing the accepted client is what the client socket sees as the server hanging up.
            if (client != null) client.Close();
        }
    }
}
