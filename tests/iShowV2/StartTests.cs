/*
 * These tests start Form1 through the Ui helpers and check how settings move between the toolbar,
 * Settings objects and files. The first start without Default.xml asks for a target folder and
 * writes the defaults. Presets saved in the Settings folder become menu items, and loading one
 * refills the boxes and the crop-region items. SetSettings reads the boxes into a Settings and
 * refuses bad numbers unless program defaults are allowed. Set-as-default survives a restart.
 * Other tests check the skins against the toolbar layout and how numbered batch addresses reach
 * List0.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iShow_V2;
using Xunit;

namespace Tests
{
    // Jobs 1, 4, 5 and 12: the start, the presets, the settings menus, the URL box and the skins.
    public class StartTests
    {
        static List<string> Items(Form1 f, string menu)
        {
            return Ui.Get<ToolStripMenuItem>(f, menu).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
        }

        // Which crop-region items are checked: top or left, centre, bottom or right.
        static IEnumerable<bool> Regions(Form1 f)
        {
            return new[] { "上部或左部ToolStripMenuItem", "居中ToolStripMenuItem", "下部或右部ToolStripMenuItem" }.Select(i => Ui.Get<ToolStripMenuItem>(f, i).Checked);
        }

        [Fact]
        public void StartAsksForDefaultsThenLoadsEveryPreset()
        {
            Ui.Clean();
            // Presets are read from the Settings folder next to the program.
            Directory.CreateDirectory(Path.Combine(Ui.Here, "Settings"));
            Settings site = new Settings();
            site.SetTitle = "站点A";
            // PFKB shows up later in toolStripTextBox1, and region 1 checks the top-or-left item.
            site.PFKB = 77;
            site.AutoCutRegion = 1;
            // A site entry is listed by its PageTitle in the 原生支持的站点 menu.
            site.ADV_sitePageCollection.Add(new SiteEntry { PageUrl = "http://127.0.0.1:1/list.html", PageTitle = "资源页" });
            site.SaveSettings(Path.Combine(Ui.Here, "Settings", "site.xml"));
            string folder = Ui.NewFolder();
            Ui.OnDialog = d => { ((F_SetDefault)d).textBox1.Text = folder; Ui.Press(d, "确定"); };

            // Without a Default.xml the form opens the default dialog, which the handler above
            // fills with the folder.
            Form1 f = Ui.Start(writeDefault: false);
            Settings written = Form1.GetSettings(Path.Combine(Ui.Here, "Default.xml"));
            Assert.Equal("Default(默认)", written.SetTitle);
            Assert.Equal(folder, written.TargetPath);
            Assert.Equal(folder, Ui.Get<ToolStripMenuItem>(f, "尚未设置的目录ToolStripMenuItem").Text);
            // The menu order is not asserted; OrderBy only moves 站点A last.
            Assert.Equal(new[] { "Default(默认)", "站点A" }, Items(f, "载入快捷方式ToolStripMenuItem").OrderBy(t => t == "站点A"));
            Assert.Equal(new[] { "资源页" }, Items(f, "原生支持的站点ToolStripMenuItem"));

            ToolStripMenuItem preset = Ui.Get<ToolStripMenuItem>(f, "载入快捷方式ToolStripMenuItem").DropDownItems.Cast<ToolStripMenuItem>().First(i => i.Text == "站点A");
            // Bottom-or-right is checked first, so the preset visibly moves the check to
            // top-or-left.
            Ui.Click(f, "下部或右部ToolStripMenuItem");
            preset.PerformClick();
            Assert.Equal("77", Ui.Get<ToolStripTextBox>(f, "toolStripTextBox1").Text);
            Assert.Equal(new[] { true, false, false }, Regions(f));
            Assert.Contains("成功加载设置!", Ui.Messages);
            Ui.Close(f);
            Ui.Clean();
        }

        [Fact]
        public void SetSettingsRefusesABadNumberUnlessProgramDefaultsAreAllowed()
        {
            Form1 f = Ui.Start();
            // A non-digit makes SetSettings return 0 with a message naming the minimum thread
            // count.
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox15").Text = "十";
            Settings s = new Settings();
            Assert.Equal(0, f.SetSettings(s));
            Assert.Equal("最小线程数的设置中存在非数字字符.", Ui.Messages.Last());
            f.UseProgramDefault = true;
            // With program defaults allowed it returns 1 and uses 5 in place of the bad value.
            Assert.Equal(1, f.SetSettings(s));
            Assert.Equal(5, s.ThreadLimit);
            Ui.Close(f);
        }

        [Fact]
        public void SetAsDefaultIsReadBackAfterARestart()
        {
            Ui.Clean();
            Form1 f = Ui.Start();
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox1").Text = "123";
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox3").Text = "2";
            Ui.Get<ToolStripMenuItem>(f, "开启深度分析ToolStripMenuItem").Checked = true;
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox12").Text = "wall;paper";
            // Centre is clicked, then top-or-left; the last click wins, and only that one is
            // checked after the restart.
            Ui.Click(f, "居中ToolStripMenuItem");
            Ui.Click(f, "上部或左部ToolStripMenuItem");
            Ui.Click(f, "设置为默认ToolStripMenuItem");
            Assert.Equal("设置成功!", Ui.Messages.Last());
            Ui.Close(f);

            // The new form reads the Default.xml just written.
            f = Ui.Start();
            Assert.Equal("123", Ui.Get<ToolStripTextBox>(f, "toolStripTextBox1").Text);
            Assert.Equal("2", Ui.Get<ToolStripTextBox>(f, "toolStripTextBox3").Text);
            Assert.Equal("wall;paper", Ui.Get<ToolStripTextBox>(f, "toolStripTextBox12").Text);
            Assert.True(Ui.Get<ToolStripMenuItem>(f, "开启深度分析ToolStripMenuItem").Checked);
            Assert.Equal(new[] { true, false, false }, Regions(f));
            Ui.Close(f);
            Ui.Clean();
        }

        [Fact]
        public void SkinSwitchKeepsOneItemCheckedAndRecolours()
        {
            Form1 f = Ui.Start();
            // The widths include 1180 twice, so the same width is checked after resizing to it
            // again.
            ToolbarClearOfTheGauge(f, 1280, 980, 1180, 1180);
            ToolStripMenuItem blue = Ui.Get<ToolStripMenuItem>(f, "蓝色ToolStripMenuItem");
            ToolStripMenuItem green = Ui.Get<ToolStripMenuItem>(f, "自然绿ToolStripMenuItem");
            blue.PerformClick();
            Assert.True(blue.Checked && !green.Checked);
            Assert.Equal(Color.DodgerBlue, Ui.Get<StatusChart>(f, "statusChart1").BackColor);
            ToolbarClearOfTheGauge(f);
            green.PerformClick();
            Assert.True(green.Checked && !blue.Checked);
            Assert.Equal(Color.YellowGreen, Ui.Get<StatusChart>(f, "statusChart1").BackColor);
            Assert.Equal(Color.OliveDrab, Ui.Get<seldafen.hstprogressbar>(f, "hstprogressbar1").BorderColor);
            ToolbarClearOfTheGauge(f, 1280, 980, 1180);
            Ui.Close(f);
        }

        // At the window's size, then after resizing it to each width: every item of the first
        // toolbar is shown and ends left of the speed gauge.
        static void ToolbarClearOfTheGauge(Form1 f, params int[] widths)
        {
            for (int i = -1; i < widths.Length; i++)
            {
                if (i >= 0)
                {
                    // Setting one pixel less first forces a resize even when the width already
                    // equals the target.
                    f.Width = widths[i] - 1;
                    f.Width = widths[i];
                }
                Application.DoEvents();
                ToolStrip bar = Ui.Get<ToolStrip>(f, "toolStrip1");
                int gauge = Ui.Get<StatusChart>(f, "statusChart1").Left;
                foreach (ToolStripItem item in bar.Items)
                {
                    Assert.False(item.IsOnOverflow, item.Text);
                    // The item's right edge is converted into form coordinates so it can be
                    // compared with the gauge's Left.
                    Assert.True(f.PointToClient(bar.PointToScreen(new Point(item.Bounds.Right, 0))).X <= gauge, item.Text + " at " + f.Width);
                }
            }
        }

        [Fact]
        public void NumberedBatchAddsPaddedAddressesAndUncheckingRemovesEveryCopy()
        {
            Form1 f = Ui.Start();
            // The * marks where the number goes.
            Ui.Get<ToolStripComboBox>(f, "toolStripComboBox1").Text = "http://127.0.0.1/p*.html";
            // Start 7 and step 2 (in toolStripTextBox8) give 7, 9 and 11; the two 3s yield three
            // addresses padded to three digits.
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox5").Text = "7";
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox6").Text = "3";
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox7").Text = "3";
            Ui.Get<ToolStripTextBox>(f, "toolStripTextBox8").Text = "2";
            Ui.Click(f, "toolStripMenuItem3");
            Assert.Equal(new[] { "http://127.0.0.1/p007.html", "http://127.0.0.1/p009.html", "http://127.0.0.1/p011.html" }, f.List0.Select(u => u.Url.AbsoluteUri));
            // Adding the batch again stores duplicates, which is why six items are checked.
            Ui.Click(f, "toolStripMenuItem3");
            Ui.Click(f, "toolStripButton16");
            CheckedListBox box = Ui.Get<CheckedListBox>(f, "checkedListBox1");
            Assert.Equal(6, box.CheckedItems.Count);
            // Unchecking one p011 removes both copies from List0, and after DoEvents the other
            // copy is unchecked too, leaving four.
            box.SetItemChecked(5, false);
            Assert.Equal(4, f.List0.Count);
            Assert.DoesNotContain(f.List0, u => u.Url.AbsoluteUri.EndsWith("p011.html"));
            Application.DoEvents();
            Assert.Equal(4, box.CheckedItems.Count);

            // An address without * is refused with the message about replacing the digits with an
            // asterisk.
            Ui.Get<ToolStripComboBox>(f, "toolStripComboBox1").Text = "http://127.0.0.1/p.html";
            Ui.Click(f, "toolStripMenuItem3");
            Assert.Equal("请先使用星号*替换特征数字字符再进行批量添加!", Ui.Messages.Last());
            Ui.Close(f);
        }
    }
}
