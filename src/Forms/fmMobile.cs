/*
 * Checks a mobile number and records it against the current user, who is identified by the
 * registry value REGKEY. The number must have 11 characters, start with 1 and pass IsNumber. When
 * daNet.CheckMoblileNumber returns false, the user is told the number is already verified by
 * someone else. On success, Tel and MoblilePassNum = '1' are written, and DialogResult Yes closes
 * the dialog. The cancel button returns No.
 */
using System;
using System.Windows.Forms;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 手机号码验证：首次发布房源到房联网展示前验证用户的手机号码
    /// </summary>
    public partial class fmMobile : fmBaseForm
    {
        public fmMobile()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                errProvider.Clear();
                string mob = txtMobile.Text.Trim();
                // Example: "13800000000" passes, but "2380000000" (10 characters) fails. The error
                // icon appears on the text box and the dialog stays open.
                if (mob.Length != 11 || !mob.StartsWith("1") || !IsNumber(mob))
                {
                    errProvider.SetError(txtMobile, "请输入11位的手机号码!");
                    txtMobile.Focus();
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                //一个手机号码只能验证一个用户
                if (!daNet.CheckMoblileNumber(mob))
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("该手机号码已被其他用户验证，请输入您自己的手机号码!", "手机验证", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtMobile.Focus();
                    return;
                }

                string strSqlUpPass = "update 业主挂牌用户 set Tel = '" + mob + "', MoblilePassNum = '1' ,ModDate=getdate() "
                           + " where UserID ='" + QuoteStr(GetRegistValue("REGKEY")) + "' AND FlagDeleted=0 ";
                daNet.ExecuteSQL(strSqlUpPass);
                this.Cursor = Cursors.Default;
                // Setting DialogResult closes the modal dialog with Yes. Every earlier return
                // leaves it open for another try.
                this.DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

    }
}
