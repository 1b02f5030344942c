/*
 * Runs the backup form against a fresh temporary folder and a chosen file name. It then compares
 * the result byte for byte with FLDB.mdb beside the program. The folder is removed afterwards
 * whether or not the test passes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>数据库备份（fmDBBackup）</summary>
    public class BackupTests
    {
        [Fact]
        public void BackupCopiesDatabaseToChosenFolderAndName()
        {
            // A GUID in the folder name keeps test runs from colliding or reusing an older backup.
            string dir = Path.Combine(Path.GetTempPath(), "fl_backup_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (ModalCloser closer = new ModalCloser())
                using (fmDBBackup form = new fmDBBackup())
                {
                    form.Show();
                    ModalCloser.Pump();
                    ModalCloser.Field<TextBox>(form, "txtPath").Text = dir;
                    ModalCloser.Field<TextBox>(form, "txtFileName").Text = "FLDB_测试.bak";
                    ModalCloser.Field<Button>(form, "btnBackup").PerformClick();
                    // Lets the copy finish and lets the ModalCloser dismiss any confirmation box
                    // before the form is disposed.
                    ModalCloser.Pump();
                }
                string target = Path.Combine(dir, "FLDB_测试.bak");
                // The backup must be an exact copy of the live database file, not a re-export.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "FLDB.mdb")), File.ReadAllBytes(target));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
