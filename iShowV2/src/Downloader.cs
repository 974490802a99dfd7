/*
 * Crawls a set of start addresses in two phases on worker threads. Page threads run pageStart:
 * they claim addresses by index from a shared list that keeps growing, fetch each one into a
 * temporary folder for this run, and turn fetched pages into Dot objects whose links are appended
 * back to the list. They also add threads while unclaimed work exceeds the thread limit. Picture
 * threads run picStart over ListPicToDownload and save each file under a name derived from its
 * MD5. Both phases share Position, Finished, AliveThreadAmount and locker, so Position has to be
 * back at 0, as Clean sets it, before picture threads start.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using seldafen;
using System.Net;
using System.IO;
using System.Security.Cryptography;
namespace iShow_V2
{
    //一个页面或者一个图片对应一个下载线程，下载器负责管理这些线程.
    public class Downloader
    {
        /// <summary>
        /// pageFinished and picsFinished are raised by whichever thread exits last, while it still
        /// holds locker, so their handlers run on that worker thread.
        /// </summary>
        public delegate void PagesFinished();
        public delegate void PicsFinished();
        public delegate void ErrorAndExit(string ErrorCode);
        /// <summary>
        /// When ADV_settingsSmartChoose is on, getSetting supplies the settings for each fetched
        /// page and receives Settings_Current as its second argument.
        /// </summary>
        public delegate Settings GetSettings(iUrl iU,Settings Defaulter);
        public ErrorAndExit errorExit;
        public GetSettings getSetting;
        public PagesFinished pageFinished;
        public PicsFinished picsFinished;
        /// <summary>
        /// Folder under %temp% chosen by the constructor; every page and picture file of this run
        /// is written into it.
        /// </summary>
        public string DirectoryName = "";
        /// <summary>
        /// 好的失败的网页，将会被加入列表，再下载
        /// </summary>
        public List<iUrl> ListUrl = new List<iUrl>();
        /// <summary>
        /// 好的网页，失败的网页也将加入列表，目的是做最后的报告
        /// </summary>
        public List<Dot> ListDot = new List<Dot>();
        /// <summary>
        /// Every thread started in either phase is added here, and Clean empties it.
        /// </summary>
        public List<Thread> ListThread = new List<Thread>();
        public Settings Settings_Current;
        //不可重复工作，列表负责分配任务，位置修改的时候，不可以大于列表元素数
        //但是当工作完成，可以大于等于列表数
        //这样保证任何下载任务都可以有锁
        /// <summary>
        /// 进度
        /// </summary>
        public int sta_Harvest = 0;
        
        /// <summary>
        /// Rough volume counter: each read of up to 512 bytes adds 0.5, whatever the actual byte
        /// count of that read.
        /// </summary>
        public float sta_KB = 0;
        /// <summary>
        /// Position is the next index to hand out and Finished the number of items processed,
        /// successful or not; both are changed under locker, and picStart reuses them for
        /// ListPicToDownload.
        /// </summary>
        public int Position = 0, Finished = 0;
        private bool Spawning = false;
        /// <summary>
        /// Threads started and not yet exited; the thread that brings it to 0 decides how the phase
        /// ends.
        /// </summary>
        public int AliveThreadAmount = 0;
        public int PicsStarted = 0;//图片阶段已开始
        /// <summary>
        /// Guards the shared counters, the lists and the statistics.
        /// </summary>
        private Object locker = new Object();
        public List<iPic> ListPicToDownload = new List<iPic>();
        public Downloader(List<iUrl> List0, Settings sts_Temp)
        {
            try
            {
                ListUrl.AddRange(List0);
                Settings_Current = sts_Temp;
                do
                {
                    // Example: TickCount 5234000 and random 417 give the name "5234000417"; the
                    // loop draws again until no folder of that name exists.
                    DirectoryName = System.Environment.TickCount.ToString() + sts_Temp.Randomer.Next(1000).ToString();
                } while (System.IO.Directory.Exists(System.Environment.GetEnvironmentVariable("temp") + @"\" + DirectoryName));
                System.IO.Directory.CreateDirectory(System.Environment.GetEnvironmentVariable("temp") + @"\" + DirectoryName);
            }
            catch (Exception e)
            {
                errorExit(e.Message + e.StackTrace + "\r\n" + e.TargetSite);
            }
        }
        /// <summary>
        /// 这表示一个线程的任务
        /// Whoever starts the thread counts it in AliveThreadAmount first, so the count never drops
        /// to 0 while a started thread has yet to run.
        /// </summary>
        public void pageStart()
        {
            try
            {
                int pageResult = 0;
                int Index = 0;
                int Growth = 0;
                //继续分配工作，当位置等于网址数，工作下完了，当其他线程工作量没有完成，放弃加速
                while (true)
                {
                    lock (locker)
                    {
                        // Position is claimed under the lock only while it is below ListUrl.Count;
                        // once every address is claimed the thread goes to the end-of-work check.
                        if (!(Position < ListUrl.Count)) break;
                        // Taking Position++ under the lock gives each address to exactly one
                        // thread.
                        Index = Position++;
                    }
                    try
                    {
                        // Addresses containing ".jpg" become picture Dots without fetching; they
                        // are counted as finished and skip the spawn check below.
                        if (ListUrl[Index].Url.AbsoluteUri.ToLower().Contains(".jpg"))
                        {
                            //下面开始生成Dot,分析网页，得出下一页连接，图片。
                            Dot Tmp = new Dot(ListUrl[Index], true);
                            lock (locker)
                            {
                                ListDot.Add(Tmp);
                                Finished++;
                            }
                            continue;
                        }
                        else
                            pageResult = DownPage(ListUrl[Index]);
                    }
                    catch
                    {
                        // If the fetch throws, this thread leaves its count and exits at once,
                        // without incrementing Finished or running the end-of-work block.
                        lock (locker)
                        {
                            AliveThreadAmount--;
                            return;
                        }
                    }
                    lock (locker)
                    {
                        // Only a result of 1 becomes a Dot. Duplicates, timeouts, failures and
                        // pages past the limit return 0 and are only counted.
                        if (pageResult == 1)
                        {
                            iUrl Tmp_U = ListUrl[Index];
                            Dot Tmp_D;
                            if (Settings_Current.ADV_settingsSmartChoose)
                            {
                                Tmp_D = new Dot(Tmp_U,getSetting(Tmp_U,Settings_Current));
                             /***下面开始生成Dot,分析网页，得出下一页连接，图片。***/
                            }
                            else
                            {
                                Tmp_D = new Dot(Tmp_U, Settings_Current);
                            }
                            // New links are appended while other threads still claim from ListUrl,
                            // which is why Position < ListUrl.Count is checked again at the end of
                            // each pass.
                            if(Tmp_D.ListUrl.Count>0)
                                ListUrl.AddRange(Tmp_D.ListUrl);
                            ListDot.Add(Tmp_D);
                        }
                        Finished++;
                        //加速
                        if ((ListUrl.Count - Position) > Settings_Current.ThreadLimit && Settings_Current.ThreadLimit > AliveThreadAmount && !Spawning)
                        {
                            Spawning = true;
                            // Example: ThreadLimit 10, AliveThreadAmount 3, ListUrl.Count 50,
                            // Position 25, Finished 20: 25 unclaimed exceeds 10, so Growth =
                            // Min(10 - 3, 50 - 20) = 7 new threads.
                            Growth = Min(Settings_Current.ThreadLimit - AliveThreadAmount, ListUrl.Count - Finished);
                            for (; Growth > 0; Growth--)
                            {
                                Thread newWorker = new Thread(new ThreadStart(this.pageStart));
                                ListThread.Add(newWorker);
                                AliveThreadAmount++;
                                newWorker.Start();
                            }
                            Spawning = false;
                        }
                        if (!(Position < ListUrl.Count))
                            break;
                    }
                }
                //以上是主循环部分  以下是线程结束部分 不用判断状态，因为线程里已经判断过了
                //当非Spawning 不会有新线程产生,或者位置大于数量，
                //未完工的最后一个线程  或者最后的线程，静止报告完成者
                lock (locker)
                {
                    AliveThreadAmount--;
                    //主要逻辑是：工作未完成，且当前线程是最后一个线程，再开n个线程做末尾
                    if ((AliveThreadAmount == 0) && (Finished == ListUrl.Count))
                    {
                        // Called with locker held, on the exiting worker thread.
                        pageFinished();
                    }
                    else if ((AliveThreadAmount == 0) && (Finished < ListUrl.Count))
                        for (int i = Min(Settings_Current.ThreadLimit ,ListUrl.Count-Finished); i > 0; i--)
                        {
                            // Example: ThreadLimit 10 with 3 items unfinished starts Min(10, 3) =
                            // 3 threads, each counted before it starts.
                            Thread newThread = new System.Threading.Thread(new ThreadStart(pageStart));
                            ListThread.Add(newThread);
                            AliveThreadAmount++;
                            newThread.Start();
                        }
                }
            }
            catch (Exception e)
            {
                errorExit(e.Message + e.StackTrace + "\r\n" + e.TargetSite);
            }
        }
        //图片的工作线程                       
        public void picStart()
        {
            try
            {
                int Index = 0;
                bool morePics = false;
                //继续分配工作，当位置等于网址数，工作下完了，当其他线程工作量没有完成，放弃加速
                do
                {
                    // Position is taken without a bounds check, so a thread started with no
                    // pictures left gets an index past the list. Indexing then throws, and the
                    // empty catch below swallows it.
                    lock (locker)
                        Index = Position++;
                    try
                    {
                        DownPic(ListPicToDownload[Index]);
                        // DownPic returns 0 rather than throwing, so Finished counts every picture
                        // attempted, not only the ones saved.
                        lock (locker)
                            Finished++;
                        
                    }
                    catch { }
                    // morePics is read under the lock so the exit decision sees the latest
                    // Position.
                    lock (locker) { morePics = Position < ListPicToDownload.Count; }
                } while (morePics);
                    

                //以上是主循环部分  以下是线程结束部分 不用判断状态，因为线程里已经判断过了
                lock (locker)
                {
                    AliveThreadAmount--;
                    // The last picture thread to exit reports completion; StartDownPics counts
                    // every picture thread before it starts them.
                    if (AliveThreadAmount == 0)
                    {
                        picsFinished();
                    }
                }
            }
            catch (Exception e)
            {
                errorExit(e.Message + e.StackTrace + "\r\n" + e.TargetSite);
            }
        }
        

        #region 必要的下载线程
        /// <summary>
        /// 失败返回0
        /// </summary>
        /// <returns></returns>
        public int DownPage(iUrl page)
        {
            try
            {
                // Once Finished exceeds ADV_pagesAmountLimit (0 means no limit), pages are no
                // longer fetched. Returning 0 still lets pageStart count them, so the remaining
                // list drains quickly.
                if (this.Finished > Settings_Current.ADV_pagesAmountLimit && Settings_Current.ADV_pagesAmountLimit !=0) 
                {
                    Thread.Sleep(10);
                    Thread.Sleep(0);
                    return 0;
                }
                if (!(page.完整度))
                {
                    //读取页面到临时文件夹
                    string MD5 = calcMD5(page.Url);
                    // The file name comes from the address's MD5, so one address always maps to
                    // one file. An existing file means an earlier fetch of that address, and the
                    // page is marked as a duplicate.
                    string FileNameTemp = System.Environment.GetEnvironmentVariable("temp") + @"\" + DirectoryName + @"\WebPage " + MD5 + ".htm";
                    if (System.IO.File.Exists(FileNameTemp))
                    {
                        page.HTMLText = "网页重复";
                        page.LocalPath = "网页重复";
                        return 0;
                    }
                    WebClient web = new WebClient();
                    System.IO.FileStream fileStream = new System.IO.FileStream(FileNameTemp, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    Byte[] buffer = new byte[512];
                    System.IO.Stream webStream = web.OpenRead(page.Url);
                    int startTime = 0, bytesRead = 0;
                    // The start time is read from Form1.Time under locker; the timeout below is
                    // measured in the same units.
                    lock (locker) startTime = (int)Form1.Time;
                    while (true)
                    {
                        bytesRead = webStream.Read(buffer, 0, buffer.Length);
                        if (bytesRead == 0) break;
                        fileStream.Write(buffer, 0, bytesRead);
                        lock (locker)
                        {
                            this.sta_KB = this.sta_KB + 0.5f;
                            // A value of 0 or less for ADV_timeToWaitOnePageMax disables the
                            // timeout. An abandoned download leaves its partial file on disk, so a
                            // later request for that address is treated as a duplicate.
                            if (Form1.Time - startTime > Settings_Current.ADV_timeToWaitOnePageMax && Settings_Current.ADV_timeToWaitOnePageMax > 0)
                            {   
                                page.HTMLText = "下载失败";
                                page.LocalPath = "下载失败";
                                web.Dispose();
                                fileStream.Close();
                                webStream.Close();
                                return 0;
                            }
                        }
                    }
                    web.Dispose();
                    fileStream.Close();
                    webStream.Close();
                    page.LocalPath = FileNameTemp;
                    System.IO.StreamReader reader = new System.IO.StreamReader(FileNameTemp);
                    // HTMLText holds the whole saved page in lower case.
                    page.HTMLText = reader.ReadToEnd().ToLower();
                    reader.Close();
                    return 1;
                }
                else
                {
                    //读取页面到临时文件夹
                    string MD5 = calcMD5(page.Url);
                    string FileNameTemp = System.Environment.GetEnvironmentVariable("temp") + @"\" + DirectoryName + @"\WebPage " + MD5 + ".htm";
                    if (System.IO.File.Exists(FileNameTemp))
                    {
                        page.HTMLText = "网页重复";
                        page.LocalPath = "网页重复";
                        return 0;
                    }
                    //不完整的文件，按照需要，先将创建不过大的文件，然后读取页面，判断时间完成
                    System.IO.FileStream fileStream = new System.IO.FileStream(FileNameTemp, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    // Nothing is fetched in this branch. A one-byte file reserves the name so
                    // later requests for this address count as duplicates, and returning 1 still
                    // makes pageStart build a Dot.
                    Byte placeholder = new byte();
                    fileStream.WriteByte(placeholder);
                    fileStream.Close();
                    page.LocalPath = FileNameTemp;
                    Thread.Sleep(10);
                    Thread.Sleep(0);
                    return 1;
                }
            }
            catch
            {
                // Any exception turns into the failure marker and a result of 0.
                page.HTMLText = "下载失败";
                page.LocalPath = "下载失败";
                return 0;
            }
            
        }
         //图片下载
        public int DownPic(iPic pic)
        {
            try
            {
                //得到路径，连接url的MD5值+.jgp
                string MD5 = calcMD5(pic.Url);
                // Example: an address ending in ".PNG" is saved as "WebPic " followed by 32 hex
                // digits and ".png".
                string FileNameTemp = System.Environment.GetEnvironmentVariable("temp") + @"\" + DirectoryName + @"\WebPic " + MD5 + this.PicFormat(pic.Url);
                if (System.IO.File.Exists(FileNameTemp))
                {
                    pic.LocalPath = "图片重复";
                    return 0;
                }
                WebClient web = new WebClient();
                System.IO.FileStream fileStream = new System.IO.FileStream(FileNameTemp, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                Byte[] buffer = new byte[512];
                System.IO.Stream webStream = web.OpenRead(pic.Url);
                int startTime = 0, bytesRead = 0;
                lock (locker) { startTime = (int)Form1.Time; }
                while (true)
                {
                    bytesRead = webStream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0) break;
                    fileStream.Write(buffer, 0, bytesRead);
                    lock (locker)
                    {
                        this.sta_KB = this.sta_KB + 0.5f;
                        // The picture timeout works like the page timeout: a value of 0 or less
                        // disables it.
                        if (Form1.Time - startTime > Settings_Current.ADV_timeToWaitOnePicMax && Settings_Current.ADV_timeToWaitOnePicMax > 0)
                        {
                            web.Dispose();
                            fileStream.Close();
                            webStream.Close();
                            pic.LocalPath = "下载失败";
                            return 0;
                        }

                    }
                }
                // sta_Harvest counts only pictures streamed to the end.
                lock (locker)
                    this.sta_Harvest++;
                web.Dispose();
                fileStream.Close();
                webStream.Close();
                pic.LocalPath = FileNameTemp;
                return 1;
            }
            catch
            {
                pic.LocalPath = "下载失败";
                return 0;
            }
        }
        #endregion
        /// <summary>
        /// On a tie it returns b, which is equal to a.
        /// </summary>
        public int Min(int a, int b)
        {
            if (a < b)
                return a;
            else
                return b;
        }
        /// <summary>
        /// Only the thread list and the counters are reset; sta_Harvest, ListUrl, ListDot and
        /// ListPicToDownload keep their contents.
        /// </summary>
        public void Clean()
        {
            ListThread.Clear();
            sta_KB = 0;
            Position = 0;
            Finished = 0;
            AliveThreadAmount = 0;
        }
        public string PicFormat(Uri picUrl)
        {
            // The checks run in order on the lower-cased address, so ".jpg" anywhere wins even if
            // the address ends in ".png". ".tiff" matches ".tif", and no match gives ".jpg".
            string tmp = picUrl.AbsoluteUri.ToLower();
            if (tmp.Contains(".jpg"))
                return ".jpg";
            if (tmp.Contains(".jpeg"))
                return ".jpeg";
            if(tmp.Contains(".png"))
                return ".png";
            if (tmp.Contains(".gif"))
                return ".gif";
            if (tmp.Contains(".bmp"))
                return ".bmp";
            if (tmp.Contains(".tif"))
                return ".tif";
            return ".jpg";
        }
        /// <summary>
        /// 计算MD5函数
        /// </summary>
        /// <param name="u"></param>
        public static string calcMD5(Uri u)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // Hashes the UTF-16LE bytes of the trimmed, lower-cased absolute address, so addresses
            // that differ only in case get the same name. The 16 hash bytes become 32 uppercase
            // hex digits.
            byte[] t = md5.ComputeHash(Encoding.Unicode.GetBytes(u.AbsoluteUri.Trim().ToLower()));
            string str = "";
            foreach (byte k in t)
            {
                str += string.Format("{0:X2}", k);
            }
            return str;
        }
    }
}
