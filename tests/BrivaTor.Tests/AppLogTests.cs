/*
 * Checks that AppLog writes to the log folder under the user's documents and prunes old files
 * there. Two dated log files are planted first. A single AppLog call must both append the line,
 * which GetAppLog must then return, and delete only the file older than the cutoff.
 */
using System;
using System.IO;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>日志：fmBaseForm.AppLog 写入当天的日志，并删除 15 天前的日志</summary>
    public class AppLogTests
    {
        [Fact]
        public void AppLogWritesTodayAndDropsOldLogs()
        {
            string dir = Path.Combine(fmBaseForm.MyDocumentsPath, "FLLog");
            Directory.CreateDirectory(dir);
            string old = Path.Combine(dir, "FL_test_old.log");
            string recent = Path.Combine(dir, "FL_test_recent.log");
            File.WriteAllText(old, "old");
            // Twenty days old, past the fifteen-day limit, so AppLog should delete it.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-20));
            File.WriteAllText(recent, "recent");
            // Five days old, inside the limit, so it must survive.
            File.SetLastWriteTime(recent, DateTime.Now.AddDays(-5));
            try
            {
                string line = "测试日志 " + Guid.NewGuid();
                fmBaseForm.AppLog(line);

                Assert.Contains(line, fmBaseForm.GetAppLog());
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(recent));
            }
            finally
            {
                // Runs even when an assertion fails, so the planted files do not linger in the
                // user's real log folder.
                File.Delete(old);
                File.Delete(recent);
            }
        }
    }
}
