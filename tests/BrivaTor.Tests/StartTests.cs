/*
 * Drives the desktop program's startup, licensing, login, password, update-script, backup and
 * error-report paths against the real local database and registry. StartFixture snapshots the
 * registry keys, FLDB.mdb and the backup folder once for the class and restores them in Dispose.
 * The test constructor empties the user table so that each test seeds its own row. Ui works
 * through the calling thread's message loop: its timers find forms by type name and act on them
 * inside modal loops, and they answer every MessageBox with Yes while recording its text.
 * TrialCode reuses the program's own encoder to build trial keys for this machine or another one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrivaTor.Database;
using BrivaTor.Forms;
using Microsoft.Win32;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>
    /// 启动、注册、试用、登录、密码、更新脚本、退出备份与错误报告用到的本机状态：
    /// 程序旁的 FLDB.mdb、注册表 HKLM\Software\BrivaTor、HKCU\Software\BrivaTor、HKLM\Software\MicrosoftWin32、
    /// 试用标记目录与备份目录。测试前记下，测试后放回。
    /// </summary>
    public sealed class StartFixture : IDisposable
    {
        /// <summary>
        /// Each entry is a hive tag (LM or CU) and a subkey path, and tag plus path is also the key
        /// into saved.
        /// </summary>
        private static readonly string[][] Keys = { new[] { "LM", "Software\\BrivaTor" }, new[] { "CU", "Software\\BrivaTor" }, new[] { "LM", "Software\\MicrosoftWin32" } };
        private readonly Dictionary<string, Dictionary<string, object>> saved = new Dictionary<string, Dictionary<string, object>>();
        private readonly string db = Path.Combine(Application.StartupPath, "FLDB.mdb");
        private readonly string dbSaved;
        public readonly string TrialDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FLGRSOFT";
        public readonly string BackupDir = Path.GetFullPath("D:");
        private readonly bool backupDirExisted;

        public StartFixture()
        {
            foreach (string[] k in Keys)
            {
                RegistryKey key = Hive(k[0]).OpenSubKey(k[1]);
                // A key that did not exist is stored as null, so Dispose deletes it without
                // recreating it.
                saved[k[0] + k[1]] = key == null ? null : key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            }
            dbSaved = db + ".start-tests";
            // The database is copied beside itself with a .start-tests suffix and copied back in
            // Dispose, which undoes every row the tests write.
            File.Copy(db, dbSaved, true);
            // 别的测试留下的备份文件夹先挪开：有备份时注册对话框会先提出恢复
            backupDirExisted = Directory.Exists(BackupDir);
            if (backupDirExisted)
                Directory.Move(BackupDir, BackupDir + ".start-tests");
        }

        private static RegistryKey Hive(string h) { return h == "LM" ? Registry.LocalMachine : Registry.CurrentUser; }

        public void Dispose()
        {
            // Each key is deleted first and then recreated with its saved values only if it
            // existed before, so any values the tests added disappear.
            foreach (string[] k in Keys)
            {
                Hive(k[0]).DeleteSubKey(k[1], false);
                Dictionary<string, object> values = saved[k[0] + k[1]];
                if (values == null)
                    continue;
                RegistryKey key = Hive(k[0]).CreateSubKey(k[1]);
                foreach (KeyValuePair<string, object> v in values)
                    key.SetValue(v.Key, v.Value);
            }
            File.Copy(dbSaved, db, true);
            File.Delete(dbSaved);
            // The backup folder created by the tests is removed before the original, if it was
            // moved away, is moved back.
            if (Directory.Exists(BackupDir))
                Directory.Delete(BackupDir, true);
            if (backupDirExisted)
                Directory.Move(BackupDir + ".start-tests", BackupDir);
        }
    }

    /// <summary>
    /// 在模态循环里操作窗体：一个计时器按类型名找到打开的窗体并执行一次给定的操作，
    /// 另一个计时器关闭 MessageBox（回答“是”）并记下其内容。
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        /// <summary>
        /// These are WinForms timers, so they tick only while the creating thread pumps messages,
        /// as a modal ShowDialog or Application.Run does.
        /// </summary>
        private readonly System.Windows.Forms.Timer formTimer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly System.Windows.Forms.Timer boxTimer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly Dictionary<string, Action<Form>> actions = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Holds the forms already handled, so each form instance gets its action or its Yes answer
        /// at most once even though the timers keep ticking.
        /// </summary>
        private readonly HashSet<Form> done = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> FormsSeen = new List<string>();

        public Ui()
        {
            formTimer.Tick += delegate
            {
                // The open forms are copied to an array first, because an action may open or close
                // forms while the loop runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Action<Form> act;
                    // Only visible forms are taken, so an action never runs before its form is
                    // shown.
                    if (f.Visible && !done.Contains(f) && actions.TryGetValue(f.GetType().Name, out act))
                    {
                        done.Add(f);
                        FormsSeen.Add(f.GetType().Name);
                        act(f);
                    }
                }
            };
            boxTimer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible && !done.Contains(f))
                    {
                        done.Add(f);
                        // The box text is read from a non-public field by reflection, and when
                        // that field is absent only the caption is recorded.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Messages.Add(f.Text + "：" + (text == null ? "" : text.GetValue(f)));
                        // Setting DialogResult on a modal form ends its modal loop, so the code
                        // that showed the box receives Yes.
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            formTimer.Start();
            boxTimer.Start();
        }

        /// <summary>
        /// Registering the same type name again replaces the earlier action. Returning this allows
        /// chaining straight after the constructor.
        /// </summary>
        public Ui On(string formType, Action<Form> act) { actions[formType] = act; return this; }

        /// <summary>
        /// Searches child controls recursively and takes the first match, so an unknown name throws
        /// instead of returning null.
        /// </summary>
        public static T Get<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
        public static void Set(Form f, string name, string text) { Get<Control>(f, name).Text = text; }
        public static void Click(Form f, string name) { Get<Button>(f, name).PerformClick(); }

        public void Dispose()
        {
            formTimer.Dispose();
            boxTimer.Dispose();
        }
    }

    /// <summary>用程序自己的编码方式做试用码（同 fmAboutBox_Shown：机器码-试用到期日）</summary>
    internal sealed class TrialCode : fmBaseForm
    {
        public string Machine { get { return CpuID; } }
        /// <summary>
        /// The expiry is written as year, month and day, each with two digits and a literal leading
        /// 0 (day 7 becomes 007), and is joined to the machine code by a hyphen before encoding.
        /// </summary>
        public string For(string machine, DateTime until) { return Encode2(machine + "-" + until.ToString("0yy-0MM-0dd")); }
    }

    public class StartTests : IClassFixture<StartFixture>, IClassFixture<ServerFixture>, IDisposable
    {
        private readonly StartFixture fx;
        // 测试做出的主窗体：测试结束时释放，免得它们 10 秒后的升级检查打扰后面的测试
        private readonly List<fmMainForm> mains = new List<fmMainForm>();
        private readonly ServerFixture server;
        private readonly DataAccess da = new DataAccess();

        public StartTests(StartFixture fx, ServerFixture server)
        {
            this.fx = fx;
            this.server = server;
            // 程序按中文区域设置读试用码里的日期
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            // Both fixtures live for the whole class, so the user table is emptied before every
            // test.
            da.ExecuteUpdate("DELETE FROM 业主挂牌用户");
        }

        public void Dispose()
        {
            foreach (fmMainForm main in mains)
                main.Dispose();
        }

        /// <summary>
        /// Each main form created here is recorded so Dispose can release it.
        /// </summary>
        private fmMainForm Main()
        {
            fmMainForm main = new fmMainForm();
            mains.Add(main);
            return main;
        }

        private void AddUser(string userID, string password)
        {
            // The two ? placeholders are filled in order with userID and password. The other
            // columns get fixed values that later asserts read back.
            da.ExecuteUpdate("INSERT INTO 业主挂牌用户 (UserID, CityName, DistrictName, AreaName, UserName, Password, NetUpdated, ModDate, FlagDeleted)"
                + " VALUES (?, '上海', '黄浦区', '外滩', '王先生', ?, false, now(), 0)", userID, password);
        }

        /// <summary>
        /// Returns the first user row; each test keeps the table to a single row.
        /// </summary>
        private DataRow User() { return da.GetData("SELECT * FROM 业主挂牌用户").Rows[0]; }

        private static object Call(object target, string method)
        {
            // Invokes a non-public, parameterless instance method by name, such as CheckLicense.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
        }

        /// <summary>
        /// 程序的消息循环在自己的 STA 线程里跑：它结束时的 Application.Exit 不影响后面测试的窗体。
        /// 线程在 timeout 内没有结束时返回 false（后台线程，不拖住测试进程）；线程里的失败在这里抛出。
        /// </summary>
        private static bool RunOnOwnUiThread(Action body, int timeout)
        {
            Exception failure = null;
            Thread ui_thread = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
                try { body(); }
                catch (Exception ex) { failure = ex; }
            });
            ui_thread.IsBackground = true;
            ui_thread.SetApartmentState(ApartmentState.STA);
            ui_thread.Start();
            if (!ui_thread.Join(timeout))
                return false;
            if (failure != null) throw failure;
            return true;
        }

        [Fact]
        public void Start_EmptyUserTable_RegistrationDialogAndNoMainWindow()
        {
            string keyCD = null, regKey = null;
            bool mainShown = false;
            // With Timeout.Infinite the helper can only return true, so its result is not checked.
            RunOnOwnUiThread(() =>
            {
                using (Ui ui = new Ui().On("fmAboutBox", f =>
                {
                    // The machine code and the registration key shown on the dialog are captured
                    // before registering, for the asserts made after the thread ends.
                    keyCD = f.Controls.Find("txtKeyCD", true)[0].Text;
                    regKey = f.Controls.Find("txtRegKey", true)[0].Text;
                    Ui.Set(f, "txtUserName", "王先生");
                    // Index 1 selects the city that the CityName assert expects.
                    Ui.Get<ComboBox>(f, "cmbCity").SelectedIndex = 1;
                    Ui.Click(f, "btnReg");
                }))
                {
                    fmMainForm main = Main();
                    main.Shown += delegate { mainShown = true; };
                    // Mono：主窗体在自己的 Load 中被 Application.Exit 关闭后，Run 再显示它时抛出 ObjectDisposedException
                    try { Application.Run(main); }
                    catch (ObjectDisposedException) { }
                    // 那时 Application.Exit 的退出消息还没被取走：让一个空的模态循环取走它，免得它结束后面测试的对话框
                    ui.On("Form", f => f.Close());
                    // This empty form's type name is Form, so the action registered just above
                    // closes it once it is shown, and ShowDialog returns.
                    using (Form drain = new Form())
                        drain.ShowDialog();
                    Assert.Contains("fmAboutBox", ui.FormsSeen);
                }
            }, Timeout.Infinite);
            // With an empty user table, the main window never reaches Shown, although the
            // registration dialog did appear.
            Assert.False(mainShown);
            Assert.Equal(new TrialCode().Machine, keyCD);
            // The machine code is five hyphen-separated groups of three digits.
            Assert.Matches(@"^\d{3}-\d{3}-\d{3}-\d{3}-\d{3}$", keyCD);
            DataRow row = User();
            // The stored UserID is the key that was displayed on the dialog.
            Assert.Equal(regKey, row["UserID"]);
            Assert.Equal("王先生", row["UserName"]);
            Assert.Equal("上海", row["CityName"]);
        }

        /// <summary>帮助 > 关于 > 注册（换了姓名）：注册成功后程序的消息循环结束，程序退出</summary>
        [Fact]
        public void AboutRegistration_EndsProgramMessageLoop()
        {
            TrialCode code = new TrialCode();
            // A trial key for this machine that expires 40 days ahead lets startup pass the
            // licence check.
            AddUser(code.For(code.Machine, DateTime.Now.AddDays(40)), "pw");
            List<string> messages = null;
            // If registering does not end Application.Run within 30 seconds, the helper returns
            // false and the assert fails with the given message.
            Assert.True(RunOnOwnUiThread(() =>
            {
                using (Ui ui = new Ui().On("fmAboutBox", f =>
                {
                    Ui.Set(f, "txtUserName", "赵先生");
                    Ui.Click(f, "btnReg");
                }))
                using (System.Windows.Forms.Timer open = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    QuietMainForm main = new QuietMainForm();
                    open.Tick += delegate
                    {
                        // The timer is stopped at once, so the About dialog opens only once.
                        open.Stop();
                        // The menu handler is invoked by reflection with a null sender.
                        typeof(fmMainForm).GetMethod("mAbout_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                    };
                    open.Start();
                    Application.Run(main);
                    // Copied out before the Ui is disposed, for the asserts made outside the
                    // thread.
                    messages = ui.Messages;
                }
            }, 30000), "注册成功后程序的消息循环没有结束");
            Assert.Contains(messages, m => m.Contains("注册成功"));
            Assert.Equal("赵先生", User()["UserName"]);
        }

        [Fact]
        public void CheckLicense_TrialForThisMachinePasses_OtherMachineRefused()
        {
            TrialCode code = new TrialCode();
            // With an empty password and a valid trial for this machine, CheckLicense is expected
            // to return true.
            AddUser(code.For(code.Machine, DateTime.Now.AddDays(40)), "");
            Assert.True((bool)Call(Main(), "CheckLicense"));

            // Re-encoding the key for another machine code makes CheckLicense refuse and open the
            // about dialog, which the Ui closes.
            da.ExecuteUpdate("UPDATE 业主挂牌用户 SET UserID = ?", code.For("123-456-789-012-345", DateTime.Now.AddDays(40)));
            using (Ui ui = new Ui().On("fmAboutBox", f => f.Close()))
            {
                Assert.False((bool)Call(Main(), "CheckLicense"));
                Assert.Contains("fmAboutBox", ui.FormsSeen);
            }
        }

        [Fact]
        public void CheckLicense_TrialPastItsDate_Refused()
        {
            TrialCode code = new TrialCode();
            // This trial expired two days ago.
            AddUser(code.For(code.Machine, DateTime.Now.AddDays(-2)), "pw");
            try
            {
                using (Ui ui = new Ui().On("fmUserEdit", f => f.Close()))
                {
                    Assert.False((bool)Call(Main(), "CheckLicense"));
                    Assert.Contains(ui.Messages, m => m.Contains("试用期已过"));
                    Assert.Contains("fmUserEdit", ui.FormsSeen);
                }
                // After the refusal, the trial marker folder and a REGKEY value of "1" are
                // expected to exist; the finally block removes both.
                Assert.True(Directory.Exists(fx.TrialDir));
                Assert.Equal("1", Registry.LocalMachine.OpenSubKey("Software\\MicrosoftWin32").GetValue("REGKEY"));
            }
            finally
            {
                // 本测试留下的试用标记
                Registry.LocalMachine.DeleteSubKey("Software\\MicrosoftWin32", false);
                if (Directory.Exists(fx.TrialDir))
                    Directory.Delete(fx.TrialDir);
            }
        }

        [Fact]
        public void Login_AcceptsOnlyStoredPassword()
        {
            AddUser("K-1", "secret");
            // Cleared first, so the asserts below prove that the login filled it in.
            ClientInfoObject.CurrentUserInfo.UserID = null;
            bool stayedOpen = false;
            using (Ui ui = new Ui().On("fmLogin", f =>
            {
                Ui.Set(f, "txtPassword", "wrong");
                Ui.Click(f, "btnOk");
                // Recorded between the two clicks: after the wrong password, the dialog must still
                // be visible and have no result.
                stayedOpen = f.Visible && f.DialogResult == DialogResult.None;
                Ui.Set(f, "txtPassword", "secret");
                Ui.Click(f, "btnOk");
            }))
            {
                // The dialog ends with Yes once the stored password is entered.
                Assert.Equal(DialogResult.Yes, new fmLogin().ShowDialog());
                Assert.Contains(ui.Messages, m => m.Contains("密码错误"));
            }
            Assert.True(stayedOpen);
            Assert.Equal("K-1", ClientInfoObject.CurrentUserInfo.UserID);
            Assert.Equal("王先生", ClientInfoObject.CurrentUserInfo.UserName);
        }

        [Fact]
        public void UserEdit_StoresPasswordAndMarksNetUpdated()
        {
            AddUser("K-1", "");
            using (new Ui().On("fmUserEdit", f =>
            {
                Ui.Set(f, "txtTel", "13800138000");
                Ui.Set(f, "txtPassword", "pw1");
                Ui.Set(f, "txtPassword1", "pw1");
                // The password is entered twice with matching values before saving.
                Ui.Click(f, "btnSave");
            }))
            {
                Assert.Equal(DialogResult.OK, new fmUserEdit().ShowDialog());
            }
            DataRow row = User();
            Assert.Equal("pw1", row["Password"]);
            Assert.Equal("13800138000", row["Tel"]);
            Assert.Equal(true, row["NetUpdated"]);
        }

        [Fact]
        public void ChangePassWord_WrongOldPassword_Refused()
        {
            AddUser("K-1", "old");
            using (Ui ui = new Ui().On("fmChangePassWord", f =>
            {
                Ui.Set(f, "txtOldPassword", "bad");
                Ui.Set(f, "txtNewPassword", "new");
                Ui.Set(f, "txtNewPassword1", "new");
                Ui.Click(f, "btnSave");
                // The dialog is closed here so that ShowDialog returns after the refused save.
                f.Close();
            }))
            {
                new fmChangePassWord().ShowDialog();
                Assert.Contains(ui.Messages, m => m.Contains("原密码不正确"));
            }
            Assert.Equal("old", User()["Password"]);
        }

        [Fact]
        public void ExitUpdateSQL_RunsStatementsAndDeletesFile()
        {
            AddUser("K-1", "pw");
            // Leftover rows from earlier runs are removed, so the ItemNo-ordered assert sees only
            // this test's rows.
            da.ExecuteUpdate("DELETE FROM 数据字典 WHERE RefName = '升级测试'");
            string file = Path.Combine(Application.StartupPath, "UpdateSQL.sql");
            // 程序以系统默认编码读这个文件：不带 BOM 的 UTF-8，要有 zh_CN.UTF-8 区域设置才读得出中文
            File.WriteAllText(file, "INSERT INTO 数据字典 (RefName, ItemNo, ItemValue) VALUES ('升级测试', 1, '一号')\n/\nNOT A STATEMENT\n/\nINSERT INTO 数据字典 (RefName, ItemNo, ItemValue) VALUES ('升级测试', 2, '二号')\n/\n", new System.Text.UTF8Encoding(false));
            // Statements in the file are separated by lines holding a single slash. The middle one
            // is not valid SQL, yet the asserts expect both inserts around it to be applied and
            // the file to be deleted.
            Call(Main(), "ExitUpdateSQL");
            Assert.False(File.Exists(file));
            DataTable rows = da.GetData("SELECT ItemValue FROM 数据字典 WHERE RefName = '升级测试' ORDER BY ItemNo");
            Assert.Equal(new[] { "一号", "二号" }, rows.Rows.Cast<DataRow>().Select(r => r["ItemValue"].ToString()));
        }

        [Fact]
        public void BackupOnExit_CopiesDatabaseOnceLastIsSevenDaysOld()
        {
            // The expected backup file name contains today's date in yyyy-MM-dd form.
            string bak = Path.Combine(fx.BackupDir, "房联个人出租管理系统数据库备份", "FLDB_" + DateTime.Now.ToString("yyyy-MM-dd") + "_系统自动备份.bak");
            fmMainForm main = Main();
            // A last backup from three days ago is too recent, so no file is written.
            main.SetRegistValue("SysAutoDBBackup", DateTime.Now.AddDays(-3).ToString("yyyy/MM/dd"));
            Call(main, "SystemAutoDBBackup");
            Assert.False(File.Exists(bak));

            // At seven days the backup runs, and the registry value is reset to today in
            // yyyy/MM/dd form.
            main.SetRegistValue("SysAutoDBBackup", DateTime.Now.AddDays(-7).ToString("yyyy/MM/dd"));
            Call(main, "SystemAutoDBBackup");
            Assert.True(File.Exists(bak));
            Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), main.GetRegistValue("SysAutoDBBackup"));
        }

        [Fact]
        public void UnexpectedError_LoggedAndReportedWhenUserAnswersYes()
        {
            string key = "T-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // A fresh key is registered and paid on the server and then stored as REGKEY, so the
            // report can be read back through that key.
            new NetDataAccess(key).FirstRegist("业主挂牌用户\t" + key + "\t王先生\t上海\t黄浦区\t外滩\t");
            server.Server.MarkPaid(key);
            new fmBaseForm().SetRegistValue("REGKEY", key);
            string message = "测试错误 " + Guid.NewGuid().ToString("N");
            Exception error;
            // Thrown and caught so that the exception carries a stack trace.
            try { throw new InvalidOperationException(message); }
            catch (Exception ex) { error = ex; }

            // No form actions are registered; the Ui only answers the message boxes with Yes,
            // which the test relies on to send the report.
            using (Ui ui = new Ui())
            {
                new fmBaseForm().ShowErrorMsg(error);
                Assert.Contains(ui.Messages, m => m.Contains("报告发送成功"));
            }
            // The message must appear in the local application log as well as in the server's
            // report table.
            Assert.Contains(message, fmBaseForm.GetAppLog());
            DataTable reports = new NetDataAccess(key).GetData("SELECT ErrorInfo, KEYID FROM 错误信息");
            Assert.Contains(reports.Rows.Cast<DataRow>(), r => r["ErrorInfo"].ToString() == message);
        }
    }
}
