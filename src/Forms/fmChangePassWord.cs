using System;
using System.Data;
using System.Windows.Forms;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 修改登录密码
    /// </summary>
    public partial class fmChangePassWord : fmBaseForm
    {
        public fmChangePassWord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存新密码：原密码须与业主挂牌用户.Password 一致，新密码不能为空且两次输入相同
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string sSql = "SELECT";
                sSql = sSql + "        UserID";
                sSql = sSql + "   FROM 业主挂牌用户";
                sSql = sSql + "  WHERE FlagDeleted = 0 AND Password = ?";
                if (da.GetData(sSql, txtOldPassword.Text).Rows.Count == 0)
                {
                    MessageBox.Show("原密码不正确，请重新输入!", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtOldPassword.Focus();
                    return;
                }
                if (txtNewPassword.Text == string.Empty)
                {
                    MessageBox.Show("新密码不能为空!", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtNewPassword.Focus();
                    return;
                }
                if (txtNewPassword.Text != txtNewPassword1.Text)
                {
                    MessageBox.Show("两次输入的新密码不一致，请重新输入!", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtNewPassword1.Focus();
                    return;
                }

                sSql = " UPDATE 业主挂牌用户 SET";
                sSql = sSql + "      Password = ? ,";
                sSql = sSql + "      ModDate = now()";
                sSql = sSql + " WHERE FlagDeleted = 0";
                da.ExecuteUpdate(sSql, txtNewPassword.Text);

                MessageBox.Show("密码修改成功!", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
