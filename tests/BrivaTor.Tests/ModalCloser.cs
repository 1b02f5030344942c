/*
 * Clears modal dialogs during UI tests. A WinForms timer on the test thread ticks every 100 ms,
 * records the caption of each open modal form, and clicks its first button or closes it. The timer
 * only fires while that thread processes messages, so tests call Pump or WaitForUser to let it
 * act.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BrivaTor.Tests
{
    /// <summary>
    /// 测试线程上的计时器：按下每个弹出的模态窗口（消息框）的第一个按钮（确定/是），并记下其标题
    /// </summary>
    internal sealed class ModalCloser : IDisposable
    {
        public readonly List<string> Captions = new List<string>();
        private readonly Timer timer = new Timer();

        public ModalCloser()
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Copy the open forms first, because clicking a button closes a form and would
                // change Application.OpenForms while it is being enumerated.
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    if (!f.Modal || f.IsDisposed) continue;
                    Captions.Add(f.Text);
                    Button first = null;
                    // Only direct children are searched, in Controls order; if a button sits
                    // inside a panel, none is found and the form is closed instead.
                    foreach (Control c in f.Controls)
                        if (c is Button) { first = (Button)c; break; }
                    if (first != null) first.PerformClick(); else f.Close();
                }
            };
            timer.Start();
        }

        /// <summary>处理消息，让 Load/Shown 等事件跑完</summary>
        public static void Pump()
        {
            // Twenty rounds of DoEvents with a 10 ms sleep give about 200 ms of message
            // processing, enough for the 100 ms timer to tick.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>像程序等用户时那样跑一会儿模态消息循环，让 Application.Idle 发生（Mono 的 DoEvents 不引发它）</summary>
        public static void WaitForUser()
        {
            using (Form wait = new Form { ShowInTaskbar = false })
            using (Timer close = new Timer { Interval = 200 })
            {
                close.Tick += delegate { wait.Close(); };
                close.Start();
                // ShowDialog blocks in its own modal loop until the 200 ms timer closes the form.
                wait.ShowDialog();
            }
        }

        /// <summary>窗体的私有控件字段</summary>
        public static T Field<T>(object form, string name)
        {
            // Throws NullReferenceException if no instance field has that name.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
