/*
 * Finds picture files in the browser cache folder, shows them as thumbnails, and copies them or
 * Effect-processed versions into a new numbered folder under the target path read from the
 * settings file. Each search walks the folder tree recursively and appends to the shared PicCache
 * list. DisplayCache, the save methods and the harvest methods then read that list, so a search
 * has to run first. SmartClick starts in CollectSet, which shows the settings dialog and either
 * launches or runs a test thread; Launch resets the shared counters and starts timer3, and
 * QZONESupport then loops harvesting and calling iE.Perform until ClickNumber runs out or Clicking
 * is cleared. Worker threads pass every window change to the UI thread through Invoke or
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace iShow_V2
{
    public partial class Form1 : Form
    {
        // The browser cache folder; where the platform names none, InternetCache under the local
        // application data folder, where the browser engine keeps its cache.
        public static string InternetCache
        {
            get
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
                return folder != "" ? folder : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "InternetCache");
            }
        }

        /// <summary>
        /// Adds every picture in dir and all its subfolders whose size in whole kilobytes is above
        /// s.PFKB. It appends without clearing, so callers clear PicCache first. An exception from
        /// GetFileSystemInfos, for example on a folder that cannot be read, is not caught and ends
        /// the whole search.
        /// </summary>
        public void SearchForBigPics(DirectoryInfo dir)
        {
            // The settings are read on every call, so they are read again for each folder the
            // recursion visits.
            Settings s = GetSettings(Application.StartupPath + "\\Default.xml");
            foreach (FileSystemInfo i in dir.GetFileSystemInfos())
            {
                if (i is FileInfo)
                {
                    FileInfo fi = (FileInfo)i;
                    // The extension test ignores case through ToUpper, so ".Jpg" matches. The size
                    // uses integer division: a 2047-byte file gives 1 and is skipped when PFKB is
                    // 1, while a 2048-byte file gives 2 and is kept.
                    if ((fi.Extension.ToUpper().Equals(".JPG") | fi.Extension.ToUpper().Equals(".PNG") | fi.Extension.ToUpper().Equals(".TIF") | fi.Extension.ToUpper().Equals(".BMP") | fi.Extension.ToUpper().Equals(".JPEG")) && fi.Length / 1024 > s.PFKB) 
                    {
                        PicCache.Add(fi);
                    }
                }else if(i is DirectoryInfo)
                {
                    SearchForBigPics((DirectoryInfo)i);
                }
            }
        }

        /// <summary>
        /// Same walk and tests as SearchForBigPics, except that files for which IfExisted returns
        /// true are also left out.
        /// </summary>
        public void SearchForNewPics(DirectoryInfo dir)
        {
            Settings s = GetSettings(Application.StartupPath + "\\Default.xml");

            foreach (FileSystemInfo i in dir.GetFileSystemInfos())
            {
                if (i is FileInfo)
                {
                    FileInfo fi = (FileInfo)i;
                    if ((fi.Extension.ToUpper().Equals(".JPG") | fi.Extension.ToUpper().Equals(".PNG") | fi.Extension.ToUpper().Equals(".TIF") | fi.Extension.ToUpper().Equals(".BMP") | fi.Extension.ToUpper().Equals(".JPEG")) && fi.Length / 1024 > s.PFKB && !IfExisted(fi))
                    {
                        PicCache.Add(fi);
                    }
                }
                else if (i is DirectoryInfo)
                {
                    SearchForNewPics((DirectoryInfo)i);
                }
            }
        }

        /// <summary>
        /// Files directly in dir are kept by extension and IfExisted alone, with no size test at
        /// this level.
        /// </summary>
        public void SearchForNewPicsForAc(DirectoryInfo dir)
        {
            Settings s = GetSettings(Application.StartupPath + "\\Default.xml");

            foreach (FileSystemInfo i in dir.GetFileSystemInfos())
            { 
                if (i is FileInfo)
                {
                    FileInfo fi = (FileInfo)i;
                    if ((fi.Extension.ToUpper().Equals(".JPG") | fi.Extension.ToUpper().Equals(".PNG") | fi.Extension.ToUpper().Equals(".TIF") | fi.Extension.ToUpper().Equals(".BMP") | fi.Extension.ToUpper().Equals(".JPEG")) && !IfExisted(fi))
                    {
                        this.PicCache.Add(fi);
                    }
                }else if (i is DirectoryInfo)
                {
                    SearchForNewPics((DirectoryInfo)i);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread started by toolStripMenuItem17_Click. It copies every listed
        /// file unchanged into a new numbered task folder, reporting progress as it goes.
        /// </summary>
        public void SaveToTarget()
        {
            Settings s = GetSettings(Application.StartupPath + "\\Default.xml");
            int Round = 1;
            // Probes for the first free number. If folders 1 and 2 already exist, Round ends at 3
            // and folder 3 is created.
            while (Directory.Exists(s.TargetPath + "\\缓存任务：" + Round.ToString()))
            {
                Round++;
            }

            string path = s.TargetPath + "\\缓存任务：" + Round.ToString();
            Directory.CreateDirectory(path);
            // A failed copy is skipped silently while i still advances. The file names therefore
            // keep the list position, and a failure leaves a gap in the numbering.
            for (int i = 0; i < PicCache.Count; i++)
            {
                try
                {
                    // Files are named "iShowFX " plus their position from 1 plus the original
                    // extension, so the third entry becomes "iShowFX 3.jpg" for a .jpg file.
                    PicCache[i].CopyTo(path + "\\iShowFX " + (i + 1).ToString() + PicCache[i].Extension);
                    // This runs on its own thread, so the message window and the browser are
                    // set on the UI thread.
                    Invoke(new MethodInvoker(delegate { this.MessageTotal = "处理缓存图片(无特效) 完成 " + (i + 1).ToString() + " 张" + "\r\n存储目录：" + path + "\r\n(点击“打开目录”按钮)"; }));
                }
                catch { }
            }
            // Pointing the browser at the folder path shows the saved files, and the colour sweep
            // then draws the eye to the button.
            Invoke(new MethodInvoker(delegate { webBrowser1.Navigate(path); }));
            new Thread(new ThreadStart(ColorTheButton短)).Start();
        }

        /// <summary>
        /// Works like SaveToTarget, but each picture is passed through Effect and the returned
        /// image is saved under the same naming scheme. The settings just read are stored in
        /// Settings_ before any picture is processed.
        /// </summary>
        public void SaveToTargetEffected()
        {
            Settings s = GetSettings(Application.StartupPath + "\\Default.xml");
            Settings_ = s;
            int Round = 1;
            while (Directory.Exists(s.TargetPath + "\\缓存任务：" + Round.ToString()))
            {
                Round++;
            }

            string path = s.TargetPath + "\\缓存任务：" + Round.ToString();
            Directory.CreateDirectory(path);

            for (int i = 0; i < PicCache.Count; i++)
            {
                try
                {
                    Image neo = Effect(PicCache[i]);

                    neo.Save(new FileInfo(path + "\\iShowFX " + (i + 1).ToString() + PicCache[i].Extension).FullName);
                    // Each processed image is disposed once it is saved, so only one is held at a
                    // time.
                    neo.Dispose();
                    Invoke(new MethodInvoker(delegate { this.MessageTotal = "处理缓存图片(自动缩放) 完成 " + (i + 1).ToString() + " 张" + "\r\n存储目录：" + path + "\r\n(点击“打开目录”按钮)"; }));
                }
                catch { }
            }
            Invoke(new MethodInvoker(delegate { webBrowser1.Navigate(path); }));
            new Thread(new ThreadStart(ColorTheButton短)).Start();
        }

        /// <summary>
        /// Rebuilds the thumbnail strip from PicCache, one 100 by 75 stretched box per file, each
        /// wired to pictureBox1_Click.
        /// </summary>
        public void DisplayCache()
        {
            // The label counts the list, not the boxes, so a file that fails to load is counted
            // without getting a thumbnail.
            toolStripStatusLabel1.Text = PicCache.Count.ToString() + "张图片";
            // The old thumbnails and their pictures are let go, so the files they were read from
            // are free again (the empty box of the designer has none).
            foreach (PictureBox old in flowLayoutPanel1.Controls.OfType<PictureBox>().ToList())
            {
                if (old.Image != null)
                    old.Image.Dispose();
                old.Dispose();
            }
            // Clear then removes whatever controls remain, including ones that are not PictureBox.
            flowLayoutPanel1.Controls.Clear();

            foreach (FileInfo i in PicCache)
            {
                try
                {
                    PictureBox p = new PictureBox();
                    p.Size = new Size(100, 75);
                    p.SizeMode = PictureBoxSizeMode.StretchImage;
                    // Image.FromFile keeps the file open until the image is disposed, which is why
                    // the loop above disposes the old images before the list is rebuilt.
                    p.Image = Image.FromFile(i.FullName);

                    p.Click += new EventHandler(pictureBox1_Click);

                    p.Margin = new Padding(0, 0, 1, 0);
                    flowLayoutPanel1.Controls.Add(p);
                }
                catch { }
            }
        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            // Copying runs off the UI thread so the window keeps responding during a long copy.
            new Thread(new ThreadStart(SaveToTarget)).Start();
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            new Thread(new ThreadStart(SaveToTargetEffected)).Start();
        }

        private void 重新探测缓存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The searches only append, so the list is cleared first to avoid listing the same
            // file twice.
            PicCache.Clear();
            SearchForNewPics(new DirectoryInfo(InternetCache));
            DisplayCache();
        }

        /// <summary>
        /// Unlike the rescan above, this skips the IfExisted test and lists every large picture in
        /// the cache.
        /// </summary>
        private void 重新探测所有大图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PicCache.Clear();
            SearchForBigPics(new DirectoryInfo(InternetCache));
            DisplayCache();
        }

        private void 如何使用此功能ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string help = "缓存法下载图片：\r\n　　iShow能探测到您使用iShow内置的浏览器浏览图片网站时所存入缓存的图片，也即所有在内置浏览器内打开过的图片iShow都能探测到。您可以利用这个功能来保存您浏览过的图片到存储目录。其中，探测新图片的含义是：探测本次打开iShow后，新浏览的网页中的壁纸图片；探测大图片的含义是：探测使用浏览器浏览过的所有壁纸图片。";
            this.MessageTotal = help;
            MessageTotal = help;
            MessageTotal = help;
        }

        /// <summary>
        /// Thumbnails at least 1024 pixels wide are passed through Effect before preview: a
        /// 1920-wide picture is processed, while an 800-wide one is shown as it is.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if ((((PictureBox)sender).Image.Width >= 1024))
            {
                new Preview(Effect(((PictureBox)sender).Image)).Show();
            }
            else
            {
                new Preview(((PictureBox)sender).Image).Show();
            }
        }

        /// <summary>
        /// Performs the same rescan as the menu command each time the timer fires.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            PicCache.Clear();
            SearchForNewPics(new DirectoryInfo(InternetCache));
            DisplayCache();
        }

        private void 立即显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayCache();
        }

        /// <summary>
        /// Runs on the UI thread, invoked once per round by QZONESupport. It collects the cache
        /// pictures, shows them, and copies them into AutoPath.
        /// </summary>
        public void Harvest()
        {
            PicCache.Clear();
            SearchForNewPicsForAc(new DirectoryInfo(InternetCache));
            DisplayCache();

            for (int i = 0; i < PicCache.Count; i++)
            {
                try
                {
                    // The first number is the rounds already done. With ClickAmount 10 and
                    // ClickNumber 7 it is 3, so the second picture of that round becomes "iShowFX
                    // 3 No.2.jpg".
                    PicCache[i].CopyTo(AutoPath + "\\iShowFX " + (ClickAmount - ClickNumber).ToString() + " No." + (i+1).ToString() + PicCache[i].Extension);
                    // HarvestCount counts the pictures of all rounds of one run.
                    HarvestCount++;
                }
                catch { }
            }

            // The end time of this harvest is recorded in OldF.
            OldF = DateTime.Now;
        }

        /// <summary>
        /// Works like Harvest, but each picture is saved through Effect instead of being copied.
        /// </summary>
        public void HarvestEffected()
        {
            PicCache.Clear();
            SearchForNewPicsForAc(new DirectoryInfo(InternetCache));
            DisplayCache();

            for (int i = 0; i < PicCache.Count; i++)
            {
                try
                {
                    Image neo = Effect(PicCache[i]);

                    neo.Save(new FileInfo(AutoPath + "\\iShowFX " + (ClickAmount - ClickNumber).ToString() + " No." + (i + 1).ToString() + PicCache[i].Extension).FullName);
                    neo.Dispose();
                    HarvestCount++;
                }
                catch { }
            }

            OldF = DateTime.Now;
        }

        /// <summary>
        /// Each tick adds one to WaitTime. QZONESupport resets it every round, so the timeout hits
        /// only when a single round runs longer than WaitMax ticks.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            WaitTime++;
            if (WaitTime <= WaitMax)
            {
                string S1 = "已停止";
                if (Clicking)
                {
                    S1 = "工作中";
                }
                string S2 = "网页未加载";
                if (StartNavigating)
                {
                    S2 = "网页加载中";
                }
                string S3 = "特效未开启";
                if (NeedEffected)
                {
                    S3 = "特效已开启";
                }
                string h = "SmartClick工作状态：" + S1 + " \t" + S2 + " \t" + S3 + "\r\n\r\n" + "等待时间：" + WaitTime + "秒 \t最大等待时间：" + WaitMax + "秒\r\n" + "收获的图片数：" + HarvestCount + "张 \t剩余循环次数：" + ClickNumber + "\r\n";
                h += "图片保存路径：" + AutoPath;
                MessageTotal = h;
                // The float cast avoids integer division. With ClickAmount 10 and ClickNumber 7,
                // (10 - 7) / 10 * 100 gives 30, whereas integer division would give 0.
                hstprogressbar1.Value = (int)((float)(ClickAmount - ClickNumber) / ClickAmount * 100);
                this.Text = "iShowFX SmartClick引擎工作中...";
            }
            else
            {
                QuitClicking("超时");
            }
        }

        /// <summary>
        /// Ends a SmartClick run and touches controls, so it must run on the UI thread. Clearing
        /// Clicking makes the QZONESupport loop return at its next check.
        /// </summary>
        public void QuitClicking(string Msg)
        {
            Clicking = false;
            this.TopMost = false;
            timer3.Enabled = false;

            toolStripButton18.Text = "快速开始";
            toolStripButton18.ForeColor = Color.Black;

            toolStripButton22.Text = "添加网址";

            string SM = "任务完成！";

            // Only these two messages change the text. Any other value keeps the default
            // completion message.
            if (Msg == "超时")
            {
                SM = "SmartClick自动退出，原因：网页加载超时";
            }
            if (Msg == "手动结束。")
            {
                SM = "手动结束。";
            }

            string h = SM + "\r\n\r\n" + "收获的图片数：" + HarvestCount + "张\r\n" + "图片保存路径：" + AutoPath;
            MessageTotal = h;

            hstprogressbar1.Value = 100;
            this.Text = "iShowFX SmartClick引擎关闭。";
            hstbutton1.Visible = false;
            hstprogressbar1.ValueShowText = false;

            // Shows the harvest folder in the browser once the run ends.
            this.webBrowser1.Navigate(AutoPath);
            new Thread(new ThreadStart(ColorTheButton短)).Start();
        }

        /// <summary>
        /// Any navigation sets the flag. Launch and each QZONESupport round clear it, so the status
        /// line shows whether a page has started loading since the last replay.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            StartNavigating = true;
        }

        /// <summary>
        /// Starts a SmartClick run on the UI thread. It resets the counters, creates a new numbered
        /// SmartClick folder the same way the save methods do, copies the dialog's choices, starts
        /// timer3, and calls iE.Perform once.
        /// </summary>
        public void Launch()
        {
            StartNavigating = false;
            TopMost = true;
            Clicking = true;
            WaitTime = 0;
            HarvestCount = 0;

            Settings s = GetSettings(Application.StartupPath + "\\Default.xml");
            AutoPath = s.TargetPath;
            int Round = 1;
            while (Directory.Exists(s.TargetPath + "\\SmartClick任务：" + Round.ToString()))
            {
                Round++;
            }
            AutoPath = s.TargetPath + "\\SmartClick任务：" + Round.ToString();
            Directory.CreateDirectory(AutoPath);

            iE = sc.iETemp;

                NeedEffected = sc.Effe;

                WaitMax = sc.WaitMax;

            // Both counters start at the same value. ClickAmount stays fixed while ClickNumber
            // counts down, and their difference gives the round number and the progress.
            ClickAmount = sc.Amount;
            ClickNumber = sc.Amount;

            timer3.Enabled = true;

            toolStripButton15.Checked = true;
            toolStripButton16.Checked = false;
            toolStripButton17.Checked = false;

            toolStripButton15.Font = new Font(toolStripButton15.Font, FontStyle.Bold);
            toolStripButton16.Font = new Font(toolStripButton15.Font, FontStyle.Regular);
            toolStripButton17.Font = new Font(toolStripButton15.Font, FontStyle.Regular);

            hstprogressbar1.ValueShowText = true;
            textBox1.BringToFront();

            hstbutton1.Visible = true;
            hstbutton1.BringToFront();

            toolStripButton18.Text = "结束SmartClick";
            toolStripButton18.ForeColor = Color.Red;

            toolStripButton22.Text = "这是Q-zone站点";

            this.Text = "iShow FX Smart [rendarel 爱秀我精彩]";

            iE.Perform();

            // The looping harvest thread starts only when the address box text contains this
            // keyword, ignoring case.
            if (toolStripComboBox1.Text.ToLower().Contains("qzone"))
            {
                new Thread(new ThreadStart(QZONESupport)).Start();
            }
        }

        /// <summary>
        /// OK launches a run, No starts a test click on a worker thread, and any other result
        /// cancels. StartTest calls this method again when it finishes, so the dialog reopens with
        /// sc.TestOK set.
        /// </summary>
        public void CollectSet()
        {
            DialogResult DR = sc.ShowDialog();
            if (DR == DialogResult.OK)
            {
                this.TopMost = false;
                MessageBox.Show("SmartClick引擎即将启动，请不要激活其它窗口或移动本窗口！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                timer3.Enabled = true;
                Launch();
            }     
            else if (DR == DialogResult.No)
            {
                new Thread(new ThreadStart(StartTest)).Start();
            }
            else
            {
                MessageBox.Show("您取消了SmartClick设置。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.TopMost = false;
            }
        }

        /// <summary>
        /// Calls sc.iETemp.Perform and then waits for TestOK to be set to true.
        /// </summary>
        private void StartTest()
        {
            MessageBox.Show("测试点击将要进行，请不要移动窗口或激活其它窗口。这最多需要1分钟的时间。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // This runs on its own thread: the window, the settings dialog and what it starts are
            // left to the UI thread; the clicks and the waits stay here.
            Invoke(new MethodInvoker(delegate
            {
                this.TopMost = true;
                this.Text = "正在测试，请稍后。。。";
            }));
            TestOK = false;
            TestTime = 0;
            TestingAC = true;

            // TestOK was cleared above, before the click is performed.
            sc.iETemp.Perform();

            // For the keyword site the test counts as passed at once, with no waiting.
            if (toolStripComboBox1.Text.ToLower().Contains("qzone"))
            {
                sc.TestOK = true;
                Invoke(new MethodInvoker(delegate
                {
                    CollectSet();
                    this.Text = "测试完毕";
                    this.TopMost = false;
                }));
                return;
            }

            while (true)
            {
                    // Polled once a second. This method never sets TestOK itself, so it waits for
                    // another part of the form to set it.
                    if (TestOK)
                    {
                        sc.TestOK = true;
                        Invoke(new MethodInvoker(delegate
                        {
                            CollectSet();
                            this.Text = "测试完毕";
                            this.TopMost = false;
                        }));
                        break;
                    }
                Thread.Sleep(1000);
                TestTime += 1;
                // After 60 one-second sleeps, about a minute, the test counts as failed and the
                // dialog reopens.
                if (TestTime >= 60)
                {
                    sc.TestOK = false;
                    Invoke(new MethodInvoker(CollectSet));
                    break;
                }
            }
        }

        private void hstbutton1_Click(object sender, EventArgs e)
        {
            QuitClicking("手动结束。");
        }

        /// <summary>
        /// Asks the user to confirm and then opens the SmartClick settings. The handler below does
        /// the same.
        /// </summary>
        private void smartClickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult DR = MessageBox.Show("您正在启动SmartClick引擎的设置选项，SmartClick是一套记录您的鼠标操作，通过程序循环发送按键来打开网页并提取图片的下载技术。\r\n点【是】继续，点【否】取消。", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DR == DialogResult.Yes)
            {
                CollectSet();
            }
        }

        private void 使用SmartClick引擎ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult DR = MessageBox.Show("您正在启动SmartClick引擎的设置选项，SmartClick是一套记录您的鼠标操作，通过程序循环发送按键来打开网页并提取图片的下载技术。\r\n点【是】继续，点【否】取消。", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DR == DialogResult.Yes)
            {
                CollectSet();
            }
        }

        /// <summary>
        /// Runs on its own thread. Each round it waits 3.5 seconds, harvests, updates the status,
        /// and then either stops or calls iE.Perform again. With ClickAmount 2, it harvests with
        /// ClickNumber 2, 1 and 0, giving three harvests and two further Perform calls after the
        /// one in Launch.
        /// </summary>
        public void QZONESupport()
        {
            while (true)
            {
                // QuitClicking clears Clicking, so a manual stop or a timeout ends the loop here
                // without this method calling QuitClicking itself.
                if (!this.Clicking)
                {
                    return;
                }
                Thread.Sleep(3500);
                this.WaitTime = 0;
                // The harvest, the status and the end touch the window, so they run on the UI
                // thread; the waits and the clicks stay on this one.
                if (NeedEffected)
                {
                    Invoke(new MethodInvoker(HarvestEffected));
                }
                else
                {
                    Invoke(new MethodInvoker(Harvest));
                }
                // Calling the tick handler directly refreshes the status at once, and it also
                // counts as one tick of waiting.
                Invoke(new EventHandler(timer3_Tick), new object(), new EventArgs());
                if (ClickNumber <= 0)
                {
                    break;
                }
                // The counter is lowered only after the check, so the final harvest runs with
                // ClickNumber at 0.
                ClickNumber--;
                StartNavigating = false;

                iE.Perform();
            }
            Invoke(new MethodInvoker(delegate { QuitClicking("任务完成！"); }));
        }

        /// <summary>
        /// One step of a colour sweep: the sweep threads only wait, and the colour is set on the UI
        /// thread. Once the window is gone there is nothing left to colour.
        /// </summary>
        private void SetButtonColor(Color c)
        {
            try
            {
                // BeginInvoke does not wait, so each step's delay comes only from the sleeps in
                // the sweep.
                BeginInvoke(new MethodInvoker(delegate { toolStripButton23.ForeColor = c; }));
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Waits six seconds, then steps the button colour from red through blue to violet and
        /// back, shortening the last pauses from 100 to 40 ms and ending on black. The sweep itself
        /// takes 1810 ms of sleeps.
        /// </summary>
        public void ColorTheButton()
        {
            Thread.Sleep(6000);
            SetButtonColor(Color.Red);
            Thread.Sleep(100);
            SetButtonColor(Color.OrangeRed);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkOrange);
            Thread.Sleep(100);
            SetButtonColor(Color.Gold);
            Thread.Sleep(100);
            SetButtonColor(Color.GreenYellow);
            Thread.Sleep(100);
            SetButtonColor(Color.Aquamarine);
            Thread.Sleep(100);
            SetButtonColor(Color.DeepSkyBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.RoyalBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkSlateBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkViolet);
            Thread.Sleep(100);
            SetButtonColor(Color.Violet);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkViolet);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkSlateBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.RoyalBlue);
            Thread.Sleep(90);
            SetButtonColor(Color.DeepSkyBlue);
            Thread.Sleep(80);
            SetButtonColor(Color.Aquamarine);
            Thread.Sleep(70);
            SetButtonColor(Color.GreenYellow);
            Thread.Sleep(65);
            SetButtonColor(Color.Gold);
            Thread.Sleep(60);
            SetButtonColor(Color.DarkOrange);
            Thread.Sleep(55);
            SetButtonColor(Color.OrangeRed);
            Thread.Sleep(50);
            SetButtonColor(Color.Black);
            Thread.Sleep(40);
        }

        /// <summary>
        /// The same sweep without the six-second wait and without the first red step, starting at
        /// orange-red. It also takes 1810 ms of sleeps and ends on black.
        /// </summary>
        public void ColorTheButton短()
        {
            Thread.Sleep(100);
            SetButtonColor(Color.OrangeRed);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkOrange);
            Thread.Sleep(100);
            SetButtonColor(Color.Gold);
            Thread.Sleep(100);
            SetButtonColor(Color.GreenYellow);
            Thread.Sleep(100);
            SetButtonColor(Color.Aquamarine);
            Thread.Sleep(100);
            SetButtonColor(Color.DeepSkyBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.RoyalBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkSlateBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkViolet);
            Thread.Sleep(100);
            SetButtonColor(Color.Violet);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkViolet);
            Thread.Sleep(100);
            SetButtonColor(Color.DarkSlateBlue);
            Thread.Sleep(100);
            SetButtonColor(Color.RoyalBlue);
            Thread.Sleep(90);
            SetButtonColor(Color.DeepSkyBlue);
            Thread.Sleep(80);
            SetButtonColor(Color.Aquamarine);
            Thread.Sleep(70);
            SetButtonColor(Color.GreenYellow);
            Thread.Sleep(65);
            SetButtonColor(Color.Gold);
            Thread.Sleep(60);
            SetButtonColor(Color.DarkOrange);
            Thread.Sleep(55);
            SetButtonColor(Color.OrangeRed);
            Thread.Sleep(50);
            SetButtonColor(Color.Black);
            Thread.Sleep(40);
        }

        /// <summary>
        /// Opens a fixed web page in the built-in browser, as do the similar handlers below.
        /// </summary>
        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8744403.aspx#10594013");
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.2345.com/?8386");
        }

        private void 传统引擎ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8999643.aspx#11335365");
        }

        private void 资源放送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8999644.aspx#11335366");
        }

        private void smartClickToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8999646.aspx#11335369");
        }

        private void 缓存取图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8999645.aspx#11335368");
        }

        private void toolStripButton23_Click(object sender, EventArgs e)
        {
            // The sweep runs on its own thread, so the menu opens at the mouse position without
            // waiting for it.
            new Thread(new ThreadStart(ColorTheButton短)).Start();
            MenuCenter.Show(Control.MousePosition.X ,Control.MousePosition.Y);
        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8744403-6.aspx#11335372");
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://bbs.ikaka.com/showtopic-8744403-5.aspx#11246102");
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
