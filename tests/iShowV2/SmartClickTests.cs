using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using iShow_V2;
using Xunit;

namespace Tests
{
    // Job 10: SmartClick records clicks, tests and replays them on the real display, and ends by hand,
    // by timeout or, on a qzone page, after its loops.
    public class SmartClickTests
    {
        // Opens the page in the window at the screen's corner and gives the screen point of its
        // first row after the title: the page's first link.
        static Point FirstLink(Form1 f, string page)
        {
            f.Location = new Point(0, 0);
            f.Activate();
            Ui.Browse(f, page);
            ListBox view = (ListBox)Ui.Get<WebBrowser>(f, "webBrowser1").Controls[0];
            Rectangle row = view.GetItemRectangle(1);
            return view.PointToScreen(new Point(row.X + 20, row.Y + row.Height / 2));
        }

        [Fact]
        public void ReplayedClickOnALinkLoadsIt()
        {
            using (Site site = new Site())
            {
                string page = site.Add("start.html", "<title>start</title><a href=\"target.html\">go</a>");
                site.Add("target.html", "<title>target</title>");
                Form1 f = Ui.Start();
                WebBrowser web = Ui.Get<WebBrowser>(f, "webBrowser1");
                iEvent clicks = new iEvent();
                clicks.Add(FirstLink(f, page), 0);
                clicks.Perform();
                Ui.Assert(Ui.Until(() => web.Document != null && web.Document.Url.AbsoluteUri == site.Root + "target.html"), "the clicked link");
                Ui.Close(f);
            }
        }

        [Fact]
        public void TestClickPassesAfterAnEarlierTimeoutAndAQzoneRunEndsOnItsOwn()
        {
            using (Site site = new Site())
            {
                string first = site.Add("first.html", "<title>first</title><a href=\"qzone/one.html\">go</a>");
                site.Add("qzone/one.html", "<title>one</title><img src=\"../d.png\">");
                site.Add("d.png", Site.Picture(60, 40));
                Ui.Clean();
                Form1 f = Ui.Start(Ui.NewFolder());
                Point link = FirstLink(f, first);
                // What an earlier test click that waited out its minute leaves behind.
                f.TestTime = 60;
                string result = null;
                Ui.OnDialog = d => d.BeginInvoke(new MethodInvoker(() =>
                {
                    F_SmartClick sc = (F_SmartClick)d;
                    Ui.Press(sc, "记录点击");
                    Thread.Sleep(600);
                    sc.Record(link);
                    sc.textBox1.Text = "1";
                    Ui.OnDialog = again => { result = ((F_SmartClick)again).label1.Text; Ui.Press(again, "启动"); };
                    Ui.Press(sc, "测试点击");
                }));
                Ui.Answers.Enqueue(DialogResult.Yes);
                List<string> shown = new List<string>();
                Ui.Get<TextBox>(f, "textBox1").TextChanged += delegate { shown.Add(Ui.Text(f)); };
                List<Thread> addedOn = new List<Thread>();
                Ui.Get<FlowLayoutPanel>(f, "flowLayoutPanel1").ControlAdded += delegate { addedOn.Add(Thread.CurrentThread); };
                Ui.Click(f, "smartClickToolStripMenuItem");
                Ui.Assert(Ui.Until(() => result != null, 15), "the dialog after the test click");
                // The run started from the test click is on a qzone page: timer3 ticks between its
                // rounds, and its harvests and its end happen on the window's thread.
                bool ticked = Ui.Until(() => f.WaitTime >= 2, 5);
                Ui.Assert(Ui.Until(() => !f.Clicking, 15), "the end of the run");
                Assert.Equal("测试结果: 测试点击已打开网页", result);
                Assert.True(ticked);
                Assert.Contains(shown, m => m.StartsWith("任务完成！"));
                Assert.True(addedOn.Count > 0 && addedOn.All(t => t == Thread.CurrentThread));
                Ui.Close(f);
                Ui.Clean();
            }
        }

        [Fact]
        public void ChoicesReachLaunchAndTheRunEndsByHandOrByTimeout()
        {
            using (Site site = new Site())
            {
                string first = site.Add("first.html", "<title>first</title><a href=\"one.html\">go</a>");
                site.Add("one.html", "<title>one</title><img src=\"a.png\">");
                string second = site.Add("second.html", "<title>second</title><a href=\"two.html\">go</a>");
                site.Add("two.html", "<title>two</title><img src=\"b.png\"><img src=\"c.png\">");
                foreach (string picture in new[] { "a.png", "b.png", "c.png" })
                    site.Add(picture, Site.Picture(40 + picture[0], 30));
                string target = Ui.NewFolder();
                Ui.Clean();
                Form1 f = Ui.Start(target);
                Point link = FirstLink(f, first);
                // Records the click on the link, then starts with that loop count and wait limit.
                Action<F_SmartClick, string, string> start = (sc, amount, wait) =>
                {
                    Ui.Press(sc, "记录点击");
                    // As a user's would, the recorded click comes a while after 记录点击.
                    Thread.Sleep(600);
                    sc.Record(link);
                    sc.textBox1.Text = amount;
                    sc.textBox2.Text = wait;
                    Ui.Press(sc, "启动");
                };
                bool refused = false;
                Ui.OnDialog = d => d.BeginInvoke(new MethodInvoker(() =>
                {
                    Ui.Press(d, "启动");
                    refused = Ui.Messages.Contains("请先记录至少一次点击.");
                    ((F_SmartClick)d).checkBox1.Checked = true;
                    start((F_SmartClick)d, "3", "20");
                }));
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Click(f, "smartClickToolStripMenuItem");
                Assert.True(refused);
                Assert.Equal(new object[] { 3, 3, 20, true, true }, new object[] { f.ClickAmount, f.ClickNumber, f.WaitMax, f.NeedEffected, f.Clicking });
                Assert.True(Directory.Exists(Path.Combine(target, "SmartClick任务：1")));
                Assert.Equal("结束SmartClick", Ui.Get<ToolStripButton>(f, "toolStripButton18").Text);
                Assert.True(Ui.Get<seldafen.hstbutton>(f, "hstbutton1").Visible);
                Ui.Assert(Ui.Until(() => f.HarvestCount == 1), "the first run's picture");

                Ui.Get<seldafen.hstbutton>(f, "hstbutton1").PerformClick();
                Assert.StartsWith("手动结束。", Ui.Text(f));
                Assert.False(f.Clicking);
                Assert.Equal("快速开始", Ui.Get<ToolStripButton>(f, "toolStripButton18").Text);
                Assert.False(Ui.Get<seldafen.hstbutton>(f, "hstbutton1").Visible);
                // The second toolbar's items grew and shrank back; 帮助中心 stays on it at its right end.
                ToolStripItem help = Ui.Get<ToolStripItem>(f, "toolStripButton23");
                Assert.True(help.Placement == ToolStripItemPlacement.Main && help.Bounds.Left >= Ui.Get<ToolStripItem>(f, "toolStripButton21").Bounds.Right);

                f.WaitMax = 1;
                f.WaitTime = 1;
                Ui.Call(f, "timer3_Tick", null, EventArgs.Empty);
                Assert.StartsWith("SmartClick自动退出，原因：网页加载超时", Ui.Text(f));

                // A second run after the timeout replays its click, harvests the page it opens and
                // counts only its own pictures; its last click opens nothing, so it ends by timeout.
                Ui.Browse(f, second);
                List<string> shown = new List<string>();
                Ui.Get<TextBox>(f, "textBox1").TextChanged += delegate { shown.Add(Ui.Text(f)); };
                Ui.OnDialog = d => d.BeginInvoke(new MethodInvoker(() => start((F_SmartClick)d, "1", "2")));
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Click(f, "smartClickToolStripMenuItem");
                Ui.Assert(Ui.Until(() => !f.Clicking, 15), "the end of the second run");
                Assert.StartsWith("SmartClick自动退出，原因：网页加载超时\r\n\r\n收获的图片数：2张", shown.Last(m => m.StartsWith("SmartClick自动退出")));
                Assert.Equal(2, Directory.GetFiles(Path.Combine(target, "SmartClick任务：2")).Length);
                Ui.Close(f);
                Ui.Clean();
            }
        }
    }
}
