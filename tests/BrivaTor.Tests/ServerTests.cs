/*
 * Tests the network data-access client against a server hosted in the test process on port 25902,
 * with its own temporary database and a fixed version list. ServerFixture starts that server once
 * for the class and hands out clients with fresh random keys, each optionally registered through
 * FirstRegist and marked paid on the server side. The tests push batches, image transfers and
 * version requests through those clients and check what comes back. SendCommandTests instead
 * listens on the same port itself, so it can feed the client a reply in uneven pieces.
 */
using System;
using System.IO;
using BrivaTor.Database;
using Xunit;

namespace BrivaTor.Tests
{
    // 由测试在进程内托管房联网服务器的替代品（stubs/FangLianServer），客户端经 App.config 的设置连到 127.0.0.1:25902
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// A fresh file name for each fixture instance gives every run its own database, and
        /// Dispose deletes it after stopping the server.
        /// </summary>
        public readonly string DbPath = Path.Combine(Path.GetTempPath(), "FangLianServerTests-" + Guid.NewGuid().ToString("N") + ".db");
        public readonly FangLian.FangLianServer Server;

        public ServerFixture()
        {
            // The third argument is the version list that GetUpdateVersion_AnswersVersionList
            // expects back unchanged.
            Server = new FangLian.FangLianServer(25902, DbPath, "1.2:3.4:1");
            Server.Start();
        }

        // 注册一个新键，paid 时标记为已付费
        public NetDataAccess Client(bool register, bool paid)
        {
            // Each key is "T-" plus the first 12 hex digits of a new GUID, so clients in one run
            // do not share server-side rows.
            string key = "T-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            NetDataAccess daNet = new NetDataAccess(key);
            // The record is tab-separated, with the table name as the first field and the key as
            // the second.
            if (register)
                daNet.FirstRegist("业主挂牌用户\t" + key + "\t测试\t深圳\t南山区\t科技园\t");
            if (paid)
                Server.MarkPaid(key);
            return daNet;
        }

        public void Dispose()
        {
            Server.Dispose();
            File.Delete(DbPath);
        }
    }

    public class ServerTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture fx;
        public ServerTests(ServerFixture fx) { this.fx = fx; }

        [Fact]
        public void GetMoblilePass_PaidKey_ReadsDataSet()
        {
            NetDataAccess daNet = fx.Client(true, true);
            // GetMoblilePass 查的是注册表中的 REGKEY（这里可能为空）
            string regKey = NetDataAccess.GetRegistValue("REGKEY").Replace("'", "''");
            // Single quotes in the registry value are doubled before the value is spliced into the
            // SQL literal.
            daNet.ExecuteUpdate("INSERT INTO 业主挂牌用户 (UserID, MoblilePassNum, FlagDeleted, ModDate) VALUES ('" + regKey + "', '1', 0, getdate())");
            Assert.Equal("1", daNet.GetMoblilePass());
        }

        private static string Room(string roomId, string rent, string flagDeleted)
        {
            // Numeric fields carry leading zeros (012.5, and 0 followed by the rent), and the
            // asserts below expect them read back as 12.5 and the bare rent.
            string s = "业主挂牌单间表\t '" + roomId + "'\t 'P1'\t 'A-1'\t 'A室'\t 012.5\t 0" + rent + "\t '月租'\t \t 0\t 0 \t 1\t '3'\t '空调'\t '床'\t '南'\t '否'\t null \t '随时入住'\t '空'\t ''\t 'O'Brien''s'";
            // Eleven more empty string fields fill the columns that come before the trailing
            // fields.
            for (int i = 0; i < 11; i++) s += "\t ''";
            return s + "\t 'U1'\t '张三'\t 0\t0\t0\t1\tgetdate()\t" + flagDeleted + "\tnull\tnull";
        }

        [Fact]
        public void ExecuteUpdate_Batch_ReplacesRowsByKey()
        {
            NetDataAccess daNet = fx.Client(true, true);
            // Statements are separated by a NUL character, and the batch ends with two NULs.
            daNet.ExecuteUpdate(Room("R1", "1500", "0") + "\0" + Room("R2", "900", "0") + "\0\0");
            // This batch marks R1 deleted, inserts R1 again with a new rent, and deletes R2. The
            // asserts expect a single live R1 row carrying the reinserted values, including the
            // modifier from the row text rather than the one in the UPDATE.
            daNet.ExecuteUpdate(" UPDATE 业主挂牌单间表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='李四' WHERE RoomID = 'R1'"
                + "\0" + Room("R1", "1800", "0") + "\0DELETE 业主挂牌单间表 WHERE RoomID = 'R2'\0\0");
            System.Data.DataTable dt = daNet.GetData("select RoomID, RentPrice, FlagDeleted, ModPersonal, RoomSquare, RentUnitPrice, Remark, ModDate from 业主挂牌单间表");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("R1", dt.Rows[0]["RoomID"]);
            Assert.Equal("1800", dt.Rows[0]["RentPrice"]);
            Assert.Equal("0", dt.Rows[0]["FlagDeleted"]);
            Assert.Equal("张三", dt.Rows[0]["ModPersonal"]);
            Assert.Equal("12.5", dt.Rows[0]["RoomSquare"]);
            Assert.Equal(DBNull.Value, dt.Rows[0]["RentUnitPrice"]);
            Assert.Equal("O'Brien's", dt.Rows[0]["Remark"]);
            // Only the date part is compared, because the server fills ModDate from getdate().
            Assert.Equal(DateTime.Now.Date, Convert.ToDateTime(dt.Rows[0]["ModDate"]).Date);
        }

        [Fact]
        public void ImageUpload_ThenImageDownload_WritesSameBytes()
        {
            NetDataAccess daNet = fx.Client(true, true);
            string path = "\\Images\\FangLianServerTest.jpg";
            string local = System.Windows.Forms.Application.StartupPath + path;
            byte[] bytes = new byte[10000];
            // A fixed seed gives the same 10000 bytes on every run.
            new Random(4).NextBytes(bytes);
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            File.WriteAllBytes(local, bytes);
            try
            {
                daNet.ImageUpload("A", path);
                // The local copy is deleted before downloading, so the final comparison can only
                // see bytes written by ImageDownload.
                File.Delete(local);
                Assert.True(daNet.ImageDownload(path));
                Assert.Equal(bytes, File.ReadAllBytes(local));
            }
            finally { File.Delete(local); }
        }

        [Fact]
        public void UnregisteredAndUnpaidKeys_GetFangLianMessages()
        {
            // A key never sent through FirstRegist gets the not-registered notice. A registered
            // but unpaid key gets the (-3) notice instead.
            Exception e1 = Assert.ThrowsAny<Exception>(() => fx.Client(false, false).ExecuteUpdate("UPDATE 业主挂牌用户 SET QQ = '1'"));
            Assert.StartsWith("房联提示：本用户还未在房联网注册", e1.Message);
            Exception e3 = Assert.ThrowsAny<Exception>(() => fx.Client(true, false).GetMoblilePass());
            Assert.StartsWith("房联提示：(-3)", e3.Message);
        }

        [Fact]
        public void GetUpdateVersion_AnswersVersionList()
        {
            // Even an empty key gets the version list back.
            Assert.Equal("1.2:3.4:1", new NetDataAccess("").GetUpdateVersion());
        }
    }

    public class SendCommandTests
    {
        [Fact]
        public void ReplyArrivingInOddSizedPieces_IsDecodedWhole()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 25902);
            listener.Start();
            try
            {
                System.Threading.Tasks.Task server = System.Threading.Tasks.Task.Run(() =>
                {
                    using (System.Net.Sockets.Socket client = listener.AcceptSocket())
                    {
                        // The request is read once before answering, and its content is not
                        // checked.
                        client.Receive(new byte[0x1000]);
                        // Encoding.Unicode is UTF-16, so the seven characters, including the
                        // trailing NUL, make 14 bytes.
                        byte[] reply = System.Text.Encoding.Unicode.GetBytes("中文版本:1\0");
                        // Sending 3 bytes, pausing, and then sending the other 11 splits the reply
                        // inside a character. The client must gather every piece before decoding,
                        // and the expected string shows that the NUL terminator is stripped.
                        client.Send(reply, 0, 3, System.Net.Sockets.SocketFlags.None);
                        System.Threading.Thread.Sleep(300);
                        client.Send(reply, 3, reply.Length - 3, System.Net.Sockets.SocketFlags.None);
                        System.Threading.Thread.Sleep(300);
                    }
                });
                Assert.Equal("中文版本:1", new NetDataAccess("").GetUpdateVersion());
                server.Wait();
            }
            finally { listener.Stop(); }
        }
    }
}
