// 房联网服务器的替代品：命令行入口。设置取自 App.config，也可用 --port N、--db 文件、--versions v1:...:F 给出。
using System;
using System.Configuration;
using System.Threading;

namespace FangLian
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "25902");
            string db = ConfigurationManager.AppSettings["Database"] ?? "FangLianServer.db";
            string versions = ConfigurationManager.AppSettings["Versions"] ?? "1.0:0";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--db") db = args[i + 1];
                else if (args[i] == "--versions") versions = args[i + 1];
                else throw new ArgumentException("未知的选项：" + args[i]);
            }
            using (FangLianServer server = new FangLianServer(port, db, versions))
            {
                server.Start();
                Console.WriteLine("房联网服务器（替代品）在 127.0.0.1:" + port + " 监听，数据库 " + db);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
