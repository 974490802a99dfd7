/*
 * Main window that joins an embedded web browser, a box of page addresses (List0), several
 * settings menus and a tray icon. Power checks that the box has addresses, shows a verification
 * dialog, copies its answers into the task fields and starts the page download.
 * webBrowser1_DocumentCompleted drives most of the rest: it parses the loaded page and runs batch
 * next-page parsing or picture searching when those flags are set. It also colours the address bar
 * for known sites, rebuilds the cached-picture list and advances the click-capture loop. The
 * public fields are the shared state these steps, and code outside this file, read and write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using seldafen;

namespace iShow_V2
{ 
    public partial class Form1 : Form
    {
        /// <summary>
        /// The only member read from here is AutoShutdown, in Power; when it is set, Power ticks
        /// the task-complete menu item.
        /// </summary>
        public Settings        Settings_     = new Settings();//设置列表
        /// <summary>
        /// Power's only precondition is that this list is non-empty; its Count is passed to the
        /// verification dialog as the number of pages.
        /// </summary>
        public List<iUrl>      List0   = new List<iUrl>();//网址盒子的内容
        /// <summary>
        /// Power overwrites this with the dialog's task name after it has been passed through
        /// FileterFileName.
        /// </summary>
        public string          Project = "无标题任务";//任务名称
        /// <summary>
        /// Power fills this from the verification dialog's Sts value before StartDownPages runs.
        /// </summary>
        public string          SetPath = "";//文件存储路径
        public Downloader      Dl = null;//下载器
        public string MessageAppend = "";//追加到消息窗口的文本
        /// <summary>
        /// The property is write-only. While AllowedToChangeState is not zero, each assignment is
        /// dropped and the counter goes down by one. Starting from 8 with no other writes, the
        /// first eight assignments change nothing and the ninth reaches textBox1. A negative
        /// counter would keep dropping text, because only exactly zero lets it through.
        /// </summary>
        public string MessageTotal { set { if (AllowedToChangeState == 0) { textBox1.Text = value; } else { AllowedToChangeState--; } } }//消息窗口文本
        public int PageOrImg = 3;//提取链接或图片:1--提取链接;2--提取图片;3--提取链接和图片;
        public List<string> DirecToDel = new List<string>();//将要删除的目录
        public List<iUrl>      ListLian = new List<iUrl>();
        public class HostEntry { public string Anme = "默认预设"; public string Host = ""; public string NamedEnries = ""; }
        public List<iShow_V2.HostEntry> ListHosts = new List<iShow_V2.HostEntry>();//自定义域名列表
        public List<iUrl> ListSearchingiUrl = new List<iUrl>();//经过iShow搜索的图片列表
        /// <summary>
        /// Set from the verification dialog's DefaultWrong value each time Power accepts a task.
        /// </summary>
        public bool UseProgramDefault = false;//任务错误时须采用顾客默认选项
        /// <summary>
        /// Set from the dialog's DefaultCommon value and copied back into the matching menu check,
        /// so the field and the menu item agree after Power runs.
        /// </summary>
        public bool UseCommonDefault = false;//将常规设置依照默认设置进行
        /// <summary>
        /// Static, so one value is shared by every Form1 instance.
        /// </summary>
        public static double Time;//下载时间
        public int PicEffected = 0;//图片智能化处理个数
        public bool Nexting = false;//正在批量解析网页
        public bool Searching = false;//搜索图片资源
        public int NextCount = 0;//已解析的下一页
        /// <summary>
        /// When this is still false after the first SearchSettings call, the constructor opens the
        /// default-settings dialog. The menu-opening handlers only flag DefaultChanged while this
        /// is true.
        /// </summary>
        public bool DefaultLoaded = false;
        /// <summary>
        /// Static flag shared by all instances. It is set as soon as a settings menu is opened,
        /// whether or not any value is then edited.
        /// </summary>
        public static bool DefaultChanged = false;//默认设置已变更
        /// <summary>
        /// Counter consumed by the MessageTotal setter; see that property for how the value 8 plays
        /// out.
        /// </summary>
        public int AllowedToChangeState = 8;//顶朔改写持续时间
        public string AdUrl = "http://bbs.ikaka.com/showtopic-8744403.aspx#10594013";
        public bool NeedToClearBox = false;//刷新热站列表时应首先清空网址盒子
        public int Amount = 0;//截图次数
        /// <summary>
        /// While true, DocumentCompleted skips ParseCurrentPage and instead takes the capture
        /// branch that harvests cached pictures and moves to the next click.
        /// </summary>
        public bool Clicking = false;
        /// <summary>
        /// Cleared in DocumentCompleted just before iE.Perform is called for the next capture.
        /// </summary>
        public bool StartNavigating = false;
        private iEvent iE = new iEvent();
        /// <summary>
        /// Chooses between HarvestEffected and Harvest after each completed page during capture.
        /// </summary>
        public bool NeedEffected = false;
        public int ClickAmount = 0;//截图总量动态显示
        /// <summary>
        /// Remaining captures. DocumentCompleted decrements it before each further iE.Perform and
        /// ends capture once it reaches zero.
        /// </summary>
        public int ClickNumber = 0;//截图数量
        /// <summary>
        /// Reset to 0 whenever a page finishes loading during capture.
        /// </summary>
        public int WaitTime = 0;//等待响应时间记忆
        public int WaitMax = 0;//可接受的最大加载时间
        /// <summary>
        /// Cleared and rebuilt from the internet cache folder on every fully loaded page, just
        /// before DisplayCache.
        /// </summary>
        public List<FileInfo> PicCache = new List<FileInfo>();//图片缓存列表
        public DateTime OldF = DateTime.Now;//调用磁盘大小计算子程序之前
        public int HarvestCount = 0;//本次截图开始时图片缓存中的内容数量
        public string AutoPath = "";//自动设置路径
        /// <summary>
        /// One-shot probe: the first fully loaded page clears this and sets TestOK, so the pair
        /// flips at most once unless other code resets them.
        /// </summary>
        public bool TestingAC = true;//是否探测资源放送内核
        public bool TestOK = false;//是否探测到内核
        public int TestTime = 0;//记录图片缓存状态的次数
        public F_SmartClick sc = new F_SmartClick();

        //界面控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox5;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox6;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox7;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ContextMenuStrip MenuFilter;
        private System.Windows.Forms.ToolStripMenuItem 格式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pNGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jPGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bMPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gIFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体积下限ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关键字ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 仅本站图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ContextMenuStrip MenuDeep;
        private System.Windows.Forms.ToolStripMenuItem 开启深度分析ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最大分析级数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3;
        private System.Windows.Forms.ToolStripMenuItem 关键字ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox4;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox9;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox11;
        private System.Windows.Forms.ToolStripMenuItem 仅本站网页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox12;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox13;
        private System.Windows.Forms.ContextMenuStrip MenuSet;
        private System.Windows.Forms.ToolStripMenuItem 默认存储路径ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 尚未设置的目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 活动线程数上限ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 完成后自动关机ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox15;
        private System.Windows.Forms.ContextMenuStrip MenuEffector;
        private System.Windows.Forms.ToolStripMenuItem 自动裁切ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 截取范围ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上部或左部ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 居中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下部或右部ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox16;
        private System.Windows.Forms.ToolStripMenuItem 自动添加水印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 旧版入口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量裁切ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量添加水印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox17;
        private System.Windows.Forms.ToolStripMenuItem 使用图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使用文字ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 详细设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox18;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox19;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox20;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox21;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox22;
        private System.Windows.Forms.ContextMenuStrip MenuShortcut;
        private System.Windows.Forms.ToolStripMenuItem 设置为默认ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 存入预置列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 载入快捷方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中关村壁纸ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip MenuHelp;
        private System.Windows.Forms.ToolStripMenuItem 方面1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 方面2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 方面3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem 联机帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem 网址添加帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ContextMenuStrip MenuExpert;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox10;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox14;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox23;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox24;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox25;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox26;
        private System.Windows.Forms.ToolStripMenuItem 输入帮助ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripMenuItem 什么是图片过滤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 什么是深度分析ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem 自定义img标签必含关键字ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox27;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox28;
        private System.Windows.Forms.ToolStripMenuItem 自定义href标签必含关键字ToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox29;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox30;
        private System.Windows.Forms.ToolStripMenuItem 专家模式帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新热站列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常规设置以默认设置为准ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox31;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox32;
        private System.Windows.Forms.ToolStripMenuItem 确认添加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 优先添加下一页标签ToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.ToolStripMenuItem 手动输入网址ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ContextMenuStrip MenuSkin;
        private System.Windows.Forms.ToolStripMenuItem 蓝色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自然绿ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip MenuWebBrowser;
        private System.Windows.Forms.ToolStripMenuItem 添加此链接到网址盒子ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 连续添加下一页链接ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其它添加网页的方式ToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip MenuNotify;
        private System.Windows.Forms.ToolStripMenuItem 显示隐藏主界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开目标目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 任务完成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出程序ToolStripMenuItem;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private StatusChart statusChart1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private seldafen.hstprogressbar hstprogressbar1;
        private seldafen.hstpangel hstpangel1;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripButton toolStripButton20;
        private System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ContextMenuStrip MenuSearcher;
        private System.Windows.Forms.ToolStripMenuItem 当前页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 原生支持的站点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消操作ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton22;
        private System.Windows.Forms.ContextMenuStrip MenuFangSong;
        private System.Windows.Forms.ToolStripMenuItem 全部选定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其它添加网址的方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开程序所在目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 测试获得缓存图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem 重新探测缓存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重新探测所有大图片ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem 如何使用此功能ToolStripMenuItem;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem 立即显示ToolStripMenuItem;
        private seldafen.hstbutton hstbutton1;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ToolStripMenuItem smartClickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使用SmartClick引擎ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton23;
        private System.Windows.Forms.ContextMenuStrip MenuCenter;
        private System.Windows.Forms.ToolStripMenuItem 传统引擎ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 资源放送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smartClickToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 缓存取图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        
        /// <summary>
        /// Setup order: load the designer controls, read the saved settings, pick a skin, ask for
        /// defaults if none were loaded, then start the cache work.
        /// </summary>
        public Form1()
        {
            this.InitializeComponent();            
            // Run before the DefaultLoaded check below, which decides whether the defaults dialog
            // must be shown.
            SearchSettings();
            // From here on, controls are touched from the download threads without Invoke: the
            // Downloader calls StartDownPics, StartCopy and Error on them.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // The registry read can throw, so it is wrapped. If the key is missing,
            // Registry.GetValue returns null and the int cast throws; the empty catch then leaves
            // the skin items as the designer set them.
            try
            {
                // Only major version 5 or below reads the stored skin; newer systems keep the
                // designer's skin state here. A stored SkinMode of 0 (also the fallback when the
                // value is absent) selects blue; any other number selects green.
                if (Environment.OSVersion.Version.Major <= 5)
                {
                    //低版本操作系统
                    if ((int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\iShow", "SkinMode", 0) == 0)
                    {
                        蓝色ToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        自然绿ToolStripMenuItem.Checked = true;
                    }
                }
            }
            catch { }
            // The tray icon reuses the form's own icon.
            notifyIcon1.Icon = Icon;
            if (!DefaultLoaded)
            {
                // Shown modally, so the constructor waits until the user closes it.
                F_SetDefault Fsd = new F_SetDefault();
                Fsd.ShowDialog();
                // Settings are searched a second time so that whatever the dialog saved is taken
                // into account.
                SearchSettings();
            }
            // The cache rescan reads Default.xml, so it starts once the defaults are set.
            timer2.Enabled = true;
            // The cache folder is walked once at startup, on the UI thread, before the form is
            // shown.
            CompleteOldFiles(new DirectoryInfo(InternetCache));
            // Thread is created as a foreground thread by default, so the process will not exit
            // while ColorTheButton is still running.
            new Thread(ColorTheButton).Start();
        }
        //准备开始下载
        private void Power(object sender, EventArgs e)
        {            
            // An empty box stops here with a message box and a hint in the message window. The
            // hint can itself be dropped while AllowedToChangeState is above zero.
            if (List0.Count > 0)//网址盒子内有数据
            {
                // The current page title, made safe by FileterFileName, is offered as the task
                // name. The page count, the common-defaults check, the pending directory text and
                // the skin are passed so the dialog can show them.
                F_VerifySettings Fvs = new F_VerifySettings(FileterFileName(webBrowser1.DocumentTitle), List0.Count,常规设置以默认设置为准ToolStripMenuItem.Checked,尚未设置的目录ToolStripMenuItem.Text,蓝色ToolStripMenuItem.Checked);
                DialogResult dr = Fvs.ShowDialog();
                // Anything other than OK, including closing the dialog, counts as a cancel and no
                // download starts.
                if (dr == DialogResult.OK)
                {
                    // The dialog's name is filtered again because the user may have typed
                    // characters that FileterFileName removes.
                    Project = FileterFileName(Fvs.TaskName_);
                    SetPath = Fvs.Sts;
                    UseCommonDefault = Fvs.DefaultCommon;
                    常规设置以默认设置为准ToolStripMenuItem.Checked = UseCommonDefault;
                    UseProgramDefault = Fvs.DefaultWrong;
                    // This only ever ticks the shutdown item; it never unticks it when
                    // AutoShutdown is off.
                    if (Settings_.AutoShutdown)
                    {
                        任务完成ToolStripMenuItem.Checked = true;
                    }
                    // Downloading starts before the progress bar is switched to show its text.
                    StartDownPages();
                    hstprogressbar1.ValueShowText = true;//显示文本提示
                }
                else
                {
                    MessageBox.Show("下载取消.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("您还没有添加任何网址到网址盒子!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MessageTotal = "提示:\r\n开始下载之前需要您把需要下载的页面地址添加到网址盒子,\"添\"字按钮中包含此功能.";
            }            
        }   
        //当网页管理器准备打开一个新页面时的时间
        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            // Cancelling every new-window request keeps pop-ups inside this form. Together with
            // the target rewrite in DocumentCompleted, links cannot escape to an outside browser.
            e.Cancel = true;
        }
        //当网页管理器已经完成对一网页的载入时
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            //修订网址盒子中的网址
            toolStripComboBox1.Text = webBrowser1.Document.Url.AbsoluteUri;//跟踪
            //捕获所有页面上的链接
            foreach (HtmlElement Div_A in webBrowser1.Document.Links) { Div_A.SetAttribute("target", "_self"); }
            // Links and forms are retargeted to _self on each completion, so a click loads into
            // webBrowser1 instead of asking for a new window.
            foreach (HtmlElement Div_F in webBrowser1.Document.Forms) { Div_F.SetAttribute("target", "_self"); }
            // This event can fire more than once per page, for example once per frame. Parsing
            // here is not guarded by ReadyState, so it may run on partial documents; the steps
            // below wait for Complete.
            if (!Clicking)
            {
                ParseCurrentPage();   
            }
            // The batch next-page, search and settings steps below each run only when the whole
            // document is Complete. They run in the order written, so next-page parsing sees the
            // page before any search or cache rescan.
            if (Nexting && webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                ParseNextPages();
            }
            if (Searching && webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                SearchForPicsResoReal();
            }
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                // When SearchForSettings recognises the current address, the address bar is
                // coloured to match the skin, and the current-page search item is enabled with the
                // address as its tooltip.
                if (SearchForSettings(new iUrl(webBrowser1.Document.Url)))
                {
                    if (蓝色ToolStripMenuItem.Checked)
                    {
                        toolStripComboBox1.BackColor = Color.DodgerBlue;//已知可以下载此页面
                    }
                    else
                    {
                        toolStripComboBox1.BackColor = Color.ForestGreen;//已知可以下载此页面
                    }
                    当前页ToolStripMenuItem.ToolTipText = webBrowser1.Document.Url.AbsoluteUri;
                    当前页ToolStripMenuItem.Enabled = true;
                    // The window title is changed only on recognised sites. The else branch does
                    // not restore it, so it keeps this text after moving on to an unrecognised
                    // site.
                    this.Text = @"iShowFX 原生支持该站点的图片下载,可直接探测该页面的图片资源(使用[资源放送]功能)";
                }
                else
                {
                    // Unknown sites reset the address bar to white and disable the current-page
                    // search item.
                    toolStripComboBox1.BackColor = Color.White;
                    当前页ToolStripMenuItem.ToolTipText = "非原生支持的网站";
                    当前页ToolStripMenuItem.Enabled = false;
                }
                // The list is emptied first so pictures from earlier pages are not listed twice;
                // it is then refilled from the cache folder and shown.
                PicCache.Clear();
                SearchForNewPics(new DirectoryInfo(InternetCache));
                DisplayCache();
            }
            // Capture loop: each completed page is harvested, then either the next capture is
            // started or capture ends. With ClickNumber 2, two further completions each lower it
            // (to 1, then 0) and call iE.Perform; the third completion calls QuitClicking,
            // assuming each Perform leads to another page load.
            if (Clicking && webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                WaitTime = 0;//页面加载结束:重置为0
                if (NeedEffected)
                {
                    // HarvestEffected or Harvest runs before the timer3 step and before the next
                    // Perform, so pictures from this page are gathered before navigation moves on.
                    HarvestEffected();
                }
                else
                {
                    Harvest();//传统缓存机制截图
                }
                // The timer3 handler is called directly with placeholder arguments, so its work
                // runs at once instead of waiting for the next tick.
                timer3_Tick(new object(), new EventArgs());
                if (ClickNumber > 0)
                {
                    ClickNumber--;
                    StartNavigating = false;
                    iE.Perform();
                }
                else
                {
                    QuitClicking("任务完成！");
                }
            }
            // The first Complete page after startup ends the probe and records success.
            if (TestingAC && webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                TestingAC = false;
                TestOK = true;
            }
        }
        //载入导航节点时
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }
        //前往目标网址按钮
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // The raw text is passed straight to Navigate, and the browser decides how to handle
            // it.
            webBrowser1.Navigate(toolStripComboBox1.Text);
        }
        //在工具条中输入网址时
        private void toolStripComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter navigates. Focus then moves to the browser so further keys go to the
            // page, not the address bar.
            if (e.KeyCode == Keys.Return)
            {
                webBrowser1.Navigate(toolStripComboBox1.Text);
                webBrowser1.Focus();
            }
        }
        //刷新当前页
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            webBrowser1.Refresh();
        }
        //前往下一个网页
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            webBrowser1.GoForward();
        }
        //返回上一个网页
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            webBrowser1.GoBack();
        }
        //当网址盒子的所选质发生改变时
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //网址盒子可能被置为空值
            try 
            {
                // new Uri throws for empty or relative text, and the empty catch ignores that.
                // Picking an unusable entry therefore does nothing, unlike the Go button, which
                // passes raw text.
                Uri uURI = new Uri(toolStripComboBox1.Text);
                webBrowser1.Navigate(uURI);
            }
            catch { }
        }

        //当深度分析的控制键被按下时
        private void 开启深度分析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Because | binds tighter than &&, this reads as Checked && (placeholder || "0"), with
            // both comparisons always evaluated. Switching analysis on while the level box shows
            // the placeholder or 0 sets the level to 1; any other text is left alone.
            if (开启深度分析ToolStripMenuItem.Checked && toolStripTextBox3.Text == @"在此处输入级数" | toolStripTextBox3.Text == "0")
            {
                toolStripTextBox3.Text = "1";
            }
        }

        //当打开图片过滤菜单时
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Opening the filter, deep-analysis, general, picture-edit or expert menus marks the
            // defaults as changed. This happens only after defaults have loaded, and whether or
            // not anything is then edited.
            if (DefaultLoaded)
            {
                DefaultChanged = true;
            }
            // ContextMenuStrip.Show with two integers takes screen coordinates, which is what
            // Control.MousePosition returns, so the menu opens at the cursor.
            MenuFilter.Show(Control.MousePosition.X, Control.MousePosition.Y);
            MessageTotal = "已打开图片过\"滤\"设置菜单\r\n\r\n提示:图片过滤 是当程序从网页中提取图片时,为了获取您想得到的图片而按您的设置进行的筛选操作,这与提供下载的网站有关";
        }
        //当打开深度分析菜单时
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (DefaultLoaded)
            {
                DefaultChanged = true;
            }
            MenuDeep.Show(Control.MousePosition.X, Control.MousePosition.Y);
            MessageTotal = "已打开链接\"深\"度分析菜单\r\n\r\n提示:深度分析 是当程序下载完网址盒子中的网址时,为了获取您想得到的图片而按您的设置继续下载并分析这些网页中所含链接的操作,这与提供下载的网站有关 ";
        }
        //当打开常规设置菜单时
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            if (DefaultLoaded)
            {
                DefaultChanged = true;
            }
            MenuSet.Show(Control.MousePosition.X, Control.MousePosition.Y);
            MessageTotal = "已打开常规\"设\"置菜单\r\n\r\n提示:常规设置 是与您的每次下载密切相关的设置(如存储目录和并发线程数等),而图片过滤和深度分析则是与提供下载的网站相关的设置;这些设置均可保存到热站列表";
        }
        //当打开图片编辑菜单时
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (DefaultLoaded)
            {
                DefaultChanged = true;
            }
            MenuEffector.Show(Control.MousePosition.X, Control.MousePosition.Y);
            MessageTotal = "已打开\"自\"动智能截取设置菜单\r\n\r\n提示:智能截取 是当下载到指定的图片或壁纸时,在尽量减少细节损失的前提下适应您设置的目标尺寸的设置(填写为0或保持提示文字不变将使此功能关闭)";
        }
        //使用快捷方式设置
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // The shortcut, help and skin menus do not touch DefaultChanged, since opening them is
            // not treated as editing settings.
            MenuShortcut.Show(Control.MousePosition.X, Control.MousePosition.Y);
            MessageTotal = "已打开\"快\"速设置菜单\r\n\r\n提示:快速设置 是将您的常用设置存入热站列表的功能,这些列表中包含了常规设置 图片过滤 深度分析和专家模式设置(常规设置与每次任务密切相关,可设置为每次都依默认设置为准)";
        }
        //当打开问题与解答菜单时
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            MenuHelp.Show(Control.MousePosition.X, Control.MousePosition.Y);
            MessageTotal = "已打开\"问\"题&解答菜单\r\n\r\n提示:问题&解答 是程序提供的您可能遇到的问题和问题解答,您还可以到程序官方网站获取联机帮助";
        }
        //当打开专家模式菜单时
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            if (DefaultLoaded)
            {
                DefaultChanged = true;
            }
            MenuExpert.Show(Control.MousePosition.X, Control.MousePosition.Y);
            MessageTotal = "已打开\"专\"家模式设置菜单\r\n\r\n提示:专家模式 是图片过滤和深度分析的补充,当程序从下载到的网页中获取图片和网页链接时,这些HTML文本中的标签中必须含有的关键字,程序将以此过滤掉您不需要的图片和网页链接,这与提供下载的网站密切相关 ";
        }
        //当打开皮肤菜单时
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            MenuSkin.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }
        //输入帮助
        private void 输入帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help text lists the tags that file names may use; it only informs and changes no
            // state.
            MessageBox.Show("提示:您可以在此处输入图片文件名,并推荐您使用标签来生成不重复的文件名,如用<ID>标签来代表图片序号等\r\n  标签是程序从网页文本中提取到的链接相关信息\r\n  这可以避免出现同名文件(允许不使用标签,同名文件出现时程序也将在文件名末追加随机数来避免重复.)\r\n以<ID>代表图片序号(程序将自动生成序号并替换该标签)\r\n以<UrlTitle>代表网页标题(程序将自动将该标签替换为选用文字,下同)\r\n以<ImgTitle>代表图片标题,以<ImgAlt>代表图片替换文字.\r\n", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        //要求将当前所有选项设置为默认值
        private void 设置为默认ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh Settings object is filled from the current controls. Only a return value of
            // 1 counts as success; any other value skips saving without a message here.
            Settings s = new Settings();
            int x = SetSettings(s);
            if (x == 1)
            {//信息录入成功            
                try
                {
                    // The title is fixed before saving so this file is labelled as the default
                    // set.
                    s.SetTitle = @"Default(默认)";                    
                    // The file is written next to the program as Default.xml. Any exception while
                    // saving is shown to the user with its message rather than thrown further.
                    s.SaveSettings(System.Windows.Forms.Application.StartupPath + @"\Default.xml");//创建默认设置文件
                    MessageBox.Show("设置成功!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception e1)
                {
                    MessageBox.Show("设置失败!\r\n" + e1.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
