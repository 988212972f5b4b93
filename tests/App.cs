using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRARETRO.Tests
{
    /// <summary>
    /// The real MainWindow on one STA thread with a message loop, started as Program.Main starts
    /// it, in the test's own program folder (the test output folder).
    /// </summary>
    public sealed class App : IDisposable
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        public static readonly string DownloadDir = Path.Combine(Dir, "dl");
        static readonly Control Loop = StartUi();

        public MainWindow Window;

        static Control StartUi()
        {
            Control ui = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                ui = new Control();
                ui.CreateControl();
                var handle = ui.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return ui;
        }

        /// <summary>Settings for a test: no update check, downloads into DownloadDir.</summary>
        public static Options NewOptions()
        {
            var o = (Options)Activator.CreateInstance(typeof(Options), true);
            o.CheckForUpdate = false;
            o.DefaultFolder = DownloadDir.Replace('/', '\\');
            o.PauseBetweenRetries = 0;
            return o;
        }

        /// <summary>Clears the program folder of what an earlier run left, writes the settings and starts the window.</summary>
        public static App Start(Options options = null, bool keepFiles = false)
        {
            if (!keepFiles)
            {
                foreach (var f in new[] { "Settings.xml", "RecentLinks.xml", "Cookies.txt", "SetNames.log" })
                    File.Delete(Path.Combine(Dir, f));
                foreach (var d in new[] { "Plugins", "Previews", "dl" })
                    if (Directory.Exists(Path.Combine(Dir, d))) Directory.Delete(Path.Combine(Dir, d), true);
                Directory.CreateDirectory(DownloadDir);
            }
            if (options != null)
                using (var w = new StreamWriter(Path.Combine(Dir, "Settings.xml")))
                    new XmlSerializer(typeof(Options)).Serialize(w, options);

            var app = new App();
            app.Ui(() => { app.Window = new MainWindow(); app.Window.Show(); });
            app.Until(() => app.Window.LogBox.Text.Contains("Loading plugins"));
            return app;
        }

        public void Ui(Action a) => Loop.Invoke(a);
        public T Ui<T>(Func<T> f) => (T)Loop.Invoke(f);
        /// <summary>Runs a on the UI thread without waiting, for a step that opens a modal form.</summary>
        public void Post(Action a) => Loop.BeginInvoke(a);

        public T Field<T>(string name) => Ui(() => (T)typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Window));
        public void Set(string name, object value) => Ui(() => typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Window, value));

        /// <summary>Calls a private member of the window on the UI thread, as its menu item or event would.</summary>
        public object Call(string name, params object[] args) => Ui(() => typeof(MainWindow).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Single(m => m.Name == name && m.GetParameters().Length == args.Length && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok))
            .Invoke(Window, args));

        /// <summary>Clicks a menu item or button of the window by its field name.</summary>
        public void Click(string name)
        {
            Ui(() =>
            {
                var c = typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Window);
                if (c is ToolStripItem t) t.PerformClick(); else ((Button)c).PerformClick();
            });
        }

        /// <summary>Clicks a button of a form by its field name.</summary>
        public static void Press(Form f, string button) =>
            ((Button)f.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f)).PerformClick();

        /// <summary>Writes a "jpg" downloading plugin (image links ending in .jpg) into Plugins.</summary>
        public static void WritePlugin()
        {
            var plugin = (Plugin)Activator.CreateInstance(typeof(Plugin), true);
            plugin.PluginName = "jpg";
            plugin.ConditionsList.Add(new List<string[]> { new[] { "imageLink", "Ends with", ".jpg" } });
            Directory.CreateDirectory(Path.Combine(Dir, "Plugins"));
            using (var w = new StreamWriter(Path.Combine(Dir, "Plugins", "jpg.xml")))
                new XmlSerializer(typeof(Plugin)).Serialize(w, plugin);
        }

        /// <summary>Waits for a message box with this caption, answers it and returns its text.</summary>
        public string CloseBox(string caption, DialogResult answer = DialogResult.OK)
        {
            Form box = null;
            Until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == caption && f.GetType().Name == "MessageBoxForm")) != null);
            return Ui(() =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.DialogResult = answer;
                return text;
            });
        }

        public ListView List(string name) => Field<ListView>(name);
        public string[][] Rows(string list) => Ui(() => List(list).Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());

        /// <summary>The open form of type T (a dialog the window opened), waiting for it to show.</summary>
        public T Form<T>() where T : Form
        {
            T form = null;
            Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }

        public void Until(Func<bool> condition, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Condition not met. Log:\n" + Ui(() => Window.LogBox.Text));
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            Ui(() =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToList())
                    f.Close();
                if (!Window.IsDisposed) Window.Close();
            });
        }
    }

    /// <summary>
    /// An HttpListener on 127.0.0.1 serving fixed answers by path, each request on its own thread;
    /// a missing path is a 404. With a delay, a body goes out in 2 KB chunks, one every delay ms.
    /// </summary>
    public sealed class Server : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, (string type, byte[] body)> Files = new Dictionary<string, (string, byte[])>();
        /// <summary>Headers sent with every answer.</summary>
        public readonly WebHeaderCollection Headers = new WebHeaderCollection();
        public readonly string Url;
        readonly int delay;

        public Server(int delay = 0)
        {
            this.delay = delay;
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); } catch { return; }
                    new Thread(() => Answer(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public Server Add(string path, string type, byte[] body) { lock (Files) Files[path] = (type, body); return this; }
        public Server Add(string path, string type, string body) => Add(path, type, System.Text.Encoding.UTF8.GetBytes(body));

        void Answer(HttpListenerContext c)
        {
            (string type, byte[] body) file;
            bool found;
            lock (Files) found = Files.TryGetValue(c.Request.Url.AbsolutePath, out file);
            try
            {
                if (!found) c.Response.StatusCode = 404;
                else
                {
                    c.Response.ContentType = file.type;
                    foreach (string h in Headers) c.Response.AddHeader(h, Headers[h]);
                    c.Response.ContentLength64 = file.body.Length;
                    for (int sent = 0; c.Request.HttpMethod != "HEAD" && sent < file.body.Length && listener.IsListening; sent += 2048)
                    {
                        c.Response.OutputStream.Write(file.body, sent, Math.Min(2048, file.body.Length - sent));
                        c.Response.OutputStream.Flush();
                        Thread.Sleep(delay);
                    }
                }
                c.Response.Close();
            }
            catch { }
        }

        public void Dispose() => listener.Close();
    }
}
