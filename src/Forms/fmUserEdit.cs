/*
 * Loads the single non-deleted 业主挂牌用户 row into the edit boxes on Load, previews a chosen photo at
 * once but copies it only on Save, and on Save checks the name, the password and its confirmation
 * (plus the registration key when IsRegist), then rewrites every non-deleted row with NetUpdated =
 * true. IsRegist must be set before the form loads, because Load and Shown read it to show the key
 * box and choose the focus. NewImageFile and OldIMG carry the photo state from Load and the photo
 * button to Save. DialogResult becomes OK only after a save that finishes without an exception,
 * and in registration mode only if a row whose UserID equals the key exists afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 个人信息：业主挂牌用户（唯一的一行）的姓名、电话、QQ、邮箱、性别、照片与登录密码
    /// </summary>
    public partial class fmUserEdit : fmBaseForm
    {
        /// <summary>
        /// 试用期已过：同时输入新的注册码并注册
        /// </summary>
        public bool IsRegist = false;

        // 新选的照片（本机文件），保存时复制到程序的 Images 目录
        private string NewImageFile = string.Empty;
        /// <summary>
        /// IMG path read on Load, relative to Application.StartupPath and joined to it without a
        /// separator, so it must begin with one, as the saved paths do. Save writes it back
        /// unchanged when no new photo was picked.
        /// </summary>
        private string OldIMG = string.Empty;

        public fmUserEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体Load事件
        /// </summary>
        private void fmUserEdit_Load(object sender, EventArgs e)
        {
            try
            {
                label9.Visible = IsRegist;
                txtRegKey.Visible = IsRegist;

                string sSql = "SELECT";
                sSql = sSql + "        UserName, Tel, FixedTel, QQ, EMAIL, Sex, IMG, Password";
                sSql = sSql + "   FROM 业主挂牌用户 WHERE FlagDeleted = 0";
                DataTable dt = da.GetData(sSql);
                // With no non-deleted row the boxes stay empty and OldIMG stays empty, and a later
                // Save's UPDATE then matches no row.
                if (dt.Rows.Count == 0)
                    return;
                DataRow dr = dt.Rows[0];
                txtUserName.Text = dr["UserName"].ToString().Trim();
                txtTel.Text = dr["Tel"].ToString().Trim();
                txtFixedTel.Text = dr["FixedTel"].ToString().Trim();
                txtQQ.Text = dr["QQ"].ToString().Trim();
                txtEMAIL.Text = dr["EMAIL"].ToString().Trim();
                cmbSex.Text = dr["Sex"].ToString().Trim();
                // Unlike the other fields the password is not trimmed, and it is copied into the
                // confirmation box so that saving without touching the password passes the match
                // check in Save.
                txtPassword.Text = dr["Password"].ToString();
                txtPassword1.Text = txtPassword.Text;
                OldIMG = dr["IMG"].ToString().Trim();
                if (OldIMG != string.Empty && File.Exists(Application.StartupPath + OldIMG))
                    picIMG.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + OldIMG)));
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        private void fmUserEdit_Shown(object sender, EventArgs e)
        {
            // In registration mode the key box takes focus; otherwise focus goes to the password
            // only when it is empty, since Save refuses an empty password.
            if (IsRegist)
                txtRegKey.Focus();
            else if (txtPassword.Text == string.Empty)
                txtPassword.Focus();
        }

        /// <summary>
        /// 选择照片
        /// </summary>
        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                // The image is decoded before NewImageFile is set, so a file that cannot be
                // decoded throws into ShowErrorMsg and leaves the earlier choice, or none, in
                // place.
                picIMG.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog1.FileName)));
                NewImageFile = openFileDialog1.FileName;
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 保存：个人信息与登录密码写入业主挂牌用户，NetUpdated=true 让房源展示管理把它发送到房联网
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                errProvider.Clear();
                // Checks run in order (name, password, confirmation, key) and the first failure
                // ends the save before anything is written.
                if (EditIsBlank(txtUserName, "姓名", errProvider))
                    return;
                if (txtPassword.Text == string.Empty)
                {
                    MessageBox.Show("请设置系统登录密码!", "个人信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPassword.Focus();
                    return;
                }
                if (txtPassword.Text != txtPassword1.Text)
                {
                    MessageBox.Show("两次输入的密码不一致，请重新输入!", "个人信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPassword1.Focus();
                    return;
                }
                if (IsRegist && EditIsBlank(txtRegKey, "注册码", errProvider))
                    return;

                Cursor = Cursors.WaitCursor;
                string strIMG = OldIMG;
                if (NewImageFile != string.Empty)
                {
                    // The new name is a 8_6_4-digit timestamp plus the original extension with its
                    // case kept, e.g. a chosen me.JPG becomes
                    // \Images\个人照片\<yyyyMMdd>_<HHmmss>_<ffff>.JPG, so the file name changes with
                    // each save moment.
                    strIMG = "\\Images\\个人照片\\" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + Path.GetExtension(NewImageFile);
                    da.ImageUpload("A", "", strIMG, NewImageFile);
                }

                string sSql = " UPDATE 业主挂牌用户 SET";
                sSql = sSql + "      UserName = ? ,";
                sSql = sSql + "      Tel = ? ,";
                sSql = sSql + "      FixedTel = ? ,";
                sSql = sSql + "      QQ = ? ,";
                sSql = sSql + "      EMAIL = ? ,";
                sSql = sSql + "      Sex = ? ,";
                sSql = sSql + "      [IMG] = ? ,";
                sSql = sSql + "      Password = ? ,";
                sSql = sSql + "      NetUpdated = true ,";
                sSql = sSql + "      ModDate = now()";
                sSql = sSql + " WHERE FlagDeleted = 0";
                // The ? placeholders are positional, so these arguments must stay in the same
                // order as the SET list; strIMG is either the new path or OldIMG.
                da.ExecuteUpdate(sSql, txtUserName.Text.Trim(), txtTel.Text.Trim(), txtFixedTel.Text.Trim(), txtQQ.Text.Trim(),
                    txtEMAIL.Text.Trim(), cmbSex.Text.Trim(), strIMG, txtPassword.Text);
                // Keeps CurrentUserInfo.UserName equal to the trimmed name just saved.
                CurrentUserInfo.UserName = txtUserName.Text.Trim();
                Cursor = Cursors.Default;

                if (IsRegist)
                {
                    // 与“关于/注册”的注册按钮同一段注册逻辑（它显示注册结果）
                    using (fmAboutBox frm = new fmAboutBox("REG"))
                    {
                        // The about box is never shown here; only its Regist method runs, and the
                        // form is disposed right after.
                        frm.Regist(txtRegKey.Text.Trim());
                    }
                    // Success is judged by a row whose UserID equals the trimmed key; without one
                    // the method returns with the form still open, although the personal details
                    // above are already saved.
                    if (da.GetData("SELECT UserID FROM 业主挂牌用户 WHERE UserID = ?", txtRegKey.Text.Trim()).Rows.Count == 0)
                        return;
                }
                else
                {
                    MessageBox.Show("个人信息保存成功!", "个人信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The exception may come after the wait cursor was set, so it is reset here before
                // the message.
                Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
