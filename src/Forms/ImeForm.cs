using System.Windows.Forms;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 可切换输入法的窗体基类
    /// </summary>
    public class ImeForm : Form
    {
        /// <summary>
        /// 为获得焦点的控件打开输入法
        /// </summary>
        protected void ChangeControlIme(object sender)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                ctrl.ImeMode = ImeMode.On;
            }
        }
    }
}
