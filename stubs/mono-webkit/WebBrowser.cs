// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser (a renderer is not rebuilt
// here). Mono loads it as the assembly mono-webkit when MONO_BROWSER_ENGINE=webkit. It loads http,
// https and file pages, local folders (as a list of their files) and about:blank, parses them with
// HtmlAgilityPack, keeps the pictures they show in the cache folder, and shows each page plainly:
// its title, then a row for each link and picture. Members that nothing reaches throw
// NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private Control host;
        private readonly ListBox view = new ListBox();
        private Document document;
        private readonly List<string> history = new List<string>();
        private int current = -1;
        private string pending;
        private bool enabled = true;
        public static readonly string Cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "InternetCache");

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        // A row of the page view: its text and the element it shows.
        private class Row
        {
            public string Text;
            public Element Element;
            public override string ToString() { return Text; }
        }

        public bool Load(IntPtr handle, int width, int height)
        {
            Directory.CreateDirectory(Cache);
            host = Control.FromHandle(handle);
            view.Dock = DockStyle.Fill;
            view.IntegralHeight = false;
            view.MouseClick += View_MouseClick;
            view.MouseDown += View_MouseDown;
            view.SelectedIndexChanged += (s, e) => { if (document != null && view.SelectedItem != null) document.Active = ((Row)view.SelectedItem).Element; };
            host.Controls.Add(view);
            if (pending != null)
                Go(pending);
            return true;
        }

        private void View_MouseClick(object sender, MouseEventArgs e)
        {
            Row row = view.SelectedItem as Row;
            if (e.Button == MouseButtons.Left && row != null && row.Element != null && row.Element.LocalName != "img")
                Go(row.Element.GetAttribute("href"));
        }

        // A right click selects the row under the pointer and opens the control's context menu.
        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            int index = view.IndexFromPoint(e.Location);
            if (index >= 0)
                view.SelectedIndex = index;
            if (host.ContextMenuStrip != null)
                host.ContextMenuStrip.Show(view, e.Location);
        }

        public void Go(string url)
        {
            if (host == null || !host.IsHandleCreated)
            {
                pending = url;
                return;
            }
            pending = null;
            // As in a browser engine, the address of the current entry loads in place: no new entry.
            if (current < 0 || ToUrl(url) != ToUrl(history[current]))
            {
                history.RemoveRange(current + 1, history.Count - current - 1);
                history.Add(url);
                current = history.Count - 1;
            }
            Open(url);
        }

        // The events come after Go returns, on the window's thread, in a browser's order.
        private void Open(string address)
        {
            host.BeginInvoke(new MethodInvoker(delegate
            {
                string url = ToUrl(address);
                LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
                string html = Fetch(url);
                LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(1, 1));
                document = new Document(url, html);
                Show();
                KeepPictures();
                LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
            }));
        }

        private static string ToUrl(string address)
        {
            Uri uri;
            if (Uri.TryCreate(address, UriKind.Absolute, out uri) && uri.Scheme != "file")
                return uri.AbsoluteUri;
            string path = uri != null ? uri.LocalPath : address;
            return new Uri(Path.GetFullPath(path.Replace('\\', '/'))).AbsoluteUri;
        }

        private static string Fetch(string url)
        {
            Uri uri = new Uri(url);
            try
            {
                if (url == "about:blank")
                    return "<html><head><title></title></head><body></body></html>";
                if (uri.IsFile && Directory.Exists(uri.LocalPath))
                {
                    StringBuilder list = new StringBuilder("<html><head><title>" + WebUtility.HtmlEncode(uri.LocalPath) + "</title></head><body>");
                    foreach (string entry in Directory.GetFileSystemEntries(uri.LocalPath))
                        list.Append("<a href=\"" + WebUtility.HtmlEncode(new Uri(entry).AbsoluteUri) + "\">" + WebUtility.HtmlEncode(Path.GetFileName(entry)) + "</a>\n");
                    return list.Append("</body></html>").ToString();
                }
                using (WebClient web = new WebClient())
                {
                    web.Encoding = Encoding.UTF8;
                    return web.DownloadString(uri);
                }
            }
            catch (System.Exception e)
            {
                return "<html><head><title>无法打开网页</title></head><body>" + WebUtility.HtmlEncode(url + ": " + e.Message) + "</body></html>";
            }
        }

        // The page plainly: the title, then a row for each link and each picture.
        private void Show()
        {
            view.BeginUpdate();
            view.Items.Clear();
            view.Items.Add(new Row { Text = document.Title });
            foreach (Element a in document.Links)
                view.Items.Add(new Row { Text = "[链接] " + (a.InnerText != "" ? a.InnerText : a.GetAttribute("href")), Element = a });
            foreach (Element img in document.Images)
                view.Items.Add(new Row { Text = "[图片] " + img.GetAttribute("src"), Element = img });
            view.EndUpdate();
        }

        // Like a browser's cache: each picture the page shows is kept once in the cache folder.
        private void KeepPictures()
        {
            foreach (Element img in document.Images)
            {
                try
                {
                    Uri src = new Uri(img.GetAttribute("src"));
                    string name = Path.GetFileName(src.LocalPath);
                    string file = Path.Combine(Cache, ((uint)src.AbsoluteUri.GetHashCode()).ToString("x8") + "_" + (name != "" ? name : "picture"));
                    if (File.Exists(file))
                        continue;
                    using (WebClient web = new WebClient())
                        web.DownloadFile(src, file);
                }
                catch
                {
                }
            }
        }

        public bool Back()
        {
            if (!CanGoBack)
                return false;
            Open(history[--current]);
            return true;
        }

        public bool Forward()
        {
            if (!CanGoForward)
                return false;
            Open(history[++current]);
            return true;
        }

        public void Home() { Go("about:blank"); }
        // Mono's control calls Refresh when its enabled state flips (a modal dialog opens or closes);
        // that is a repaint, not a reload: the page stays as it is and is marked ready again, and the
        // control's document, which Refresh dropped, is read once so that DocumentTitle has it again.
        // Only a reload with the state unchanged loads the page.
        public void Reload()
        {
            if (host.Enabled != enabled)
            {
                enabled = host.Enabled;
                typeof(System.Windows.Forms.WebBrowserBase).GetField("documentReady", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, document != null);
                _ = ((System.Windows.Forms.WebBrowser)host).Document;
            }
            else if (current >= 0)
                Open(history[current]);
        }
        public void Reload(ReloadOption option) { Reload(); }
        public void Go(string url, LoadFlags flags) { Go(url); }
        public bool CanGoBack => current > 0;
        public bool CanGoForward => current < history.Count - 1;
        public int HistoryCount => history.Count;
        public void Stop() { }
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();

        public INavigation Navigation => this;
        public IDocument Document => document;
        public bool Initialized => host != null;
        public bool Offline { get => false; set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public void ExecuteScript(string script) => throw new NotSupportedException();
    }
}
