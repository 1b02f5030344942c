using System.Drawing;
using System.Windows.Forms;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 等待提示窗口：构造时即非模态显示
    /// </summary>
    public class LoadingForm : Form
    {
        public ProgressBar progressBar1;
        private Label label1;

        public LoadingForm()
        {
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(356, 20);
            this.label1.Text = "正在处理，请稍后．．．";
            this.progressBar1.Location = new Point(12, 42);
            this.progressBar1.Size = new Size(356, 18);
            this.ClientSize = new Size(380, 75);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "请稍后";
            // 调用者在检查不通过等提前返回时不关闭它：程序再等用户（消息循环空闲）时收起
            Application.Idle += HideWhenIdle;
            this.Show();
            this.Refresh();
        }

        private void HideWhenIdle(object sender, System.EventArgs e)
        {
            Application.Idle -= HideWhenIdle;
            this.Hide();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.Idle -= HideWhenIdle;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 更改提示文字
        /// </summary>
        public void ChangeLabel(string text)
        {
            this.label1.Text = text;
            this.label1.Refresh();
        }
    }
}
