/*
 * Opens each of Form1's dialogs modally, either directly or through the Form1 command that shows
 * it, and scripts the user's typing and presses through Steps, which is set before the dialog is
 * shown. The steps run in the listed order once the dialog's modal loop is running, so the
 * ShowDialog call or menu click after them returns only when a step closes the dialog. Each test
 * then checks the dialog's result, the messages recorded after a saved count, and the files
 * written under Ui.Here.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iShow_V2;
using Xunit;

namespace Tests
{
    // The dialogs Form1 opens (jobs 1, 3, 5 and 6), each driven as Form1 drives it.
    public class DialogTests
    {
        // Runs the steps on the dialog once its ShowDialog loop is running, outside the watcher's tick.
        static void Steps(params Action<Form>[] steps)
        {
            Ui.OnDialog = d => d.BeginInvoke(new MethodInvoker(() => { foreach (Action<Form> step in steps) step(d); }));
        }

        [Fact]
        public void SetDefaultRefusesAnEmptyOrMissingFolderAndCancelWritesNothing()
        {
            Ui.Clean();
            Ui.Watch();
            bool openAfterRefusals = false;
            // The first press has an empty folder and the second a folder that does not exist;
            // both are refused with the same message and leave the dialog open, and only the third
            // step closes it.
            Steps(d => Ui.Press(d, "确定"),
                  d => { ((F_SetDefault)d).textBox1.Text = "/no/such/folder"; Ui.Press(d, "确定"); openAfterRefusals = d.Visible && d.DialogResult == DialogResult.None; },
                  d => Ui.Press(d, "取消"));
            // Only messages recorded after this count are compared, so earlier tests' messages do
            // not count.
            int before = Ui.Messages.Count;
            Assert.Equal(DialogResult.Cancel, new F_SetDefault().ShowDialog());
            Assert.True(openAfterRefusals);
            Assert.Equal(new[] { "请设置正确的存储目录.", "请设置正确的存储目录." }, Ui.Messages.Skip(before));
            // Cancel must leave no Default.xml behind, since Clean has just removed any earlier
            // one.
            Assert.False(File.Exists(Path.Combine(Ui.Here, "Default.xml")));
        }

        [Fact]
        public void VerifySettingsReturnsTheChosenPresetAndRefusesAnEmptyName()
        {
            Ui.Clean();
            Directory.CreateDirectory(Path.Combine(Ui.Here, "Settings"));
            new Settings { SetTitle = "站点B" }.SaveSettings(Path.Combine(Ui.Here, "Settings", "b.xml"));
            Form1 f = Ui.Start();
            // A name of a single space is refused with one message; the second step then gives a
            // real name, picks the saved preset and presses again, which closes the dialog with
            // OK.
            Steps(d => { ((F_VerifySettings)d).textBox1.Text = " "; Ui.Press(d, "开始下载"); },
                  d =>
                  {
                      F_VerifySettings v = (F_VerifySettings)d;
                      v.textBox1.Text = "新任务";
                      v.listBox1.SelectedIndex = v.listBox1.Items.IndexOf("站点B");
                      v.checkBox2.Checked = true;
                      Ui.Press(d, "开始下载");
                  });
            int before = Ui.Messages.Count;
            F_VerifySettings dialog = new F_VerifySettings("页面", 2, true, "/tmp", true);
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            Assert.Equal("请输入任务名称.", Ui.Messages.Skip(before).Single());
            Assert.Equal("站点B", Form1.GetSettings(dialog.Sts).SetTitle);
            Assert.Equal("新任务", dialog.TaskName_);
            Assert.True(dialog.DefaultCommon && dialog.DefaultWrong);
            // The list offers the built-in default entry beside the preset saved in the Settings
            // folder.
            Assert.Contains("Default(默认)", dialog.listBox1.Items.Cast<string>());
            Ui.Close(f);
            Ui.Clean();
        }

        [Fact]
        public void SavedPresetLandsInTheSettingsFolderAfterAnEmptyNameIsRefused()
        {
            Ui.Clean();
            Form1 f = Ui.Start();
            // The first press, with no file name, is refused; textBox5 then gives the file name
            // mine and textBox2 the preset's title.
            Steps(d => Ui.Press(d, "确定"),
                  d => { F_SaveSettings s = (F_SaveSettings)d; s.textBox2.Text = "我的预置"; s.textBox5.Text = "mine"; Ui.Press(d, "确定"); });
            Ui.Click(f, "存入预置列表ToolStripMenuItem");
            Assert.Contains("请输入文件名.", Ui.Messages);
            Assert.Equal("我的预置", Form1.GetSettings(Path.Combine(Ui.Here, "Settings", "mine.xml")).SetTitle);
            Ui.Click(f, "刷新热站列表ToolStripMenuItem");
            Assert.Contains("我的预置", Ui.Get<ToolStripMenuItem>(f, "载入快捷方式ToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Ui.Close(f);
            Ui.Clean();
        }

        [Fact]
        public void TypedAddressesAreAddedLineByLine()
        {
            using (Site site = new Site())
            {
                Form1 f = Ui.Start();
                Ui.Browse(f, site.Add("shown.html", "<title>打开的页面</title>"));
                // Of these four lines, the blank line and the non-address are dropped and the
                // spaces around the last are trimmed, leaving two addresses in order.
                Steps(d => { ((F_ManualAddPages)d).textBox1.Lines = new[] { "http://127.0.0.1/a.html", "", "not an address", " http://127.0.0.1/b.html " }; Ui.Press(d, "确定"); });
                Ui.Click(f, "手动输入网址ToolStripMenuItem");
                Assert.Equal(new[] { "http://127.0.0.1/a.html", "http://127.0.0.1/b.html" }, f.List0.Select(u => u.Url.AbsoluteUri));
                // The page under the dialog keeps its title, which 下载 suggests as the task name.
                Assert.Equal("打开的页面", Ui.Get<WebBrowser>(f, "webBrowser1").DocumentTitle);
                Ui.Close(f);
            }
        }
    }
}
