/*
 * Helpers that let the iShow tests drive Form1 and feed it web pages. Ui reads and calls Form1's
 * private members by name through reflection. It also runs a Forms timer every 50 ms that answers
 * message boxes from the Answers queue, logs their text in Messages, and passes the program's own
 * modal dialogs to a one-shot OnDialog action. Because that timer ticks only while messages are
 * pumped, tests wait through Until, DoEvents or a modal loop. Start prepares Default.xml and shows
 * the window, and Close takes it out of the way again. Site serves the Pages dictionary over
 * HttpListener on a free loopback port from a background thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using iShow_V2;

namespace Tests
{
    // Drives Form1 as a user would: its controls by name, the dialogs it opens, the pages it loads.
    public static class Ui
    {
        /// <summary>
        /// The program's own folder: Start writes Default.xml here and Clean removes it and the
        /// Settings folder.
        /// </summary>
        public static readonly string Here = Application.StartupPath;
        /// <summary>
        /// Text of each message box the watcher has closed, oldest first; Start empties it, so
        /// Last() is the newest box of the running test.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        // What the next message boxes answer, in order; OK or Yes when the list is empty.
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        // What to do with the next dialog of the program's own (F_SetDefault, F_VerifySettings, ...).
        public static Action<Form> OnDialog;
        /// <summary>
        /// Created once by Watch; a Forms timer, so its Tick runs on the UI thread and only while
        /// that thread pumps messages.
        /// </summary>
        private static System.Windows.Forms.Timer watcher;

        /// <summary>
        /// Finds the field declared on the object's runtime type, public or not; an unknown name
        /// makes GetField return null and the GetValue call then throws.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Runs a method by name with the arguments as given; overloaded names make GetMethod throw
        /// instead of choosing one.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// The named field must hold a ToolStripItem; PerformClick runs its Click handlers before
        /// returning, including any modal box they open.
        /// </summary>
        public static void Click(Form1 f, string item)
        {
            ((ToolStripItem)Get<object>(f, item)).PerformClick();
        }

        /// <summary>
        /// Same waiting loop as the seldafen tests, but with ten seconds by default instead of
        /// five.
        /// </summary>
        public static bool Until(Func<bool> condition, int seconds = 10)
        {
            return ControlsTests.Until(condition, seconds);
        }

        // Closes message boxes (recording their text) and hands other modal dialogs to OnDialog.
        public static void Watch()
        {
            // A second call keeps the running timer, so there is only ever one watcher.
            if (watcher != null)
                return;
            watcher = new System.Windows.Forms.Timer();
            watcher.Interval = 50;
            watcher.Tick += delegate
            {
                // Snapshot first: closing a box or running OnDialog can change
                // Application.OpenForms while the loop walks it.
                foreach (Form open in new List<Form>(CollectionOf(Application.OpenForms)))
                {
                    // Only a visible modal form is waiting for an answer; the main window and
                    // hidden forms are passed over.
                    if (!open.Modal || !open.Visible)
                        continue;
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(MessageText(open));
                        // Giving a modal form a DialogResult ends its ShowDialog, and that value
                        // becomes what the MessageBox call returns; with the queue empty the
                        // answer is OK.
                        open.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                    }
                    else if (OnDialog != null && open.GetType().Assembly == typeof(Form1).Assembly)
                    {
                        // Cleared before running, so one assignment handles one dialog and the
                        // action may set OnDialog again for the next; the assembly check keeps
                        // framework dialogs away from it.
                        Action<Form> act = OnDialog;
                        OnDialog = null;
                        act(open);
                    }
                }
            };
            watcher.Start();
        }

        /// <summary>
        /// FormCollection is not generic; this gives List&lt;Form&gt; a typed sequence to copy.
        /// </summary>
        private static IEnumerable<Form> CollectionOf(FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }

        private static string MessageText(Form box)
        {
            // Prefers the box's private msgbox_text field and falls back to its caption when that
            // field does not exist.
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text != null ? (string)text.GetValue(box) : box.Text;
        }

        public static void WriteDefault(Settings s)
        {
            s.SetTitle = "Default(默认)";
            // Overwrites any Default.xml already beside the program.
            s.SaveSettings(Path.Combine(Here, "Default.xml"));
        }

        public static string NewFolder()
        {
            // A temp folder named "ishow-" plus the first 8 of the 32 hex digits of a new GUID,
            // for example ishow-1a2b3c4d.
            string d = Path.Combine(Path.GetTempPath(), "ishow-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(d);
            return d;
        }

        // A main window as Program starts it, with Default.xml beside it pointing at a fresh folder.
        public static Form1 Start(string target = null, bool writeDefault = true)
        {
            // Started before Form1 is built, so a box raised by its constructor or Show is already
            // answered.
            Watch();
            Messages.Clear();
            Answers.Clear();
            // An existing Default.xml is kept as it is, and then target is ignored; tests call
            // Clean first when they need a fresh one.
            if (writeDefault && !File.Exists(Path.Combine(Here, "Default.xml")))
            {
                Settings s = new Settings();
                s.TargetPath = target ?? NewFolder();
                s.FileNameTemplet = "<ID>";
                WriteDefault(s);
            }
            Form1 f = new Form1();
            // The message window drops its first eight messages (its start countdown); tests read it at once.
            f.AllowedToChangeState = 0;
            // Show followed by DoEvents lets the load and first paint finish before the test
            // touches the window.
            f.Show();
            Application.DoEvents();
            return f;
        }

        // Leaves no Default.xml and no Settings folder beside the program.
        public static void Clean()
        {
            // File.Delete does nothing when the file is missing; the Settings folder goes with all
            // its content.
            File.Delete(Path.Combine(Here, "Default.xml"));
            if (Directory.Exists(Path.Combine(Here, "Settings")))
                Directory.Delete(Path.Combine(Here, "Settings"), true);
        }

        /// <summary>
        /// Looks only at the dialog's direct children, clicks every button with that exact text,
        /// and does nothing when none matches.
        /// </summary>
        public static void Press(Form dialog, string text)
        {
            foreach (Control c in dialog.Controls)
                if (c is Button && c.Text == text)
                    ((Button)c).PerformClick();
        }

        public static void Close(Form1 f)
        {
            // Hidden, not disposed: the button colour threads Form1 starts still paint for some seconds.
            Get<NotifyIcon>(f, "notifyIcon1").Visible = false;
            // Stopped so the hidden window's timers cannot act during later tests.
            foreach (string timer in new[] { "timer1", "timer2", "timer3" })
                Get<System.Windows.Forms.Timer>(f, timer).Enabled = false;
            f.Hide();
            Application.DoEvents();
        }

        public static void Browse(Form1 f, string url)
        {
            WebBrowser web = Get<WebBrowser>(f, "webBrowser1");
            web.Navigate(url);
            Assert(Until(() => web.ReadyState == WebBrowserReadyState.Complete && web.Document != null && web.Document.Url.AbsoluteUri == new Uri(url).AbsoluteUri), "page " + url);
        }

        public static void Assert(bool ok, string what)
        {
            // Turns a failed wait into an exception that names what was awaited.
            if (!ok)
                throw new Exception("timed out waiting for " + what);
        }

        public static string Text(Form1 f)
        {
            return Get<TextBox>(f, "textBox1").Text;
        }
    }

    // Pages served from 127.0.0.1 for the browser and the downloader.
    public class Site : IDisposable
    {
        /// <summary>
        /// Started in the constructor and closed by Dispose, which also ends the serving loop.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Keys are paths without the leading slash, such as "a.html"; adding the same key again
        /// replaces the content.
        /// </summary>
        public readonly Dictionary<string, byte[]> Pages = new Dictionary<string, byte[]>();
        public readonly string Root;

        public Site()
        {
            // Port 0 lets the system choose a free port; the probe is stopped so the listener can
            // bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with "/", which is also what Add appends paths to.
            Root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Root);
            listener.Start();
            // A background thread, so a Site that is never disposed does not keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Add(string path, string html)
        {
            Pages[path] = Encoding.UTF8.GetBytes(html);
            return Root + path;
        }

        public string Add(string path, byte[] data)
        {
            Pages[path] = data;
            return Root + path;
        }

        private void Serve()
        {
            // Once Dispose closes the listener, GetContext throws, the empty catch swallows it,
            // and IsListening false ends the loop.
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext c = listener.GetContext();
                    byte[] data;
                    // "/a.html" looks up "a.html"; the query string is not part of AbsolutePath
                    // and plays no part.
                    if (Pages.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out data))
                    {
                        // Content that starts with '<' is served as UTF-8 HTML and anything else,
                        // including empty content, as binary.
                        c.Response.ContentType = data.Length > 0 && data[0] == '<' ? "text/html; charset=utf-8" : "application/octet-stream";
                        c.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                        c.Response.StatusCode = 404;
                    c.Response.Close();
                }
                catch
                {
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        // A PNG picture of that size in random colours, so it keeps about 3 bytes a pixel.
        public static byte[] Picture(int width, int height)
        {
            // Seeded from the size, so the same size gives the same bytes each run: 10 by 10 seeds
            // 79200.
            Random r = new Random(width * 7919 + height);
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(width, height))
            using (MemoryStream m = new MemoryStream())
            {
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        b.SetPixel(x, y, System.Drawing.Color.FromArgb(r.Next(256), r.Next(256), r.Next(256)));
                // PNG is lossless, so the random colours survive compression poorly.
                b.Save(m, System.Drawing.Imaging.ImageFormat.Png);
                return m.ToArray();
            }
        }
    }
}
