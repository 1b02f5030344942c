using System.Windows.Forms;

namespace BrivaTor
{
    /// <summary>
    /// 客户端共用函数
    /// </summary>
    public static class ClientFunction
    {
        /// <summary>
        /// 单引号加倍，引号由调用方添加
        /// </summary>
        public static string QuoteStr(string value)
        {
            return ("" + value).Replace("'", "''");
        }

        /// <summary>
        /// 显示错误消息
        /// </summary>
        public static void ShowErrorMsg(string message)
        {
            MessageBox.Show(message, "房联提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 显示检查错误
        /// </summary>
        public static void ShowCheckErrorMsg(string message)
        {
            MessageBox.Show(message, "房联提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
