/*
 * Tests publishing a local rental room to the network server, and the mobile number check before a
 * first publish. MessageBoxCloser records the text of each message box and answers No or OK, so
 * tests can assert exact messages. Each PublishTests instance draws a fresh random id that keys
 * its rows and image file. It registers keys on the server held by the class fixture, writes the
 * key to the registry, inserts local rows, drives the forms from their Shown handlers, and
 * compares local and server data. Dispose restores the registry value and deletes the local rows
 * and image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrivaTor.Database;
using BrivaTor.Forms;
using Microsoft.Win32;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>
    /// 记下并关闭模态的消息框（Mono 的 MessageBox.MessageBoxForm）：是/否的答“否”，其余答“确定”。
    /// ModalCloser 只记标题并按第一个按钮（“是”），这里要看消息的正文，且“是否保存？”要答“否”。
    /// </summary>
    public sealed class MessageBoxCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer();

        public MessageBoxCloser()
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The forms are copied with ToArray because setting DialogResult ends a dialog
                // while the loop is still running.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Type t = f.GetType();
                    // Only visible message boxes still waiting for an answer are handled; one that
                    // already has a DialogResult is skipped, so a later tick before it closes does
                    // not record its text twice.
                    if (t.Name != "MessageBoxForm" || !f.Visible || f.DialogResult != DialogResult.None)
                        continue;
                    // The text and button set come from non-public fields of the message box form,
                    // read by reflection.
                    Texts.Add((string)t.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    MessageBoxButtons buttons = (MessageBoxButtons)t.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    // Setting DialogResult on a modal form ends its ShowDialog, which answers the
                    // box without clicking a button.
                    f.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.No : DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// 发布房源到房联网（fmHZFangYuanShareData）与首次发布前的手机验证（fmMobile）。
    /// 房联网服务器的替代品由测试托管，用户的注册码写在注册表 HKLM\Software\BrivaTor REGKEY。
    /// </summary>
    public class PublishTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture fx;
        private readonly DataAccess da;
        private readonly string oldRegKey;
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 10);
        private readonly string imagePath;

        public PublishTests(ServerFixture fx)
        {
            this.fx = fx;
            // Reset before each test because the field is static and shared across tests.
            DataAccess.dtRef = null;
            da = new DataAccess();
            // Saved so Dispose can put back the machine's registration key.
            oldRegKey = NetDataAccess.GetRegistValue("REGKEY");
            imagePath = "\\Images\\" + id + ".jpg";
            ClientInfoObject.CurrentUserInfo.UserID = "U" + id;
            ClientInfoObject.CurrentUserInfo.UserName = "张三";
            ClientInfoObject.CurrentSysInfo.CityName = "上海";
            ClientInfoObject.CurrentSysInfo.CompanyNo = "ZS";  // 主画面由用户名的拼音首字母得到
        }

        public void Dispose()
        {
            SetRegKey(oldRegKey);
            // Only rows carrying this test's id are removed, so other data in the local database
            // is left alone.
            da.ExecuteSQL("DELETE FROM 业主挂牌室内图片 WHERE ImageID = 'I" + id + "'");
            da.ExecuteSQL("DELETE FROM 业主挂牌单间表 WHERE RoomID = 'R" + id + "'");
            da.ExecuteSQL("DELETE FROM 业主挂牌房源表 WHERE PropertyID = 'P" + id + "'");
            File.Delete(Application.StartupPath + imagePath);
        }

        private static void SetRegKey(string key)
        {
            // CreateSubKey opens the key or creates it if missing; writing under HKLM needs
            // sufficient rights.
            Registry.LocalMachine.CreateSubKey("Software\\BrivaTor").SetValue("REGKEY", key);
        }

        // 在服务器上注册一个新键（paid 时标记为已付费），并作为本机的注册码
        private string UseNewKey(bool paid)
        {
            string key = NewKey(paid);
            SetRegKey(key);
            return key;
        }

        private string NewKey(bool paid)
        {
            // Each call builds a new key, T- followed by 12 hex characters, so every test user is
            // new on the server.
            string key = "T-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // The registration record is tab-separated with a trailing tab; the key also serves as
            // the UserID, as the UPDATE in the mobile test shows.
            new NetDataAccess(key).FirstRegist("业主挂牌用户\t" + key + "\t测试\t上海\t浦东新区\t陆家嘴\t");
            // Unpaid keys stay unmarked, which the fee test relies on.
            if (paid)
                fx.Server.MarkPaid(key);
            return key;
        }

        // 本地一套未发布的房源、空房间与一张室内图片（待发布）
        private void AddLocalRoom()
        {
            // NetShared = 0 marks the flat as not yet published.
            da.ExecuteSQL("INSERT INTO 业主挂牌房源表 (PropertyID, CityName, DistrictName, AreaName, EstateName, EstateID, PropertyType, CompleteYear, Address, RoomNo,"
                + " Floor, FloorAll, CountF, CountT, CountW, CountY, UserID, ModPersonal, NetShared, ModDate, FlagDeleted) VALUES ('P" + id + "', '上海', '浦东新区', '陆家嘴',"
                + " '测试花园', '', '公寓', '2005', '3号楼', '1201', 12, 18, 3, 1, 1, 1, 'U" + id + "', '张三', 0, now(), 0)");
            // The room is empty, rents for 1800 and has ImageCount 1, matching the count the
            // Publish helper passes to the form.
            da.ExecuteSQL("INSERT INTO 业主挂牌单间表 (RoomID, PropertyID, PropertyNo, RoomName, RoomSquare, RentPrice, RentType, RentUnitPrice, RoomFloor, RoomAppliances,"
                + " RoomFurniture, RoomDirection, PropertyBuy, PropertyOccupy, Remark, OccupyRemark, ImageCount, NetShared, CheckOutDate, ModDate, FlagDeleted)"
                + " VALUES ('R" + id + "', 'P" + id + "', 'FL001000', 'A室', 15, 1800, '单间', 0, '木地板', '空调', '床', '南', '押一付三', '空房', '近地铁', '', 1, 0, null, now(), 0)");
            // The image row's PropertyID holds the room id, not the flat id. ImageStates '1' marks
            // it pending, and a successful publish sets it to 0.
            da.ExecuteSQL("INSERT INTO 业主挂牌室内图片 (ImageID, PropertyID, UserID, ImageTitle, ImagePath, ImageStates, ModPerson, ModDate, FlagDeleted)"
                + " VALUES ('I" + id + "', 'R" + id + "', 'U" + id + "', '卧室', '" + imagePath + "', '1', '张三', now(), 0)");
            // imagePath starts with a backslash and is appended to StartupPath, so the file sits
            // in an Images folder under the program's startup directory.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Images"));
            File.WriteAllBytes(Application.StartupPath + imagePath, new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
        }

        private static T Find<T>(Form fm, string name) where T : Control
        {
            // The search is recursive and takes the first match; an unknown name gives an empty
            // array, and indexing it throws.
            return (T)fm.Controls.Find(name, true)[0];
        }

        // 像房源管理的“发布”那样打开发布窗口，填介绍标题后按“发布”
        private fmHZFangYuanShareData Publish(string title)
        {
            fmHZFangYuanShareData fm = new fmHZFangYuanShareData();
            fm.OperateType = "发布";
            fm.FY = false;
            fm.PropertyID = "P" + id;
            fm.RoomID = "R" + id;
            fm.ImageCount = "1";
            // The work runs in Shown because ShowDialog blocks until the form closes. If saving
            // left the form open, as after a refused publish, it is closed here.
            fm.Shown += delegate
            {
                Find<TextBox>(fm, "txtOccupyRemark").Text = title;
                Find<Button>(fm, "btnSave").PerformClick();
                if (!fm.IsDisposed && fm.Visible)
                    fm.Close();
            };
            fm.ShowDialog();
            // The form is returned after it closes, so tests can still read its Updateed flag.
            return fm;
        }

        private bool LocalNetShared()
        {
            DataTable dt = da.GetData("SELECT NetShared FROM 业主挂牌单间表 WHERE RoomID = 'R" + id + "'");
            // Reads the first row, which throws if the room row is missing.
            return Convert.ToBoolean(dt.Rows[0][0]);
        }

        private DataTable ServerRows(string table, string keyColumn, string key)
        {
            // Each query registers a new paid key to read the server, so reads work even when the
            // key under test is unpaid.
            return new NetDataAccess(NewKey(true)).GetData("SELECT * FROM " + table + " WHERE " + keyColumn + " = '" + key + "'");
        }

        [Fact]
        public void Publish_SendsFlatRoomAndPhoto_MarksRoomNetShared()
        {
            string key = UseNewKey(true);
            AddLocalRoom();
            fmHZFangYuanShareData fm;
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                fm = Publish("陆家嘴精装朝南单间");
                // Exactly one message box appears, and it is the success message.
                Assert.Equal(new[] { "发布成功!" }, closer.Texts);
            }
            Assert.True(fm.Updateed);

            DataTable flat = ServerRows("业主挂牌房源表", "PropertyID", "P" + id);
            Assert.Equal("测试花园", flat.Rows[0]["EstateName"]);
            DataTable room = ServerRows("业主挂牌单间表", "RoomID", "R" + id);
            Assert.Equal("陆家嘴精装朝南单间", room.Rows[0]["OccupyRemark"]);
            Assert.Equal("1800", room.Rows[0]["RentPrice"]);
            DataTable photo = ServerRows("业主挂牌室内图片", "ImageID", "I" + id);
            Assert.Equal(imagePath, photo.Rows[0]["ImagePath"]);
            Assert.Equal("R" + id, photo.Rows[0]["PropertyID"]);

            // 服务器存着图片文件：删掉本地的再下载回来
            byte[] bytes = File.ReadAllBytes(Application.StartupPath + imagePath);
            File.Delete(Application.StartupPath + imagePath);
            Assert.True(new NetDataAccess(key).ImageDownload(imagePath));
            Assert.Equal(bytes, File.ReadAllBytes(Application.StartupPath + imagePath));

            Assert.True(LocalNetShared());
            // After publishing, the local image row is no longer marked pending.
            Assert.Equal("0", da.GetData("SELECT ImageStates FROM 业主挂牌室内图片 WHERE ImageID = 'I" + id + "'").Rows[0][0].ToString());
        }

        [Fact]
        public void Publish_BlankTitle_IsRefused()
        {
            UseNewKey(true);
            AddLocalRoom();
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                // A title of only spaces counts as blank: the form refuses it and reports
                // incomplete input.
                Assert.False(Publish("  ").Updateed);
                Assert.StartsWith("数据输入不完整", closer.Texts[0]);
            }
            // Nothing reached the server and the room stays unshared.
            Assert.Equal(0, ServerRows("业主挂牌单间表", "RoomID", "R" + id).Rows.Count);
            Assert.False(LocalNetShared());
        }

        [Fact]
        public void Publish_KeyNotPaid_ShowsFeeMessage_NothingPublished()
        {
            UseNewKey(false);
            AddLocalRoom();
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                Assert.False(Publish("陆家嘴精装朝南单间").Updateed);
                // The server's refusal of an unpaid key shows up as code -3 in the message.
                Assert.StartsWith("房联提示：(-3)", closer.Texts[0]);
            }
            Assert.Equal(0, ServerRows("业主挂牌房源表", "PropertyID", "P" + id).Rows.Count);
            Assert.Equal(0, ServerRows("业主挂牌单间表", "RoomID", "R" + id).Rows.Count);
            Assert.False(LocalNetShared());
        }

        [Fact]
        public void Mobile_RefusesNumberOfAnotherKey_AcceptsOwn()
        {
            string other = NewKey(true);
            // Another user already holds this number as verified (RegPass = 1).
            new NetDataAccess(other).ExecuteUpdate("UPDATE 业主挂牌用户 SET Tel = '13912345678', RegPass = 1 WHERE UserID = '" + other + "'");
            string key = UseNewKey(true);

            DialogResult result;
            bool refusedStaysOpen = false;
            using (MessageBoxCloser closer = new MessageBoxCloser())
            using (fmMobile fm = new fmMobile())
            {
                // Both attempts run inside Shown. The first number is refused with a message while
                // the form stays open; the second is accepted and ends the dialog with Yes.
                fm.Shown += delegate
                {
                    Find<TextBox>(fm, "txtMobile").Text = "13912345678";
                    Find<Button>(fm, "btnOK").PerformClick();
                    // A DialogResult still at None means the first click did not close the form.
                    refusedStaysOpen = fm.DialogResult == DialogResult.None;
                    Find<TextBox>(fm, "txtMobile").Text = "13800000001";
                    Find<Button>(fm, "btnOK").PerformClick();
                };
                result = fm.ShowDialog();
                Assert.Equal(new[] { "该手机号码已被其他用户验证，请输入您自己的手机号码!" }, closer.Texts);
            }
            Assert.True(refusedStaysOpen);
            Assert.Equal(DialogResult.Yes, result);
            // The server now reports this key's mobile as verified and stores the accepted number.
            Assert.Equal("1", new NetDataAccess(key).GetMoblilePass());
            Assert.Equal("13800000001", ServerRows("业主挂牌用户", "UserID", key).Rows[0]["Tel"]);
        }
    }
}
