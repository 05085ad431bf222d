using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CardServerStub;
using TransitSmartCardApp.com.framework.ui;
using TransitSmartCardApp.com.trans.ui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TransitSmartCardApp.Tests
{
    /// <summary>
    /// Drives the program's forms from the test thread: each runs on its own UI thread, and every
    /// read or click goes through Invoke.
    /// </summary>
    internal static class Ui
    {
        /// <summary>An address on a free loopback port where nothing listens yet.</summary>
        public static string FreeHost()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port;
        }

        public static CardServer StartServer(string host)
        {
            CardServer server = new CardServer();
            server.Start(new Uri(host).Port);
            return server;
        }

        public static Task<T> OnUiThread<T>(Func<T> body)
        {
            TaskCompletionSource<T> done = new TaskCompletionSource<T>();
            Thread thread = new Thread(() =>
            {
                try { done.SetResult(body()); }
                catch (Exception e) { done.SetException(e); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return done.Task;
        }

        /// <summary>Starts the program as its Main does, pointed at host, and returns its screen.</summary>
        public static T Start<T>(string host, params string[] args) where T : Form
        {
            Environment.SetEnvironmentVariable("EVVOTO_HOST", host);
            OnUiThread(() => typeof(JiFenUnBind).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            return WaitFor<T>();
        }

        public static T WaitFor<T>(string typeName = null) where T : Form
        {
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                    if (form != null)
                    {
                        return form;
                    }
                }
                catch (InvalidOperationException)
                {
                    // The UI thread changed the list of open forms while it was read.
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("no open " + (typeName ?? typeof(T).Name));
        }

        public static void WaitClosed(Form form)
        {
            for (int i = 0; i < 300 && form.Visible; i++)
            {
                Thread.Sleep(50);
            }
            Assert.False(form.Visible);
        }

        public static T Read<T>(Control control, Func<T> read)
        {
            return (T)control.Invoke(read);
        }

        /// <summary>Waits for the next message box, closes it with its button and returns its text.</summary>
        public static string Message()
        {
            MsgBoxFrm box = WaitFor<MsgBoxFrm>();
            string text = Read(box, () => box.label1.Text);
            box.Invoke(new MethodInvoker(box.button1.PerformClick));
            WaitClosed(box);
            return text;
        }

        public static void Close(Form form)
        {
            form.Invoke(new MethodInvoker(form.Close));
            WaitClosed(form);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
