/*
 * Asks for the login password and closes with DialogResult.Yes when it matches a non-deleted row
 * of 业主挂牌用户. Load shows the name from the first such row in a read-only box, and Shown moves focus
 * to the password box. OK looks rows up by password alone, so the first non-deleted row with that
 * password becomes the current user, stored in CurrentUserInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 登录：核对业主挂牌用户的登录密码，正确时返回 DialogResult.Yes
    /// </summary>
    public partial class fmLogin : fmBaseForm
    {
        public fmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体Load事件：显示注册的用户姓名
        /// </summary>
        private void fmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = FLProductName + " - 登录";
                // Only the first row's name is shown, even if several rows qualify.
                DataTable dt = da.GetData("SELECT UserName FROM 业主挂牌用户 WHERE FlagDeleted = 0");
                if (dt.Rows.Count > 0)
                    txtUserName.Text = dt.Rows[0]["UserName"].ToString().Trim();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        private void fmLogin_Shown(object sender, EventArgs e)
        {
            // Focus is set here because the form is visible by the time Shown fires.
            txtPassword.Focus();
        }

        /// <summary>
        /// 登录
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string sSql = "SELECT";
                sSql = sSql + "        UserID, UserName";
                sSql = sSql + "   FROM 业主挂牌用户";
                sSql = sSql + "  WHERE FlagDeleted = 0 AND Password = ?";
                // The typed password fills the ? placeholder as a parameter rather than being
                // joined into the SQL text.
                DataTable dt = da.GetData(sSql, txtPassword.Text);
                // 密码为空的行（尚未设置密码）不能登录
                if (txtPassword.Text == string.Empty || dt.Rows.Count == 0)
                {
                    MessageBox.Show("密码错误，请重新输入!", "登录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The dialog stays open, and the wrong entry is cleared for another try.
                    txtPassword.Text = string.Empty;
                    txtPassword.Focus();
                    return;
                }
                CurrentUserInfo.UserID = dt.Rows[0]["UserID"].ToString().Trim();
                CurrentUserInfo.UserName = dt.Rows[0]["UserName"].ToString().Trim();
                // When the form is shown with ShowDialog, setting this value closes it, and the
                // caller checks for Yes.
                this.DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
