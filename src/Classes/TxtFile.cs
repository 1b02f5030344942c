using System.IO;
using System.Text;

namespace BrivaTor
{
    /// <summary>
    /// 文本文件
    /// </summary>
    public class TxtFile
    {
        private string fileName;

        public TxtFile(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// 读取全部内容，空文件返回空字符串
        /// </summary>
        public string ReadFile()
        {
            using (StreamReader sr = new StreamReader(fileName, Encoding.Default))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
