/*
 * Tests two outside pieces the program relies on: a database restore form and the version check
 * that decides whether to start the updater. The restore test builds a temporary backup folder and
 * database file, then drives the form while ModalCloser answers its dialogs. Afterwards it checks
 * which bytes ended up in the database. The version test starts a local server that answers with a
 * given version list, then calls both private CheckUpdateVersion methods by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    // 程序启动的外部程序：数据库恢复工具（stubs/DBRestore），以及决定是否启动升级程序的版本检查
    public class OutsideTests
    {
        [Fact]
        public void DBRestore_CopiesChosenBackupOverDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "OutsideTests-" + Guid.NewGuid().ToString("N"));
            string bakPath = Path.Combine(dir, "房联个人出租管理系统数据库备份");
            string db = Path.Combine(dir, "FLDB.mdb");
            Directory.CreateDirectory(bakPath);
            try
            {
                // Write times are set explicitly so the two backups have a known age; the
                // assertion below expects the newer one listed first and preselected.
                File.WriteAllBytes(Path.Combine(bakPath, "FLDB_20240101.bak"), new byte[] { 1, 2, 3 });
                File.SetLastWriteTime(Path.Combine(bakPath, "FLDB_20240101.bak"), new DateTime(2024, 1, 1));
                File.WriteAllBytes(Path.Combine(bakPath, "FLDB_2024-01-08_系统自动备份.bak"), new byte[] { 4, 5 });
                File.SetLastWriteTime(Path.Combine(bakPath, "FLDB_2024-01-08_系统自动备份.bak"), new DateTime(2024, 1, 8));
                // This file in the same folder is not a backup, and the list must leave it out.
                File.WriteAllText(Path.Combine(bakPath, "说明.txt"), "不是备份");
                // The database starts with distinct bytes, so the final assertion can tell whether
                // the chosen backup was copied over it.
                File.WriteAllBytes(db, new byte[] { 9, 9, 9, 9 });

                using (ModalCloser closer = new ModalCloser())
                using (DBRestore.fmDBRestore frm = new DBRestore.fmDBRestore(bakPath, db))
                {
                    frm.Show();
                    ModalCloser.Pump();
                    // 只列出备份，最新的在前并已选中
                    Assert.Equal(new object[] { "FLDB_2024-01-08_系统自动备份.bak", "FLDB_20240101.bak" }, frm.lstBackup.Items.Cast<object>().ToArray());
                    Assert.Equal(0, frm.lstBackup.SelectedIndex);
                    // Choosing the older backup rather than the preselected one means the bytes
                    // {1, 2, 3} show that the selection is what gets restored.
                    frm.lstBackup.SelectedItem = "FLDB_20240101.bak";
                    // 恢复：确认框答“是”，再关掉“恢复成功”
                    ModalCloser.Field<Button>(frm, "btnRestore").PerformClick();
                    ModalCloser.Pump();
                    // ModalCloser saw two dialogs: the confirmation, answered with its first
                    // button, and the success message.
                    Assert.Equal(2, closer.Captions.Count);
                }
                // The database is read only after both using blocks have disposed the form and the
                // closer.
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(db));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // 服务器答复的版本表与随程序发布的 ZennoDorSoftLoader.exe.config（BrivaTor 1.0）比较；最后一项为 1 时必须升级
        [Theory]
        [InlineData("0.9:0", false, false)]
        [InlineData("1.0:0", false, false)]
        [InlineData("1.1:1", true, true)]
        public void CheckUpdateVersion_ComparesServerListWithShippedConfig(string versions, bool newer, bool mustUpdate)
        {
            string serverDb = Path.Combine(Path.GetTempPath(), "OutsideTests-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                // The server listens on port 25902 and answers with the version list from the test
                // data, where each entry is version:flag.
                using (FangLian.FangLianServer server = new FangLian.FangLianServer(25902, serverDb, versions))
                {
                    server.Start();
                    MethodInfo programCheck = typeof(fmMainForm).Assembly.GetType("BrivaTor.Program")
                        .GetMethod("CheckUpdateVersion", BindingFlags.NonPublic | BindingFlags.Static);
                    // The program's static check and the form's instance check must agree on
                    // whether the server offers a newer version.
                    Assert.Equal(newer, (bool)programCheck.Invoke(null, null));

                    using (fmMainForm frm = new fmMainForm())
                    {
                        MethodInfo formCheck = typeof(fmMainForm).GetMethod("CheckUpdateVersion", BindingFlags.NonPublic | BindingFlags.Instance);
                        Assert.Equal(newer, (bool)formCheck.Invoke(frm, null));
                        // Only the form records whether the update is mandatory, in its non-public
                        // MustUpdate field.
                        Assert.Equal(mustUpdate, ModalCloser.Field<bool>(frm, "MustUpdate"));
                    }
                }
            }
            finally
            {
                // The server is disposed before this runs, so its database file can be deleted.
                File.Delete(serverDb);
            }
        }
    }
}
