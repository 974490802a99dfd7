using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iShow_V2;
using Xunit;

namespace Tests
{
    // Job 10: SmartClick records clicks, replays them on the real display and ends by hand or by timeout.
    public class SmartClickTests
    {
        [Fact]
        public void ReplayedClickOnALinkLoadsIt()
        {
            using (Site site = new Site())
            {
                string page = site.Add("start.html", "<title>start</title><a href=\"target.html\">go</a>");
                site.Add("target.html", "<title>target</title>");
                Form1 f = Ui.Start();
                f.Location = new Point(0, 0);
                f.Activate();
                Ui.Browse(f, page);
                WebBrowser web = Ui.Get<WebBrowser>(f, "webBrowser1");
                ListBox view = (ListBox)web.Controls[0];
                Rectangle row = view.GetItemRectangle(1);
                iEvent clicks = new iEvent();
                clicks.Add(view.PointToScreen(new Point(row.X + 20, row.Y + row.Height / 2)), 0);
                clicks.Perform();
                Ui.Assert(Ui.Until(() => web.Document != null && web.Document.Url.AbsoluteUri == site.Root + "target.html"), "the clicked link");
                Ui.Close(f);
            }
        }

        [Fact]
        public void ChoicesReachLaunchAndTheRunEndsByHandOrByTimeout()
        {
            string target = Ui.NewFolder();
            Ui.Clean();
            Form1 f = Ui.Start(target);
            int before = Ui.Messages.Count;
            bool refused = false;
            Ui.OnDialog = d => d.BeginInvoke(new MethodInvoker(() =>
            {
                Ui.Press(d, "启动");
                refused = Ui.Messages.Contains("请先记录至少一次点击.");
                F_SmartClick sc = (F_SmartClick)d;
                Ui.Press(d, "记录点击");
                sc.Record(new Point(5, 5));
                sc.textBox1.Text = "3";
                sc.textBox2.Text = "20";
                sc.checkBox1.Checked = true;
                Ui.Press(d, "启动");
            }));
            Ui.Answers.Enqueue(DialogResult.Yes);
            Ui.Click(f, "smartClickToolStripMenuItem");
            Assert.True(refused);
            Assert.Equal(new object[] { 3, 3, 20, true, true }, new object[] { f.ClickAmount, f.ClickNumber, f.WaitMax, f.NeedEffected, f.Clicking });
            Assert.True(Directory.Exists(Path.Combine(target, "SmartClick任务：1")));
            Assert.Equal("结束SmartClick", Ui.Get<ToolStripButton>(f, "toolStripButton18").Text);
            Assert.True(Ui.Get<seldafen.hstbutton>(f, "hstbutton1").Visible);

            Ui.Get<seldafen.hstbutton>(f, "hstbutton1").PerformClick();
            Assert.StartsWith("手动结束。", Ui.Text(f));
            Assert.False(f.Clicking);
            Assert.Equal("快速开始", Ui.Get<ToolStripButton>(f, "toolStripButton18").Text);
            Assert.False(Ui.Get<seldafen.hstbutton>(f, "hstbutton1").Visible);

            f.WaitMax = 1;
            f.WaitTime = 1;
            Ui.Call(f, "timer3_Tick", null, EventArgs.Empty);
            Assert.StartsWith("SmartClick自动退出，原因：网页加载超时", Ui.Text(f));
            Ui.Close(f);
            Ui.Clean();
        }
    }
}
