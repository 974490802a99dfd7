/*
 * A single test on a window from Ui.Start covers the two view buttons, the tray icon and its menu,
 * two help items and exit. It relies on Ui's watcher to close and record the help message boxes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iShow_V2;
using Xunit;

namespace Tests
{
    // Jobs 12, 13 and 14: the view switches, the tray and the help items.
    public class WindowTests
    {
        [Fact]
        public void ViewSwitchesTrayAndHelp()
        {
            Form1 f = Ui.Start();
            // The view buttons swap which control is first in this panel, so the panel's first
            // child shows the current view.
            Panel panel = (Panel)Ui.Get<TextBox>(f, "textBox1").Parent;
            Ui.Click(f, "toolStripButton16");
            Assert.Same(Ui.Get<CheckedListBox>(f, "checkedListBox1"), panel.Controls[0]);
            Assert.StartsWith("您已经打开网址盒子", f.Text);
            Ui.Click(f, "toolStripButton15");
            Assert.Same(Ui.Get<TextBox>(f, "textBox1"), panel.Controls[0]);
            Assert.True(Ui.Get<ToolStripButton>(f, "toolStripButton15").Checked && !Ui.Get<ToolStripButton>(f, "toolStripButton16").Checked);

            NotifyIcon tray = Ui.Get<NotifyIcon>(f, "notifyIcon1");
            // NotifyIcon has no public way to raise a double click, so its protected handler is
            // called directly.
            MethodInfo doubleClick = typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
            doubleClick.Invoke(tray, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
            Assert.False(f.Visible);
            Assert.Same(Ui.Get<ContextMenuStrip>(f, "MenuNotify"), tray.ContextMenuStrip);
            Ui.Click(f, "显示隐藏主界面ToolStripMenuItem");
            Assert.True(f.Visible);
            Assert.Equal("隐藏主界面", Ui.Get<ToolStripMenuItem>(f, "显示隐藏主界面ToolStripMenuItem").Text);

            Ui.Click(f, "方面1ToolStripMenuItem");
            // The help item's message box has already been closed by the watcher when Click
            // returns, so its text is the last one recorded.
            Assert.StartsWith("iShow的设置主要分为两部分", Ui.Messages.Last());
            Ui.Click(f, "toolStripMenuItem10");
            Assert.StartsWith("\"添\"加网址", Ui.Messages.Last());

            // 退出程序 closes the window, which deletes the folders queued in DirecToDel.
            string left = Ui.NewFolder();
            // A file inside makes sure the folder's content has to be removed along with it.
            File.WriteAllText(Path.Combine(left, "a.png"), "");
            f.DirecToDel.Add(left);
            Ui.Click(f, "退出程序ToolStripMenuItem");
            // Checked right after the click, so the folders are deleted while the exit click is
            // handled.
            Assert.False(Directory.Exists(left));
        }
    }
}
