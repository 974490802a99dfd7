/*
 * Drives Form1's browser features end to end with xUnit. Each test serves pages from a local Site,
 * starts the form through Ui, works it by clicking named menu items and buttons, and checks the
 * form's text, its List0 of collected addresses and the messages Ui has recorded. The stub engine
 * raises its load events through BeginInvoke after Go returns, so checks that depend on a finished
 * load poll with Ui.Until inside Ui.Assert, while checks after a synchronous command assert at
 * once. The page view is reached through View.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iShow_V2;
using Xunit;

namespace Tests
{
    // Jobs 2, 3, 8, 9 and 11: pages served from 127.0.0.1, loaded in Form1's browser.
    public class BrowserTests
    {
        /// <summary>
        /// The stub engine adds its ListBox to the host control when it loads, so the browser's
        /// first child is the page view: row 0 is the title, then one row per link, then one per
        /// picture.
        /// </summary>
        static ListBox View(Form1 f)
        {
            return (ListBox)Ui.Get<WebBrowser>(f, "webBrowser1").Controls[0];
        }

        [Fact]
        public void PageLoadShowsTheSummaryAndFillsTheUrlBox()
        {
            using (Site site = new Site())
            {
                // Two links with href and one img, so the summary expects 2 links and 1 picture;
                // "a.html" and "/b.html" both resolve against the site root.
                string page = site.Add("index.html", "<html><head><title>Home</title></head><body><a href=\"a.html\">A</a><a href=\"/b.html\">B</a><img src=\"x.jpg\"></body></html>");
                Form1 f = Ui.Start();
                Ui.Get<ToolStripComboBox>(f, "toolStripComboBox1").Text = page;
                Ui.Click(f, "toolStripButton4");
                Ui.Assert(Ui.Until(() => Ui.Text(f).Contains("Links 共 2  Pics 共 1")), "the summary");
                // The stub returns src as an absolute address, so the picture appears as site.Root
                // + "x.jpg" rather than "x.jpg".
                Assert.Contains(site.Root + "x.jpg", Ui.Text(f));
                Ui.Click(f, "toolStripMenuItem1");
                Ui.Click(f, "toolStripMenuItem8");
                // The page itself comes first, then its links in document order, each made
                // absolute.
                Assert.Equal(new[] { page, site.Root + "a.html", site.Root + "b.html" }, f.List0.Select(u => u.Url.AbsoluteUri));
                Assert.Equal("Home", f.List0[0].title);
                Ui.Get<Button>(f, "button1").PerformClick();
                Assert.Contains("Link 1 " + site.Root + "b.html", Ui.Text(f));

                // With no row selected, the command refuses with a prompt; selecting row 2 (0
                // title, 1 link A, 2 link B) makes it add b.html.
                Ui.Click(f, "添加此链接到网址盒子ToolStripMenuItem");
                Assert.StartsWith("请用右键点击您要添加的网页链接", Ui.Messages.Last());
                View(f).SelectedIndex = 2;
                Ui.Click(f, "添加此链接到网址盒子ToolStripMenuItem");
                Assert.Equal(site.Root + "b.html", f.List0.Last().Url.AbsoluteUri);
                Ui.Close(f);
            }
        }

        [Fact]
        public void BackForwardRefreshAndTheSearchAndWallpaperPages()
        {
            using (Site site = new Site())
            {
                string search = site.Add("baidu/s", "<title>s</title>");
                string zol = site.Add("zol/index.html", "<title>zol</title><a href=\"" + site.Root + "bizhi/1.html\">1</a><a href=\"other.html\">o</a><a href=\"" + site.Root + "news.html\">n</a>");
                Form1 f = Ui.Start();
                WebBrowser web = Ui.Get<WebBrowser>(f, "webBrowser1");
                // The search page is loaded with a query so that the paging command below can
                // build result pages from it.
                Ui.Browse(f, search + "?word=sea");
                Ui.Get<ToolStripTextBox>(f, "toolStripTextBox31").Text = "3";
                Ui.Click(f, "toolStripMenuItem6");
                // Three result pages are asked for, and the last query parameter of each added
                // address is expected in this order.
                Assert.Equal(new[] { "pn=30", "pn=15", "pn=0" }, f.List0.Select(u => u.Url.Query.Split('&').Last()));
                f.List0.Clear();
                // The page gone back to stands in the URL box, whose selection navigates to it again.
                Ui.Get<ToolStripSplitButton>(f, "toolStripSplitButton1").PerformButtonClick();
                Ui.Browse(f, zol);
                // Of the zol page's three links, the last address added is expected to be the
                // bizhi one.
                Ui.Click(f, "toolStripMenuItem13");
                Assert.Equal(site.Root + "bizhi/1.html", f.List0.Last().Url.AbsoluteUri);

                Ui.Click(f, "toolStripButton1");
                // After going back, the shown page is the search page, so the wallpaper command
                // below finds no zol page and shows its warning.
                Ui.Assert(Ui.Until(() => web.Document != null && web.Document.Url.AbsolutePath == "/baidu/s"), "back");
                Ui.Click(f, "toolStripMenuItem13");
                Assert.Equal("请检查是否已经打开中关村壁纸页.", Ui.Messages.Last());
                Ui.Click(f, "toolStripButton2");
                Ui.Assert(Ui.Until(() => web.Document != null && web.Document.Url.AbsoluteUri == zol), "forward");
                Ui.Click(f, "toolStripButton3");
                // With the enabled state unchanged, the stub's Reload opens the current history
                // entry again, so the browser returns to Complete on the same zol address.
                Ui.Assert(Ui.Until(() => web.ReadyState == WebBrowserReadyState.Complete && web.Document != null && web.Document.Url.AbsoluteUri == zol), "refresh");
                Ui.Close(f);
            }
        }

        [Fact]
        public void NextPagesAreFollowedUntilTheLast()
        {
            using (Site site = new Site())
            {
                // Three pages chained by 下一页 links; 3.html has none, so following stops there with
                // all three addresses collected in order and Nexting cleared.
                string one = site.Add("1.html", "<title>1</title><a href=\"2.html\">下一页</a>");
                site.Add("2.html", "<title>2</title><a href=\"1.html\">上一页</a><a href=\"3.html\">下一页</a>");
                site.Add("3.html", "<title>3</title><a href=\"2.html\">上一页</a>");
                Form1 f = Ui.Start();
                Ui.Browse(f, one);
                Ui.Click(f, "连续添加下一页链接ToolStripMenuItem");
                Ui.Assert(Ui.Until(() => Ui.Messages.Any(m => m.StartsWith("已经搜索到尾页"))), "the last page");
                Assert.Equal(new[] { "1.html", "2.html", "3.html" }, f.List0.Select(u => u.Url.Segments.Last()));
                Assert.False(f.Nexting);
                Ui.Close(f);
            }
        }

        [Fact]
        public void ResourceProbeListsMatchingLinksAndCheckingOneAddsIt()
        {
            using (Site site = new Site())
            {
                // Four links, of which only the first two are expected in the probe's list; the
                // preset saved below supplies the key, host and page the probe uses.
                string list = site.Add("list.html", "<title>list</title><a href=\"show/1.html\">第一组</a><a href=\"show/Two.html\">第二组</a><a href=\"about.html\">关于</a><a href=\"show/3.html\">贴图区</a>");
                Ui.Clean();
                Directory.CreateDirectory(Path.Combine(Ui.Here, "Settings"));
                Settings preset = new Settings();
                preset.SetTitle = "站点";
                preset.DFKeyInclude.Add("show");
                preset.ADV_siteHostCollection.Add("127.0.0.1");
                preset.ADV_sitePageCollection.Add(new SiteEntry { PageUrl = list, PageTitle = "资源页" });
                preset.SaveSettings(Path.Combine(Ui.Here, "Settings", "site.xml"));
                Form1 f = Ui.Start();
                Ui.Get<ToolStripMenuItem>(f, "原生支持的站点ToolStripMenuItem").DropDownItems[0].PerformClick();
                CheckedListBox found = Ui.Get<CheckedListBox>(f, "checkedListBox2");
                Ui.Assert(Ui.Until(() => found.Items.Count > 0), "the probe");
                Assert.Equal(new[] { "第一组", "第二组" }, found.Items.Cast<string>());
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "当前页ToolStripMenuItem").Enabled);
                // Checking item 1 adds its address at once, while its removal from the list is
                // asserted only after DoEvents has run the pending messages.
                found.SetItemChecked(1, true);
                // The address keeps its letters' case, which the server goes by.
                Assert.Equal(site.Root + "show/Two.html", f.List0.Single().Url.AbsoluteUri);
                Application.DoEvents();
                Assert.Equal(new[] { "第一组" }, found.Items.Cast<string>());
                Ui.Close(f);
                Ui.Clean();
            }
        }

        [Fact]
        public void CachePicturesShowAndAreSavedAndAPictureIsSavedDirectly()
        {
            using (Site site = new Site())
            {
                string target = Ui.NewFolder();
                Ui.Clean();
                // One 120x100 picture and one 10x10 picture; only one thumbnail and the status
                // "1张图片" are expected, so the tiny one is left out.
                string page = site.Add("pics.html", "<title>pics</title><img src=\"big.png\"><img src=\"tiny.png\">");
                site.Add("big.png", Site.Picture(120, 100));
                site.Add("tiny.png", Site.Picture(10, 10));
                Form1 f = Ui.Start(target);
                Ui.Browse(f, page);
                FlowLayoutPanel thumbs = Ui.Get<FlowLayoutPanel>(f, "flowLayoutPanel1");
                Assert.Single(thumbs.Controls);
                Assert.Equal("1张图片", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
                // OnClick is protected, so it is invoked through reflection to act as a click on
                // the thumbnail, which opens the Preview form.
                thumbs.Controls[0].GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(thumbs.Controls[0], new object[] { EventArgs.Empty });
                Preview preview = Application.OpenForms.OfType<Preview>().Single();
                Assert.Equal(new System.Drawing.Size(120, 100), preview.pictureBox1.Image.Size);
                // A refresh lets the old thumbnail and its picture go; the preview keeps its own.
                Control thumb = thumbs.Controls[0];
                Ui.Click(f, "立即显示ToolStripMenuItem");
                Assert.True(thumb.IsDisposed && !thumbs.Controls[0].IsDisposed);
                Assert.Equal(new System.Drawing.Size(120, 100), preview.pictureBox1.Image.Size);
                preview.Hide();
                Ui.Click(f, "toolStripMenuItem17");
                // The cache task is expected to write one file into a folder named after task
                // number 1, then point the browser at a file address.
                string saved = Path.Combine(target, "缓存任务：1");
                Ui.Assert(Ui.Until(() => Directory.Exists(saved) && Directory.GetFiles(saved).Length == 1), "the cache task");
                Assert.Equal("iShowFX 1.png", Path.GetFileName(Directory.GetFiles(saved)[0]));
                Ui.Assert(Ui.Until(() => Ui.Get<WebBrowser>(f, "webBrowser1").Url != null && Ui.Get<WebBrowser>(f, "webBrowser1").Url.IsFile), "the saved folder");

                Ui.Browse(f, page);
                // With no links, row 1 is the first picture, big.png, which the save command
                // writes as a single WebShot jpg.
                View(f).SelectedIndex = 1;
                Ui.Click(f, "toolStripMenuItem16");
                Ui.Assert(Ui.Until(() => Ui.Messages.Contains("保存成功!")), "the saved picture");
                Assert.Single(Directory.GetFiles(target, "WebShot *.jpg"));
                Ui.Click(f, "toolStripMenuItem15");
                // The HTML shown is the element's outer HTML, so src keeps its relative form
                // "big.png".
                Assert.StartsWith("对应的HTML代码:\r\n<img src=\"big.png\"", Ui.Text(f));
                Ui.Close(f);
            }
        }
    }
}
