/*
 * Runs a tabbed web browser window in which each TabPage hosts its own ActiveX WebBrowser control,
 * and the per-tab state lives in a BrowserData object stored in the page's Tag. The last TabPage
 * is a placeholder with no browser: selecting it makes tab_SelectedIndexChanged create a real tab
 * through AddTab, so every loop over browsers stops before that page. Requests from the address
 * box, search box, quick links, favorites and command line all end in Go. Browser events write
 * into the matching tab's BrowserData and update the shared toolbar and status bar only when they
 * come from the selected tab. A most-recently-selected list picks the tab that gets focus when one
 * closes, and address history, search history and quick links are kept as line-based text files in
 * the working directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace BrivaTor.Forms
{
    public partial class fmZennoDorBrowser : Form
    {
        /// <summary>
        /// Start address used by the Load handler when the command line gives no Base64 address; it
        /// must be set before the form loads to have any effect, and it is ignored while it is
        /// still empty.
        /// </summary>
        public string URL;
        /// <summary>
        /// Re-entrancy guard shared by tab_SelectedIndexChanged and
        /// cmbAddress_SelectedIndexChanged. While it is true, code that changes the selected tab or
        /// the address box text programmatically does not trigger navigation or tab creation again.
        /// Callers save the old value and restore it, so nested uses do not clear it early.
        /// </summary>
        private bool tabIndexChangeFlag;
        /// <summary>
        /// Tabs in most-recently-selected order, with index 0 the current tab. GetNextPageFromStack
        /// reads it to choose which tab to show after the selected one closes. The placeholder page
        /// is also pushed here when it is selected.
        /// </summary>
        private List<TabPage> _pageStack;
        /// <summary>
        /// Rows of label and address pairs. CreateQuickLinksFile writes them to quick_links.txt
        /// only when that file does not exist yet.
        /// </summary>
        private string[,] _quickLink;

        /// <summary>
        /// The history lists and the browser tabs are not built here. They are filled in the Load
        /// handler after InitializeComponent has created the controls.
        /// </summary>
        public fmZennoDorBrowser()
        {
            URL = string.Empty;
            this._pageStack = new List<TabPage>();
            _quickLink = new string[,]{
                {"房联网","http://www.rentportal.example/PersonRent"},
{"搜房网","http://www.soufun.com"},
{"焦点房地产网","http://www.focus.cn"},
{"安居客","http://www.anjuke.com"},
{"上海热线-房产","http://house.online.sh.cn/"},
{"新浪","http://www.sina.com.cn"},
{"搜狐","http://www.sohu.com"},
{"网易","http://www.163.com"},
{"腾讯","http://www.qq.com"}};

            InitializeComponent();
        }

        /// <summary>
        /// Separators for splitting the text files into lines. Splitting on CR and LF separately
        /// leaves empty pieces between a CR and its LF, and every reader skips those.
        /// </summary>
        static char[] CRLF = new char[] { '\r', '\n' };
        static char[] TRIM_CHARS = new char[] { ' ', '\t', '\r', '\n' };
        /// <summary>
        /// Used both as the address of a new tab and as the tab caption that AddTab looks for when
        /// it reuses an idle trailing tab.
        /// </summary>
        const string BLANK_URL = "about:blank";
        /// <summary>
        /// Appended to the page title in the window caption.
        /// </summary>
        const string APP_TITLE = "房联网-浏览器";
        private void btnGo_Click(object sender, EventArgs e)
        {
            Go(cmbAddress.Text);
        }

        /// <summary>
        /// The placeholder page carries no BrowserData, so this is only meaningful while a real tab
        /// is selected.
        /// </summary>
        private AxSHDocVw.AxWebBrowser CurrentBrowser
        {
            get
            {
                return ((BrowserData)CurrentTab.Tag).Browser;
            }
        }

        /// <summary>
        /// Creates a first tab on demand, which is how the first Go after the Load handler clears
        /// all pages gets a browser to navigate.
        /// </summary>
        private TabPage CurrentTab
        {
            get
            {
                if (tab.SelectedTab == null)
                {
                    AddTab();
                }
                return tab.SelectedTab;
            }
        }

        /// <summary>
        /// Central navigation entry. It trims the address, and an empty result does nothing.
        /// Otherwise it marks the selected tab as loading, mirrors the address into the address
        /// box, starts the progress bar at 10 of 100 and navigates. It then adds the address to
        /// history. The tab caption set here is later replaced by the TitleChange event.
        /// </summary>
        public void Go(string url)
        {
            url = url.Trim();
            if (url.Length > 0)
            {
                CurrentTab.Text = "正在加载...";
                CurrentTab.ToolTipText = "正在加载 " + url + "...";
                BrowserData data = (BrowserData)CurrentTab.Tag;
                // Clearing the address keeps AddTab from treating this tab as an idle blank tab
                // while it loads. DocumentComplete fills the address in again.
                data.Address = string.Empty;
                data.IsDownloading = true;
                bool flag = tabIndexChangeFlag;
                tabIndexChangeFlag = true;               //地址框因此选中历史中的同一地址时不再 Go 一次
                cmbAddress.Text = url;
                tabIndexChangeFlag = flag;
                data.Browser.Focus();
                // Pumps pending window messages so the caption, address box and focus changes are
                // painted before the navigation call.
                Application.DoEvents();
                // Uses the same 10 of 100 values that BrowserData starts with, so a new tab and a
                // fresh navigation show the same initial progress.
                ShowProgress(100, 10);
                data.Browser.Navigate(url);
                InsertHistory(url);
            }
        }

        /// <summary>
        /// Clamps the value into 0..max and shows the bar only while the selected tab is
        /// downloading and has not reached max. For example, max 100 and value 150 give a bar value
        /// of 100 and hide the bar, and max 0 with value 0 also hides it.
        /// </summary>
        private void ShowProgress(int max, int val)
        {
            this.progressState.Minimum = 0;
            this.progressState.Maximum = max;
            this.progressState.Value = Math.Max(this.progressState.Minimum, Math.Min(val, this.progressState.Maximum));

            this.progressState.Visible = (((BrowserData)CurrentTab.Tag).IsDownloading) && val < max;
        }

        /// <summary>
        /// Adds an address to the top of the address history unless an entry differing only in
        /// letter case already exists. An existing entry is not moved, and the file is rewritten
        /// only when something was added.
        /// </summary>
        private void InsertHistory(string url)
        {
            bool found = false;
            foreach (string oldurl in cmbAddress.Items)
            {
                if (string.Compare(oldurl, url, true) == 0)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                cmbAddress.Items.Insert(0, url);
                SaveHistory();
            }
        }

        /// <summary>
        /// Same as InsertHistory for the search box, but the comparison is case-sensitive, so
        /// keywords that differ only in case become separate entries.
        /// </summary>
        private void InsertSearchHistory(string keyword)
        {
            bool found = false;
            foreach (string oldkeyword in cmbSearch.Items)
            {
                if (oldkeyword == keyword)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                cmbSearch.Items.Insert(0, keyword);
                SaveSearchHistory();
            }
        }

        /// <summary>
        /// Rewrites history.txt in full, one entry per line, in the system default ANSI encoding.
        /// LoadHistory reads it back with the same encoding.
        /// </summary>
        private void SaveHistory()
        {
            StringBuilder sb = new StringBuilder();
            foreach (string url in cmbAddress.Items)
            {
                sb.Append(url).Append(Environment.NewLine);
            }
            WriteFile("history.txt", Encoding.Default.GetBytes(sb.ToString()));
        }

        private void SaveSearchHistory()
        {
            StringBuilder sb = new StringBuilder();
            foreach (string keyword in cmbSearch.Items)
            {
                sb.Append(keyword).Append(Environment.NewLine);
            }
            WriteFile("search_history.txt", Encoding.Default.GetBytes(sb.ToString()));
        }



        private void webBrowser_FileDownload(object sender, EventArgs e)
        {
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 收藏AToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The two fixed entries stay at indexes 0 and 1. The separator added here becomes index 2,
        /// which is where ClearMenuItems starts removing on the next opening, so the menu does not
        /// grow on repeated openings.
        /// </summary>
        private void LoadMenuItems()
        {
            favoritesMenu.DropDownItems.Add("-");
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            // Mono 在 Linux 上没有收藏夹路径，取 Windows 的默认位置（用户目录下的 Favorites）；还没有收藏夹时没有可列的
            if (path.Length == 0) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Favorites");
            // With no favorites folder, only the separator follows the two fixed entries.
            if (!Directory.Exists(path)) return;
            ProcessDir(favoritesMenu.DropDownItems, path);
        }

        /// <summary>
        /// Mirrors a favorites folder into menu items. Subfolders come first as submenus filled
        /// recursively, then each file becomes a clickable entry whose Tag holds the file path for
        /// mi_Click. Captions are cut to 60 bytes so deep or long names do not widen the menu.
        /// </summary>
        private void ProcessDir(ToolStripItemCollection menu, string path)
        {
            foreach (string dir in Directory.GetDirectories(path))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(CutString(Path.GetFileName(dir), 60));
                item.Image = imageList.Images[0];
                menu.Add(item);
                ProcessDir(item.DropDownItems, dir);
            }
            foreach (string file in Directory.GetFiles(path))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(CutString(Path.GetFileNameWithoutExtension(file), 60));
                item.Click += mi_Click;
                item.Tag = file;
                item.Image = imageList.Images[1];
                menu.Add(item);
            }
        }

        /// <summary>
        /// Shortens a string to fit a byte budget in the default encoding. A string whose byte
        /// count is below the limit is returned as is. Otherwise the first byteCount - 3 bytes are
        /// decoded and "..." is appended. For example, a 25-character ASCII string with byteCount
        /// 20 keeps 17 characters plus "...". When the cut splits a multi-byte character, the last
        /// decoded character will not match the original at that position and is dropped.
        /// </summary>
        private string CutString(string s, int byteCount)
        {
            if (Encoding.Default.GetByteCount(s) < byteCount)
            {
                return s;
            }
            byte[] buf = Encoding.Default.GetBytes(s);
            string s1 = Encoding.Default.GetString(buf, 0, byteCount - 3);
            char c = s1[s1.Length - 1];
            char ss = s[s1.Length - 1];
            if (c != ss)
            {
                return s1.Substring(0, s1.Length - 1) + "...";
            }
            return s1 + "...";
        }

        /// <summary>
        /// Opens an Internet-shortcut style favorite file and navigates to the text after the first
        /// "URL=" up to the next CR or LF, or to the end of the file. For example, content
        /// "URL=abc\r\n" yields "abc". A file without "URL=" is ignored.
        /// </summary>
        private void mi_Click(object sender, EventArgs e)
        {
            string path = (((ToolStripMenuItem)(sender)).Tag).ToString();
            string content = Encoding.Default.GetString(ReadFile(path));
            int index = content.IndexOf("URL=");
            if (index >= 0)
            {
                string url = string.Empty;
                index += 4;
                int index2 = content.IndexOfAny(CRLF, index);
                if (index2 >= index)
                {
                    url = content.Substring(index, index2 - index);
                }
                else
                {
                    url = content.Substring(index);
                }
                Go(url);
            }
        }

        /// <summary>
        /// Keeps the first two fixed entries, which are add-to-favorites and organize-favorites.
        /// </summary>
        private void ClearMenuItems()
        {
            while (favoritesMenu.DropDownItems.Count > 2)
            {
                favoritesMenu.DropDownItems.RemoveAt(2);
            }
        }


        /// <summary>
        /// FileMode.Create truncates an existing file, so each save replaces the whole file.
        /// </summary>
        public static void WriteFile(string fileName, byte[] content)
        {
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            try
            {
                fs.Write(content, 0, content.Length);
            }
            finally
            {
                fs.Close();
            }
        }

        public static void WriteFile(string fileName, byte[] content, int offset, int count)
        {
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            try
            {
                fs.Write(content, offset, count);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// FileShare.ReadWrite lets the file be read while another handle has it open for writing.
        /// A missing file throws, and the history loaders catch that.
        /// </summary>
        public static byte[] ReadFile(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                int len = (int)fs.Length;
                byte[] content = new byte[len];
                fs.Read(content, 0, len);
                return content;
            }
            finally
            {
                fs.Close();
            }
        }

        private void 添加到收藏夹AToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void cmbAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Go(cmbAddress.Text);
            }
        }

        /// <summary>
        /// Navigates when the user picks a history entry. The guard skips changes made by Go
        /// itself, and index -1 means the text was edited rather than an item being chosen.
        /// </summary>
        private void cmbAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabIndexChangeFlag)
            {
                return;
            }
            if (cmbAddress.SelectedIndex < 0)
            {
                return;
            }
            Go(cmbAddress.Text);
        }

        /// <summary>
        /// Turns the progress bar on at once. DocumentComplete clears IsDownloading and hides it
        /// again when the page finishes.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            BrowserData data = ((BrowserData)CurrentTab.Tag);
            data.IsDownloading = true;
            this.progressState.Visible = true;
            data.Browser.GoBack();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            BrowserData data = ((BrowserData)CurrentTab.Tag);
            data.IsDownloading = true;
            this.progressState.Visible = true;
            data.Browser.GoForward();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BrowserData data = ((BrowserData)CurrentTab.Tag);
            data.IsDownloading = true;
            this.progressState.Visible = true;
            data.Browser.Refresh();
        }

        /// <summary>
        /// Builds the first tab only after the histories are loaded. Clearing the designer's pages
        /// means the first Go goes through CurrentTab, which calls AddTab to create the first
        /// browser tab and its placeholder.
        /// </summary>
        private void fmZennoDorBrowser_Load(object sender, EventArgs e)
        {
            toolStrip1.Location = new System.Drawing.Point(0, 24);

            LoadHistory();
            LoadSearchHistory();
            tab.TabPages.Clear();

            // The start address is chosen in this order: a Base64 first command-line argument
            // decoded with the default encoding, then the URL field, then the built-in home page.
            string[] args = Environment.GetCommandLineArgs();
            byte[] arg = null;
            try { if (args.Length > 1) arg = Convert.FromBase64String(args[1]); }
            catch (FormatException) { }   // 不是 Base64 的参数（例如宿主进程自己的参数）不是给浏览器的地址
            if (arg != null)
            {
                string url = Encoding.Default.GetString(arg);
                this.Go(url);
                return;
            }

            if (URL != string.Empty)
            {
                this.Go(URL);
                return;
            }

            Go("http://www.rentportal.example/PersonRent");
        }

        /// <summary>
        /// A missing or unreadable file leaves the list as it is. The empty pieces from splitting
        /// CR LF pairs are skipped by the length check.
        /// </summary>
        private void LoadHistory()
        {
            string content = null;
            try
            {
                content = Encoding.Default.GetString(ReadFile("history.txt"));
            }
            catch
            {
            }
            if (content != null)
            {
                string[] urls = content.Split(CRLF);
                foreach (string url in urls)
                {
                    string s = url.Trim();
                    if (s.Length > 0)
                    {
                        cmbAddress.Items.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike LoadHistory, it clears the list first, so calling it again does not duplicate
        /// keywords.
        /// </summary>
        private void LoadSearchHistory()
        {
            cmbSearch.Items.Clear();
            string content = null;
            try
            {
                content = Encoding.Default.GetString(ReadFile("search_history.txt"));
            }
            catch
            {
            }
            if (content != null)
            {
                string[] keywords = content.Split(CRLF);
                foreach (string keyword in keywords)
                {
                    string s = keyword.Trim();
                    if (s.Length > 0)
                    {
                        cmbSearch.Items.Add(s);
                    }
                }
            }
        }

        private void 设置SToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void webBrowser_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
        {
            BrowserData data = GetBrowserDataByBrowser(sender as AxSHDocVw.AxWebBrowser);
            if (data == null) return;                    //已关闭的标签页的浏览器
            // 1 and 2 are the WebBrowser command ids for forward and back. Each tab stores its
            // state so tab switches can restore the button states; only the selected tab's state
            // reaches the shared buttons.
            bool isCurrent = CurrentBrowser == (sender as AxSHDocVw.AxWebBrowser);
            if (e.command == 1)
            {
                data.NextEnabled = e.enable;
                if (isCurrent) btnNext.Enabled = e.enable;
                return;
            };
            if (e.command == 2)
            {
                data.PrevEnabled = e.enable;
                if (isCurrent) btnPrev.Enabled = e.enable;
            }
        }

        /// <summary>
        /// Iterates all pages except the last, because the placeholder has no BrowserData. It
        /// returns null for a browser whose tab has already been removed.
        /// </summary>
        private BrowserData GetBrowserDataByBrowser(AxSHDocVw.AxWebBrowser webBrowser)
        {
            for (int i = 0; i < tab.TabPages.Count - 1; i++)
            {
                BrowserData data = tab.TabPages[i].Tag as BrowserData;
                if (data.Browser == webBrowser)
                {
                    return data;
                }
            }
            return null;
        }

        private TabPage GetTabPageByBrowser(AxSHDocVw.AxWebBrowser webBrowser)
        {
            for (int i = 0; i < tab.TabPages.Count - 1; i++)
            {
                BrowserData data = tab.TabPages[i].Tag as BrowserData;
                if (data.Browser == webBrowser)
                {
                    return tab.TabPages[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Opens a new tab and hands its browser's automation object back through ppDisp, so a
        /// page's pop-up loads in that tab instead of a separate window.
        /// </summary>
        private void webBrowser_NewWindow3(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow3Event e)
        {
            AddTab();
            e.ppDisp = CurrentBrowser.Application;
        }

        /// <summary>
        /// Every tab keeps its own status text so tab_SelectedIndexChanged can restore it. Only the
        /// selected tab writes to the status bar.
        /// </summary>
        private void webBrowser_StatusTextChange(object sender, AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEvent e)
        {
            TabPage tabPage = GetTabPageByBrowser(sender as AxSHDocVw.AxWebBrowser);
            if (tabPage == null) return;                 //已关闭的标签页的浏览器
            BrowserData data = tabPage.Tag as BrowserData;
            data.Status = e.text;
            if (CurrentBrowser == (sender as AxSHDocVw.AxWebBrowser))
            {
                addressState.Text = e.text;
            }
        }

        /// <summary>
        /// Stores the full title for the tooltip and window caption, and cuts the tab caption to 20
        /// bytes with CutString.
        /// </summary>
        private void webBrowser_TitleChange(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
        {
            TabPage tabPage = GetTabPageByBrowser(sender as AxSHDocVw.AxWebBrowser);
            if (tabPage == null) return;                 //已关闭的标签页的浏览器
            BrowserData data = tabPage.Tag as BrowserData;
            data.Title = e.text;
            if (CurrentBrowser == (sender as AxSHDocVw.AxWebBrowser))
            {
                this.Text = e.text + " - " + APP_TITLE;
            }
            tabPage.Text = CutString(e.text, 20);
            tabPage.ToolTipText = e.text;
        }

        /// <summary>
        /// Records the final address, which may differ from the requested one after redirects, and
        /// ends the tab's download state. For the selected tab it also syncs the address box, hides
        /// the progress bar and sets the window caption.
        /// </summary>
        private void webBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            TabPage tabPage = GetTabPageByBrowser(sender as AxSHDocVw.AxWebBrowser);
            if (tabPage == null) return;                 //已关闭的标签页的浏览器
            BrowserData data = tabPage.Tag as BrowserData;
            data.Address = (sender as AxSHDocVw.AxWebBrowser).LocationURL;
            data.IsDownloading = false;

            string head = string.Empty;
            if (!string.IsNullOrEmpty(head))
            {
                data.Title = head;
                tabPage.Text = CutString(data.Title, 20);
            }
            if (CurrentBrowser == (sender as AxSHDocVw.AxWebBrowser))
            {
                cmbAddress.Text = CurrentBrowser.LocationURL;
                progressState.Visible = false;
                this.Text = data.Title;
            }
        }

        /// <summary>
        /// Opens the system Internet Options dialog through rundll32. Any failure to start it is
        /// ignored.
        /// </summary>
        private void internet选项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Rundll32.exe", "shell32.dll,Control_RunDLL InetCpl.cpl,,0");
            }
            catch
            {
            }
        }

        #region AxWebBrowser Event

        private void webBrowser_DownloadComplete(object sender, EventArgs e)
        {
        }
        #endregion

        #region Tab Control

        /// <summary>
        /// Reuses the lowest tab of a trailing run, just before the placeholder, whose caption is
        /// "about:blank" and whose address is set. The scan stops at the first tab that does not
        /// match. Otherwise it creates a new tab with its own browser and BrowserData. The tab is
        /// selected in both cases, which runs tab_SelectedIndexChanged unless the caller has set
        /// the guard.
        /// </summary>
        private TabPage AddTab()
        {
            TabPage emptyTab = null;
            for (int i = tab.TabPages.Count - 2; i >= 0; i--)
            {
                TabPage tp = tab.TabPages[i];
                if (tp.Text != BLANK_URL
                     || string.IsNullOrEmpty(((BrowserData)tp.Tag).Address))
                {
                    break;
                }
                emptyTab = tp;
            }
            if (emptyTab == null)
            {
                emptyTab = new TabPage();
                // Image 1 of the image list is the page icon. Image 0 is the folder icon used by
                // the favorites menu.
                emptyTab.ImageIndex = 1;
                AxSHDocVw.AxWebBrowser webBrowser = new AxSHDocVw.AxWebBrowser();
                webBrowser.Dock = DockStyle.Fill;
                webBrowser.PrivacyImpactedStateChange += webBrowser_PrivacyImpactedStateChange;
                webBrowser.ProgressChange += webBrowser_ProgressChange;
                webBrowser.SetSecureLockIcon += webBrowser_SetSecureLockIcon;
                webBrowser.WindowClosing += webBrowser_WindowClosing;
                webBrowser.StatusTextChange += webBrowser_StatusTextChange;
                webBrowser.DownloadComplete += webBrowser_DownloadComplete;
                webBrowser.CommandStateChange += webBrowser_CommandStateChange;
                webBrowser.TitleChange += webBrowser_TitleChange;
                webBrowser.DocumentComplete += webBrowser_DocumentComplete;
                webBrowser.DownloadBegin += webBrowser_DownloadBegin;
                webBrowser.BeforeNavigate2 += webBrowser_BeforeNavigate2;
                // If subscribing to NewWindow3 fails, the tab still works, but pop-ups are no
                // longer redirected into new tabs.
                try
                {
                    webBrowser.NewWindow3 += webBrowser_NewWindow3;
                }
                catch
                {
                }
                emptyTab.Tag = new BrowserData(webBrowser, false, false);
                emptyTab.Controls.Add(webBrowser);
                // The first real tab is added together with the placeholder page that must always
                // stay last.
                if (tab.TabPages.Count < 1)
                {
                    // Mono 在加入第一页时就引发 SelectedIndexChanged，那时还没有占位页，会被当成占位页再开一页
                    bool flag = tabIndexChangeFlag;
                    tabIndexChangeFlag = true;
                    tab.TabPages.Add(emptyTab);
                    tab.TabPages.Add(new TabPage());
                    tabIndexChangeFlag = flag;
                }
                else
                {
                    // Inserting before the last index keeps the placeholder at the end.
                    tab.TabPages.Insert(tab.TabPages.Count - 1, emptyTab);
                }
            }
            //设置为当前tab
            tab.SelectedTab = emptyTab;
            return emptyTab;
        }

        private void webBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            BrowserData data = GetBrowserDataByBrowser(sender as AxSHDocVw.AxWebBrowser);
            data.IsDownloading = true;
        }

        private void webBrowser_SetSecureLockIcon(object sender, AxSHDocVw.DWebBrowserEvents2_SetSecureLockIconEvent e)
        {
        }

        /// <summary>
        /// The values are stored per tab so tab_SelectedIndexChanged can decide whether to show the
        /// bar when the user switches back.
        /// </summary>
        private void webBrowser_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
        {
            TabPage tabPage = GetTabPageByBrowser(sender as AxSHDocVw.AxWebBrowser);
            if (tabPage == null) return;                 //已关闭的标签页的浏览器
            BrowserData data = tabPage.Tag as BrowserData;
            data.ProgressMax = e.progressMax;
            data.ProgressValue = e.progress;
            if (CurrentBrowser == (sender as AxSHDocVw.AxWebBrowser))
            {
                ShowProgress(e.progressMax, e.progress);
            }
        }

        private void webBrowser_PrivacyImpactedStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_PrivacyImpactedStateChangeEvent e)
        {
        }

        /// <summary>
        /// Handles a page closing its own window. The next tab is selected before removal so the
        /// selection does not fall onto the placeholder. If only the placeholder is left, a fresh
        /// blank tab is opened.
        /// </summary>
        private void webBrowser_WindowClosing(object sender, AxSHDocVw.DWebBrowserEvents2_WindowClosingEvent e)
        {
            TabPage tabPage = GetTabPageByBrowser(sender as AxSHDocVw.AxWebBrowser);
            if (tabPage != null)
            {
                tab.SelectedTab = GetNextPageFromStack(tabPage);
                RemoveFromPageStack(tabPage);
                tab.TabPages.Remove(tabPage);
                this.BeginInvoke(new MethodInvoker(tabPage.Dispose));   //浏览器的事件处理完后释放标签页及其浏览器
                if (tab.TabPages.Count < 2)
                {
                    AddTab();
                    Go(BLANK_URL);
                }
            }
        }

        /// <summary>
        /// Returns the tab selected just before the given one. For example, with stack [C, A, B]
        /// and C closing, it returns A. If the page is not in the stack or is the oldest entry, it
        /// returns the first tab.
        /// </summary>
        private TabPage GetNextPageFromStack(TabPage page)
        {
            int i = _pageStack.IndexOf(page);
            if (i >= 0 && i + 1 < _pageStack.Count)
            {
                return _pageStack[i + 1];
            }
            return tab.TabPages[0];
        }

        private void webBrowser_DownloadBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selecting the placeholder creates a real tab and navigates it to a blank page. AddTab's
        /// own selection change re-enters this handler and returns at once because of the guard.
        /// Otherwise the shared back and forward buttons, caption, address box, status text and
        /// progress bar are restored from the selected tab's BrowserData. Exceptions from either
        /// step are ignored, and the selected tab is then moved to the top of the page stack.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabIndexChangeFlag)
            {
                return;
            }
            tabIndexChangeFlag = true;
            try
            {
                if (tab.SelectedIndex == tab.TabPages.Count - 1)
                {
                    AddTab();
                    Go(BLANK_URL);
                }
            }
            catch
            {
            }
            try
            {
                // When the placeholder is still selected here, the favorites button is disabled
                // because there is no current address to act on.
                if (tab.SelectedIndex == tab.TabPages.Count - 1)
                {
                    favoritesMenu.Enabled = false;
                    progressState.Visible = false;
                }
                else
                {
                    favoritesMenu.Enabled = true;

                    BrowserData data = ((BrowserData)tab.SelectedTab.Tag);
                    btnNext.Enabled = data.NextEnabled;
                    btnPrev.Enabled = data.PrevEnabled;
                    this.Text = data.Title + " - " + APP_TITLE;
                    if (!string.IsNullOrEmpty(data.Address))
                    {
                        cmbAddress.Text = data.Address;
                    }
                    else
                    {
                        cmbAddress.Text = string.Empty;
                    }
                    addressState.Text = data.Status;
                    // Uses the same visibility rule as ShowProgress, applied to the tab's stored
                    // values.
                    if (data.IsDownloading && data.ProgressValue < data.ProgressMax)
                    {
                        progressState.Visible = true;
                    }
                    else
                    {
                        progressState.Visible = false;
                    }
                }
                CurrentBrowser.Select();
                CurrentBrowser.Focus();
                Application.DoEvents();
            }
            catch
            {
            }
            AddToPageStackTop(tab.SelectedTab);
            tabIndexChangeFlag = false;
        }

        /// <summary>
        /// Move-to-front, so a tab appears in the stack at most once.
        /// </summary>
        private void AddToPageStackTop(TabPage page)
        {
            RemoveFromPageStack(page);
            _pageStack.Insert(0, page);
        }

        private void RemoveFromPageStack(TabPage page)
        {
            int i = _pageStack.IndexOf(page);
            if (i >= 0)
            {
                _pageStack.RemoveAt(i);
            }
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the selected tab but keeps at least one real tab. If the placeholder is selected
        /// and it is the only page, a blank tab is created. If the placeholder is selected and
        /// other tabs exist, the last real tab is selected and blanked, and the rules below then
        /// apply to it. With more than one real tab, the tab is stopped, blanked, replaced in the
        /// selection from the page stack, removed and disposed at once. With only one real tab,
        /// that tab is reset to the blank page instead of being closed.
        /// </summary>
        private void DoCloseCmd()
        {
            if (tab.SelectedIndex == tab.TabPages.Count - 1)
            {
                if (tab.TabPages.Count < 2)
                {
                    AddTab();
                    Go(BLANK_URL);
                    return;
                }
                else
                {
                    tab.SelectedIndex = tab.TabPages.Count - 2;
                    Go(BLANK_URL);
                }
            }
            if (tab.TabPages.Count > 2)
            {
                TabPage tabPage = tab.TabPages[tab.SelectedIndex];
                ((BrowserData)tabPage.Tag).Browser.Stop();
                ((BrowserData)tabPage.Tag).Browser.Navigate(BLANK_URL);
                tab.SelectedTab = GetNextPageFromStack(tabPage);
                RemoveFromPageStack(tabPage);
                tab.TabPages.Remove(tabPage);
                tabPage.Dispose();                       //释放标签页及其浏览器
            }
            else
            {
                tab.SelectedIndex = 0;
                Go(BLANK_URL);
            }
            // Forces a collection so the disposed browser controls are finalized promptly.
            GC.Collect();
        }

        private void fmZennoDorBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Selects the tab under the mouse so the menu commands act on it. The menu is cancelled
        /// when the click is not on a real tab's header, such as the placeholder or the empty strip
        /// area.
        /// </summary>
        private void popupMenu_Opening(object sender, CancelEventArgs e)
        {
            Point p = tab.PointToClient(Control.MousePosition);
            for (int i = 0; i < tab.TabPages.Count - 1; i++)
            {
                if (tab.GetTabRect(i).Contains(p))
                {
                    tab.SelectedTab = tab.TabPages[i];
                    return;
                }
            }
            e.Cancel = true;
        }

        private void 关闭CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoCloseCmd();
        }

        private void cmbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchGoogle();
            }
        }

        private void googleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchGoogle();
        }

        private void SearchGoogle()
        {
            Search("http://www.google.cn/", "search?q=");
        }

        /// <summary>
        /// An empty keyword just opens the engine's home address without touching history.
        /// Otherwise the keyword's default-encoding bytes are URL-encoded and appended after the
        /// query prefix. For example, "a b" becomes "a+b".
        /// </summary>
        private void Search(string url, string prefix)
        {
            string keyword = cmbSearch.Text.Trim();
            if (keyword.Length < 1)
            {
                Go(url);
                return;
            }
            InsertSearchHistory(keyword);
            Go(url + prefix + HttpUtility.UrlEncode(Encoding.Default.GetBytes(keyword)));
        }

        private void 百度BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchBaidu();
        }

        private void SearchBaidu()
        {
            Search("http://www.baidu.com/", "s?wd=");
        }

        private void fmZennoDorBrowser_SizeChanged(object sender, EventArgs e)
        {
        }

        private void httpblogcsdnnetAppFrameworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Go("http://blog.example/author");
        }

        private void btnSearch_ButtonClick(object sender, EventArgs e)
        {
            SearchGoogle();
        }

        /// <summary>
        /// Clears the address history and saves it, which leaves an empty history.txt. Answering No
        /// leaves everything unchanged.
        /// </summary>
        private void 清除历史记录CToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "确定要清空历史记录吗?",
                "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            cmbAddress.Items.Clear();
            cmbAddress.Text = string.Empty;
            SaveHistory();
        }

        private void 清除历史记录CToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "确定要清空历史记录吗?",
                "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            cmbSearch.Items.Clear();
            cmbSearch.Text = string.Empty;
            SaveSearchHistory();
        }

        /// <summary>
        /// Picking a search history entry runs the default search at once.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchGoogle();
        }

        /// <summary>
        /// GetUpperBound(0) is the last row index, so all 9 rows are written, from 0 to 8, as lines
        /// of the form label|address.
        /// </summary>
        private void CreateQuickLinksFile()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i <= _quickLink.GetUpperBound(0); i++)
            {
                sb = sb.Append(_quickLink[i, 0]).Append("|")
                    .Append(_quickLink[i, 1]).Append(Environment.NewLine);
            }
            WriteFile("quick_links.txt", Encoding.Default.GetBytes(sb.ToString()));
        }

        /// <summary>
        /// Rebuilt on every drop-down opening, so edits to quick_links.txt take effect without a
        /// restart. Index 0, the clear-history item, is kept. Each non-empty line is split on '|',
        /// only the first two parts are used, and a line with an empty label or address after
        /// trimming is skipped.
        /// </summary>
        private void LoadQuickLinks()
        {
            ToolStripItemCollection items = btnGo.DropDownItems;
            while (items.Count > 1)
            {
                items.RemoveAt(1);
            }
            items.Add("-");
            if (!File.Exists("quick_links.txt"))
            {
                CreateQuickLinksFile();
            }
            if (File.Exists("quick_links.txt"))
            {
                string content = Encoding.Default.GetString(ReadFile("quick_links.txt"));
                string[] links = content.Split(CRLF);
                string trimedLink;
                string[] linkParts;
                string label, url;
                foreach (string link in links)
                {
                    trimedLink = link.Trim(TRIM_CHARS);
                    if (trimedLink.Length > 0)
                    {
                        linkParts = link.Split('|');
                        if (linkParts.Length >= 2)
                        {
                            label = linkParts[0].Trim(TRIM_CHARS);
                            url = linkParts[1].Trim(TRIM_CHARS);
                            if (label.Length > 0 && url.Length > 0)
                            {
                                items.Add(label, imageList.Images[1], quickLinkClick).Tag = url;
                            }
                        }
                    }
                }
            }
        }

        private void quickLinkClick(object sender, EventArgs e)
        {
            Go(((ToolStripMenuItem)sender).Tag.ToString());
        }

        private void btnGo_DropDownOpening(object sender, EventArgs e)
        {
            LoadQuickLinks();
        }

        /// <summary>
        /// Removes tabs from the front while more than two pages exist. This leaves the last real
        /// tab plus the placeholder, and that tab is then selected and reset to the blank page.
        /// </summary>
        private void 关闭所有窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "确定要关闭所有窗口吗?",
                 "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            while (tab.TabPages.Count > 2)
            {
                TabPage tabPage = tab.TabPages[0];
                ((BrowserData)tabPage.Tag).Browser.Stop();
                ((BrowserData)tabPage.Tag).Browser.Navigate(BLANK_URL);
                RemoveFromPageStack(tabPage);
                tab.TabPages.RemoveAt(0);
                tabPage.Dispose();                       //释放标签页及其浏览器
            }
            GC.Collect();
            if (tab.TabPages.Count == 2)
            {
                tab.SelectedIndex = 0;
                Go(BLANK_URL);
            }
        }

        /// <summary>
        /// The shell's organize-favorites dialog is opened through the ShellUIHelper COM object.
        /// Failures are ignored.
        /// </summary>
        private void 整理收藏夹OToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                var i = new SHDocVw.ShellUIHelper();
                object o = null;
                i.ShowBrowserUI("OrganizeFavorites", ref o);
            }
            catch
            {
            }
        }

        private void 刷新RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnRefresh.PerformClick();
        }

        /// <summary>
        /// Starts another instance of the running executable.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Assembly.GetEntryAssembly().Location);
        }

        private void tab_DoubleClick(object sender, EventArgs e)
        {
            DoCloseCmd();
        }

        /// <summary>
        /// Clearing IsDownloading first makes the next ShowProgress call hide the bar, even if
        /// progress events still arrive.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            BrowserData data = ((BrowserData)CurrentTab.Tag);
            data.IsDownloading = false;
            data.Browser.Stop();
        }

        /// <summary>
        /// Accepts only non-empty text drags, as a copy, and shows the resulting effect name in the
        /// status label.
        /// </summary>
        private void toolStrip1_DragOver(object sender, DragEventArgs e)
        {
            string s = e.Data.GetData(DataFormats.Text) as string;
            if (s == null || s.Length < 1)
            {
                e.Effect = DragDropEffects.None;
                addressState.Text = "None";
                return;
            }
            e.Effect = DragDropEffects.Copy;
            addressState.Text = "Copy";
        }

        /// <summary>
        /// The drop point is converted to tool strip coordinates because the combo boxes' Bounds
        /// are relative to the strip. Text dropped on the search box or the address box only fills
        /// that box and does not navigate. A drop anywhere else is ignored.
        /// </summary>
        private void toolStrip1_DragDrop(object sender, DragEventArgs e)
        {
            this.BringToFront();
            string s = e.Data.GetData(DataFormats.Text) as string;
            if (s == null || s.Length < 1)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Copy;
            Point CP = toolStrip1.PointToClient(new Point(e.X, e.Y));
            Rectangle cmbSearchRect = this.cmbSearch.Bounds;
            if (cmbSearchRect.Contains(CP))
            {
                cmbSearch.Text = s;
                return;
            }
            Rectangle cmbAddressRect = this.cmbAddress.Bounds;
            if (cmbAddressRect.Contains(CP))
            {
                cmbAddress.Text = s;
            }
        }

        private void btnClose_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void mClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Go("http://www.rentportal.example/PersonRent");
        }

        private void fmZennoDorBrowser_Shown(object sender, EventArgs e)
        {
        }

        private void mCloseThis_Click(object sender, EventArgs e)
        {
            DoCloseCmd();
        }

        /// <summary>
        /// Adds the selected tab's current address to the shell favorites, using the tab's tooltip,
        /// which holds the full page title, as the suggested name. Failures are ignored.
        /// </summary>
        private void 添加到收藏夹AToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                var i = new SHDocVw.ShellUIHelper();
                object o = tab.SelectedTab.ToolTipText;
                i.AddFavorite(CurrentBrowser.LocationURL, ref o);
            }
            catch
            {
            }
        }

        private void 整理收藏夹OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var i = new SHDocVw.ShellUIHelper();
                object o = null;
                i.ShowBrowserUI("OrganizeFavorites", ref o);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the favorites menu from disk on each opening, so folder changes show up at
        /// once.
        /// </summary>
        private void favoritesMenu_DropDownOpening(object sender, EventArgs e)
        {
            ClearMenuItems();
            LoadMenuItems();
        }

        private void fmZennoDorBrowser_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Per-tab state that lets a single set of toolbar and status controls show whichever tab
        /// is selected. ProgressMax and ProgressValue start at 100 and 10, the same values Go
        /// passes to ShowProgress.
        /// </summary>
        private class BrowserData
        {
            public AxSHDocVw.AxWebBrowser Browser;
            public bool PrevEnabled;
            public bool NextEnabled;
            public bool IsDownloading;
            public string Status = string.Empty;
            public string Title = string.Empty;
            /// <summary>
            /// Empty while a navigation started by Go is in progress. AddTab depends on this to
            /// avoid reusing a loading tab.
            /// </summary>
            public string Address = string.Empty;
            public int ProgressMax = 100;
            public int ProgressValue = 10;

            public BrowserData(AxSHDocVw.AxWebBrowser browser, bool prevEnabled, bool nextEnabled)
            {
                Browser = browser;
                PrevEnabled = prevEnabled;
                NextEnabled = nextEnabled;
            }
        }
    }
}
