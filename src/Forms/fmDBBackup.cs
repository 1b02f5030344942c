/*
 * Backs up the database by copying FLDB.mdb from the executable's folder to a file the user names
 * in a chosen folder. On load the form makes sure a default backup folder exists, trying drive D
 * first and drive C if that fails, and proposes a dated file name. The backup click checks the
 * folder and the name, and asks before overwriting. It then disables the form while copying, and
 * either closes on success or shows the error and stays open.
 */
using System;
using System.Windows.Forms;
using BrivaTor.Database;
using System.IO;

namespace BrivaTor.Forms
{
    public partial class fmDBBackup : fmBaseForm
    {
        private string path = @"D:\房联个人出租管理系统数据库备份".Replace('\\', Path.DirectorySeparatorChar);

        public fmDBBackup()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmDBBackup_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (System.Exception)
            {
                // If creating the folder on drive C also fails, the exception is not caught and
                // escapes the Load handler.
                path = @"C:\房联个人出租管理系统数据库备份".Replace('\\', Path.DirectorySeparatorChar);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }

            txtPath.Text = path;
            // yyyyMMdd gives eight digits for today, so a second backup on the same day proposes
            // the same name and triggers the overwrite prompt.
            txtFileName.Text = @"FLDB_" + DateTime.Now.ToString("yyyyMMdd")+".bak";
        }

        /// <summary>
        /// 程序启动目录
        /// </summary>
        public static string MyAppDataPath
        {
            get
            {
                return Application.StartupPath + Path.DirectorySeparatorChar;
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(txtPath.Text.Trim()))
                {
                    MessageBox.Show("存放路径不存在，请选择!", "备份", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (txtFileName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入要备份的文件名!", "备份", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // If the typed name is a rooted path, Path.Combine returns it alone and the chosen
                // folder is ignored.
                string TargetFile = Path.Combine(this.txtPath.Text, txtFileName.Text);

                if (File.Exists(TargetFile))
                {
                    if (MessageBox.Show("备份的文件已存在，是否覆盖?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                // Refresh and DoEvents paint the notice label before the blocking copy starts.
                label4.Visible = true;
                this.Refresh();
                Application.DoEvents();

                this.Enabled = false;
                Cursor = Cursors.WaitCursor;

                // MyAppDataPath already ends in a separator. An existing backup is overwritten by the
                // copy itself, not deleted first, so if the copy fails the old backup remains.
                File.Copy(MyAppDataPath + "FLDB.mdb", TargetFile, true);

                label4.Visible = false;
                this.Enabled = true;
                Cursor = Cursors.Default;
                MessageBox.Show("备份成功!", "备份", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                        }
            catch (System.Exception ex)
            {
                label4.Visible = false;
                this.Enabled = true;
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            // The dialog opens at the default folder held in path, not at a folder picked earlier.
            fb.SelectedPath = path;
            if (fb.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = fb.SelectedPath;
            }
        }
    }
}
