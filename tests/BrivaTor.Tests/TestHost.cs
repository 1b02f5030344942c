using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("BrivaTor.Tests.TestHost", "BrivaTor.Tests")]

namespace BrivaTor.Tests
{
    /// <summary>
    /// 测试宿主 testhost.net48.exe 在 dotnet SDK 目录下运行，Application.StartupPath 因而指向那里。
    /// 任何测试开始前，把 mono 记下的命令行第一项换成测试输出目录下的程序名，
    /// 于是所有测试里 Application.StartupPath 都是测试输出目录，DataAccess 打开那里的 FLDB.mdb。
    /// </summary>
    public class TestHost : XunitTestFramework
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public TestHost(IMessageSink messageSink)
            : base(messageSink)
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrivaTor.exe") });
        }
    }
}
