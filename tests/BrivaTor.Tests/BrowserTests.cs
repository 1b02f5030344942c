/*
 * Exercises the browser form's tabs, history, quick links and favorites by reading its private
 * controls through reflection. Each test opens the form on a loopback address and waits until the
 * status label reads 完成 before acting or asserting. The form always keeps a trailing placeholder
 * tab, so one open page means two tab pages. Navigation is driven either by Go or by clicking
 * buttons and menu items.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>浏览器画面 fmZennoDorBrowser（在 IE 浏览器控件的替代品上）。</summary>
    public class BrowserTests
    {
        /// <summary>
        /// Loopback addresses, so page loads never leave the machine.
        /// </summary>
        const string A = "http://127.0.0.1/a", B = "http://127.0.0.1/b";

        static T Field<T>(object o, string name)
        {
            // Reads a private instance field. A wrong name makes GetField return null, and the
            // test then fails with NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>等到当前标签页载入完成（状态栏显示“完成”）。</summary>
        static void Wait(fmZennoDorBrowser f)
        {
            Exception error = null;
            // Exceptions that reach Application.ThreadException during DoEvents are captured here.
            // The wait then stops early and the test fails with the exception's cause instead of
            // just timing out.
            ThreadExceptionEventHandler h = (s, e) => error = e.Exception;
            Application.ThreadException += h;
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 10 ms for up to 5 seconds, pumping messages so the form can process load
            // events.
            while (Field<ToolStripStatusLabel>(f, "addressState").Text != "完成" && error == null && sw.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Unhooks the handler before asserting so a failed wait does not leave it attached for
            // later tests.
            Application.ThreadException -= h;
            Assert.Null(error);
            // Repeated so a timeout without any exception still fails clearly.
            Assert.Equal("完成", Field<ToolStripStatusLabel>(f, "addressState").Text);
        }

        static fmZennoDorBrowser Open(string url)
        {
            fmZennoDorBrowser f = new fmZennoDorBrowser();
            f.URL = url;
            f.Show();
            Wait(f);
            return f;
        }

        static string Address(fmZennoDorBrowser f) { return Field<ToolStripComboBox>(f, "cmbAddress").Text; }

        [Fact]
        public void OpensWithUrlInTabAndAddressBox()
        {
            using (fmZennoDorBrowser f = Open(A))
            {
                TabControl tab = Field<TabControl>(f, "tab");
                Assert.Equal(2, tab.TabPages.Count);   // 一个标签页加末尾的占位页
                Assert.Equal(A, tab.SelectedTab.Text);
                Assert.Equal(A, Address(f));
            }
        }

        [Fact]
        public void BackReturnsToFirstAddress()
        {
            using (fmZennoDorBrowser f = Open(A))
            {
                // Navigates the same tab to B, giving a two-entry history.
                f.Go(B);
                Wait(f);
                Assert.Equal(B, Address(f));
                ToolStripButton prev = Field<ToolStripButton>(f, "btnPrev");
                Assert.True(prev.Enabled);
                prev.PerformClick();
                Wait(f);
                Assert.Equal(A, Address(f));
                Assert.Equal(A, Field<TabControl>(f, "tab").SelectedTab.Text);
                // Back is disabled at the first history entry and Forward becomes available.
                Assert.False(prev.Enabled);
                Assert.True(Field<ToolStripButton>(f, "btnNext").Enabled);
            }
        }

        /// <summary>关闭标签页：标签页与其浏览器控件被释放</summary>
        [Fact]
        public void ClosedTabAndItsBrowserAreDisposed()
        {
            using (fmZennoDorBrowser f = Open(A))
            {
                TabControl tab = Field<TabControl>(f, "tab");
                tab.SelectedIndex = tab.TabPages.Count - 1;   // 末尾的占位页：开一个新标签页
                Wait(f);
                TabPage page = tab.SelectedTab;
                Control browser = page.Controls[0];
                // Closes the newly opened tab, leaving one page plus the placeholder.
                Field<ToolStripMenuItem>(f, "mCloseThis").PerformClick();
                Assert.Equal(2, tab.TabPages.Count);
                Assert.True(page.IsDisposed);
                Assert.True(browser.IsDisposed);
            }
        }

        [Fact]
        public void QuickLinkOpensInCurrentTab()
        {
            using (fmZennoDorBrowser f = Open(A))
            {
                TabControl tab = Field<TabControl>(f, "tab");
                TabPage page = tab.SelectedTab;
                ToolStripSplitButton go = Field<ToolStripSplitButton>(f, "btnGo");
                go.ShowDropDown();
                ToolStripItem link = go.DropDownItems[2];   // 清除历史记录、分隔线之后的第一个快速链接
                go.HideDropDown();
                // The drop-down is opened and closed first so its items exist. The click must
                // reuse the current tab rather than add one.
                link.PerformClick();
                Wait(f);
                Assert.Same(page, tab.SelectedTab);
                Assert.Equal(2, tab.TabPages.Count);
                // Each quick link keeps its address in Tag, so that address must appear in the
                // address box.
                Assert.Equal(link.Tag, Address(f));
            }
        }

        [Fact]
        public void AddedFavoriteIsListedAndOpens()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            // Favorites can come back empty on some platforms. The form is then expected to use a
            // Favorites folder in the user profile.
            if (dir.Length == 0) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Favorites");
            bool existed = Directory.Exists(dir);
            string file = Path.Combine(dir, "http___127.0.0.1_a.url");
            try
            {
                using (fmZennoDorBrowser f = Open(A))
                {
                    ToolStripSplitButton fav = Field<ToolStripSplitButton>(f, "favoritesMenu");
                    Assert.Equal("收藏", fav.Text);
                    fav.DropDownItems[0].PerformClick();   // 添加到收藏夹
                    // Navigating away first means the address can only return to A through the
                    // favorite.
                    f.Go(B);
                    Wait(f);
                    fav.ShowDropDown();
                    ToolStripItem item = null;
                    foreach (ToolStripItem i in fav.DropDownItems)
                        if (file.Equals(i.Tag)) item = i;
                    fav.HideDropDown();
                    Assert.NotNull(item);
                    item.PerformClick();
                    Wait(f);
                    Assert.Equal(A, Address(f));
                }
            }
            finally
            {
                File.Delete(file);
                // Removes the folder only if this test created it.
                if (!existed) Directory.Delete(dir);
            }
        }
    }
}
