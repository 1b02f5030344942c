// 房联网服务器的替代品：在 127.0.0.1 上接收 SendCommand 的请求（类型 0-5）并答复。
// 计费与登录不重做：未注册的键得 -1，已注册但未标记付费的键得 -3；只有进程内调用 MarkPaid 才标记付费。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FangLian
{
    public class FangLianServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly ServerStore store;
        private readonly string versions;
        private readonly HashSet<string> paidKeys = new HashSet<string>();

        public FangLianServer(int port, string dbPath, string versions)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            store = new ServerStore(dbPath);
            this.versions = versions;
        }

        public void Start()
        {
            listener.Start();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        // 标记某个键已付费（只供进程内调用，例如测试）
        public void MarkPaid(string key)
        {
            lock (paidKeys) paidKeys.Add(key);
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                Socket client;
                try { client = listener.AcceptSocket(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        private void Serve(Socket client)
        {
            try
            {
                string answer;
                try { answer = Answer(ReadRequest(client)); }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("请求处理失败：" + ex.Message);
                    answer = "-2";
                }
                client.Send(Encoding.Unicode.GetBytes(answer + "\0"));
                client.Shutdown(SocketShutdown.Both);
            }
            catch (Exception) { }
            finally { client.Close(); }
        }

        // 客户端不发长度：读到偶数位置上的 00 00 为止；类型 2 含有内部的 "\0"，要等客户端安静下来
        private static string ReadRequest(Socket client)
        {
            MemoryStream data = new MemoryStream();
            byte[] chunk = new byte[0x1000];
            client.ReceiveTimeout = 30000;
            while (true)
            {
                long len = data.Length;
                byte[] b = data.GetBuffer();
                if (len >= 2 && len % 2 == 0 && b[len - 1] == 0 && b[len - 2] == 0)
                {
                    if (b[0] != (byte)'2' || !client.Poll(300 * 1000, SelectMode.SelectRead))
                        break;
                }
                int n = client.Receive(chunk);
                if (n == 0)
                    break;
                data.Write(chunk, 0, n);
            }
            return Encoding.Unicode.GetString(data.ToArray());
        }

        private string Answer(string request)
        {
            // 头部只在前两个 ':' 处分开
            int c1 = request.IndexOf(':');
            int c2 = c1 < 0 ? -1 : request.IndexOf(':', c1 + 1);
            if (c2 < 0)
                return "-2";
            string type = request.Substring(0, c1);
            string key = request.Substring(c1 + 1, c2 - c1 - 1).Trim();
            string payload = request.Substring(c2 + 1);

            if (type == "5")
                return versions;
            lock (store)
            {
                if (type == "0")
                {
                    if (key == string.Empty)
                        return "-1";
                    store.Register(key, payload.Trim('\0'));
                    return "0";
                }
                if (!store.IsRegistered(key))
                    return "-1";
                bool paid;
                lock (paidKeys) paid = paidKeys.Contains(key);
                if (!paid)
                    return "-3";
                switch (type)
                {
                    case "1":
                        return store.Query(payload.Trim('\0'));
                    case "2":
                        store.Execute(payload.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));
                        return "0";
                    case "3":
                        return store.LoadImage(payload.Trim('\0').Trim());
                    case "4":
                        store.SaveImages(payload.Trim('\0'));
                        return "0";
                }
            }
            return "-2";
        }
    }
}
