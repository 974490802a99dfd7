/*
 * Handles the main form's menu and toolbar commands that fill the URL list List0, save or show
 * presets and switch the skin, and drives a download task through its phases. StartDownPages
 * builds Settings_ from the form or a preset file, hands List0 to a Downloader and starts page
 * threads. The Downloader then calls back StartDownPics, StartCopy or Error through the delegates
 * wired there. PageOrImg records the phase (0 pages, 1 pictures, 2 copying, 3 done), and
 * NeedToClearBox, set when a task ends, is read by AskClear before the add-URL commands add
 * anything. The text of 尚未设置的目录ToolStripMenuItem doubles as the stored target directory that is
 * opened, shown and browsed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;

namespace iShow_V2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Saves the current form settings as a named preset. SetSettings fills _tempSettings from
        /// the controls and returns 1 when they can be used; any other value ends the handler here
        /// without a message. Title, URI and page example come from the save dialog, and the file
        /// name comes from textBox5 passed through FileterFileName, giving
        /// Settings\&lt;name&gt;.xml beside the executable.
        /// </summary>
        private void 存入预置列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings _tempSettings = new Settings();

            int sta = SetSettings(_tempSettings);

            if (sta == 1)
            {
                F_SaveSettings fs = new F_SaveSettings();
                DialogResult dr = fs.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    try
                    {
                        _tempSettings.SetTitle = fs.textBox2.Text;
                        _tempSettings.SetUri = fs.textBox3.Text;
                        _tempSettings.SetPageEg = fs.textBox4.Text;

                        // The Settings folder is created on first save, so the path below always
                        // has an existing parent directory.
                        if (!Directory.Exists(Application.StartupPath + "\\" + "Settings")) Directory.CreateDirectory(Application.StartupPath + "\\" + "Settings");
                        _tempSettings.SaveSettings(Application.StartupPath + "\\" + "Settings" + "\\" + FileterFileName(fs.textBox5.Text) + ".xml");

                        MessageBox.Show("成功保存到热站列表!" + "\r\n" + "提示:默认设置文档为Default,存放在程序所在目录下,其它设置文档均保存在名为Settings的目录中.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception exc)
                    {
                        // Any exception from filling the fields, creating the folder or writing
                        // the file lands here and is shown with its message; nothing is retried.
                        MessageBox.Show("保存失败!" + "\r\n" + exc.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The menu item's own Text holds the chosen target directory, set by
        /// 设定ToolStripMenuItem_Click or DisplaySettings, and Process.Start opens it through the
        /// shell. If the text is not something that can be opened, Process.Start throws and the
        /// user is asked to set a directory first.
        /// </summary>
        private void 尚未设置的目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(尚未设置的目录ToolStripMenuItem.Text);
            }
            catch
            {
                MessageBox.Show("请设置一个目录再单击此菜单项.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Stores the picked folder as the text of 尚未设置的目录ToolStripMenuItem; cancelling the dialog
        /// leaves the previous value in place.
        /// </summary>
        private void 设定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
           
            if (fd.ShowDialog() == DialogResult.OK)
            {
                尚未设置的目录ToolStripMenuItem.Text = fd.SelectedPath;
                MessageBox.Show("成功将目标目录设置在 " + fd.SelectedPath + " !", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void 专家模式帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("程序将搜索HTML文本中的img与href标签下的内容,与所专家模式中设定内容中的必含关键字比较,以此有效过滤图片地址与深度网页链接.不含指定关键字或不含该标签的图片地址或深度网页链接将被舍弃.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Delegates to SearchSettings to rebuild the preset list.
        /// </summary>
        private void 刷新热站列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchSettings();
        }

        private void textBox1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void textBox1_MouseHover(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The button hides itself before the parse starts, so it cannot be clicked again while
        /// ParseCurrentPageInDetails runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            button1.Visible = false;
            ParseCurrentPageInDetails();
        }

        /// <summary>
        /// Toggled by hand here; DisplaySettings overwrites this check from DFSmartNextPage
        /// whenever a preset is shown.
        /// </summary>
        private void 优先添加下一页标签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            优先添加下一页标签ToolStripMenuItem.Checked = !优先添加下一页标签ToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Adds only the page now shown in webBrowser1, with its document title, as a single entry;
        /// the label passed to OutputList0 is that page's address.
        /// toolStripSplitButton1_ButtonClick does the same.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AskClear();
            List0.Add(new iUrl(webBrowser1.Document.Url, 0, webBrowser1.DocumentTitle, ""));
            OutputList0(webBrowser1.Document.Url.AbsoluteUri);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            AskClear();
            string tmp = "";
            foreach (HtmlElement hte in webBrowser1.Document.Links)
            {
                try
                {
                    List0.Add(new iUrl(new Uri(webBrowser1.Document.Url, hte.GetAttribute("href")), 0));
                }
                catch
                {
                    ;
                }
            }

            // The label is the first list entry plus a suffix. If the user kept the earlier list
            // in AskClear, that entry is an older address, and with an empty list the label stays
            // "".
            if (List0.Count > 0)
            {
                tmp = List0[0].Url.AbsoluteUri + "等";
            }

            OutputList0(tmp);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            AskClear();
            if (toolStripComboBox1.Text.Contains("*"))
            {
                try
                {
                    int id = int.Parse(toolStripTextBox5.Text);
                    int counter = int.Parse(toolStripTextBox6.Text);
                    int len = int.Parse(toolStripTextBox7.Text);
                    int inc = int.Parse(toolStripTextBox8.Text);
                    string formatid;

                    // Counts down from the requested count; a count of zero or less adds nothing,
                    // but OutputList0 still runs.
                    for (; counter > 0; counter--)
                    {
                        formatid = id.ToString();
                        // Left-pads with zeros up to the width; a number already as long or longer
                        // is kept whole, so width 2 with id 123 gives "123".
                        while (formatid.Length < len)
                        {
                            formatid = "0" + formatid;
                        }
                        // Every "*" in the template gets the same number. An invalid address
                        // throws into the catch below, and entries added before it remain in
                        // List0.
                        List0.Add(new iUrl(new Uri(toolStripComboBox1.Text.Replace("*", formatid)), 0));
                        id += inc;
                    }

                    OutputList0("批量添加的网址");
                }

                catch
                {
                    // Any failure, from a non-numeric box or an address that is not a valid Uri,
                    // shows this one message.
                    MessageBox.Show("序号中含有非法字符,请检查", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

           }
        else
            {
                MessageBox.Show("请先使用星号*替换特征数字字符再进行批量添加!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Adds Baidu image result pages. The check reads the browser's current address, but the
        /// base address for the new entries is taken from toolStripComboBox1.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        { 
           if(webBrowser1.Document.Url.AbsoluteUri.ToLower().Contains("baidu"))
           {
               AskClear();
            try
            {
                // toolStripTextBox31 holds the page count; counter starts one lower so page n maps
                // to offset (n-1)*15.
                int counter = int.Parse(toolStripTextBox31.Text)-1;
                string target="";
                // The base is cut before any "pn=" so a new offset can be appended; without "pn=",
                // one trailing "&" or "#" is dropped instead.
                if (toolStripComboBox1.Text.Contains("pn="))
                    {
                        target = toolStripComboBox1.Text.Substring(0, toolStripComboBox1.Text.IndexOf("pn="));
                    }
                else if(toolStripComboBox1.Text.EndsWith("&")|toolStripComboBox1.Text.EndsWith("#"))
                {
                    target = toolStripComboBox1.Text.Substring(0, toolStripComboBox1.Text.Length - 1);
                }
                else
                {
                    target = toolStripComboBox1.Text;
                }
                // Pages are added from last to first: a count of 3 gives pn=30, pn=15 and pn=0,
                // each appended to the base as "&pn=".
                for (; counter >= 0; counter--)
                {
                    List0.Add(new iUrl(new Uri(target + "&pn=" + (counter * 15).ToString()), 0));
                }
                OutputList0("百度图片搜索");
                
            }

            catch
            {
                // Reached when the page count is not an integer or a built address is not a valid
                // Uri.
                MessageBox.Show("请检查页码是否填写了正确的数值和是否已经打开了按关键字搜索之后显示的页面!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
           }
            
           else
           {
               MessageBox.Show("请检查是否已经打开百度搜索后的页面!\r\n请使用百度搜索图片完成后再进行网址添加操作.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
           }
        }

        /// <summary>
        /// Adds links from a ZOL page. new Uri(string) accepts only absolute addresses, so relative
        /// hrefs throw and are skipped; of the rest, only those whose address contains "bizhi" or
        /// "pic" are kept.
        /// </summary>
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            if (webBrowser1.Document.Url.AbsoluteUri.ToLower().Contains("zol"))
            {
                AskClear();
                foreach (HtmlElement hte in webBrowser1.Document.Links)
                {
                    try
                    {
                        Uri tmpuri = new Uri(hte.GetAttribute("href"));
                        if (tmpuri.AbsoluteUri.Contains("bizhi") | tmpuri.AbsoluteUri.Contains("pic"))
                        {
                            List0.Add(new iUrl(tmpuri, 0));
                        }
                    }
                    catch
                    {
                        ;
                    }
                }

                OutputList0("中关村壁纸页");
            }
            else
            {
                MessageBox.Show("请检查是否已经打开中关村壁纸页.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void 确认添加ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// AskClear runs before the dialog, so the clear question is asked even if the dialog is
        /// then cancelled. Each string returned in strs becomes a Uri, and strings that are not
        /// absolute addresses are dropped without notice; a null strs adds nothing and shows no
        /// list.
        /// </summary>
        private void 手动输入网址ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AskClear();
            F_ManualAddPages mp = new F_ManualAddPages();
            DialogResult dr = mp.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (mp.strs != null)
                {
                    foreach (string tmp in mp.strs)
                    {
                        try
                        {
                            Uri utmp = new Uri(tmp);
                            List0.Add(new iUrl(utmp, 0));
                        }
                        catch
                        {
                            ;
                        }
                    }
                    OutputList0("手动添加的网址");
                }
            }
        }

        /// <summary>
        /// Same as toolStripMenuItem1_Click: adds only the shown page, with its title.
        /// </summary>
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            AskClear();
            List0.Add(new iUrl(webBrowser1.Document.Url, 0, webBrowser1.DocumentTitle, ""));
            OutputList0(webBrowser1.Document.Url.AbsoluteUri);
        }

        /// <summary>
        /// Asks at most once per finished task: the flag is cleared before the question, so later
        /// adds append without asking, whatever the answer. Yes empties List0; No keeps the old
        /// entries, and new ones are added after them. NeedToClearBox is set by StartCopy and
        /// Error.
        /// </summary>
        public void AskClear()
        {
            if (NeedToClearBox)
            {
                NeedToClearBox = false;
                DialogResult dr = MessageBox.Show("上次下载任务已经完成,是否清空网址盒子之后再添加该网址?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    List0.Clear();
                }
            }

        }


        private void 什么是图片过滤ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("图片过\"滤\"" + "\r\n" + "　　" + "是iShow提取网页图片时进行的筛选工作,由于直接提取到的图片过多过杂,即包含许多您不需要的图片,您能在图片过\"滤\"菜单项里对图片大小等进行设置以便准确得到图片资源.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void 什么是深度分析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("\"深\"度分析" + "\r\n" + "　　" + "是当包含壁纸的页面在当前页面的下级是,即您需要点击一些链接才能进入到直接显示壁纸的页面时,iShow能够按照您设置的要求自动搜寻含有壁纸的下级网址(或更\"深\"的网址),并找到您想要的图片资源.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            MessageBox.Show("\"添\"加网址" + "\r\n" + "　　" + "是将包含您所需图片资源的页面添加到网址盒子(待下载网址清单)的过程,您可以选择多种添加方式,具体操作过程见该按钮菜单下的操作提示(在浏览页面时点击鼠标右键有更多精彩).", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void 方面1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("iShow的设置主要分为两部分,一部分是常规设置,与您的每次下载任务密切相关,如存储目录与文件命名方式等;另一部分则是与提供图片资源的网站密切相关的设置,它们是iShow针对特定网站的图片保存方式筛选出图片的解决方案,这些设置包括:图片过滤设置、深度分析设置、专家模式设置,其中专家模式设置比较复杂,涉及到了HTML语言等内容,提供专业化的图片与网页筛选、分析", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void 方面2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("iShow程序所在目录中包含了针对一些网站专用的设置文件,您可以在添加这些网站的壁纸页到网址盒子之后,直接在确认设置的窗口中选择这些设置文件,进行下载.您不必自己摸索这些网站的存储规律,只需设置本地存储目录这样的常规设置即可.您也可以在\"快\"速设置菜单中直接把这些设置载入界面在进行修改.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void 方面3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("欢迎您反馈在iShow的使用过程中遇到的问题" + "\r\n" + "联系方式 邮箱:feedback@mail.example QQ:100000000", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void 联机帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("搜索联机帮助,请访问iShow的讨论帖 http://forum.example/showtopic-1.aspx", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Keeps the two skin items opposite. Setting the other item's Checked raises its own
        /// CheckedChanged, which sets this item to the value it already has, so no further event is
        /// raised and the chain stops; ApplySkin thus runs from both handlers with the same mode.
        /// </summary>
        private void 蓝色ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            自然绿ToolStripMenuItem.Checked = !蓝色ToolStripMenuItem.Checked;
            ApplySkin(蓝色ToolStripMenuItem.Checked ? 0 : 1);
        }

        /// <summary>
        /// Mirror of the handler above: green checked means mode 1, unchecked means mode 0.
        /// </summary>
        private void 自然绿ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            蓝色ToolStripMenuItem.Checked = !自然绿ToolStripMenuItem.Checked;
            ApplySkin(自然绿ToolStripMenuItem.Checked ? 1 : 0);
        }

        /// <summary>
        /// Mode 0 applies the blue image and colour set, mode 1 the green set; any other value
        /// changes no control. The mode is written to HKLM\SOFTWARE\iShow as SkinMode only when the
        /// OS major version is 5 or lower, so on newer systems the choice is not stored there.
        /// </summary>
        public void ApplySkin(int Mode)
        {
            if(System.Environment.OSVersion.Version.Major <= 5)
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\iShow","SkinMode",Mode);
            if (Mode == 0)
            {
                #region XP,BlueSkin

                toolStrip1.BackgroundImage = global::iShow_V2.Properties.Resources.BarBack_副本;
                toolStrip2.BackgroundImage = global::iShow_V2.Properties.Resources.BarBack_副本;
                toolStripButton4.Image = global::iShow_V2.Properties.Resources.chinaz52;
                toolStripButton5.Image = global::iShow_V2.Properties.Resources.chinaz59;
                toolStripSplitButton1.Image = global::iShow_V2.Properties.Resources.chinaz2;
                toolStripButton10.Image = global::iShow_V2.Properties.Resources.chinaz18;
                toolStripButton6.Image = global::iShow_V2.Properties.Resources.chinaz44;
                toolStripButton7.Image = global::iShow_V2.Properties.Resources.chinaz44;
                toolStripButton8.Image = global::iShow_V2.Properties.Resources.chinaz80;
                toolStripButton9.Image = global::iShow_V2.Properties.Resources.chinaz64;
                toolStripButton12.Image = global::iShow_V2.Properties.Resources.chinaz15;
                toolStripButton13.Image = global::iShow_V2.Properties.Resources.chinaz85;
                toolStripButton11.Image = global::iShow_V2.Properties.Resources.chinaz71;

                // The status chart and the progress bar take matching colours so both follow the
                // chosen skin.
                statusChart1.BackColor = Color.DodgerBlue;
                statusChart1.ForeColor = Color.Cyan;
                statusChart1.GridColor = Color.Blue;
                hstprogressbar1.BorderColor = Color.DodgerBlue;
                hstprogressbar1.ValueColor = Color.DeepSkyBlue;
                hstprogressbar1.ValueShineColor = Color.CornflowerBlue;
                hstprogressbar1.ForeColor = Color.DodgerBlue;
                #endregion
            }
            else if(Mode == 1)
            {
                #region VISTA,GreenSkin
                toolStrip1.BackgroundImage = global::iShow_V2.Properties.Resources.is2;
                toolStrip2.BackgroundImage = global::iShow_V2.Properties.Resources.is2;
                toolStripButton4.Image = global::iShow_V2.Properties.Resources.gchinaz52;
                toolStripButton5.Image = global::iShow_V2.Properties.Resources.gchinaz59;
                toolStripSplitButton1.Image = global::iShow_V2.Properties.Resources.gchinaz2;
                toolStripButton10.Image = global::iShow_V2.Properties.Resources.gchinaz18;
                toolStripButton6.Image = global::iShow_V2.Properties.Resources.gchinaz44;
                toolStripButton7.Image = global::iShow_V2.Properties.Resources.gchinaz44;
                toolStripButton8.Image = global::iShow_V2.Properties.Resources.gchinaz80;
                toolStripButton9.Image = global::iShow_V2.Properties.Resources.gchinaz64;
                toolStripButton12.Image = global::iShow_V2.Properties.Resources.gchinaz15;
                toolStripButton13.Image = global::iShow_V2.Properties.Resources.gchinaz85;
                toolStripButton11.Image = global::iShow_V2.Properties.Resources.gchinaz71;

                statusChart1.BackColor = Color.YellowGreen;
                statusChart1.ForeColor = Color.Chartreuse;
                statusChart1.GridColor = Color.OliveDrab;
                hstprogressbar1.BorderColor = Color.OliveDrab;
                hstprogressbar1.ValueColor = Color.YellowGreen;
                hstprogressbar1.ValueShineColor = Color.LimeGreen;
                hstprogressbar1.ForeColor = Color.Chartreuse;
                #endregion
            }
        }

        /// <summary>
        /// Starts a task over List0. With SetPath empty, the settings come from the form through
        /// SetSettings, and a result of 0 aborts before any thread exists. Otherwise the preset
        /// file at SetPath is loaded, and since LoadSettings has no catch, a missing or malformed
        /// file throws out of this method.
        /// </summary>
        public void StartDownPages()
        {
            Settings _tempSettings = new Settings();
            if (SetPath == "") //如果未经 设置文档选择菜单,而直接添加图片
            {
                int sta = SetSettings(_tempSettings);
                if (sta == 0) return;
                //检查设置文件是否有错误
                Settings_ = _tempSettings;
            }
            else LoadSettings(SetPath);

            //如果使用默认常规选项
            if (UseCommonDefault && SetPath != "")
            {
                // With a preset file and UseCommonDefault on, the general fields (cut size and
                // region, shutdown, file name template, target path, thread limit) are taken from
                // Default.xml beside the executable, while the preset keeps its filter and
                // analysis fields. If Default.xml cannot be read the task stops here, and SetPath
                // stays set for the next attempt.
                Settings tmpSetting;
                try
                {
                    tmpSetting = GetSettings(Application.StartupPath + "\\" + "Default.xml");

                    Settings_.AutoCutHeight = tmpSetting.AutoCutHeight;
                    Settings_.AutoCutRegion = tmpSetting.AutoCutRegion;
                    Settings_.AutoCutWidth = tmpSetting.AutoCutWidth;

                    Settings_.AutoShutdown = tmpSetting.AutoShutdown;
                    Settings_.FileNameTemplet = tmpSetting.FileNameTemplet;
                    Settings_.TargetPath = tmpSetting.TargetPath;
                    Settings_.ThreadLimit = tmpSetting.ThreadLimit;
                }
                catch
                {
                    MessageBox.Show("默认设置文档不存在或文档内容出现错误", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return; 
                }
                
            }
            // Cleared so the next start reads the form again unless a preset is picked again.
            SetPath = "";
            Dl = new Downloader(List0, Settings_);

            // The Downloader reports back through these delegates: the end of pages runs
            // StartDownPics, the end of pictures runs StartCopy, a fatal error runs Error, and
            // getSetting is bound to SearchForSettings.
            Dl.pageFinished = new Downloader.PagesFinished(StartDownPics);
            Dl.picsFinished = new Downloader.PicsFinished(StartCopy);
            Dl.errorExit = new Downloader.ErrorAndExit(Error);
            Dl.getSetting = new Downloader.GetSettings(SearchForSettings);

            // One page thread per URL up to ThreadLimit: with ThreadLimit 5 and 3 URLs, 3 threads
            // start; with an empty list, none do.
            for (int i = Dl.Min(Settings_.ThreadLimit, Dl.ListUrl.Count); i > 0; i--)
            {
                Dl.ListThread.Add(new Thread(new ThreadStart(Dl.pageStart)));
            }

            int lenThread = Dl.ListThread.Count;
            // The threads are counted before any of them starts, so a quick first one does not
            // take itself for the last.
            Dl.AliveThreadAmount = lenThread;
            for (int i = 0; i < lenThread; i++)
            {
                // Background threads do not keep the process running if the form closes
                // mid-download.
                Dl.ListThread[i].IsBackground = true;
                Dl.ListThread[i].Start();
            }
            // Phase 0 marks page fetching. timer1 starts here; StartDownPics and Error turn it off
            // on their exit paths.
            PageOrImg = 0;
            DisableControls();
            timer1.Enabled = true;
        }
        public void StartDownPics()
        {
            // pageFinished and timer1's fallback in OutputStatus can both call this; only the first call
            // starts the pictures, so none is fetched twice.
            if (Interlocked.Increment(ref Dl.PicsStarted) != 1) return;
            // Dl.Clean runs first, then the pictures found on every page in ListDot are gathered
            // into one download list.
            Dl.Clean();
            for (int i = 0; i < Dl.ListDot.Count; i++)
                Dl.ListPicToDownload.AddRange(Dl.ListDot[i].ListPic);
            
            // With no pictures the task ends here: the timer stops, MessageTotal lists likely
            // causes and the controls are re-enabled. PageOrImg stays at 0, and NeedToClearBox is
            // not set on this path.
            if (Dl.ListPicToDownload.Count == 0)
            {
                timer1.Enabled = false;
                //找不到图片界面
                MessageTotal = "找不到想要的图片?原因可能是:" + "\r\n"
                    + " ①未开启深度分析,或许您想要的图片在下一级网页中;" + "\r\n" 
                    + " ②设置文档选用不对头?或许是错误的过滤设置将图片拒之门外;" + "\r\n"
                    + " ③百度图片网页的添加应当使用软件内置的支持,也许是这里的问题;" + "\r\n"
                    + " ④找不到存储目录?点击\"打开目录\"按钮即可快速打开存储目录,同时您应当在第一次使用iShow时手动完善常规设置并设为默认.";
                EnableControls();
                return;
            }
            // Picture threads are capped the same way as page threads, by the smaller of the
            // picture count and ThreadLimit. Unlike the page threads, these keep the default
            // foreground setting.
            for (int i = Dl.Min(Dl.ListPicToDownload.Count, Settings_.ThreadLimit); i > 0; i--)
            {
                Dl.ListThread.Add(new Thread(new ThreadStart(Dl.picStart)));
            }
            // Phase 1 begins; Time and sta_KB are reset so the figures for this phase start from
            // zero.
            PageOrImg = 1;
            Time = 0;
            Dl.sta_KB = 0;
            // The loop below starts every entry in ListThread, and starting a started Thread
            // throws, so the list must hold only these new threads at this point.
            int lenThread = Dl.ListThread.Count;
            Dl.AliveThreadAmount = lenThread;
            for (int i = 0; i < lenThread; i++)
            {
                Dl.ListThread[i].Start();
            }
        }
        /// <summary>
        /// Copies each downloaded picture into TargetPath\Project after Effect processes it, naming
        /// it from FileNameTemplet. It then cleans the temp folder, marks the task done, shows the
        /// result in the browser and may schedule a shutdown.
        /// </summary>
        public void StartCopy()
        {
            PageOrImg = 2;
            int id = 1;
            // One trailing backslash is trimmed so the joins below give a single separator:
            // "D:\Pics\" becomes "D:\Pics".
            if (Settings_.TargetPath.EndsWith("\\"))
                Settings_.TargetPath = Settings_.TargetPath.Substring(0,Settings_.TargetPath.Length-1);
            if (!Directory.Exists(Settings_.TargetPath + "\\" + Project))
                Directory.CreateDirectory(Settings_.TargetPath + "\\" + Project);
            for (int i = 0; i < Dl.ListDot.Count; i++)
                for (int j = 0; j < Dl.ListDot[i].ListPic.Count; j++)
                {
                    // These two LocalPath values are markers for a duplicate or failed download,
                    // not file paths, so they are skipped.
                    if (Dl.ListDot[i].ListPic[j].LocalPath != "图片重复" && Dl.ListDot[i].ListPic[j].LocalPath != "下载失败")
                    {
                        FileInfo myFileConfig = new FileInfo(Dl.ListDot[i].ListPic[j].LocalPath);
                       
                        // The size limit PFKB is in kilobytes and strict: a 30720-byte file gives
                        // 30.0 and is dropped when PFKB is 30.
                        if (myFileConfig.Length/1024.0d > Settings_.PFKB)
                        {
                            Image img = null;
                            try
                            {
                                img = Effect(myFileConfig);
                                // The template is lowercased before the placeholders are replaced,
                                // so "<ID>" also matches, but any literal text in the template
                                // comes out lowercase too. With template "<id>_<imgwidth>" and a
                                // 1024-wide picture as the fourth saved, the base name is
                                // "4_1024".
                                string path = Settings_.TargetPath + "\\" + Project + "\\" +
                                              FileterFileName(Settings_.FileNameTemplet.ToLower().Replace("<id>",id.ToString()).Replace("<urltitle>", FileterFileName(Dl.ListDot[i].SelfUrl.title))
                                              .Replace("<imgtitle>", FileterFileName(Dl.ListDot[i].ListPic[j].title)).Replace("<imgalt>", FileterFileName(Dl.ListDot[i].ListPic[j].alt))
                                              .Replace("<imgwidth>", FileterFileName(Dl.ListDot[i].ListPic[j].width.ToString())).Replace("<imgheight>", FileterFileName(Dl.ListDot[i].ListPic[j].height.ToString()))
                                              .Replace("<imgborder>",FileterFileName(Dl.ListDot[i].ListPic[j].border.ToString()))) ;
                                // While a file with this name and extension exists, a space and a
                                // random number below 1000 are appended and the name is checked
                                // again, e.g. "4" then "4 417"; the extension from PicFormat is
                                // added only once a free name is found.
                                while (File.Exists(path + Dl.PicFormat(Dl.ListDot[i].ListPic[j].Url)))
                                {
                                    path += " " + Settings_.Randomer.Next(1000);
                                }
                                path += Dl.PicFormat(Dl.ListDot[i].ListPic[j].Url);
                                img.Save(new FileInfo(path).FullName);
                                // id and PicEffected advance only on a successful save, so a
                                // failed picture leaves no gap in the numbering.
                                id++;
                                PicEffected++;
                                img.Dispose();

                                // ColorTheButton短 runs on a new thread for each saved picture.
                                new Thread(new ThreadStart(ColorTheButton短)).Start();
                            }
                            catch (Exception ex)
                            {
                                // The picture is skipped; the message window lists it when the task ends.
                                if (img != null) img.Dispose();
                                MessageAppend += Dl.ListDot[i].ListPic[j].Url.AbsoluteUri + " " + ex.Message + "\r\n";
                            }
                        }
                        }

                    }
           
            // Directory.Delete without the recursive flag throws when the folder is not empty or
            // is in use; the path is then added to DirecToDel so it is kept for later removal.
            try
            {
                Directory.Delete(Environment.GetEnvironmentVariable("temp") + "\\" + Dl.DirectoryName);
            }
            catch
            {
                DirecToDel.Add(Environment.GetEnvironmentVariable("temp") + "\\" + Dl.DirectoryName);
            }
            EnableControls();
            // Phase 3 and a full bar mark the task as done; NeedToClearBox makes the next add ask
            // whether to empty List0.
            PageOrImg = 3;
            hstprogressbar1.Value = 100;

            NeedToClearBox = true;
            
            // Browses the project folder under the directory held by 尚未设置的目录ToolStripMenuItem, not
            // under Settings_.TargetPath, and falls back to that directory itself; if neither
            // exists, the browser stays where it is.
            if (Directory.Exists(尚未设置的目录ToolStripMenuItem.Text + "\\" + Project))
                webBrowser1.Navigate(尚未设置的目录ToolStripMenuItem.Text + "\\" + Project);
            else if(Directory.Exists(尚未设置的目录ToolStripMenuItem.Text))
                webBrowser1.Navigate(尚未设置的目录ToolStripMenuItem.Text);
            // Either the setting or the menu check triggers the shutdown. A hidden cmd.exe
            // receives "shutdown -s -t 30", which requests a system shutdown after 30 seconds; the
            // process is not waited on.
            if (Settings_.AutoShutdown | 任务完成ToolStripMenuItem.Checked)
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.StandardInput.WriteLine("shutdown -s -t 30");
            }
        }
        
        /// <summary>
        /// Tears down a failing task, but only while pictures download or copy (PageOrImg 1 or 2);
        /// in phases 0 and 3 the call does nothing. It stops the timer, drops the Downloader and
        /// its counters, re-enables the controls and leaves the error code in MessageTotal.
        /// </summary>
        public void Error(string errorCode)
        {
            if (PageOrImg != 0 & PageOrImg != 3)
            {
                timer1.Enabled = false;
                // Unlike in StartCopy, a temp folder that cannot be deleted here is not queued in
                // DirecToDel.
                try
                {
                    Directory.Delete(Environment.GetEnvironmentVariable("temp") + "\\" + Dl.DirectoryName);
                }
                catch
                {
                }
                EnableControls();

                PageOrImg = 3;
                PicEffected = 0;
                MessageAppend = "";
                // Dl is set to null, so nothing may use it after this runs; GC.Collect then asks
                // for the dropped objects to be reclaimed.
                Dl = null;
                GC.Collect();
                NeedToClearBox = true;

                MessageTotal = "下载被迫退出!" + "\r\n" + "错误码: " + errorCode + "\r\n" + "抱歉程序无法完成下载任务,请与我们联系,我们将尽快解决此问题.";
            }
        }

        /// <summary>
        /// Deserializes the file into Settings_, replacing the current settings object.
        /// </summary>
        public void LoadSettings(string filename) //载入设置
        {
            XmlSerializer xmlex = new XmlSerializer(typeof(Settings));
            // The stream is closed even if Deserialize throws; callers of GetSettings catch the
            // exception, but LoadSettings has no catch of its own.
            using (FileStream fs = new FileStream(filename, FileMode.Open))
                Settings_ = (Settings)xmlex.Deserialize(fs);
        }

        /// <summary>
        /// Static twin of LoadSettings that returns the object instead of storing it;
        /// StartDownPages uses it to read Default.xml without replacing Settings_.
        /// </summary>
        public static Settings GetSettings(string filename) //载入设置
        {
            XmlSerializer xmlex = new XmlSerializer(typeof(Settings));
            using (FileStream fs = new FileStream(filename, FileMode.Open))
                return (Settings)xmlex.Deserialize(fs);
        }

        /// <summary>
        /// Shows a Settings object on the menus and text boxes; it only writes controls and does
        /// not change Settings_.
        /// </summary>
        public void DisplaySettings(Settings SetSource) //将设置显示到表单
        {
            pNGToolStripMenuItem.Checked = jPGToolStripMenuItem.Checked = bMPToolStripMenuItem.Checked = gIFToolStripMenuItem.Checked = false;
            // ".jpg" and ".jpeg" both map to the JPG item. The comparison is exact, so ".PNG"
            // counts as unrecognised.
            foreach (string s in SetSource.PFFormat)
            {
                if (s == ".png")
                {
                    pNGToolStripMenuItem.Checked = true;
                    continue;
                }
                if (s == ".jpg" | s == ".jpeg")
                {
                    jPGToolStripMenuItem.Checked = true;
                    continue;
                }
                if (s == ".bmp")
                {
                    bMPToolStripMenuItem.Checked = true;
                    continue;
                }
                if (s == ".gif")
                {
                    gIFToolStripMenuItem.Checked = true;
                    continue;
                }
                // Any extension not recognised above falls back to checking JPG. The checks of an
                // earlier preset are cleared first, so only this one's formats stay selected.
                jPGToolStripMenuItem.Checked = true;
            }

            // Numbers are shown with ToString and keyword lists through SetKeywords; DFInfoTitle
            // goes to toolStripTextBox2, placed among the picture filter fields.
            toolStripTextBox1.Text = SetSource.PFKB.ToString();
            SetKeywords(toolStripTextBox12, SetSource.PFKeyInclude);
            SetKeywords(toolStripTextBox13, SetSource.PFKeyExclude);
            仅本站图片ToolStripMenuItem.Checked = SetSource.PFSelfOnly;
            SetKeywords(toolStripTextBox10, SetSource.PFInfoTitle);
            SetKeywords(toolStripTextBox2, SetSource.DFInfoTitle);
            SetKeywords(toolStripTextBox14, SetSource.PFInfoAlt);

            SetKeywords(toolStripTextBox28, SetSource.PFInfoCustom);
            SetKeywords(toolStripTextBox30, SetSource.DFInfoCustom);

            toolStripTextBox23.Text = SetSource.PFInfoWidthMini.ToString();
            toolStripTextBox24.Text = SetSource.PFInfoHeightMini.ToString();
            toolStripTextBox25.Text = SetSource.PFInfoBorder.ToString();

            toolStripTextBox27.Text = SetSource.PFTagCustom;
            toolStripTextBox29.Text = SetSource.DFTagCustom;

            开启深度分析ToolStripMenuItem.Checked = SetSource.DFEnabled;

            toolStripTextBox3.Text = SetSource.DFMaximum.ToString();
            SetKeywords(toolStripTextBox4, SetSource.DFKeyInclude);
            SetKeywords(toolStripTextBox9, SetSource.DFKeyExclude);
            SetKeywords(toolStripTextBox11, SetSource.DFKeyGoal);
            仅本站网页ToolStripMenuItem.Checked = SetSource.DFSelfOnly;
            优先添加下一页标签ToolStripMenuItem.Checked = SetSource.DFSmartNextPage;

            toolStripTextBox26.Text = SetSource.FileNameTemplet;
            // TargetPath becomes the text of 尚未设置的目录ToolStripMenuItem, so loading a preset also
            // changes the folder that the open-folder item opens and that StartCopy browses to.
            尚未设置的目录ToolStripMenuItem.Text = SetSource.TargetPath;
            toolStripTextBox15.Text = SetSource.ThreadLimit.ToString();

            完成后自动关机ToolStripMenuItem.Checked = SetSource.AutoShutdown;

            // AutoCutRegion: 0 centre, 1 top or left, 2 bottom or right; any other value is shown
            // as centre. The checks of an earlier preset are cleared first, as the formats are.
            居中ToolStripMenuItem.Checked = 上部或左部ToolStripMenuItem.Checked = 下部或右部ToolStripMenuItem.Checked = false;
            if (SetSource.AutoCutRegion == 0)
                居中ToolStripMenuItem.Checked = true;
            else if (SetSource.AutoCutRegion == 1)
                上部或左部ToolStripMenuItem.Checked = true;
            else if (SetSource.AutoCutRegion == 2)
                下部或右部ToolStripMenuItem.Checked = true;
            else
                居中ToolStripMenuItem.Checked = true;

            toolStripTextBox16.Text = SetSource.AutoCutWidth.ToString();
            toolStripTextBox17.Text = SetSource.AutoCutHeight.ToString();

        }
    }
}
