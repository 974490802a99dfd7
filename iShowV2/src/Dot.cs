using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace iShow_V2
{
    /// <summary>
    /// The analysis of one page: the pictures to fetch and the deeper pages to queue, picked from
    /// the page's lowercased HTML text by the settings.
    /// </summary>
    public class Dot
    {
        public iUrl SelfUrl;
        public List<iPic> ListPic = new List<iPic>();
        public List<iUrl> ListUrl = new List<iUrl>();
        private static readonly List<string> NextPageWords = new List<string>(new string[] { "下一页", "下页", "翻页", "next" });

        // The address is itself a picture.
        public Dot(iUrl picture, bool isPicture)
        {
            SelfUrl = picture;
            ListPic.Add(new iPic(picture.Url));
        }

        // The page open in the browser, analysed with the program's default settings.
        public Dot(iUrl page) : this(page, new Settings())
        {
        }

        public Dot(iUrl page, Settings s)
        {
            SelfUrl = page;
            string html = page.HTMLText ?? "";
            if (SelfUrl.title == "")
                SelfUrl.title = InnerText(Between(html, "<title", "</title>"));
            FindPics(html, s);
            if (s.DFEnabled && page.级数 < s.DFMaximum && ContainKeyword(SelfUrl.title, s.DFInfoTitle))
                FindLinks(html, s);
        }

        private void FindPics(string html, Settings s)
        {
            if (ContainKeyword(SelfUrl.Url.Host, new List<string>(s.PFBaiDuHost)))
            {
                // Search result pages keep their pictures' addresses in quoted script text.
                foreach (string q in s.PFBaiDuLabel)
                    foreach (string piece in html.Split(new string[] { q }, StringSplitOptions.None))
                    {
                        Uri u;
                        if (piece.StartsWith("http") && Uri.TryCreate(piece, UriKind.Absolute, out u) && PassesPic(u, s))
                            AddPic(new iPic(u));
                    }
                return;
            }
            List<string[]> tags = Tags(html, "img");
            if (s.PFTagCustom != "")
                foreach (string[] t in Tags(html, s.PFTagCustom.ToLower()))
                    if (s.PFInfoCustom.TrueForAll(k => t[0].Contains(k.ToLower())))
                        tags.Add(t);
            foreach (string[] t in tags)
            {
                Uri u = Resolve(Attr(t[0], "src") != "" ? Attr(t[0], "src") : Attr(t[0], "href"));
                if (u == null || !PassesPic(u, s))
                    continue;
                iPic p = new iPic(u);
                p.title = Attr(t[0], "title");
                p.alt = Attr(t[0], "alt");
                p.width = Number(Attr(t[0], "width"));
                p.height = Number(Attr(t[0], "height"));
                p.border = Number(Attr(t[0], "border"));
                if (ContainKeyword(p.title, s.PFInfoTitle) && ContainKeyword(p.alt, s.PFInfoAlt)
                    && (s.PFInfoWidthMini <= 0 || p.width >= s.PFInfoWidthMini)
                    && (s.PFInfoHeightMini <= 0 || p.height >= s.PFInfoHeightMini)
                    && (s.PFInfoBorder != 1 || p.border == 1))
                    AddPic(p);
            }
        }

        private void FindLinks(string html, Settings s)
        {
            List<string[]> tags = Tags(html, "a");
            if (s.DFTagCustom != "")
                foreach (string[] t in Tags(html, s.DFTagCustom.ToLower()))
                    if (s.DFInfoCustom.TrueForAll(k => t[0].Contains(k.ToLower())))
                        tags.Add(t);
            int nextPages = 0;
            foreach (string[] t in tags)
            {
                Uri u = Resolve(Attr(t[0], "href") != "" ? Attr(t[0], "href") : Attr(t[0], "src"));
                if (u == null || !(u.Scheme == "http" || u.Scheme == "https" || u.Scheme == "file") || !Passes(u, s.DFKeyInclude, s.DFKeyExclude, s.DFSelfOnly))
                    continue;
                if (s.DFSmartNextPage && NextPageWords.Exists(w => t[1].Contains(w)))
                    ListUrl.Insert(nextPages++, new iUrl(u, SelfUrl.级数, "", t[1]));
                else if (s.DFKeyGoal.Count > 0 && ContainKeyword(u.AbsoluteUri, s.DFKeyGoal))
                    ListUrl.Add(new iUrl(u, s.DFMaximum, "", t[1]));//分析终点
                else
                    ListUrl.Add(new iUrl(u, SelfUrl.级数 + 1, "", t[1]));
            }
        }

        private bool PassesPic(Uri u, Settings s)
        {
            return ContainKeyword(u.AbsoluteUri, s.PFFormat) && Passes(u, s.PFKeyInclude, s.PFKeyExclude, s.PFSelfOnly);
        }

        private bool Passes(Uri u, List<string> include, List<string> exclude, bool selfOnly)
        {
            return ContainKeyword(u.AbsoluteUri, include) && (exclude.Count == 0 || !ContainKeyword(u.AbsoluteUri, exclude))
                && (!selfOnly || u.Host == SelfUrl.Url.Host);
        }

        // One picture address is taken once per page.
        private void AddPic(iPic p)
        {
            if (!ListPic.Exists(x => x.Url.AbsoluteUri == p.Url.AbsoluteUri))
                ListPic.Add(p);
        }

        private Uri Resolve(string address)
        {
            try
            {
                return address == "" ? null : new Uri(SelfUrl.Url, address.Trim());
            }
            catch
            {
                return null;
            }
        }

        // Every tag of that name: its text from "<" to ">", and the text up to its closing tag.
        private static List<string[]> Tags(string html, string name)
        {
            List<string[]> tags = new List<string[]>();
            int i = 0;
            while ((i = html.IndexOf("<" + name, i)) >= 0)
            {
                int end = html.IndexOf('>', i);
                int after = i + name.Length + 1;
                if (end < 0)
                    break;
                if (after < html.Length && (char.IsWhiteSpace(html[after]) || html[after] == '>' || html[after] == '/'))
                {
                    int close = html.IndexOf("</" + name, end);
                    int open = html.IndexOf("<" + name, end);
                    string inner = close < 0 || (open >= 0 && open < close) ? "" : html.Substring(end + 1, close - end - 1);
                    tags.Add(new string[] { html.Substring(i, end - i + 1), InnerText(inner) });
                }
                i = end;
            }
            return tags;
        }

        private static string Between(string html, string open, string close)
        {
            int i = html.IndexOf(open);
            int start = i < 0 ? -1 : html.IndexOf('>', i);
            int end = start < 0 ? -1 : html.IndexOf(close, start);
            return end < 0 ? "" : html.Substring(start + 1, end - start - 1);
        }

        private static string InnerText(string html)
        {
            return Regex.Replace(html, "<[^>]*>", "").Trim();
        }

        // The value of an attribute in a tag, quoted or not; "" when the tag has none.
        private static string Attr(string tag, string name)
        {
            int i = 0;
            while ((i = tag.IndexOf(name, i)) > 0)
            {
                int j = i + name.Length;
                while (j < tag.Length && tag[j] == ' ') j++;
                if (char.IsWhiteSpace(tag[i - 1]) && j < tag.Length && tag[j] == '=')
                {
                    j++;
                    while (j < tag.Length && tag[j] == ' ') j++;
                    if (j < tag.Length && (tag[j] == '"' || tag[j] == '\''))
                    {
                        int end = tag.IndexOf(tag[j], j + 1);
                        return end < 0 ? tag.Substring(j + 1) : tag.Substring(j + 1, end - j - 1);
                    }
                    int k = j;
                    while (k < tag.Length && !char.IsWhiteSpace(tag[k]) && tag[k] != '>') k++;
                    return tag.Substring(j, k - j);
                }
                i = j;
            }
            return "";
        }

        private static int Number(string text)
        {
            int n;
            int.TryParse(text.Replace("px", ""), out n);
            return n;
        }

        // The summary the message window shows for the page open in the browser.
        public string TellMe(int links, int images)
        {
            string t = "当前页标题:" + SelfUrl.title + "\r\nLinks 共 " + links + "  Pics 共 " + images + "\r\n分析得到图片 " + ListPic.Count + " 张";
            for (int i = 0; i < ListPic.Count && i < 5; i++)
                t += "\r\n" + ListPic[i].Url.AbsoluteUri;
            return t;
        }

        // True when keys is empty or the text contains one of them, ignoring case.
        public static bool ContainKeyword(string text, List<string> keys)
        {
            if (keys.Count == 0)
                return true;
            string lower = (text ?? "").ToLower();
            return keys.Exists(k => lower.Contains(k.ToLower()));
        }
    }
}
