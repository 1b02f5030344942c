using System;
using System.IO;
using System.Runtime.InteropServices;

namespace BrivaTor.Tests
{
    /// <summary>
    /// 测试宿主 testhost.net48.exe 在 dotnet SDK 目录下运行，Application.StartupPath 因而指向那里。
    /// 把 mono 记下的命令行第一项换成测试输出目录下的程序名，DataAccess 便打开测试输出目录里的 FLDB.mdb。
    /// </summary>
    internal static class TestHost
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        internal static void UseOutputFolder()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrivaTor.exe") });
        }
    }
}
