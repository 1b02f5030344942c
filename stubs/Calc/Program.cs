// 计算器 Calc.exe 的替代品（Windows 自带的计算器在这里没有）。
// 主窗口的 工具 > 计算器 启动它；这里它只打开一个窗口说明自己是什么，由用户关闭。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calc
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This only shows a notice, unlike the Windows calculator, which calculates.
            Form frm = new Form();
            frm.Text = "计算器";
            frm.ClientSize = new Size(420, 130);
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MaximizeBox = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            Label lbl = new Label();
            lbl.Text = "这是计算器的替代品：Windows 自带的计算器在这里没有。";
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
