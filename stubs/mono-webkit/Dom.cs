// Stand-in browser engine (see WebBrowser.cs): the DOM that Mono's HtmlDocument and HtmlElement
// wrap, over an HtmlAgilityPack document. Members that nothing reaches throw NotSupportedException.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Mono.WebBrowser.DOM;
using Agility = HtmlAgilityPack;

namespace Mono.WebKit
{
    public class Node : INode
    {
        protected static Exception No() { return new NotSupportedException(); }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
        public INode InsertBefore(INode newChild, INode refChild) => throw No();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw No();
        public INode RemoveChild(INode child) => throw No();
        public INode AppendChild(INode child) => throw No();
        public void FireEvent(string eventName) => throw No();
        /// <summary>
        /// Handlers passed here are dropped, so no DOM event ever reaches them, whereas a browser
        /// engine calls them when the named event fires.
        /// </summary>
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public IAttributeCollection Attributes => throw No();
        public INodeList ChildNodes => throw No();
        public INode FirstChild => throw No();
        public INode LastChild => throw No();
        public virtual string LocalName => throw No();
        public INode Next => throw No();
        public virtual IDocument Owner => throw No();
        public INode Parent => throw No();
        public INode Previous => throw No();
        public virtual NodeType Type => throw No();
        public string Value { get => throw No(); set => throw No(); }
        public IntPtr AccessibleObject => throw No();
    }

    public class Elements : ArrayList, IElementCollection
    {
        INode INodeList.this[int index] { get => (INode)this[index]; set => this[index] = value; }
        IElement IElementCollection.this[int index] { get => (IElement)this[index]; set => this[index] = value; }
    }

    public class Element : Node, IElement
    {
        public readonly Agility.HtmlNode HtmlNode;
        private readonly Document owner;

        public Element(Agility.HtmlNode node, Document owner)
        {
            HtmlNode = node;
            this.owner = owner;
        }

        public override IDocument Owner => owner;
        public override NodeType Type => NodeType.Element;
        public override string LocalName => HtmlNode.Name;
        public string TagName => HtmlNode.Name.ToUpper();
        public bool HasAttribute(string name) => HtmlNode.Attributes.Contains(name);

        // href and src come back as absolute addresses, as a browser gives them.
        public string GetAttribute(string name)
        {
            // A missing attribute gives the empty string here, where a browser's DOM getAttribute
            // gives null.
            string value = Agility.HtmlEntity.DeEntitize(HtmlNode.GetAttributeValue(name, ""));
            Uri absolute;
            if ((name == "href" || name == "src") && value != "" && Uri.TryCreate(new Uri(owner.Url), value.Trim(), out absolute))
                return absolute.AbsoluteUri;
            return value;
        }

        public void SetAttribute(string name, string value) { HtmlNode.SetAttributeValue(name, value); }
        public string InnerText { get => Agility.HtmlEntity.DeEntitize(HtmlNode.InnerText).Trim(); set => throw No(); }
        public string InnerHTML { get => HtmlNode.InnerHtml; set => HtmlNode.InnerHtml = value; }
        public string OuterText { get => InnerText; set => throw No(); }
        public string OuterHTML { get => HtmlNode.OuterHtml; set => throw No(); }
        public IElementCollection All => owner.Wrap(HtmlNode.Descendants());
        public IElementCollection Children => owner.Wrap(HtmlNode.ChildNodes);
        public IElementCollection GetElementsByTagName(string id) => owner.Wrap(HtmlNode.Descendants(id.ToLower()));
        public IElement AppendChild(IElement child) => throw No();
        public void Blur() { }
        public void Focus() { }
        public void ScrollIntoView(bool alignWithTop) { }
        public int ClientWidth => throw No();
        public int ClientHeight => throw No();
        public int ScrollHeight => throw No();
        public int ScrollWidth => throw No();
        /// <summary>
        /// Scroll offsets always read 0 here and writes are ignored; in a browser engine, setting
        /// them scrolls the element and reading gives its current offset.
        /// </summary>
        public int ScrollLeft { get => 0; set { } }
        public int ScrollTop { get => 0; set { } }
        public int OffsetHeight => throw No();
        public int OffsetWidth => throw No();
        public int OffsetLeft => throw No();
        public int OffsetTop => throw No();
        public IElement OffsetParent => throw No();
        public string Style { get => HtmlNode.GetAttributeValue("style", ""); set => throw No(); }
        public int TabIndex { get => 0; set => throw No(); }
        public bool Disabled { get => HtmlNode.Attributes.Contains("disabled"); set => throw No(); }
        public Stream ContentStream => throw No();
        public override bool Equals(object obj) => obj is Element && ((Element)obj).HtmlNode == HtmlNode;
        public override int GetHashCode() => HtmlNode.GetHashCode();
    }

    public class Document : Node, IDocument
    {
        public readonly Agility.HtmlDocument Html = new Agility.HtmlDocument();
        private readonly string url;
        private IElement active;
        // The selected row's element; with none selected, the body, as a browser gives.
        public IElement Active { get => active ?? Body; set => active = value; }

        public Document(string url, string html)
        {
            this.url = url;
            Html.LoadHtml(html);
        }

        public Elements Wrap(System.Collections.Generic.IEnumerable<Agility.HtmlNode> nodes)
        {
            Elements list = new Elements();
            foreach (Agility.HtmlNode n in nodes)
                if (n.NodeType == Agility.HtmlNodeType.Element)
                    list.Add(new Element(n, this));
            return list;
        }

        private Elements Tags(params string[] names) => Wrap(Html.DocumentNode.Descendants().Where(n => names.Contains(n.Name)));
        public string Url => url;
        public override NodeType Type => NodeType.Document;
        public string Title
        {
            get
            {
                Agility.HtmlNode t = Html.DocumentNode.Descendants("title").FirstOrDefault();
                return t == null ? "" : Agility.HtmlEntity.DeEntitize(t.InnerText).Trim();
            }
            set => throw No();
        }
        public IElementCollection Links => Wrap(Html.DocumentNode.Descendants().Where(n => (n.Name == "a" || n.Name == "area") && n.Attributes.Contains("href")));
        public IElementCollection Images => Tags("img");
        public IElementCollection Forms => Tags("form");
        public IElementCollection Anchors => Tags("a");
        public IElementCollection Applets => Tags("applet");
        public IElement DocumentElement => (IElement)Tags("html").Cast<Element>().FirstOrDefault() ?? new Element(Html.DocumentNode, this);
        public IElement Body => (IElement)Tags("body").Cast<Element>().FirstOrDefault() ?? DocumentElement;
        public IElementCollection GetElementsByTagName(string id) => Tags(id.ToLower());
        public IElement GetElementById(string id) => Wrap(Html.DocumentNode.Descendants().Where(n => n.Id == id)).Cast<IElement>().FirstOrDefault();
        public IAttribute CreateAttribute(string name) => throw No();
        public IElement CreateElement(string tagName) => throw No();
        public IElement GetElement(int x, int y) => throw No();
        public void Write(string text) => throw No();
        public string InvokeScript(string script) => throw No();
        public string ActiveLinkColor { get => throw No(); set => throw No(); }
        public string Background { get => throw No(); set => throw No(); }
        public string BackColor { get => throw No(); set => throw No(); }
        /// <summary>
        /// Charset is fixed at utf-8 whatever the page declares, and Cookie below always reads
        /// empty; a browser engine reports the document's own charset and cookies.
        /// </summary>
        public string Charset { get => "utf-8"; set => throw No(); }
        public string Cookie { get => ""; set => throw No(); }
        public IDocumentType DocType => throw No();
        public string Domain => new Uri(url).Host;
        public string ForeColor { get => throw No(); set => throw No(); }
        public IDOMImplementation Implementation => throw No();
        public string LinkColor { get => throw No(); set => throw No(); }
        public IStylesheetList Stylesheets => throw No();
        public string VisitedLinkColor { get => throw No(); set => throw No(); }
        public IWindow Window => throw No();
        public event EventHandler LoadStopped;
    }
}
