using System;

namespace iShow_V2
{
    /// <summary>
    /// An address in the URL box or the download queue.
    /// </summary>
    public class iUrl
    {
        public Uri Url;
        public string title = "";
        public string 文字 = "";//链接文字
        public int 级数;//深度
        /// <summary>
        /// True when HTMLText already holds the page, so Downloader.DownPage does not fetch it.
        /// </summary>
        public bool 完整度;
        public string HTMLText = "";
        public string LocalPath = "";

        public iUrl(Uri url)
        {
            Url = url;
        }

        public iUrl(Uri url, int depth) : this(url)
        {
            级数 = depth;
        }

        public iUrl(Uri url, int depth, string title, string text) : this(url, depth)
        {
            this.title = title ?? "";
            文字 = text ?? "";
        }

        // A page whose text is at hand, such as the one open in the browser.
        public iUrl(string html, Uri url, string title) : this(url, 0, title, "")
        {
            HTMLText = (html ?? "").ToLower();
            完整度 = true;
        }
    }

    /// <summary>
    /// A picture to fetch, with what its tag said of it.
    /// </summary>
    public class iPic
    {
        public Uri Url;
        public string LocalPath = "";
        public string title = "";
        public string alt = "";
        public int width;
        public int height;
        public int border;

        public iPic(Uri url)
        {
            Url = url;
        }
    }
}
