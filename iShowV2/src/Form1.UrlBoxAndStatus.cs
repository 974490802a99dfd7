/*
 * Tracks and displays the page list that the downloads start from, held in List0 and mirrored into
 * a combo box and a checked list box. A timer tick reports progress for whichever stage PageOrImg
 * marks, from 0 through 2, and writes a final report for any other value. It also fills a second
 * checked list from the embedded browser's links so that pages can be picked into List0, and
 * follows next-page links while Nexting is set. Toolbar and tray handlers switch views, save a
 * single image, start a quick task and show or hide the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace iShow_V2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds every view of List0 at once (the report text, the combo box and, via
        /// UpdatePagesBox) so callers only need to change List0 and then call this with a label for
        /// the newest entry.
        /// </summary>
        public void OutputList0(string NewlyIn)
        {
            string ttt = "网址盒子共 " + List0.Count.ToString() + " 个网址，最近添加: " + NewlyIn + "\r\n\r\n所有网址:\r\n";
            // Numbers start at 1, so with two entries the text ends "1 <first url>" and "2 <second
            // url>" on separate lines.
            for(int jj = 0; jj < List0.Count; jj++)
            {
                ttt += (jj + 1).ToString() + " " + List0[jj].Url.AbsoluteUri + "\r\n";
            }
            MessageTotal = ttt;
            // The combo box is cleared and refilled in List0 order rather than appended to, so
            // removals made elsewhere also show up here.
            toolStripComboBox1.Items.Clear();
            for (int jj = 0; jj < List0.Count; jj++)
            {
                toolStripComboBox1.Items.Add(List0[jj].Url.AbsoluteUri);
            }
            UpdatePagesBox();
        }
        
        public void OutputStatus()
        {
            // Time grows by one timer interval per tick rather than by reading a clock, so with a
            // 500 ms interval each tick adds 0.5 s.
            Time += ((double)(timer1.Interval)) / 1000;
            string tt = "";
            string tdur = "";
            // Below a minute only seconds are shown. Otherwise 125.4 s shows as 2分5秒: minutes and
            // seconds both come from the rounded value, so 119.6 s shows as 2分0秒.
            if (Time < 60)
                tdur = Math.Round(Time, 0) + "秒";
                else
                tdur = (int)(Math.Round(Time, 0) / 60) + "分" + (int)(Math.Round(Time, 0) % 60) + "秒";
            // PageOrImg selects the stage being reported: 0 pages, 1 pictures, 2 cutting or
            // checking, and any other value is treated as the end of the task.
            if (PageOrImg == 0)
            {
                // The shown thread count is capped at the configured limit, so 12 live threads
                // with a limit of 8 display as 8.
                int ty = Dl.AliveThreadAmount > Settings_.ThreadLimit ? Settings_.ThreadLimit : Dl.AliveThreadAmount;
                tt = "当前状态: 正在下载网页\r\n\r\n 完成的网页数: " + Dl.Finished + "/" + Dl.ListUrl.Count + " \t活动的线程数: " + (ty) + "\r\n 平均速度: " + Math.Round(Dl.sta_KB / Time, 0) + " KB/s\r\n 持续时间: " + tdur;
                this.notifyIcon1.Text = "正在下载网页,已完成" + Dl.Finished.ToString() + "/" + Dl.ListUrl.Count.ToString();

                // The speed gauge takes KB/s divided by 10, so 450 KB/s shows 45, and anything
                // above 1000 KB/s is pinned at 99.
                if (Dl.sta_KB / Time > 1000)
                    statusChart1.Value = 99;
                else statusChart1.Value = (int)(Dl.sta_KB / Time / 10);
                // Integer percent of pages finished, for example 7 of 20 gives 35.
                int ap = 100 * Dl.Finished / Dl.ListUrl.Count;
                // Both sides are evaluated; while the bar is at 50 or below it only moves forward,
                // and once past 50 it follows the computed percent in either direction.
                if (ap > hstprogressbar1.Value | hstprogressbar1.Value > 50)
                    hstprogressbar1.Value = ap;
                // Once no page thread is alive and ListDot holds entries, the picture stage is
                // started from within the status tick.
                if (Dl.AliveThreadAmount == 0 && Dl.ListDot.Count != 0)
                {
                    StartDownPics();
                }
            }
            else if (PageOrImg == 1)
            {
                // Picture progress is measured against the pictures queued for download, not
                // against the pages.
                int alli = Dl.ListPicToDownload.Count;
                // Remaining time is elapsed seconds per finished picture times the pictures left.
                // For example, 30 s with 10 of 40 done gives 30/10*30 = 90 s; before the first
                // picture is done there is nothing to go by, and 0 is shown.
                int remaining = Dl.Finished == 0 ? 0 : (int)(Time / Dl.Finished * (alli - Dl.Finished));
                string atduration = "";
                if (remaining < 60)
                    atduration = remaining + "秒";
                else
                    atduration = remaining / 60 + "分" + remaining % 60 + "秒";
                // The completed count shown is sta_Harvest, while the percent uses Finished
                // against the queue, so 30 of 120 finished reads 25%.
                tt = "当前状态: 正在下载图片\r\n\r\n 完成的图片数: " + Dl.sta_Harvest + " \t活动的线程数: " + Dl.AliveThreadAmount + "\r\n 平均速度: " + Math.Round(Dl.sta_KB / Time, 0) + " KB/s \t下载进度: " + Math.Round(Dl.Finished * 100.0 / alli, 0) + "%\r\n 持续时间: " + tdur + "  \t预计剩余时间: " + atduration;
                this.notifyIcon1.Text = "正在下载图片,已完成" + Dl.Finished.ToString() + "/" + Dl.ListPicToDownload.Count.ToString();
                if (Dl.sta_KB / Time > 1000)
                    statusChart1.Value = 99;
                else statusChart1.Value = (int)(Dl.sta_KB / Time / 10);
                // Integer percent of the picture queue, for example 45 of 60 gives 75.
                hstprogressbar1.Value = 100 * Dl.Finished / Dl.ListPicToDownload.Count;

            }
            else if(PageOrImg == 2)
            {
                // A non-zero AutoCutWidth means the stage is cutting to a target size; otherwise
                // the same counters are reported as a check of the pictures.
                if (Settings_.AutoCutWidth!= 0)
                    tt = "当前状态: 正在智能裁切\r\n\r\n 完成的图片数: " + PicEffected + "/" + Dl.sta_Harvest + "\r\n 目标尺寸: " + Settings_.AutoCutWidth + " x " + Settings_.AutoCutHeight;
                else
                    tt = "当前状态: 正在检查图片\r\n\r\n 完成的图片数: " + PicEffected + "/" + Dl.sta_Harvest;
                this.notifyIcon1.Text = "正在检查图片,已完成" + PicEffected.ToString() + "/" + Dl.sta_Harvest;
                // The speed gauge carries no speed in this stage and is parked at 1.
                statusChart1.Value = 1;
                // Progress is PicEffected against the harvested count, for example 12 of 48 gives
                // 25.
                hstprogressbar1.Value = 100 * PicEffected / Dl.sta_Harvest;
            }
            else
            {
                // The final report reads Dl and the rest of the task state before they are reset
                // below; speed here is rounded to two decimals.
                tt = "当前状态: 任务结束\r\n\r\n图片存储目录: " + Settings_.TargetPath + "\\" + Project + "\r\n本次任务平均速度: " + Math.Round(Dl.sta_KB / Time, 2) + "KB/s 持续时间: " + tdur + "\r\n下载的图片数: " + Dl.sta_Harvest;
                this.notifyIcon1.Text = "任务结束,下载到" + Dl.sta_Harvest + "张图片,平均速度" + Math.Round(Dl.sta_KB / Time, 2);
                if (MessageAppend != "")
                    tt += "\r\n\r\n跳过的错误:\r\n" + MessageAppend;
                // Dl is released only after every use above; the timer is turned off at the end of
                // this branch, so no later tick reaches the code that reads Dl.
                Dl = null;
                hstprogressbar1.Value = 100;
                PicEffected = 0;
                MessageAppend = "";
                GC.Collect();
                timer1.Enabled = false;
            }
            MessageTotal = tt;
        }

        /// <summary>
        /// Each tick of timer1 produces one status refresh, and the elapsed time in OutputStatus
        /// advances only through these ticks.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            OutputStatus();
        }

        /// <summary>
        /// Every URL in List0 is listed as checked, because unchecking a row is the gesture that
        /// deletes that URL.
        /// </summary>
        public void UpdatePagesBox()
        {
            try
            {
                checkedListBox1.Items.Clear();
                for (int jj = 0; jj < List0.Count; jj++)
                {
                    // Rows are added in List0 order, so a row index matches the List0 index until
                    // the next change.
                    checkedListBox1.Items.Add(List0[jj].Url.AbsoluteUri, true);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("错误:" + exc.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only an uncheck acts, and it removes the URL from List0 before the box is rebuilt.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Unchecked)
            {
                // The URL is read through e.Index, which relies on the box rows matching List0
                // order as UpdatePagesBox builds them.
                string to = List0[e.Index].Url.AbsoluteUri;
                bool tf;
                // Every copy of the URL is removed; the scan restarts after each RemoveAt because
                // removal shifts later indices, and a full pass with no match ends the loop.
                do
                {
                    tf = false;
                    for (int jj = 0; jj < List0.Count; jj++)
                        if (List0[jj].Url.AbsoluteUri == to)
                        {
                            List0.RemoveAt(jj);
                            tf = true;
                            break;
                        }
                }
                while (tf);
                // The box is rebuilt from List0 once this check has been applied. The new value is
                // forced back to checked, so the row keeps its check until it is gone.
                BeginInvoke(new MethodInvoker(UpdatePagesBox));
                e.NewValue = CheckState.Checked;
            }
        }
        
        /// <summary>
        /// The address to open is carried in the clicked menu item's ToolTipText; Searching stays
        /// set until SearchForPicsResoReal clears it.
        /// </summary>
        public void SearchForPicsReso(object sender, EventArgs e)
        {
            Searching = true;
            this.webBrowser1.Navigate(((ToolStripMenuItem)sender).ToolTipText);
           
        }

        /// <summary>
        /// Matches the URL's host against ListHosts, ignoring case and surrounding spaces, and
        /// loads the settings file of the first match; with no match or any exception the caller's
        /// Sts_Temp comes back.
        /// </summary>
        public Settings SearchForSettings(iUrl iU, Settings Sts_Temp)
        {
            try
            {
                foreach (iShow_V2.HostEntry he in ListHosts)
                {
                    if (he.HostUrl.ToLower().Trim() == iU.Url.Host.ToLower().Trim())
                        return GetSettings(he.SettingsPath);
                }
                return Sts_Temp;
            }
            catch { return Sts_Temp; }
        }

        /// <summary>
        /// Applies the same host match as the overload above but only reports whether an entry
        /// exists, and returns false if anything throws.
        /// </summary>
        public bool SearchForSettings( iUrl iU)// check if it has a settingfile to use
        {
            try
            {
                foreach (iShow_V2.HostEntry he in ListHosts)
                {
                    if (he.HostUrl.ToLower().Trim() == iU.Url.Host.ToLower().Trim())
                        return true;
                }
                return false;
            }
            catch { return false; }
        }
        
        /// <summary>
        /// Collects the current page's links that pass the host's include and exclude keywords,
        /// drops repeats and unusable text, and shows the remainder unchecked in checkedListBox2
        /// with ListSearchingiUrl kept in the same order.
        /// </summary>
        public void SearchForPicsResoReal()//分析并把结果显示在LIST2
        {
            // A snapshot of the loaded document is used only to pick the settings for its host.
            iUrl iUUSED = new iUrl(webBrowser1.DocumentText, webBrowser1.Document.Url, webBrowser1.DocumentTitle);

            // Falls back to the current Settings_ when no host entry matches.
            Settings Tempt = SearchForSettings(iUUSED,Settings_);

            checkedListBox2.Items.Clear();
            ListSearchingiUrl.Clear();
            // Counter used to label links whose text is only whitespace, numbered from 1 in the
            // order they are found.
            int amount = 1;

            foreach (HtmlElement ele in webBrowser1.Document.Links)
            {
                // A link must contain one of the include keywords before anything else is checked.
                if (Dot.ContainKeyword(ele.GetAttribute("href"), Tempt.DFKeyInclude))
                {
                   // Both operands are evaluated, and an empty exclude list lets every included
                   // link through.
                   if (!Dot.ContainKeyword(ele.GetAttribute("href"), Tempt.DFKeyExclude) | Tempt.DFKeyExclude.Count <= 0)
                    {
                        //开始
                        string uurl = ele.GetAttribute("href").Trim();
                        bool chong = false;//若有重复，判断为真

                        // Repeats are found by comparing lower-cased addresses against the links
                        // already kept.
                        foreach(iUrl iU in ListSearchingiUrl)
                        {
                            if (iU.Url.AbsoluteUri.ToLower().Trim() == uurl.ToLower())
                            {
                                chong = true;
                                break;
                            }
                        }
                        
                        if (!chong)
                        {
                            // New entries start at level 0, the same value used for pages added by
                            // hand elsewhere in this class.
                            iUrl iuu = new iUrl(new Uri(uurl), 0);
                            iuu.文字 = ele.InnerText;
                            // Null or empty text and text containing 贴图 drop the link, while text
                            // made only of spaces is kept and given a numbered placeholder.
                            if (iuu.文字 != "" && iuu.文字 != null && !(iuu.文字.Contains("贴图")))
                            {
                                if (iuu.文字.Trim() == "")
                                {
                                    iuu.文字 = "没有文字的网页链接<" + amount + ">";
                                    amount++;
                                }

                                ListSearchingiUrl.Add(iuu);
                                checkedListBox2.Items.Add(iuu.文字, false);
                            }
                        }
                        //结束
                    }
                }
            }
            
            // Cleared only when the scan reaches its end.
            Searching = false;
        }
        
        /// <summary>
        /// Checking a row moves that link into List0, and the entry's index is read as given
        /// because the rows mirror ListSearchingiUrl in order.
        /// </summary>
        private void checkedListBox2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                AskClear();
                string s = ListSearchingiUrl[e.Index].文字;
                // Before the entry is queued, its level is reset to 0 and its completeness flag
                // cleared.
                ListSearchingiUrl[e.Index].级数 = 0;
                ListSearchingiUrl[e.Index].完整度 = false;
                List0.Add(ListSearchingiUrl[e.Index]);
                OutputList0(s + " 即 " + ListSearchingiUrl[e.Index].Url.AbsoluteUri);
                bool temp;
                // Removes every entry sharing the clicked text, so links with identical text
                // disappear together even though only the clicked one was added; the scan restarts
                // after each removal.
                do
                {
                    temp = false;
                    for (int i = 0; i < ListSearchingiUrl.Count; i++)
                    {
                        if (ListSearchingiUrl[i].文字 == s)
                        {
                            ListSearchingiUrl.RemoveAt(i);
                            temp = true;
                            break;
                        }
                    }
                } while (temp);
                // The list is rebuilt once this check has been applied. The check is cancelled, so
                // the clicked row stays unchecked until it is gone.
                BeginInvoke(new MethodInvoker(delegate
                {
                    checkedListBox2.Items.Clear();
                    foreach (iUrl iU in ListSearchingiUrl)
                        checkedListBox2.Items.Add(iU.文字, false);
                }));
                e.NewValue = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Adds every found link to List0 in one step and switches to the text view.
        /// </summary>
        private void 全部选定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List0.AddRange(ListSearchingiUrl);
            // Only the visible list is emptied here; ListSearchingiUrl keeps its entries.
            checkedListBox2.Items.Clear();
            UpdatePagesBox();
            this.Text = "所有放送资源已经添加到网址盒子.";
            toolStripButton15.Checked = true;
            toolStripButton16.Checked = false;
            toolStripButton17.Checked = false;
            // Each new Font takes family and size from toolStripButton15, so the three view
            // buttons differ only in weight.
            toolStripButton15.Font = new Font(toolStripButton15.Font, FontStyle.Bold);
            toolStripButton16.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            toolStripButton17.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            this.textBox1.BringToFront();
            this.Text = "iShow FX Smart [晴川软件 爱秀我精彩]";
        }

        /// <summary>
        /// When PageOrImg is anything but 0 or 3, closing asks first; a Yes aborts each download
        /// thread and a No cancels the close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PageOrImg != 0 & PageOrImg != 3)
            {
                DialogResult dr = MessageBox.Show("有下载任务正在进行,真的要退出吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.Yes)
                {
                    //退出时杀掉所有线程
                    try
                    {
                        // The outer catch covers the case where Dl or its thread list cannot be
                        // read; the inner catch lets one failing Abort leave the others to run.
                        foreach (Thread th in Dl.ListThread)
                        {
                            try
                            {
                                th.Abort();
                            }
                            catch { }
                        }
                    }
                    catch
                    {
                    }
                }
                else
                    e.Cancel = true;
            }
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // The combo box fills the tool strip width minus 570 pixels, which leaves room for the
            // other tool strip items.
            toolStripComboBox1.Size = new Size(toolStrip1.Size.Width - 570, toolStripComboBox1.Size.Height);
            // The gauge stays pinned to the form's right edge with a 2-pixel gap.
            statusChart1.Location = new Point(this.Size.Width - statusChart1.Size.Width - 2, 0);
        }

        /// <summary>
        /// Adds the link under the right-clicked element; an empty href means no link was clicked.
        /// </summary>
        private void 添加此链接到网址盒子ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ta = this.webBrowser1.Document.ActiveElement.GetAttribute("href");
            if (ta != "")
            {
                try
                {
                    // A relative href is resolved against the current page, so "p2.html" on a page
                    // in /a/ becomes /a/p2.html; a malformed address reaches the catch.
                    Uri target = new Uri(this.webBrowser1.Document.Url, ta);
                    List0.Add(new iUrl(target, 0));
                    OutputList0(target.AbsoluteUri);
                }
                catch
                {
                    MessageBox.Show("添加失败", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请用右键点击您要添加的网页链接,如果要添加本页请点击\"添\"字按钮", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Queues the current page, then follows the first next-page link it can and sets Nexting
        /// so that ParseNextPages can continue from the page that loads.
        /// </summary>
        private void 连续添加下一页链接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List0.Add(new iUrl(this.webBrowser1.Document.Url, 0));
            // ListLian also receives a snapshot of the current page's HTML, address and title.
            ListLian.Add(new iUrl(this.webBrowser1.DocumentText, this.webBrowser1.Document.Url, this.webBrowser1.DocumentTitle));
            bool succ = false;
            foreach (HtmlElement ele in this.webBrowser1.Document.Links)
            {
                if (ele.InnerText != null && (ele.InnerText.Contains("下一页") | ele.InnerText.Contains("翻页")))
                {
                    Uri targ = new Uri(ele.GetAttribute("href"));
                    // A link or current page whose address contains that search site's name is
                    // refused here, and the user is pointed to the dedicated menu.
                    if (!targ.AbsoluteUri.Contains("baidu") & !this.webBrowser1.Document.Url.AbsoluteUri.Contains("baidu"))
                    {
                        List0.Add(new iUrl(targ, 0));
                        OutputList0(targ.AbsoluteUri);
                        Nexting = true;
                        succ = true;
                        webBrowser1.Navigate(targ);
                    }
                    else
                    {
                        MessageBox.Show("百度搜索请使用添加网址菜单下的专用支持", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            // succ stays false only if no link text matched.
            if (!succ)
            {
                MessageBox.Show("找不到含\"下一页\"字样的链接", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// One step of the next-page chain: while Nexting is set and a document is loaded, it
        /// queues the next page and navigates to it; when Nexting is not set it reports that adding
        /// is finished.
        /// </summary>
        public void ParseNextPages()
        {
            if (Nexting && webBrowser1.Document != null)
            {
                bool succ = false;
                try
                {
                    // Every tenth page (after 10, 20 and so on, never at 0) the user is asked
                    // whether to go on.
                    if (NextCount % 10 == 0 && NextCount > 0)
                    {
                        DialogResult trr;
                        trr = MessageBox.Show("已经连续翻页" + NextCount + "次,是否继续翻页?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (trr == DialogResult.No)
                        {
                            Nexting = false;
                            return;
                        }
                    }
                    foreach (HtmlElement ele in this.webBrowser1.Document.Links)
                    {
                        // Wider wording is accepted here than in the first step, including 下页, 下 页
                        // and Next.
                        if (ele.InnerText != null && (ele.InnerText.Contains("下一页") | ele.InnerText.Contains("翻页")| ele.InnerText.Contains("下页") | ele.InnerText.Contains("下 页")| ele.InnerText.Contains("Next")))
                        {
                            Uri targ = new Uri(ele.GetAttribute("href"));
                             // Only the link's address is tested here, not the current page's.
                             if (!targ.AbsoluteUri.Contains("baidu") )
                            {
                                List0.Add(new iUrl(targ, 0));
                                ListLian.Add(new iUrl(this.webBrowser1.DocumentText, this.webBrowser1.Document.Url, this.webBrowser1.DocumentTitle));
                                OutputList0(targ.AbsoluteUri);
                                Nexting = true;
                                succ = true;
                                // NextCount counts pages followed, which drives the
                                // every-tenth-page question above.
                                NextCount++;
                                webBrowser1.Navigate(targ);
                            }
                             else
                             {
                                 MessageBox.Show("百度搜索请使用添加网址菜单下的专用支持", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                 return;
                             }
                        }
                    }
                }
                catch
                {
                    // Any exception, such as a page still loading or an href that is not a valid
                    // URI, ends the chain.
                    Nexting = false;
                    MessageBox.Show("由于触发异常被迫停止,可能由于网页尚未加载完成.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // No matching link means the last page was reached, and the chain stops.
                if (!succ)
                {
                    Nexting = false;
                    MessageBox.Show("已经搜索到尾页或该页不存在含\"下一页\"字样的链接", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                Nexting = false;
                MessageBox.Show("添加完成.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void 其它添加网页的方式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripSplitButton1.ShowDropDown();
        }

        /// <summary>
        /// The menu item's own text records whether the form is shown, so the toggle needs no
        /// separate flag.
        /// </summary>
        private void 显示隐藏主界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (显示隐藏主界面ToolStripMenuItem.Text == "隐藏主界面")
            {
                this.Hide();
                显示隐藏主界面ToolStripMenuItem.Text = "显示主界面";
            }
            else
            {
                this.Show();
                显示隐藏主界面ToolStripMenuItem.Text = "隐藏主界面";
            }
        }

        /// <summary>
        /// The target directory lives in the menu item's text; the placeholder text means none is
        /// set, and any launch error is swallowed.
        /// </summary>
        private void 打开目标目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if(尚未设置的目录ToolStripMenuItem.Text != "尚未设置的目录(点击打开)")
                System.Diagnostics.Process.Start(尚未设置的目录ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void 退出程序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A tray double-click toggles the form through the same text-based state as the menu item.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (显示隐藏主界面ToolStripMenuItem.Text == "隐藏主界面")
            {
                this.Hide();
                显示隐藏主界面ToolStripMenuItem.Text = "显示主界面";
            }
            else
            {
                this.Show();
                显示隐藏主界面ToolStripMenuItem.Text = "隐藏主界面";
            }
        }

        private void 打开程序所在目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath);
        }
        
        /// <summary>
        /// Switches to the text view and shows the outer HTML of the element under the right-click.
        /// </summary>
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            toolStripButton15.Checked = true;
            toolStripButton16.Checked = false;
            toolStripButton17.Checked = false;
            toolStripButton15.Font = new Font(toolStripButton15.Font, FontStyle.Bold);
            toolStripButton16.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            toolStripButton17.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            this.textBox1.BringToFront();
            this.Text = "iShow FX Smart [晴川软件 爱秀我精彩]";
            MessageTotal = "对应的HTML代码:\r\n" + this.webBrowser1.Document.ActiveElement.OuterHtml;
        }

        /// <summary>
        /// Shows the text view; only one of the three view buttons is checked and bold at a time.
        /// </summary>
        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            toolStripButton15.Checked = true;
            toolStripButton16.Checked = false;
            toolStripButton17.Checked = false;
            toolStripButton15.Font = new Font(toolStripButton15.Font, FontStyle.Bold);
            toolStripButton16.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            toolStripButton17.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            this.textBox1.BringToFront();
            this.Text = "iShow FX Smart [晴川软件 爱秀我精彩]";
        }

        /// <summary>
        /// Shows the page list and puts the current List0 count in the title.
        /// </summary>
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            toolStripButton16.Checked = true;
            toolStripButton15.Checked = false;
            toolStripButton17.Checked = false;
            toolStripButton16.Font = new Font(toolStripButton15.Font, FontStyle.Bold);
            toolStripButton15.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            toolStripButton17.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            this.checkedListBox1.BringToFront();
            this.Text = "您已经打开网址盒子,将选定的网址取消勾选可以删除该网址　已添加网址 " + List0.Count + " 个";
        }

        /// <summary>
        /// Shows the found-links list and opens the search menu at the cursor.
        /// </summary>
        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            toolStripButton17.Checked = true;
            toolStripButton16.Checked = false;
            toolStripButton15.Checked = false;
            toolStripButton17.Font = new Font(toolStripButton15.Font, FontStyle.Bold);
            toolStripButton16.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            toolStripButton15.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            this.checkedListBox2.BringToFront();
            MenuSearcher.Show(MousePosition.X, MousePosition.Y);
            this.Text = "您正在使用资源放送(资源探测)功能,勾选选定的资源可以将其添加到网址盒子(右键全选)";
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // The image is saved on a separate thread so the network read does not block the form.
            Thread tr = new Thread(new ThreadStart(this.直接存图));
            tr.Start();
        }

        /// <summary>
        /// Saves the right-clicked image into the target directory under a name built from its
        /// address's hash, and refuses when that file already exists.
        /// </summary>
        public void 直接存图()
        {
                // This runs on its own thread, so the browser is read on the UI thread.
                string activeEleUrl = (string)Invoke(new Func<string>(() => this.webBrowser1.Document.ActiveElement.GetAttribute("src")));
                if (activeEleUrl != "")
                {
                    try
                    {
                        // The src is resolved against the page address before hashing, so the same
                        // image always maps to the same file name.
                        string tts = Downloader.calcMD5(new Uri((Uri)Invoke(new Func<Uri>(() => this.webBrowser1.Document.Url)), activeEleUrl));
                        string CachePath = Settings_.TargetPath + @"\WebShot " + tts + ".jpg";
                        // An existing file is routed to the catch, whose message names both a
                        // missing directory and an image already saved.
                        if (File.Exists(CachePath))throw new Exception();
                        WebClient wc = new WebClient();
                        FileStream fs = new FileStream(CachePath, FileMode.Create, FileAccess.Write);
                        byte[] buffer = new byte[512];
                        Stream stream = wc.OpenRead(activeEleUrl);
                        // Copies in 512-byte blocks until Read returns 0, which marks the end of
                        // the stream.
                        while (true)
                        {
                            int l = stream.Read(buffer, 0, buffer.Length);
                            if (l == 0) break;
                            fs.Write(buffer, 0, l);
                        }
                        wc.Dispose();
                        fs.Close();
                        stream.Close();
                        MessageBox.Show("保存成功!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        MessageBox.Show("添加失败,请检查是否已经设置了默认保存目录(常规设置)或已经保存过该图片", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("请用右键点击您要添加的图片！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
        }

        /// <summary>
        /// Opens the general settings menu at the cursor and explains it in the text view.
        /// </summary>
        private void toolStripButton20_Click(object sender, EventArgs e)
        {
            MenuSet.Show(MousePosition.X, MousePosition.Y);
            MessageTotal = "已打开常规\"设\"置菜单\r\n\r\n提示:常规设置 是与您的每次下载密切相关的设置(如存储目录和并发线程数等),而图片过滤和深度分析则是与提供下载的网站相关的设置;这些设置均可保存到热站列表";
        }

        private void toolStripButton19_Click(object sender, EventArgs e)
        {
            try
            {
                if (尚未设置的目录ToolStripMenuItem.Text != "尚未设置的目录(点击打开)")
                    System.Diagnostics.Process.Start(尚未设置的目录ToolStripMenuItem.Text);
            }
            catch { }
        }

        /// <summary>
        /// Opens the image search page and shows how to use it; AllowedToChangeState is set to 2.
        /// </summary>
        private void toolStripButton21_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://image.baidu.com");
            MessageTotal = "iShowFX原生支持使用百度搜索引擎,使用方法如下:\r\n①在内嵌浏览器中输入关键字,点击搜索按钮\r\n②点击上方工具栏的［添加］按钮(加号按钮),进入[搜索引擎]菜单项,选择百度图片添加\r\n③您可以点击上方工具栏的［下载］按钮(可设置更多参数)或者点击［快速开始］按钮进行下载";
            AllowedToChangeState = 2;
        }
        
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8744403.aspx#10594013");
        }

        /// <summary>
        /// The button acts as a stop control while its text reads 结束SmartClick; otherwise it starts
        /// a quick task from List0 using the saved default settings.
        /// </summary>
        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            if (toolStripButton18.Text == "结束SmartClick")
            {
                QuitClicking("手动结束。");
                return;
            }
            if (List0.Count > 0)
            {
                int page = 1;
                // Picks the first unused task folder, so if 快速任务：1 and 快速任务：2 exist the new task
                // is 快速任务：3.
                while (Directory.Exists(尚未设置的目录ToolStripMenuItem.Text + "\\快速任务：" + page.ToString()))
                    page++;
                Project = "快速任务：" + page;
                Directory.CreateDirectory(尚未设置的目录ToolStripMenuItem.Text + "\\快速任务：" + page);
                UseProgramDefault = true;
                // The task needs Default.xml; SetSettings must return 1 for it to be accepted, and
                // any other value stops the task before the download starts.
                if (File.Exists(Application.StartupPath + @"\Default.xml"))
                {
                    int temp = SetSettings(GetSettings(Application.StartupPath + @"\Default.xml"));

                    if (temp == 1)
                        SetPath = Application.StartupPath + @"\Default.xml";
                    else
                    {
                        MessageBox.Show("默认设置不合法,请检查设置文档或删除Default.xml并重新保存默认设置", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        MessageTotal = "默认设置未通过合法性验证.";
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("使用快速下载必须预先保存默认设置,请进行相关设置后再使用此功能.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    MessageTotal = "默认设置至少应包括常规设置内容,点击上方工具栏的闪电形图标可以找到保存功能.";
                    return;
                }

                // Downloading starts only after the folder, project name and settings are all in
                // place.
                StartDownPages();
                toolStripButton18.Enabled = false;
                hstprogressbar1.ValueShowText = true;
                toolStripButton15.Checked = true;
                toolStripButton16.Checked = false;
                toolStripButton17.Checked = false;
                toolStripButton15.Font = new Font(toolStripButton15.Font, FontStyle.Bold);
                toolStripButton16.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
                toolStripButton17.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
                this.textBox1.BringToFront();
                this.Text = "iShow FX Smart [晴川软件 爱秀我精彩]";
            }
            else
            {
                MessageBox.Show("您还没有添加任何网址到网址盒子!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MessageTotal = "提示:\r\n开始下载之前需要您把需要下载的页面地址添加到网址盒子,\"添\"字按钮中包含此功能.";
            }
        }

        /// <summary>
        /// When the button's text marks the site, QZONESupport runs on its own thread and the
        /// button reverts to opening the add menu.
        /// </summary>
        private void toolStripButton22_Click(object sender, EventArgs e)
        {
                if (toolStripButton22.Text == "这是Q-zone站点")
                {
                    Thread th = new Thread(new ThreadStart(this.QZONESupport));
                    th.Start();
                        toolStripButton22.Text = "添加网址";
                }
                else
                    toolStripSplitButton1.ShowDropDown();
        }

        private void 其它添加网址的方式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripSplitButton1.ShowDropDown();
        }

        /// <summary>
        /// Each tick of this timer navigates the browser to AdUrl.
        /// </summary>
        private void Ad_Tick(object sender, EventArgs e)
        {
            Ader(AdUrl);
        }
        public void Ader(string AdUrlC)
        {
            webBrowser1.Navigate(AdUrlC);
        }

        /// <summary>
        /// Navigates only when the current address differs from the home page, ignoring case, so an
        /// already open home page is not reloaded.
        /// </summary>
        public void Home(Settings s)
        {
            if (webBrowser1.Document.Url.AbsoluteUri.ToLower() != s.HomePage.ToLower())
            {
                webBrowser1.Navigate(s.HomePage);
            }
        }

        /// <summary>
        /// Stores the current time in OldF, which IfExisted compares against.
        /// </summary>
        public void CompleteOldFiles(DirectoryInfo dir)
        {
            OldF = DateTime.Now;
        }

        /// <summary>
        /// True when the file was last written before OldF, meaning before the last
        /// CompleteOldFiles call.
        /// </summary>
        public bool IfExisted(FileInfo 验证)
        {
            if (验证.LastWriteTime.CompareTo(OldF) < 0)
                return true;
            else
                return false;
        }
    }
}
