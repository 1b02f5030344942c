/*
 * The main MDI window that starts the program: its Load handler runs the registration and trial
 * check, makes sure a login password exists, shows the login dialog and fills the status bar, and
 * its Shown handler then opens the listings manager child. Menu and toolbar handlers either open
 * modal dialogs or open MDI children, and CheckOpening reuses a child that is already open by
 * matching its Name. Paths that must end the program without asking set the static osShutDown
 * before calling Application.Exit, so fmMainForm_FormClosing skips its confirmation; when a close
 * is confirmed, a weekly database copy is made first. The designer's timer fires once, about ten
 * seconds after the form is created, and starts a background thread that records the login time
 * and compares server versions with the loader's config, then either announces an update or forces
 * one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Net.Sockets;
using System.Xml;

using BrivaTor.Database;
using BrivaTor.Properties;
using Microsoft.Win32;

namespace BrivaTor.Forms
{
    public partial class fmMainForm : fmBaseForm
    {
        /// <summary>
        /// Static, so it is shared by every fmMainForm instance. Once it is true, FormClosing lets
        /// the form close without a prompt. Both About handlers also check it after their dialog
        /// closes and exit if it has become true.
        /// </summary>
        public static bool osShutDown = false; //系统是否关机
        /// <summary>
        /// When true, fmMainForm_Load skips CheckLicense and goes straight to the password and
        /// login steps.
        /// </summary>
        bool IsLoginOff = false;
        /// <summary>
        /// Set by CheckUpdateVersion to true only when the last colon-separated field of the server
        /// version string is "1". CheckVersion then forces the update instead of only announcing
        /// it.
        /// </summary>
        bool MustUpdate = false;
        //系统退出信息
        protected void ExitApplication()
        {
            // Close raises FormClosing, and while osShutDown is false the user is asked to
            // confirm; both menuExit and btnExit end up here.
            this.Close();
        }

        /// <summary>
        /// Called once a login has succeeded, because it reads CurrentUserInfo.UserName, which is
        /// only meaningful after login.
        /// </summary>
        private void InitFooter()
        {
            tsUser.Text = "【用户-" + CurrentUserInfo.UserName;
            // The remaining trial days are shown only when TriadDay exists and is at most 10; a
            // stored "7" appends a notice of 7 days. A non-numeric value makes Convert.ToInt16
            // throw, and that exception lands in the catch of fmMainForm_Load, which exits the
            // program.
            if (Program.GetRegistValue("TriadDay") != String.Empty && Convert.ToInt16(Program.GetRegistValue("TriadDay")) <= 10)
                tsUser.Text += " 试用期 还有 " + Program.GetRegistValue("TriadDay") + " 天";
            tsUser.Text += " 】";
            tsUser.ForeColor = Color.Blue;
            tsTelteRen.Text = "版权所有(C) 2009 Example Co.";
            tsServer.BackColor = Color.Green;
            tsTelteRen.ForeColor = Color.Red;
        }

        public void AppExit(object sender, System.EventArgs e)
        {
            if (this.Visible = this.WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Minimized;
            notifyIcon.Visible = false;
        }

        private void EndSystem()
        {
            // osShutDown is not set here, so the FormClosing raised by Application.Exit still
            // shows the confirmation and can cancel the exit.
            Application.Exit();
        }
        //处理用户中断系统
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                int msg = m.Msg;
                // For message number 17 the form sets osShutDown before exiting, so FormClosing
                // closes without asking.
                if (msg == 17) //用户退出系统 //用户关闭系统
                {
                    osShutDown = true;
                    Application.Exit();
                    this.Invalidate();
                }
                // Every message, including 17, still goes on to the base handler so that normal
                // window processing continues. Any exception thrown on this path is swallowed.
                base.WndProc(ref m);
            }
            catch (System.Exception)
            {
            }
        }
        //构造FmMainForm对象
        public fmMainForm()
        {
            InitializeComponent();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        private void menuChangePwd_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog, because a form shown with ShowDialog is not
            // disposed when it closes.
            using (fmChangePassWord fmChange = new fmChangePassWord())
            {
                fmChange.ShowDialog();
            }
        }

        private void fmMainForm_Load(object sender, EventArgs e)
        {
            // The loading form is only given a label here and is closed on every path, including
            // the catch, before any modal dialog appears.
            LoadingForm loadFrm = new LoadingForm();
            try
            {
                loadFrm.progressBar1.Visible = false;
                loadFrm.ChangeLabel("正在打开房联个人出租管理系统，请稍后．．．");
                if (!IsLoginOff)
                {
                    Application.DoEvents();
                    #region 询证是否注册
                    this.Cursor = Cursors.WaitCursor;
                    // A failed check ends the program quietly. osShutDown is set before
                    // Application.Exit so FormClosing does not prompt, and the return stops the
                    // rest of the startup.
                    if (!CheckLicense())
                    {
                        loadFrm.Close();
                        //忽略程序消息
                        this.Cursor = Cursors.WaitCursor;
                        osShutDown = true;
                        this.Visible = false;
                        Application.DoEvents();
                        Application.Exit();
                        return;
                    }
                    #endregion
                }
                if (loadFrm != null && !loadFrm.IsDisposed)
                    loadFrm.Close();
                // The main window stays hidden while the password setup and login dialogs are
                // open, and it is shown again only after a successful login.
                this.Hide();
                #region 判断是否设置密码
                string sSql = "SELECT";
                sSql = sSql + "        Password";
                sSql = sSql + "   FROM 业主挂牌用户 AS TB1 WHERE TB1.FlagDeleted=0";
                // Only the first non-deleted user row is checked. If every row is flagged as
                // deleted, Rows[0] throws, and the catch below reports the error and exits.
                DataTable dt = da.GetData(sSql);
                if (dt.Rows[0][0].ToString().Trim() == String.Empty)
                {
                    MessageBox.Show("欢迎使用房联个人出租管理系统,初次使用请先设置系统登录密码! ", "个人信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    fmUserEdit frm = new fmUserEdit();
                    frm.ShowDialog();
                    // The same query is read again after the edit dialog; if the password is still
                    // empty, the user did not set one and startup stops.
                    dt = da.GetData(sSql);
                    if (dt.Rows[0][0].ToString().Trim() == String.Empty)
                    {
                        //忽略程序消息
                        this.Cursor = Cursors.WaitCursor;
                        osShutDown = true;
                        this.Visible = false;
                        Application.DoEvents();
                        Application.Exit();
                        return;
                    }
                }
                #endregion
                fmLogin fm = new fmLogin();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                // Only DialogResult.Yes from the login dialog counts as success. Cancel, closing
                // the dialog or any other result ends the program without the exit prompt.
                if (fm.ShowDialog() != DialogResult.Yes)
                {
                    //忽略程序消息
                    this.Cursor = Cursors.WaitCursor;
                    osShutDown = true;
                    this.Visible = false;
                    Application.DoEvents();
                    Application.Exit();
                    return;
                }
                this.Show();
                InitFooter();
                Application.DoEvents();
                this.Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // Any exception during startup is shown and the program exits, with osShutDown set
                // so no confirmation appears.
                if (loadFrm != null && !loadFrm.IsDisposed)
                    loadFrm.Close();
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
                //忽略程序消息
                osShutDown = true;
                Application.Exit();
            }
        }



        /// <summary>
        /// Returns false after showing a registration dialog whenever the key does not match or the
        /// trial has run out. Returns true only after CurrentSysInfo has been filled from the first
        /// user row and da has been recreated.
        /// </summary>
        private bool CheckLicense()
        {
            //在线升级时在这里更新数据库
            ExitUpdateSQL();

            string RegistKey = Program.GetRegistValue("REGKEY");
            string KeyID = string.Empty;
            KeyID = Decode1(Program.GetRegistValue("KEYID"));
            // On first run no KEYID exists yet, so CpuID is stored after Encode1. Later runs
            // compare against this stored value instead of reading CpuID again.
            if (KeyID == string.Empty)
            {
                KeyID = CpuID;
                Program.SetRegistValue("KEYID", Encode1(KeyID));
            }
            DataAccess dataAccess = new DataAccess();
            DataTable dt = dataAccess.GetData("select * from 业主挂牌用户");
            // With no user rows at all, both BrivaTor registry subkeys are removed (the false
            // argument means a missing key does not throw), and the registration dialog is shown.
            if (dt.Rows.Count == 0)
            {
                try
                {
                    Registry.CurrentUser.DeleteSubKey("Software\\BrivaTor", false);
                }
                catch (System.Exception)
                {
                }
                try
                {
                    Registry.LocalMachine.DeleteSubKey("Software\\BrivaTor", false);
                }
                catch (System.Exception)
                {
                }
                fmAboutBox frm = new fmAboutBox("REG");
                frm.ShowDialog();
                return false;
            }
            CurrentSysInfo.Company = dt.Rows[0]["UserName"].ToString().Trim();
            // CompanyNo is the upper-cased initials that GetSpell builds from the company name.
            // GetSpell queries through da, which must already be usable at this point.
            CurrentSysInfo.CompanyNo = GetSpell(CurrentSysInfo.Company).ToUpper();
            CurrentSysInfo.CityName = dt.Rows[0]["CityName"].ToString().Trim();
            CurrentUserInfo.AreaName = dt.Rows[0]["AreaName"].ToString().Trim();
            CurrentSysInfo.DistrictName = dt.Rows[0]["DistrictName"].ToString().Trim();
            // The first row's UserID becomes the registration key and is written to the registry
            // before it is validated.
            RegistKey = dt.Rows[0]["UserID"].ToString().Trim();

            Program.SetRegistValue("REGKEY", RegistKey);
            // The key passed through Decode2 must begin with the stored KeyID; otherwise the
            // registration dialog is shown and the check fails.
            if (!Decode2(RegistKey).StartsWith(KeyID))
            {
                fmAboutBox frm = new fmAboutBox("REG");
                frm.ShowDialog();
                return false;
            }
            string RegKey = Decode2(RegistKey);
            // Only a key that splits into exactly 8 dash-separated parts goes through the trial
            // checks; any other key skips straight to success.
            if (RegKey.Split('-').Length == 8)
            {
                RegKey = RegKey.Substring(20);
                // Characters 1–2, 5–6 and 9–10 of the text after the first 20 are joined with
                // dashes. For example, a remainder of "a12bc05de31" gives "12-05-31", which
                // Convert.ToDateTime parses with the current culture.
                RegKey = RegKey.Substring(1, 2) + "-" + RegKey.Substring(5, 2) + "-" + RegKey.Substring(9, 2);
                DateTime SystemDate = dataAccess.GetSystemDate();
                string strPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\FLGRSOFT";
                // The trial counts as over if the database server's date is past the parsed date,
                // if the REGKEY flag read by GetRegistValue1 is "1", or if the marker folder
                // exists. This branch creates both the folder and the flag, so later starts take
                // it as well.
                if (SystemDate > Convert.ToDateTime(RegKey) || Program.GetRegistValue1("REGKEY") == "1" || Directory.Exists(strPath))
                {
                    MessageBox.Show("试用期已过，请重新输入注册码!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    if (!Directory.Exists(strPath))
                        Directory.CreateDirectory(strPath);
                    Program.SetRegistValue1("REGKEY", "1");
                    Program.SetRegistValue("REGKEY", "");
                    fmUserEdit frm = new fmUserEdit();
                    frm.IsRegist = true;
                    frm.ShowDialog();
                    return false;
                }
                // Days is the number of whole days left plus one; a gap of 8 days 15 hours gives
                // Days = 9.
                TimeSpan days = Convert.ToDateTime(RegKey) - SystemDate;
                int Days = days.Days + 1;
                string triadDay = Program.GetRegistValue1("REGKEYDATE");
                // REGKEYDATE holds the count stored during the last 10 days. If a new count is
                // larger than the stored one, for example 7 against a stored 5, the trial is
                // treated as over.
                if (triadDay != string.Empty && Convert.ToInt16(triadDay) < Days)
                {
                    MessageBox.Show("试用期已过，请重新输入注册码!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Program.SetRegistValue1("REGKEY", "1");
                    if (!Directory.Exists(strPath))
                        Directory.CreateDirectory(strPath);
                    fmAboutBox frm = new fmAboutBox("REG");
                    frm.ShowDialog();
                    return false;
                }
                // TriadDay is rewritten on every successful trial start, and InitFooter reads it
                // to show the remaining days.
                Program.SetRegistValue("TriadDay", Days.ToString());
                if (Days <= 10)
                {
                    MessageBox.Show("试用期还剩最后" + Days.ToString() + "天! ", "注册", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // REGKEYDATE is written only in the final 10 days, so the comparison above has
                    // nothing to check against before that point.
                    Program.SetRegistValue1("REGKEYDATE", Days.ToString());
                }
                IsSiYong = true;
            }
            // da is replaced only on success, and the password query in fmMainForm_Load runs
            // through this new instance.
            da = new DataAccess();
            return true;
        }

        /// <summary>
        /// Builds initials: four fixed words are removed first, then each remaining character is
        /// turned into a letter. An empty result returns an empty string before any lookup is made.
        /// </summary>
        private string GetSpell(string lp)
        {
            lp = lp.Replace("中介", "");
            lp = lp.Replace("地产", "");
            lp = lp.Replace("房产", "");
            lp = lp.Replace("不动产", "");
            string Spell = string.Empty;
            if (lp == string.Empty)
            {
                return Spell;
            }
            for (int i = 0; i < lp.Length; i++)
            {
                string chr = lp.Substring(i, 1);
                // Digits map to fixed letters, so "3" and "4" both give "s", and "6" and "0" both
                // give "l". A name ending in "123" ends in "yes".
                if (IsNumber(chr))
                {
                    if (chr == "1") chr = "y";
                    if (chr == "2") chr = "e";
                    if (chr == "3") chr = "s";
                    if (chr == "4") chr = "s";
                    if (chr == "5") chr = "w";
                    if (chr == "6") chr = "l";
                    if (chr == "7") chr = "q";
                    if (chr == "8") chr = "b";
                    if (chr == "9") chr = "j";
                    if (chr == "0") chr = "l";
                    Spell += chr;
                }
                else
                {
                    string strSql = "SELECT";
                    strSql = strSql + "        PYFirst";
                    strSql = strSql + "   FROM 拼音字典";
                    // Single quotes are doubled so that a quote in the name does not end the SQL
                    // literal.
                    strSql = strSql + "  WHERE Word = '" + chr.Replace("'", "''") + "'";

                    DataTable dt = da.GetData(strSql);
                    // The first PYFirst match is used; a character with no dictionary entry is
                    // appended unchanged.
                    if (dt.Rows.Count > 0)
                        Spell += dt.Rows[0][0].ToString();
                    else if (chr.ToCharArray().Length == 1)
                        Spell += chr;
                }
            }
            return Spell;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        private void notifyIcon_DoubleClick(object sender, System.EventArgs e)
        {
            if (!this.Visible)
                this.Visible = true;
            if (this.WindowState != FormWindowState.Maximized)
                this.WindowState = FormWindowState.Maximized;

            // After restoring the window, the process from Program.CurrentInstance is passed to
            // HandleRunningInstance with the value 3.
            Process running_instance = Program.CurrentInstance();
            if (running_instance != null)
                Program.HandleRunningInstance(running_instance, 3);
        }

        private void fmMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while osShutDown is false. Confirming sets the flag, so the
            // FormClosing raised again by Application.Exit passes straight through.
            if (!osShutDown)
            {
                DialogResult result;
                result = MessageBox.Show("确定退出房联个人出租管理系统吗？", "房联个人出租管理系统", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    osShutDown = true;
                    this.Hide();
                    notifyIcon.Visible = false;
                    // The backup runs after the window and tray icon are hidden and before exit;
                    // it swallows its own errors, so it cannot stop the exit.
                    SystemAutoDBBackup();
                    Application.Exit();
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// The first call only records today's date and makes no copy. After that, a copy is made
        /// once the stored date plus 7 days has been reached, and the stored date is then moved
        /// forward.
        /// </summary>
        private void SystemAutoDBBackup()
        {
            try
            {
                string LastBackup = GetRegistValue("SysAutoDBBackup");
                if (LastBackup == String.Empty)
                {
                    SetRegistValue("SysAutoDBBackup", DateTime.Now.ToString("yyyy/MM/dd"));
                    return;
                }
                // The date is stored as yyyy/MM/dd and read back with Convert.ToDateTime in the
                // current culture; a parse failure ends the method silently through the outer
                // catch.
                if (!(DateTime.Now >= Convert.ToDateTime(LastBackup).AddDays(7))) return;

                // The folder on drive D is tried first, and the one on drive C is used if creating
                // it throws. Backslashes are replaced with the platform's directory separator.
                string strPath = "D:\\房联个人出租管理系统数据库备份".Replace('\\', Path.DirectorySeparatorChar);
                try
                {
                    if (!Directory.Exists(strPath))
                    {
                        Directory.CreateDirectory(strPath);
                    }
                }
                catch (System.Exception)
                {
                    strPath = "C:\\房联个人出租管理系统数据库备份".Replace('\\', Path.DirectorySeparatorChar);
                    if (!Directory.Exists(strPath))
                    {
                        Directory.CreateDirectory(strPath);
                    }
                }


                #region 删除1个月以前的备份
                try
                {
                    string[] allFiles = System.IO.Directory.GetFiles(strPath);
                    foreach (string fileName in allFiles)
                    {
                        string fileName1 = Path.GetFileName(fileName);
                        if (fileName1.EndsWith("_系统自动备份.bak") && fileName1.Length > 20)
                        {
                            string strDt = fileName1.Substring(5, 10);
                            if (strDt.Split('-').Length == 3)
                            {
                                if (DateTime.Now > Convert.ToDateTime(strDt).AddMonths(1))
                                    System.IO.File.Delete(fileName);
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                #endregion

                strPath = Path.Combine(strPath, "FLDB_" + DateTime.Now.ToString("yyyy-MM-dd") + "_系统自动备份.bak");
                // At most one copy is made per day, and an existing file for today is left as it
                // is. FLDB.mdb is copied from the startup folder.
                if (!System.IO.File.Exists(strPath))
                    System.IO.File.Copy(Path.Combine(Application.StartupPath, "FLDB.mdb"), strPath);
                SetRegistValue("SysAutoDBBackup", DateTime.Now.ToString("yyyy/MM/dd"));
            }
            catch (System.Exception)
            {
            }
        }


        private void fmMainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                // While the form is hidden, the main window handle of the process from
                // CurrentInstance is saved under IntPsr in the user registry. It is written only
                // when it differs from the stored value.
                Process running_instance = Program.CurrentInstance();
                if (running_instance != null)
                {
                    string hand1 = running_instance.MainWindowHandle.ToString();
                    if (Program.GetUserRegistValue("IntPsr") != hand1)
                    {
                        Program.SetUserRegistValue("IntPsr", hand1);
                    }
                }
            }
        }

        private void mExitApp_Click(object sender, EventArgs e)
        {
            osShutDown = true;
            if (this.Visible = this.WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Minimized;
            Application.Exit();
        }

        private void mOpenSqlTools_Click(object sender, EventArgs e)
        {
            notifyIcon_DoubleClick(null, null);
        }

        private void menuCalc_Click(object sender, EventArgs e)
        {
            Process p = new Process();
            p.StartInfo.FileName = "Calc.exe";
            p.Start();
        }

        /// <summary>
        /// Looks for an open MDI child by Name. If one is found, it is maximized (unless it is
        /// fmMessage), the status tip is updated, and the method returns true. If none is found, it
        /// returns false with the wait cursor still set, and callers reset the cursor after
        /// creating the form.
        /// </summary>
        private bool CheckOpening(string fnm, string nm)
        {
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                Form frm = MdiChildren[i];
                if (frm.Name == fnm)
                {
                    if (fnm != "fmMessage")
                        frm.WindowState = FormWindowState.Maximized;
                    tsTips.Text = "【" + CurrentSysInfo.Company + "】 [" + nm + "]";
                    this.Cursor = Cursors.Default;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Works like CheckOpening but searches the owned forms and activates the match instead of
        /// maximizing it.
        /// </summary>
        private bool CheckOpening1(string fnm, string nm)
        {
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < OwnedForms.Length; i++)
            {
                Form frm = OwnedForms[i];
                if (frm.Name == fnm)
                {
                    frm.Activate();
                    tsTips.Text = "【" + CurrentSysInfo.Company + "】 [房联网－" + nm + "]";
                    this.Cursor = Cursors.Default;
                    return true;
                }
            }
            return false;
        }

        private void mLock_Click(object sender, EventArgs e)
        {
            try
            {
                // Locking hides the window and asks for the login again; any result other than Yes
                // ends the program without the exit prompt.
                this.Hide();
                fmLogin fm = new fmLogin();
                if (fm.ShowDialog() == DialogResult.Yes)
                {
                    this.Show();
                }
                else
                {
                    //忽略程序消息
                    this.Cursor = Cursors.WaitCursor;
                    osShutDown = true;
                    this.Visible = false;
                    Application.DoEvents();
                    Application.Exit();
                    return;
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Closes every MDI child, starting again from the first child after each close because the
        /// collection shrinks.
        /// </summary>
        private void CloseChildForm()
        {
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                Form frm = MdiChildren[i];
                int count = MdiChildren.Length;
                frm.Close();
                if (MdiChildren.Length > 0)
                    i = -1;     // 循环的 i++ 之后从第一个窗体重新开始
                else
                    break;
                // If a close left the count unchanged, that child refused to close, so the method
                // stops instead of trying the same child forever.
                if (count == MdiChildren.Length)
                    return;
            }
        }

        private void mZennoDor_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckOpening("fmZennoDorBrowser", "房联网"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    fmZennoDorBrowser frm = new fmZennoDorBrowser();
                    frm.MdiParent = this;
                    frm.Show();
                    // The window state is set after Show, once the child is attached to this MDI
                    // parent.
                    frm.WindowState = FormWindowState.Maximized;
                    tsTips.Text = "【" + CurrentSysInfo.Company + "】 [房联网－个人出租]";
                    this.Cursor = Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Opens the target through the shell. If that throws, it starts Internet Explorer from
        /// Program Files when the file exists. Errors from the fallback are ignored, so the cursor
        /// is always reset.
        /// </summary>
        private void OpenZennoDor(string url)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (System.Exception)
            {
                string strIE = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Internet Explorer\\IEXPLORE.EXE";
                try
                {
                    if (System.IO.File.Exists(strIE))
                        System.Diagnostics.Process.Start(strIE, url);
                }
                catch (System.Exception)
                {
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void fmMainForm_Shown(object sender, EventArgs e)
        {
            // Runs the listings-manager button's click, so that child opens as soon as the main
            // window first appears.
            btnHZFanYuan.PerformClick();
        }

        private void mPersonal_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                fmUserEdit frm = new fmUserEdit();
                frm.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void NetUpdate()
        {
        }
        private void btnFLWW_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckOpening("fmHZFangYuanShareManage", "房源展示管理"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    fmHZFangYuanShareManage frm = new fmHZFangYuanShareManage();
                    frm.MdiParent = this;
                    frm.Show();
                    frm.WindowState = FormWindowState.Maximized;
                    tsTips.Text = "【用户-" + CurrentSysInfo.Company + "】 [房源展示管理]";
                    this.Cursor = Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        // 获得房源管理窗体对象
        public fmHZFangYuanSearchManage GetFangYuanSearchManage()
        {
            fmHZFangYuanSearchManage frm = null;
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                Form child = MdiChildren[i];
                if (child.Name == "fmHZFangYuanSearchManage")
                {
                    frm
                        = (fmHZFangYuanSearchManage)child;
                }
            }
            if (frm == null || frm.IsDisposed)
            {
                frm = new fmHZFangYuanSearchManage();
                frm.MdiParent = this;
            }
            return frm;
        }

        private void menuLinkHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while opening the online help falls back to the local Default.htm
                // under the startup folder.
                string url = "http://help.homeowner-rental.example/ZennoDorHomeownerSoftHelp/用户手册.htm";
                Application.DoEvents();
                OpenZennoDorHelp(url);
            }
            catch (System.Exception)
            {
                OpenZennoDor(Application.StartupPath + "\\ZennoDorHomeownerSoftHelp\\Default.htm");
            }
        }

        /// <summary>
        /// Reuses the last open browser child if there is one, or creates a new one. The URL is set
        /// in both cases, and an already open form is also told to Go to it after pending messages
        /// are processed.
        /// </summary>
        private void OpenZennoDorHelp(string SiteUrl)
        {
            bool IsOpened = false;
            fmZennoDorBrowser frmFLWeb = null;
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                Form frm = MdiChildren[i];
                if (frm.Name == "fmZennoDorBrowser")
                {
                    frmFLWeb = (fmZennoDorBrowser)frm;
                    IsOpened = true;
                }
            }
            if (frmFLWeb == null)
                frmFLWeb = new fmZennoDorBrowser();

            frmFLWeb.MdiParent = this;
            frmFLWeb.URL = SiteUrl;
            frmFLWeb.Show();
            if (IsOpened)
            {
                Application.DoEvents();
                frmFLWeb.Go(SiteUrl);
            }

            frmFLWeb.WindowState = FormWindowState.Normal;
            frmFLWeb.WindowState = FormWindowState.Maximized;
            frmFLWeb.Activate();
            tsTips.Text = "【" + CurrentSysInfo.Company + "】 [房联个人出租管理系统－房联帮助系统]";
        }


        private void mDBBackup_Click(object sender, EventArgs e)
        {
            fmDBBackup frm = new fmDBBackup();
            frm.ShowDialog();
            // Disposed by hand because a form shown with ShowDialog is not disposed when it
            // closes.
            frm.Dispose();
        }

        private void mDBRestore_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("数据库恢复需要退出房联系统，是否继续？。", "恢复", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Application.Exit does not end this method, so DBRestore.exe is still started after
            // the forms have been asked to close.
            osShutDown = true;
            Application.Exit();
            System.Diagnostics.Process.Start(Application.StartupPath + "\\DBRestore.exe");
        }

        private void mEstateManager_Click(object sender, EventArgs e)
        {
            fmEstateForm frm = new fmEstateForm();
            frm.ShowDialog();
        }

        private void btnEstateManager_Click(object sender, EventArgs e)
        {
            try
            {
                fmEstateForm frm = new fmEstateForm();
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void btnHZFanYuan_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckOpening("fmHZFangYuanSearchManage", "个人出租房源管理"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    fmHZFangYuanSearchManage frm = new fmHZFangYuanSearchManage();
                    frm.MdiParent = this;
                    frm.Show();
                    frm.WindowState = FormWindowState.Maximized;
                    tsTips.Text = "【用户-" + CurrentSysInfo.Company + "】 [个人出租房源管理]";
                    this.Cursor = Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fmAboutBox frm = new fmAboutBox();
            frm.ShowDialog();
            // osShutDown is checked again after the dialog, and the program exits if it became
            // true while the dialog was open.
            if (osShutDown) Application.Exit();
        }

        private void mAbout_Click(object sender, EventArgs e)
        {
            fmAboutBox frm = new fmAboutBox();
            frm.ShowDialog();
            if (osShutDown) Application.Exit();
        }

        private void mAutoUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // CheckUpdateVersion also sets MustUpdate, but only the comparison result is used
                // here.
                if (!CheckUpdateVersion())
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("本机中的系统已是最新的版本!", "在线升级", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show("房联个人出租管理系统有新版本需要升级,是否现在升级(在线升级时会自动系统)？", "在线升级", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                osShutDown = true;
                this.Cursor = Cursors.Default;
                try
                {
                    // Processes with this fixed name are killed before the loader starts; a
                    // failure to list or kill them is ignored.
                    foreach (Process p in System.Diagnostics.Process.GetProcesses())
                    {
                        if (p.ProcessName == "房联旺旺")
                            p.Kill();
                    }
                }
                catch (System.Exception)
                {
                }
                Application.Exit();
                // The loader is started after Application.Exit, which only asks the forms to close
                // and returns.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\ZennoDorSoftLoader.exe");
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// The server string is split on ':'. Part i is compared with the current attribute of the
        /// i-th module node, and the last part is the forced-update flag. For example, "1.2:3.0:1"
        /// against modules at 1.2 and 2.9 returns true at the second module and sets MustUpdate.
        /// </summary>
        private bool CheckUpdateVersion()
        {
            string strUpdateVersion = daNet.GetUpdateVersion();
            string[] serverVersion = strUpdateVersion.Split(':');
            MustUpdate = serverVersion[serverVersion.Length - 1] == "1";
            XmlDocument doc = new XmlDataDocument();
            // With no resolver, external entities and DTDs referenced by the config file are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(Path.Combine(Application.StartupPath, "ZennoDorSoftLoader.exe.config"));
            XmlNodeList moduleNodeLst = doc.SelectNodes("configuration/update/module");   //查出module这个元素节点集合  
            // The method returns on the first module older than the server's version; a module
            // count larger than the number of server parts makes serverVersion[i] throw.
            for (int i = 0; i < moduleNodeLst.Count; i++)
            {
                string strID = moduleNodeLst.Item(i).SelectSingleNode("@ID").Value;
                string current = moduleNodeLst.Item(i).SelectSingleNode("@current").Value;
                if (Convert.ToDouble(current, System.Globalization.CultureInfo.InvariantCulture) < Convert.ToDouble(serverVersion[i], System.Globalization.CultureInfo.InvariantCulture))   //版本号按 "1.2" 的写法读
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs a pending UpdateSQL.sql once: the file is split on '/', each trimmed non-empty
        /// piece is executed with its own errors ignored, and the file is then deleted. Errors from
        /// reading or deleting the file are shown in a message box.
        /// </summary>
        private void ExitUpdateSQL()
        {
            try
            {
                string strSqlFile = Path.Combine(Application.StartupPath, "UpdateSQL.sql");
                if (File.Exists(strSqlFile))
                {
                    TxtFile tf = new TxtFile(strSqlFile);
                    string strTk = tf.ReadFile();
                    if (strTk != string.Empty)
                    {
                        string[] strSqls = strTk.Split('/');
                        foreach (string strSql in strSqls)
                        {
                            string strSql1 = strSql.Trim();
                            if (strSql1 != string.Empty)
                            {
                                try
                                {
                                    da.ExecuteLocalUpdate(strSql1);
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }
                        File.Delete(strSqlFile);
                    }
                    else
                    {
                        File.Delete(strSqlFile);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the check run once per program start.
            timer1.Enabled = false;
            try
            {
                ThreadStart threadStart = new System.Threading.ThreadStart(CheckVersion);
                Thread th = new System.Threading.Thread(threadStart);
                // The check runs on a background thread, so the network calls do not block the UI
                // and the thread does not keep the process alive after exit.
                th.IsBackground = true;
                th.Start();
            }
            catch (System.Exception)
            {
            }
        }
        private void CheckVersion()
        {
            try
            {
                // The cross-thread check is turned off because this background thread sets the
                // tray balloon's text. Showing the balloon, the cursor and the exit go to the UI
                // thread.
                CheckForIllegalCrossThreadCalls = false; //关闭跨线程调用检查
                try
                {
                    string strSql = " UPDATE 业主挂牌用户 SET";
                    strSql = strSql + "      LastLoginDate = getdate() ,";
                    strSql = strSql + "      ModDate = getdate()";
                    strSql = strSql + " WHERE";
                    // Concatenating with "" turns a null UserID into an empty string before
                    // Replace.
                    strSql = strSql + "      UserID = '" + (CurrentUserInfo.UserID + "").Replace("'", "''") + "'";
                    daNet.ExecuteUpdate(strSql);
                }
                catch (System.Exception)
                {
                }
                // A non-forced update only shows a tray balloon for 30000 ms; a forced one shows a
                // message, ends processes with the fixed name, starts the loader and exits on the
                // UI thread.
                if (CheckUpdateVersion())
                {
                    if (!MustUpdate)
                    {
                        notifyIcon.BalloonTipTitle = "版本在线升级";
                        notifyIcon.BalloonTipText = "系统有新版本需要升级,请选择主菜单[帮助]-[在线升级]进行升级。";
                        notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                        this.BeginInvoke(new Action(() => notifyIcon.ShowBalloonTip(30000)));   // 气球提示在界面线程上显示
                    }
                    else
                    {
                        MessageBox.Show("房联个人出租管理系统有新版本需要升级,请按[确定]进行升级。", "在线升级", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        osShutDown = true;
                        this.Invoke(new Action(() => this.Cursor = Cursors.Default));   // 光标在界面线程上设置
                        try
                        {
                            foreach (Process p in Process.GetProcesses())
                            {
                                if (p.ProcessName == "房联旺旺")
                                    p.Kill();
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\ZennoDorSoftLoader.exe");
                        this.Invoke(new Action(Application.Exit));                       // 在界面线程上退出
                        Application.DoEvents();
                    }
                }
            }
            catch (System.Exception)
            {
                try
                {
                    Thread.CurrentThread.Abort();
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void btnShare_Click(object sender, EventArgs e)
        {
            // The menu entry goes to the same handler as the share toolbar button, so both reuse
            // or open the same child form.
            btnFLWW_Click(null, null);
        }

    }
}
