// 在线升级程序 ZennoDorSoftLoader.exe 的替代品（真正的升级程序在这里得不到）。
// 房联系统在服务器报告新版本时退出并启动它；这里它只打开一个窗口说明自己是什么，不下载也不替换任何文件，由用户关闭。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZennoDorSoftLoader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form frm = new Form();
            frm.Text = "房联个人出租管理系统在线升级";
            frm.ClientSize = new Size(420, 130);
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MaximizeBox = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            Label lbl = new Label();
            lbl.Text = "这是在线升级程序的替代品：真正的升级程序在这里得不到，本程序不下载也不替换任何文件。";
            lbl.SetBounds(12, 12, 396, 60);
            Button btnClose = new Button();
            btnClose.Text = "关闭";
            btnClose.SetBounds(320, 90, 88, 28);
            btnClose.Click += delegate { frm.Close(); };
            frm.Controls.Add(lbl);
            frm.Controls.Add(btnClose);
            frm.AcceptButton = btnClose;
            frm.CancelButton = btnClose;
            Application.Run(frm);
        }
    }
}
