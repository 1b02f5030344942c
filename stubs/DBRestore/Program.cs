// 数据库恢复工具 DBRestore.exe 的替代品（真正的恢复工具在这里得不到）。
// 房联系统（工具 > 数据库恢复，或注册对话框发现有备份时）退出后启动它：它列出备份文件夹中的备份（*.bak），
// 用户选一个，它把这个备份复制到程序旁的 FLDB.mdb 上。备份文件夹与程序的备份相同：D:\房联个人出租管理系统数据库备份，
// 没有时 C:\房联个人出租管理系统数据库备份。
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DBRestore
{
    public class fmDBRestore : Form
    {
        private readonly string bakPath;
        private readonly string dbFile;
        public readonly ListBox lstBackup = new ListBox();
        private readonly Button btnRestore = new Button();
        private readonly Button btnCancel = new Button();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new fmDBRestore());
        }

        public fmDBRestore() : this(BackupFolder(), Path.Combine(Application.StartupPath, "FLDB.mdb"))
        {
        }

        public fmDBRestore(string bakPath, string dbFile)
        {
            this.bakPath = bakPath;
            this.dbFile = dbFile;
            Text = "房联数据库恢复";
            ClientSize = new Size(460, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Label lbl = new Label();
            lbl.Text = "备份文件夹：" + bakPath + "\r\n请选择要恢复的备份，恢复后 FLDB.mdb 中现有的数据将被备份中的数据替换。";
            lbl.SetBounds(12, 12, 436, 44);
            lstBackup.SetBounds(12, 60, 436, 210);
            btnRestore.Text = "恢复";
            btnRestore.SetBounds(264, 282, 88, 28);
            btnRestore.Click += btnRestore_Click;
            btnCancel.Text = "关闭";
            btnCancel.SetBounds(360, 282, 88, 28);
            btnCancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lbl, lstBackup, btnRestore, btnCancel });
            CancelButton = btnCancel;

            // 最新的备份排在最前
            if (Directory.Exists(bakPath))
            {
                string[] files = Directory.GetFiles(bakPath, "*.bak");
                Array.Sort(files, (a, b) => File.GetLastWriteTime(b).CompareTo(File.GetLastWriteTime(a)));
                foreach (string f in files)
                    lstBackup.Items.Add(Path.GetFileName(f));
            }
            if (lstBackup.Items.Count > 0)
                lstBackup.SelectedIndex = 0;
            else
                btnRestore.Enabled = false;
        }

        /// <summary>与程序相同：先找 D: 的备份文件夹，没有时用 C: 的。</summary>
        // 非 Windows 上路径中的反斜杠换成 '/'（与 stubs/OleDb 相同），Mono 的目录与文件操作才落在同一处。
        private static string BackupFolder()
        {
            string path = "D:\\房联个人出租管理系统数据库备份".Replace('\\', Path.DirectorySeparatorChar);
            if (!Directory.Exists(path))
                path = "C:\\房联个人出租管理系统数据库备份".Replace('\\', Path.DirectorySeparatorChar);
            return path;
        }

        /// <summary>把选中的备份复制到数据库上</summary>
        public void Restore()
        {
            File.Copy(Path.Combine(bakPath, (string)lstBackup.SelectedItem), dbFile, true);
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (lstBackup.SelectedItem == null)
            {
                MessageBox.Show("请选择要恢复的备份!", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("用备份 " + lstBackup.SelectedItem + " 恢复数据库，现有的数据将被替换，是否继续？", Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                Restore();
                Cursor = Cursors.Default;
                MessageBox.Show("恢复成功!", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
