/*
 * These tests check what Dot keeps from a page, the deeper links it follows, and the Downloader's
 * thread entry points. A Dot is built from an iUrl holding the HTML plus a Settings object. The
 * tests then read its ListPic, its ListUrl, its TellMe summary and the static ContainKeyword. The
 * helpers Pics and Deeper each start from a fresh Settings and let a lambda change it, so every
 * assertion exercises one filter rule against the same fixed page. The last test runs a Downloader
 * against a local Site, calling pageStart and picStart directly on test-owned threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using iShow_V2;
using Xunit;

namespace Tests
{
    // The page model and parser (Dot) that the download task (job 6) and the page summary (job 2) rest on.
    public class DotTests
    {
        /// <summary>
        /// Five img tags and one anchor: a.jpg appears twice, one address is on another host,
        /// small.gif is 10 by 10, only b.png carries border=1, and only the anchor has a class.
        /// </summary>
        const string Pictures = "<html><head><title>Gallery</title></head><body>"
            + "<img src=\"a.jpg\" alt=\"Sea view\" title=\"t1\" width=\"800\" height=\"600\">"
            + "<img src='http://other.host/b.png' width=900 height=700 border=1>"
            + "<img src=\"small.gif\" width=\"10\" height=\"10\"><img src=\"a.jpg\">"
            + "<img src=\"ad/banner.jpg\" width=800 height=600>"
            + "<a class=\"photo big\" href=\"big.jpg\">big</a></body></html>";

        static List<string> Pics(string html, Action<Settings> set, string url = "http://127.0.0.1/g/index.html")
        {
            Settings s = new Settings();
            set(s);
            return new Dot(new iUrl(html, new Uri(url), ""), s).ListPic.Select(p => p.Url.AbsoluteUri).ToList();
        }

        [Fact]
        public void PictureFiltersKeepAndDropByEachRule()
        {
            // With default settings the four img addresses stay in document order, the second
            // a.jpg is not repeated, and the anchor's big.jpg is left out because no custom tag is
            // set.
            Assert.Equal(new[] { "http://127.0.0.1/g/a.jpg", "http://other.host/b.png", "http://127.0.0.1/g/small.gif", "http://127.0.0.1/g/ad/banner.jpg" }, Pics(Pictures, s => { }));
            // A format list of .jpg drops b.png and small.gif, including banner.jpg from a
            // subfolder.
            Assert.Equal(new[] { "http://127.0.0.1/g/a.jpg", "http://127.0.0.1/g/ad/banner.jpg" }, Pics(Pictures, s => s.PFFormat.Add(".jpg")));
            // Include keywords match regardless of case, so "JPG" keeps a.jpg, and the exclude
            // keyword drops banner.jpg even though it also contains jpg.
            Assert.Equal(new[] { "http://127.0.0.1/g/a.jpg", "http://other.host/b.png" }, Pics(Pictures, s => { s.PFKeyInclude.AddRange(new[] { "JPG", "png" }); s.PFKeyExclude.Add("banner"); }));
            Assert.DoesNotContain("http://other.host/b.png", Pics(Pictures, s => s.PFSelfOnly = true));
            // Both minimums at 100 drop only the 10 by 10 picture; the untagged copy of a.jpg was
            // already merged away.
            Assert.DoesNotContain("http://127.0.0.1/g/small.gif", Pics(Pictures, s => { s.PFInfoWidthMini = 100; s.PFInfoHeightMini = 100; }));
            // "sea" matches alt "Sea view" and "T1" matches title "t1", so only a.jpg passes both
            // lists.
            Assert.Equal(new[] { "http://127.0.0.1/g/a.jpg" }, Pics(Pictures, s => { s.PFInfoAlt.Add("sea"); s.PFInfoTitle.Add("T1"); }));
            Assert.Equal(new[] { "http://other.host/b.png" }, Pics(Pictures, s => s.PFInfoBorder = 1));
            // Setting the custom tag to a makes anchors with class "photo big" count as pictures,
            // with href as the address.
            Assert.Contains("http://127.0.0.1/g/big.jpg", Pics(Pictures, s => { s.PFTagCustom = "a"; s.PFInfoCustom.Add("photo"); }));
            // Adding "small", which is absent from the class, drops big.jpg, so every custom
            // keyword has to match.
            Assert.DoesNotContain("http://127.0.0.1/g/big.jpg", Pics(Pictures, s => { s.PFTagCustom = "a"; s.PFInfoCustom.AddRange(new[] { "photo", "small" }); }));

            Dot d = new Dot(new iUrl(Pictures, new Uri("http://127.0.0.1/g/index.html"), ""), new Settings());
            // The page title is stored lower-cased.
            Assert.Equal("gallery", d.SelfUrl.title);
            iPic a = d.ListPic[0];
            // The alt text is lower-cased too, while width and height come back as integers parsed
            // from the attributes.
            Assert.Equal(new object[] { "sea view", "t1", 800, 600 }, new object[] { a.alt, a.title, a.width, a.height });
        }

        [Fact]
        public void SearchPagesTakeTheQuotedAddresses()
        {
            // On a search-page URL, quoted addresses inside the script are taken: objURL and
            // 'thumb' yield pictures, while the fromURL page and the .jpg filter's non-matching
            // logo source do not appear.
            string html = "<img src=\"logo.jpg\"><script>var d = {\"objURL\":\"http://pic.example/1.JPG\",\"fromURL\":\"http://site.example/page\", 'thumb':'http://pic.example/2.jpg'};</script>";
            // The order is not asserted, only the set; the upper-case 1.JPG comes back as 1.jpg.
            Assert.Equal(new[] { "http://pic.example/1.jpg", "http://pic.example/2.jpg" }, Pics(html, s => s.PFFormat.Add(".jpg"), "http://image.baidu.com/search?word=x").OrderBy(a => a));
        }

        /// <summary>
        /// Five anchors: a root-relative list page, another host, a goal page, a javascript: link,
        /// and page2.html whose text is 下一页.
        /// </summary>
        const string Links = "<html><head><title>壁纸列表</title></head><body><a href=\"/list/1.html\">one</a>"
            + "<a href=\"http://other.host/x.html\">x</a><a href=\"/show/goal.html\">g</a><a href=\"javascript:void(0)\">js</a>"
            + "<a href=\"page2.html\">下一页</a></body></html>";

        /// <summary>
        /// Deeper analysis is on with a maximum of 2; the HTML is preset with 完整度 true, so Dot
        /// reads it without a fetch.
        /// </summary>
        static List<iUrl> Deeper(int depth, Action<Settings> set)
        {
            Settings s = new Settings();
            s.DFEnabled = true;
            s.DFMaximum = 2;
            set(s);
            return new Dot(new iUrl(new Uri("http://127.0.0.1/w/index.html"), depth) { HTMLText = Links, 完整度 = true }, s).ListUrl;
        }

        [Fact]
        public void DeeperLinksFollowDepthGoalNextPageAndKeywords()
        {
            List<iUrl> all = Deeper(0, s => { });
            // The javascript link is dropped and the next-page link comes first, ahead of document
            // order.
            Assert.Equal(new[] { "http://127.0.0.1/w/page2.html", "http://127.0.0.1/list/1.html", "http://other.host/x.html", "http://127.0.0.1/show/goal.html" }, all.Select(u => u.Url.AbsoluteUri));
            // The next-page link keeps the page's own 级数 (0) while the others get one more.
            Assert.Equal(new[] { 0, 1, 1, 1 }, all.Select(u => u.级数));
            // At depth 1 with smart next-page off, self-only removes other.host and the exclude
            // keyword removes /list/1.html.
            List<iUrl> goal = Deeper(1, s => { s.DFKeyGoal.Add("goal"); s.DFSelfOnly = true; s.DFKeyExclude.Add("list"); s.DFSmartNextPage = false; });
            Assert.Equal(new[] { "http://127.0.0.1/show/goal.html", "http://127.0.0.1/w/page2.html" }, goal.Select(u => u.Url.AbsoluteUri).OrderBy(a => a));
            Assert.Equal(2, goal.First(u => u.Url.AbsolutePath == "/show/goal.html").级数);
            // With smart next-page off, page2.html is an ordinary deeper link, so it also gets 1 +
            // 1 = 2.
            Assert.Equal(2, goal.First(u => u.Url.AbsolutePath == "/w/page2.html").级数);
            Assert.Single(Deeper(0, s => s.DFKeyInclude.Add("other")));
            // Depth 2 equals DFMaximum, so nothing deeper is listed.
            Assert.Empty(Deeper(2, s => { }));
            Assert.Empty(Deeper(0, s => s.DFEnabled = false));
            // The title keyword is checked against the page title 壁纸列表: 风景 is absent and blocks
            // every link, while 壁纸 in the next line keeps all four.
            Assert.Empty(Deeper(0, s => s.DFInfoTitle.Add("风景")));
            Assert.Equal(4, Deeper(0, s => s.DFInfoTitle.Add("壁纸")).Count);
        }

        [Fact]
        public void PictureAddressSummaryAndKeywords()
        {
            // Built from a picture address with true, the Dot lists that address as its only
            // picture.
            Dot pic = new Dot(new iUrl(new Uri("http://127.0.0.1/p/1.jpg"), 1), true);
            Assert.Equal("http://127.0.0.1/p/1.jpg", pic.ListPic.Single().Url.AbsoluteUri);

            Dot page = new Dot(new iUrl(Pictures, new Uri("http://127.0.0.1/g/index.html"), "Gallery"));
            // The summary echoes the two arguments as the link and picture counts, then reports
            // the four pictures found and lists their addresses.
            string told = page.TellMe(1, 6);
            Assert.Contains("Gallery", told);
            Assert.Contains("Links 共 1  Pics 共 6", told);
            Assert.Contains("分析得到图片 4 张", told);
            Assert.Contains("http://127.0.0.1/g/ad/banner.jpg", told);

            // An empty keyword list accepts any text.
            Assert.True(Dot.ContainKeyword("anything", new List<string>()));
            // One keyword is enough, and the match ignores case.
            Assert.True(Dot.ContainKeyword("http://A.example/Wall.JPG", new List<string> { "x", "wall.jpg" }));
            Assert.False(Dot.ContainKeyword("http://a.example/", new List<string> { "wall" }));
        }

        [Fact]
        public void DownloaderCollectsThePicturesOfTwoPagesAndOneDeeperLevel()
        {
            using (Site site = new Site())
            {
                // one.html leads to deep.html, which leads to deeper.html; missing.png and pic.jpg
                // are never added to the site.
                site.Add("one.html", "<title>one</title><img src=\"1.png\"><a href=\"deep.html\">deep</a>");
                site.Add("two.html", "<title>two</title><img src=\"2.png\"><img src=\"missing.png\">");
                site.Add("deep.html", "<title>deep</title><img src=\"3.png\"><a href=\"deeper.html\">deeper</a>");
                Settings s = new Settings();
                s.DFEnabled = true;
                // A maximum of 1 takes deep.html at level 1 but not deeper.html at level 2.
                s.DFMaximum = 1;
                s.ThreadLimit = 2;
                Downloader dl = new Downloader(new[] { "one.html", "two.html", "pic.jpg" }.Select(p => new iUrl(new Uri(site.Root + p), 0)).ToList(), s);
                int pagesFinished = 0, picsFinished = 0;
                dl.pageFinished = () => pagesFinished++;
                dl.picsFinished = () => picsFinished++;
                // Any error report throws, so an error fails the test.
                dl.errorExit = e => { throw new Exception(e); };
                dl.getSetting = (u, d) => d;
                // One page thread, counted as StartDownPages counts it; the deeper link gives it
                // enough work to start a second one. Whichever ends last reports the pages.
                dl.AliveThreadAmount = 1;
                new Thread(dl.pageStart) { IsBackground = true }.Start();
                Assert.True(Ui.Until(() => pagesFinished == 1));
                // Four pages are listed (three starts plus deep.html), all four are finished, and
                // only one thread was recorded.
                Assert.Equal(new[] { 4, 4, 1 }, new[] { dl.ListUrl.Count, dl.Finished, dl.ListThread.Count });
                // Pictures come from parsing, not downloading, so missing.png is listed; pic.jpg
                // is listed from its own address.
                Assert.Equal(new[] { "1.png", "2.png", "3.png", "missing.png", "pic.jpg" }, dl.ListDot.SelectMany(d => d.ListPic).Select(p => p.Url.Segments.Last()).OrderBy(n => n));

                // The pictures as StartDownPics starts them: two threads counted first, the second
                // starting only once the first has taken every picture.
                dl.Clean();
                // The pictures collected from the pages become the download list for the picture
                // threads.
                dl.ListPicToDownload.AddRange(dl.ListDot.SelectMany(d => d.ListPic));
                dl.AliveThreadAmount = 2;
                Thread first = new Thread(dl.picStart), second = new Thread(dl.picStart);
                first.Start();
                first.Join();
                // The first thread has emptied the list, but with two counted alive it does not
                // report the end.
                Assert.Equal(0, picsFinished);
                second.Start();
                second.Join();
                // Only the second thread's end reports, and Finished counts all five pictures,
                // including the two never added to the site.
                Assert.Equal(new[] { 1, 5 }, new[] { picsFinished, dl.Finished });
            }
        }
    }
}
