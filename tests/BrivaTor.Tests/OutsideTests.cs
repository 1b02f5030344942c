using System;
using System.IO;
using System.Linq;
using Xunit;

namespace BrivaTor.Tests
{
    // 程序启动的外部程序：数据库恢复工具（stubs/DBRestore）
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
                File.WriteAllBytes(Path.Combine(bakPath, "FLDB_20240101.bak"), new byte[] { 1, 2, 3 });
                File.SetLastWriteTime(Path.Combine(bakPath, "FLDB_20240101.bak"), new DateTime(2024, 1, 1));
                File.WriteAllBytes(Path.Combine(bakPath, "FLDB_2024-01-08_系统自动备份.bak"), new byte[] { 4, 5 });
                File.SetLastWriteTime(Path.Combine(bakPath, "FLDB_2024-01-08_系统自动备份.bak"), new DateTime(2024, 1, 8));
                File.WriteAllText(Path.Combine(bakPath, "说明.txt"), "不是备份");
                File.WriteAllBytes(db, new byte[] { 9, 9, 9, 9 });

                using (DBRestore.fmDBRestore frm = new DBRestore.fmDBRestore(bakPath, db))
                {
                    // 只列出备份，最新的在前并已选中
                    Assert.Equal(new object[] { "FLDB_2024-01-08_系统自动备份.bak", "FLDB_20240101.bak" }, frm.lstBackup.Items.Cast<object>().ToArray());
                    Assert.Equal(0, frm.lstBackup.SelectedIndex);
                    frm.lstBackup.SelectedItem = "FLDB_20240101.bak";
                    frm.Restore();
                }
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(db));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
