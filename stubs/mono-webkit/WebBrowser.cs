// Stand-in for the browser engine of Mono's WebBrowser (MONO_BROWSER_ENGINE=webkit): a real renderer
// can't be had here. It reads local files only into a small DOM, draws nothing, makes no network connection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;
#pragma warning disable 67

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        N d;
        static System.Exception X => N.X;

        /// <summary>
        /// Returns true without creating any view in the window behind the handle, where a real
        /// engine builds its widget; the size and focus calls below do nothing either.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) => true;
        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }
        public void ExecuteScript(string script) => throw X;
        public void Render(byte[] data) => throw X;
        public void Render(string html) => throw X;
        public void Render(string html, string uri, string contentType) => throw X;
        public IDocument Document => d;
        public INavigation Navigation => this;
        public bool Initialized => throw X;
        public bool Offline { get => throw X; set => throw X; }
        public IWindow Window => throw X;

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;

        /// <summary>
        /// Loads synchronously: the file is read and parsed, and LoadFinished is raised, before Go
        /// returns. A real engine loads in the background and also raises LoadStarted, LoadCommited
        /// and ProgressChanged, which nothing raises here. A URL that isn't a local non-UNC file,
        /// or a file that can't be read, gives an empty document.
        /// </summary>
        public void Go(string url)
        {
            url = url.Replace('\\', '/');
            Uri u;
            if (url.StartsWith("/") || !Uri.TryCreate(url, UriKind.Absolute, out u))
                u = new Uri(Path.GetFullPath(url));
            string h = "";
            if (u.IsFile && !u.IsUnc)
                try { h = Read(u.LocalPath); } catch { }
            d = new N { U = u.AbsoluteUri };
            d.Parse(h);
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(d.U));
        }

        /// <summary>
        /// Uses UTF-8 when the bytes are valid UTF-8 and code page 936 otherwise, ignoring any
        /// charset the page declares, which a browser would honour.
        /// </summary>
        static string Read(string f)
        {
            var b = File.ReadAllBytes(f);
            try { return new UTF8Encoding(false, true).GetString(b).TrimStart('\uFEFF'); }
            catch (ArgumentException) { return Encoding.GetEncoding(936).GetString(b); }
        }

        public void Reload() { if (d != null) Go(d.U); }
        public void Reload(ReloadOption option) => Reload();
        public void Go(string url, LoadFlags flags) => throw X;
        public void Go(int index) => throw X;
        public void Go(int index, bool relative) => throw X;
        public bool Back() => throw X;
        public bool Forward() => throw X;
        public void Home() => throw X;
        public void Stop() => throw X;
        public bool CanGoBack => throw X;
        public bool CanGoForward => throw X;
        public int HistoryCount => throw X;
    }

    class C : ArrayList, IElementCollection
    {
        IElement IElementCollection.this[int i] { get => (IElement)this[i]; set => this[i] = value; }
        INode INodeList.this[int i] { get => (INode)this[i]; set => this[i] = value; }
    }

    // The document and its elements: T tag, S start tag and E end tag as in the source, K text and child nodes.
    class N : IDocument, IElement
    {
        internal static System.Exception X => new NotSupportedException();
        static readonly Regex TR = new Regex(@"<!--[\s\S]*?-->|<[!?][^>]*>|</?([A-Za-z][^\s/>]*)(?:""[^""]*""|'[^']*'|[^'"">])*>"),
            AR = new Regex(@"([^\s""'>/=]+)(?:\s*=\s*(?:""(?<v>[^""]*)""|'(?<v>[^']*)'|(?<v>[^\s""'>]+)))?");
        internal string T, S = "", E = "", U;
        N O;
        readonly List<object> K = new List<object>();
        readonly Dictionary<string, Delegate> H = new Dictionary<string, Delegate>();

        /// <summary>
        /// A regex scan rather than the HTML parsing algorithm, so it differs from a browser in
        /// several ways. It adds no html, head or body elements when they are missing. A start tag
        /// ending in "/&gt;" opens no element even when the tag isn't void. An end tag closes every
        /// element opened after its nearest open match, and one with no open match stays as text.
        /// </summary>
        internal void Parse(string h)
        {
            K.Clear();
            var s = new List<N> { this };
            int p = 0;
            Match m;
            while ((m = TR.Match(h, p)).Success)
            {
                var t = s[s.Count - 1];
                t.K.Add(h.Substring(p, m.Index - p));
                p = m.Index + m.Length;
                string g = m.Groups[1].Value.ToLowerInvariant();
                if (g == "") { t.K.Add(m.Value); continue; }
                if (m.Value[1] == '/')
                {
                    int i = s.FindLastIndex(x => x.T == g);
                    if (i > 0) { s[i].E = m.Value; s.RemoveRange(i, s.Count - i); }
                    else t.K.Add(m.Value);
                    continue;
                }
                var e = new N { T = g, S = m.Value, O = O ?? this };
                t.K.Add(e);
                if (m.Value.EndsWith("/>") || " area base br col embed hr img input link meta param source track wbr ".Contains(" " + g + " ")) continue;
                s.Add(e);
                if (g == "script" || g == "style")
                {
                    int j = h.IndexOf("</" + g, p, StringComparison.OrdinalIgnoreCase);
                    if (j < 0) j = h.Length;
                    e.K.Add(h.Substring(p, j - p));
                    p = j;
                }
            }
            s[s.Count - 1].K.Add(h.Substring(p));
        }

        IEnumerable<N> Desc()
        {
            foreach (var o in K)
                if (o is N n) { yield return n; foreach (var x in n.Desc()) yield return x; }
        }

        Match A(string n) => AR.Matches(S, T.Length + 1).Cast<Match>().FirstOrDefault(m => string.Equals(m.Groups[1].Value, n, StringComparison.OrdinalIgnoreCase));

        static string Ev(string n) { n = n.ToLowerInvariant(); return n.StartsWith("on") ? n.Substring(2) : n; }

        // IDocument
        public string Url => U;
        public void Write(string text) => Parse(text);
        public IElement GetElementById(string id) => Desc().FirstOrDefault(n => n.GetAttribute("id") == id);
        public IElementCollection GetElementsByTagName(string id)
        {
            var c = new C();
            c.AddRange(Desc().Where(n => id == "*" || string.Equals(n.T, id, StringComparison.OrdinalIgnoreCase)).ToArray());
            return c;
        }
        public IAttribute CreateAttribute(string name) => throw X;
        public IElement CreateElement(string tagName) => throw X;
        public IElement GetElement(int x, int y) => throw X;
        public string InvokeScript(string script) => throw X;
        public IElement Active => throw X;
        public string ActiveLinkColor { get => throw X; set => throw X; }
        public IElementCollection Anchors => throw X;
        public IElementCollection Applets => throw X;
        public string BackColor { get => throw X; set => throw X; }
        public string Background { get => throw X; set => throw X; }
        public IElement Body => throw X;
        public string Charset { get => throw X; set => throw X; }
        public string Cookie { get => throw X; set => throw X; }
        public IDocumentType DocType => throw X;
        public IElement DocumentElement => throw X;
        public string Domain => throw X;
        public string ForeColor { get => throw X; set => throw X; }
        public IElementCollection Forms => throw X;
        public IElementCollection Images => throw X;
        public IDOMImplementation Implementation => throw X;
        public string LinkColor { get => throw X; set => throw X; }
        public IElementCollection Links => throw X;
        public IStylesheetList Stylesheets => throw X;
        public string Title { get => throw X; set => throw X; }
        public string VisitedLinkColor { get => throw X; set => throw X; }
        public IWindow Window => throw X;
        public event EventHandler LoadStopped;

        // IElement
        public string TagName => T.ToUpperInvariant();
        /// <summary>
        /// Returns the children's source text as read, where a browser serializes the parsed tree,
        /// so quoting and case stay as in the file; setting throws.
        /// </summary>
        public string InnerHTML { get => string.Concat(K.Select(o => o as string ?? ((N)o).OuterHTML)); set => throw X; }
        public string OuterHTML { get => S + InnerHTML + E; set => throw X; }
        public string Style { get => GetAttribute("style"); set => SetAttribute("style", value); }
        public bool HasAttribute(string name) => A(name) != null;
        public string GetAttribute(string name) => A(name)?.Groups["v"].Value ?? "";
        public void SetAttribute(string name, string value)
        {
            // As in Internet Explorer, "className" names the class attribute.
            if (name == "className") name = "class";
            var m = A(name);
            string q = "\"" + value + "\"";
            if (m == null) S = S.Insert(S.Length - (S.EndsWith("/>") ? 2 : 1), " " + name + "=" + q);
            else
            {
                var g = m.Groups["v"];
                if (!g.Success) S = S.Insert(m.Index + m.Length, "=" + q);
                else
                {
                    char c = S[g.Index - 1];
                    S = S.Remove(g.Index, g.Length).Insert(g.Index, c == '"' || c == '\'' || Regex.IsMatch(value, @"^[^\s""'<>=`]+$") ? value : q);
                }
            }
        }
        public IElement AppendChild(IElement child) => throw X;
        public void Blur() => throw X;
        public void Focus() => throw X;
        public void ScrollIntoView(bool alignWithTop) => throw X;
        public IElementCollection All => throw X;
        public IElementCollection Children => throw X;
        public int ClientHeight => throw X;
        public int ClientWidth => throw X;
        public Stream ContentStream => throw X;
        public bool Disabled { get => throw X; set => throw X; }
        public string InnerText { get => throw X; set => throw X; }
        public int OffsetHeight => throw X;
        public int OffsetLeft => throw X;
        public IElement OffsetParent => throw X;
        public int OffsetTop => throw X;
        public int OffsetWidth => throw X;
        public string OuterText { get => throw X; set => throw X; }
        public int ScrollHeight => throw X;
        public int ScrollLeft { get => throw X; set => throw X; }
        public int ScrollTop { get => throw X; set => throw X; }
        public int ScrollWidth => throw X;
        public int TabIndex { get => throw X; set => throw X; }

        // INode
        public IDocument Owner => O;
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
        public void AttachEventHandler(string eventName, EventHandler handler) => AttachEventHandler(eventName, (Delegate)handler);
        public void DetachEventHandler(string eventName, EventHandler handler) => DetachEventHandler(eventName, (Delegate)handler);
        public void AttachEventHandler(string eventName, Delegate handler)
        {
            eventName = Ev(eventName);
            H.TryGetValue(eventName, out var o);
            H[eventName] = Delegate.Combine(o, handler);
        }
        public void DetachEventHandler(string eventName, Delegate handler)
        {
            eventName = Ev(eventName);
            if (H.TryGetValue(eventName, out var o)) H[eventName] = Delegate.Remove(o, handler);
        }
        /// <summary>
        /// Calls only this node's own handlers, the typed event and those attached by name. Unlike
        /// a browser's event dispatch, nothing bubbles to ancestors, no default action runs and no
        /// page script runs.
        /// </summary>
        public void FireEvent(string eventName)
        {
            eventName = Ev(eventName);
            NodeEventHandler e = null;
            switch (eventName)
            {
                case "click": e = Click; break;
                case "dblclick": e = DoubleClick; break;
                case "keydown": e = KeyDown; break;
                case "keypress": e = KeyPress; break;
                case "keyup": e = KeyUp; break;
                case "mousedown": e = MouseDown; break;
                case "mouseenter": e = MouseEnter; break;
                case "mouseleave": case "mouseout": e = MouseLeave; break;
                case "mousemove": e = MouseMove; break;
                case "mouseover": e = MouseOver; break;
                case "mouseup": e = MouseUp; break;
                case "blur": e = OnBlur; break;
                case "focus": e = OnFocus; break;
            }
            e?.Invoke(this, new NodeEventArgs(this));
            if (H.TryGetValue(eventName, out var h)) h?.DynamicInvoke(this, EventArgs.Empty);
        }
        public INode AppendChild(INode child) => throw X;
        public INode InsertBefore(INode newChild, INode refChild) => throw X;
        public INode RemoveChild(INode child) => throw X;
        public INode ReplaceChild(INode newChild, INode oldChild) => throw X;
        public IntPtr AccessibleObject => throw X;
        public IAttributeCollection Attributes => throw X;
        public INodeList ChildNodes => throw X;
        public INode FirstChild => throw X;
        public INode LastChild => throw X;
        public string LocalName => throw X;
        public INode Next => throw X;
        public INode Parent => throw X;
        public INode Previous => throw X;
        public NodeType Type => throw X;
        public string Value { get => throw X; set => throw X; }
    }
}
