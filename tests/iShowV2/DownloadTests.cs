/*
 * These tests drive Form1 the way a user would, through its toolbar boxes, menu items and buttons.
 * Pages starts a local Site with two pages and four pictures and queues three addresses in List0,
 * one of which, gone.html, is not on the site. The tests answer the dialogs through Ui.OnDialog,
 * then wait for PageOrImg to reach 3 before checking the folder the task wrote. Other tests call
 * the closing handler, Error and Effect directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iShow_V2;
using Xunit;

namespace Tests
{
    // Jobs 6 and 7: the download task and the quick start, from the URL box to the result folder.
    public class DownloadTests
    {
        /// <summary>
        /// one.html and two.html each hold one picture with alt "sea"; small.png, at 10 by 10, is
        /// the only tiny one.
        /// </summary>
        static Site Pages(Form1 f)
        {
            Site site = new Site();
            site.Add("one.html", "<title>one</title><img src=\"a.png\" alt=\"sea\"><img src=\"small.png\" alt=\"dot\">");
            site.Add("two.html", "<title>two</title><img src=\"b.png\" alt=\"sea\"><img src=\"c.png\" alt=\"sky\">");
            site.Add("a.png", Site.Picture(120, 100));
            site.Add("b.png", Site.Picture(100, 150));
            site.Add("c.png", Site.Picture(200, 100));
            site.Add("small.png", Site.Picture(10, 10));
            foreach (string page in new[] { "one.html", "two.html", "gone.html" })
                f.List0.Add(new iUrl(new Uri(site.Root + page), 0));
            return site;
        }

        static string[] Files(string folder)
        {
            // The names are sorted, so the comparisons do not depend on the order files were
            // written.
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void DownloadTaskKeepsCropsAndNamesThePictures()
        {
            string target = Ui.NewFolder();
            Ui.Clean();
            Form1 f = Ui.Start(target);
            using (Site site = Pages(f))
            {
                // This is the box StartTests ties to PFKB; only three files result below, so
                // small.png is not kept.
                Ui.Get<ToolStripTextBox>(f, "toolStripTextBox1").Text = "20";
                // With <ImgAlt> the files are named by alt text; two pictures share "sea", so one
                // gets a numbered name (checked below).
                Ui.Get<ToolStripTextBox>(f, "toolStripTextBox26").Text = "<ImgAlt>";
                // Together with 30 below, this sets the size that every saved file is checked to
                // have.
                Ui.Get<ToolStripTextBox>(f, "toolStripTextBox16").Text = "60";
                Ui.Get<ToolStripTextBox>(f, "toolStripTextBox17").Text = "30";
                Ui.Get<ToolStripMenuItem>(f, "完成后自动关机ToolStripMenuItem").Checked = true;
                string shutdown = Path.Combine(Ui.Here, "cmd.log");
                // The old log is removed, so the later wait can only succeed on this run's
                // shutdown command.
                File.Delete(shutdown);
                // The verify dialog names the task folder 任务 and starts the download.
                Ui.OnDialog = d => { ((F_VerifySettings)d).textBox1.Text = "任务"; Ui.Press(d, "开始下载"); };
                Ui.Click(f, "toolStripButton5");
                // PageOrImg reaching 3 marks the end of the task; the wait allows up to 30.
                Ui.Assert(Ui.Until(() => f.PageOrImg == 3, 30), "the task");
                string folder = Path.Combine(target, "任务");
                // gone.html adds nothing, so the three pictures kept from the two pages are the
                // only files.
                Assert.Equal(3, Files(folder).Length);
                Assert.Equal(new[] { "sea.png", "sky.png" }, Files(folder).Where(n => !n.StartsWith("sea ")));
                Assert.Matches(@"^sea \d+\.png$", Files(folder).Single(n => n.StartsWith("sea ")));
                foreach (string file in Directory.GetFiles(folder))
                    using (Image img = Image.FromFile(file))
                        Assert.Equal(new Size(60, 30), img.Size);
                // The status timer stops after the task, after which the tray text and a full
                // progress bar are checked.
                Ui.Assert(Ui.Until(() => !Ui.Get<System.Windows.Forms.Timer>(f, "timer1").Enabled), "the end of the status");
                Assert.Contains("任务结束", Ui.Get<NotifyIcon>(f, "notifyIcon1").Text);
                Assert.Equal(100, Ui.Get<seldafen.hstprogressbar>(f, "hstprogressbar1").Value);
                // The shutdown command went to the command shell (stubs/cmd), which logs it.
                Ui.Assert(Ui.Until(() => File.Exists(shutdown) && File.ReadAllText(shutdown).Contains(" shutdown -s -t 30")), "the shutdown command");
            }
            Ui.Close(f);
        }

        [Fact]
        public void QuickStartRunsFromTheDefaultsAndRefusesWithoutThem()
        {
            string target = Ui.NewFolder();
            Ui.Clean();
            Form1 f = Ui.Start(target);
            using (Site site = Pages(f))
            {
                // Ui.Start has written a default settings file here, which quick start needs.
                Ui.Click(f, "toolStripButton18");
                Ui.Assert(Ui.Until(() => f.PageOrImg == 3, 30), "the quick task");
                // The defaults keep the pictures over 10 KB and name them by <ID>.
                Assert.Equal(new[] { "1.png", "2.png", "3.png" }, Files(Path.Combine(target, "快速任务：1")));
                // After Ui.Clean, a second quick start is refused with the message asking for
                // saved default settings.
                Ui.Clean();
                Ui.Click(f, "toolStripButton18");
                Assert.StartsWith("使用快速下载必须预先保存默认设置", Ui.Messages.Last());
            }
            Ui.Close(f);
        }

        [Fact]
        public void ClosingDuringATaskAsksFirstAndAnErrorEndsTheTask()
        {
            Form1 f = Ui.Start();
            // Marks a task as running, so closing asks first; the queued No answer cancels the
            // close.
            f.PageOrImg = 1;
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Ui.Answers.Enqueue(DialogResult.No);
            Ui.Call(f, "Form1_FormClosing", null, closing);
            Assert.True(closing.Cancel);
            Assert.Equal("有下载任务正在进行,真的要退出吗?", Ui.Messages.Last());
            // Error ends the task by setting PageOrImg to 3 and shows the forced-exit text with
            // the error code.
            f.Error("E1");
            Assert.Equal(3, f.PageOrImg);
            Assert.StartsWith("下载被迫退出!\r\n错误码: E1", Ui.Text(f));
            closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // With the task ended, the same close is no longer cancelled.
            Ui.Call(f, "Form1_FormClosing", null, closing);
            Assert.False(closing.Cancel);
            Ui.Close(f);
        }

        [Fact]
        public void EffectCropsTheRegionOfTallAndWidePictures()
        {
            Form1 f = Ui.Start();
            // The crop is 100 by 50. The region values map to the expected colours: 0 is the
            // middle (lime), 1 is the top or left (red), and 2 is the bottom or right (blue).
            f.Settings_.AutoCutWidth = 100;
            f.Settings_.AutoCutHeight = 50;
            Bitmap tall = Bands(100, 200, false);
            Bitmap wide = Bands(400, 100, true);
            Color[] expected = { Color.Lime, Color.Red, Color.Blue };
            for (int region = 0; region < 3; region++)
            {
                f.Settings_.AutoCutRegion = region;
                Bitmap t = (Bitmap)f.Effect(tall);
                Bitmap w = (Bitmap)f.Effect(wide);
                Assert.Equal(new Size(100, 50), t.Size);
                Assert.Equal(expected[region].ToArgb(), t.GetPixel(50, 25).ToArgb());
                // On the wide picture, x=10 sits near the left edge and x=90 near the right, so
                // they fall inside the chosen side's band.
                Assert.Equal(expected[region].ToArgb(), w.GetPixel(region == 2 ? 90 : region == 1 ? 10 : 50, 25).ToArgb());
            }
            f.Settings_.AutoCutWidth = 0;
            // A crop width of 0 makes Effect return the same bitmap instance.
            Assert.Same(tall, f.Effect(tall));
            Ui.Close(f);
        }

        // Red, green and blue bands across (or down) the picture: the first and last quarter, and the middle.
        static Bitmap Bands(int width, int height, bool across)
        {
            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(b))
            {
                int length = across ? width : height;
                Color[] colors = { Color.Red, Color.Lime, Color.Blue };
                // For a length of 200, the bands start at 0, 50 and 150 with sizes 50, 100 and 50.
                int[] starts = { 0, length / 4, length * 3 / 4 };
                int[] sizes = { length / 4, length / 2, length / 4 };
                for (int i = 0; i < 3; i++)
                    using (Brush brush = new SolidBrush(colors[i]))
                        g.FillRectangle(brush, across ? new Rectangle(starts[i], 0, sizes[i], height) : new Rectangle(0, starts[i], width, sizes[i]));
            }
            return b;
        }
    }
}
