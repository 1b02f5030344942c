// 替代品：Internet Explorer 的 ActiveX 浏览器控件（AxSHDocVw.AxWebBrowser，SHDocVw.dll 的 ActiveX 包装）。
// 这里没有 COM 与 IE，它不下载、不显示网页：只记下地址、维护自己的前进/后退历史，
// 并按真控件的顺序引发浏览器画面使用的事件；控件上以文字画出它持有的地址。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : Control
    {
        private readonly List<string> _history = new List<string>();
        private int _pos = -1;
        private string _pendingUrl;
        private int _pendingPos;     // 载入完成后历史所处的位置；-1 表示新地址，追加到当前位置之后
        private readonly Timer _loader = new Timer();

        public AxWebBrowser()
        {
            LocationURL = string.Empty;
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
            // 真控件在消息循环里异步完成载入，这里也在下一轮消息时完成
            _loader.Interval = 30;
            _loader.Tick += delegate { _loader.Stop(); Complete(); };
        }

        public string LocationURL { get; private set; }

        /// <summary>自动化对象；交给 NewWindow3 的 ppDisp，新窗口就在这个控件里打开。</summary>
        public object Application { get { return this; } }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
        /// <summary>
        /// IE raises this when a page's privacy state changes; this stub never raises it, nor
        /// SetSecureLockIcon or WindowClosing.
        /// </summary>
        public event DWebBrowserEvents2_PrivacyImpactedStateChangeEventHandler PrivacyImpactedStateChange;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_SetSecureLockIconEventHandler SetSecureLockIcon;
        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
        public event DWebBrowserEvents2_WindowClosingEventHandler WindowClosing;
        public event EventHandler DownloadBegin;
        public event EventHandler DownloadComplete;

        public void Navigate(string URL)
        {
            if (BeforeNavigate2 != null)
            {
                DWebBrowserEvents2_BeforeNavigate2Event e = new DWebBrowserEvents2_BeforeNavigate2Event(URL);
                BeforeNavigate2(this, e);
                if (e.cancel) return;
            }
            Begin(URL, -1);
        }

        public void GoBack()
        {
            if (_pos > 0) Begin(_history[_pos - 1], _pos - 1);
        }

        public void GoForward()
        {
            if (_pos < _history.Count - 1) Begin(_history[_pos + 1], _pos + 1);
        }

        /// <summary>重新载入当前地址（隐藏 Control.Refresh）。</summary>
        public new void Refresh()
        {
            if (_pos >= 0) Begin(_history[_pos], _pos);
        }

        /// <summary>中止尚未完成的载入：地址与历史保持原样。</summary>
        public void Stop()
        {
            if (_pendingUrl == null) return;
            _loader.Stop();
            _pendingUrl = null;
            if (DownloadComplete != null) DownloadComplete(this, EventArgs.Empty);
            if (ProgressChange != null) ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(-1, 0));
            if (StatusTextChange != null) StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent("已停止"));
            Invalidate();
        }

        private void Begin(string url, int pos)
        {
            _pendingUrl = url;
            _pendingPos = pos;
            if (DownloadBegin != null) DownloadBegin(this, EventArgs.Empty);
            if (StatusTextChange != null) StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent("正在打开网页 " + url + "..."));
            if (ProgressChange != null) ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(10, 100));
            Invalidate();
            _loader.Stop();
            _loader.Start();
        }

        private void Complete()
        {
            string url = _pendingUrl;
            _pendingUrl = null;
            // 已离开窗体（标签页被关闭）的控件不再报告
            if (url == null || IsDisposed || FindForm() == null) return;
            // 新地址接在当前位置之后（丢掉前进的历史）；再次打开当前地址只是重新载入，不另记一条
            if (_pendingPos < 0 && !(_pos >= 0 && _history[_pos] == url))
            {
                _history.RemoveRange(_pos + 1, _history.Count - _pos - 1);
                _history.Add(url);
                _pos = _history.Count - 1;
            }
            else if (_pendingPos >= 0)
            {
                _pos = _pendingPos;
            }
            LocationURL = url;
            // 命令 1 = 前进，2 = 后退
            if (CommandStateChange != null)
            {
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(1, _pos < _history.Count - 1));
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(2, _pos > 0));
            }
            // 没有网页可读标题，标题就是地址（如同 IE 对没有标题的网页）
            if (TitleChange != null) TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent(url));
            if (ProgressChange != null) ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(100, 100));
            if (DownloadComplete != null) DownloadComplete(this, EventArgs.Empty);
            if (StatusTextChange != null) StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent("完成"));
            // 最后报告完成：处理者可以在这里开始下一次载入
            if (DocumentComplete != null) DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(url));
            Invalidate();
        }

        /// <summary>Ctrl+N 在新窗口打开当前网页：由 NewWindow3 决定新窗口（ppDisp）放在哪里。</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // NewWindow3 is raised only here, on Ctrl+N; the real control also raises it when a
            // page opens a new window, as with window.open or a link aimed at a new target.
            if (e.KeyData != (Keys.Control | Keys.N) || LocationURL.Length == 0 || NewWindow3 == null) return;
            DWebBrowserEvents2_NewWindow3Event ev = new DWebBrowserEvents2_NewWindow3Event(LocationURL);
            NewWindow3(this, ev);
            AxWebBrowser target = ev.ppDisp as AxWebBrowser;
            if (!ev.cancel && target != null) target.Navigate(ev.bstrUrl);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = _pendingUrl != null ? "正在打开网页 " + _pendingUrl + "..." : LocationURL;
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(8, 8, Width - 16, Height - 16), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _loader.Dispose();
            base.Dispose(disposing);
        }
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
    public delegate void DWebBrowserEvents2_NewWindow3EventHandler(object sender, DWebBrowserEvents2_NewWindow3Event e);
    public delegate void DWebBrowserEvents2_PrivacyImpactedStateChangeEventHandler(object sender, DWebBrowserEvents2_PrivacyImpactedStateChangeEvent e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_SetSecureLockIconEventHandler(object sender, DWebBrowserEvents2_SetSecureLockIconEvent e);
    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
    public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
    public delegate void DWebBrowserEvents2_WindowClosingEventHandler(object sender, DWebBrowserEvents2_WindowClosingEvent e);

    /// <summary>
    /// Only URL and cancel are carried; the real event also has pDisp, flags, targetFrameName,
    /// postData and headers.
    /// </summary>
    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object URL;
        public bool cancel;
        public DWebBrowserEvents2_BeforeNavigate2Event(string url) { URL = url; }
    }

    public class DWebBrowserEvents2_CommandStateChangeEvent
    {
        public int command;
        public bool enable;
        public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable) { this.command = command; this.enable = enable; }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object URL;
        public DWebBrowserEvents2_DocumentCompleteEvent(string url) { URL = url; }
    }

    /// <summary>
    /// The real event also carries dwFlags and bstrUrlContext, which this stub leaves out.
    /// </summary>
    public class DWebBrowserEvents2_NewWindow3Event
    {
        public object ppDisp;
        public bool cancel;
        public string bstrUrl;
        public DWebBrowserEvents2_NewWindow3Event(string url) { bstrUrl = url; }
    }

    /// <summary>
    /// Empty here; the real event carries bImpacted.
    /// </summary>
    public class DWebBrowserEvents2_PrivacyImpactedStateChangeEvent { }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress;
        public int progressMax;
        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax) { this.progress = progress; this.progressMax = progressMax; }
    }

    /// <summary>
    /// Empty here; the real event carries secureLockIcon.
    /// </summary>
    public class DWebBrowserEvents2_SetSecureLockIconEvent { }

    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_StatusTextChangeEvent(string text) { this.text = text; }
    }

    public class DWebBrowserEvents2_TitleChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_TitleChangeEvent(string text) { this.text = text; }
    }

    /// <summary>
    /// Empty here; the real event carries isChildWindow and cancel.
    /// </summary>
    public class DWebBrowserEvents2_WindowClosingEvent { }
}
