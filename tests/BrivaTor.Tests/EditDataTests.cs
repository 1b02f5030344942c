/*
 * Drives the listing editor fmHZFangYuanEditData in add and edit mode and checks what its Save
 * writes to the local database. Each test instance inserts its own estate under a random name in
 * the constructor, fills the form through private fields reached by ModalCloser.Field, clicks Save
 * and reads the resulting rows back. Dispose removes what the saves created, working from child
 * rows up to the estate. Steps that can raise modal boxes run inside a ModalCloser, whose Captions
 * record which boxes appeared, and ModalCloser.Pump lets queued UI messages run before controls
 * are read. ChooseFile answers the file dialog from a timer, because btnSelect does not return
 * while that dialog is open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrivaTor.Database;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>房源编辑 fmHZFangYuanEditData（工作 6、7）：按个人出租房源管理打开它的方式新增、修改。每个测试用自己的楼盘。</summary>
    public class EditDataTests : IDisposable
    {
        private readonly DataAccess da = new DataAccess();
        /// <summary>
        /// A fresh GUID and a random six-character name suffix keep each instance's estate and its
        /// listings apart from rows created by other tests or earlier runs.
        /// </summary>
        private readonly string estateID = Guid.NewGuid().ToString();
        private readonly string estateName = "测试花园" + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// The form reads these static client values. Company number "WXS" is the prefix
        /// AddSavesFlatAndFirstRoomWithPropertyNo expects in PropertyNo. The area ID is looked up
        /// first so that the inserted estate points at an existing 区域表 row; Rows[0] throws if 陆家嘴
        /// in 浦东新区 is absent.
        /// </summary>
        public EditDataTests()
        {
            DataAccess.dtRef = null;
            ClientInfoObject.CurrentSysInfo.CityName = "上海";
            ClientInfoObject.CurrentSysInfo.DistrictName = "浦东新区";
            ClientInfoObject.CurrentSysInfo.CompanyNo = "WXS";
            ClientInfoObject.CurrentUserInfo.AreaName = "陆家嘴";
            ClientInfoObject.CurrentUserInfo.UserID = "U1";
            ClientInfoObject.CurrentUserInfo.UserName = "王先生";
            string areaID = da.GetData("SELECT AreaID FROM 区域表 WHERE DistrictName = '浦东新区' AND AreaName = '陆家嘴'").Rows[0][0].ToString();
            da.ExecuteSQL("INSERT INTO 楼盘字典 (EstateID, EstateName, CityName, DistrictName, AreaID, AreaName, Spell, Address, PropertyUsage, PropertyType, CompleteYear, ModDate, FlagDeleted)"
                + " VALUES ('" + estateID + "', '" + estateName + "', '上海', '浦东新区', '" + areaID + "', '陆家嘴', 'cshy', '世纪大道1号', '住宅', '公寓', '2005', now(), 0)");
        }

        /// <summary>
        /// Deletion runs in dependency order. Image files go first, because their paths are read
        /// from the image rows deleted in the next step. Then image rows keyed by RoomID, then
        /// rooms, then flats, and last the estate.
        /// </summary>
        public void Dispose()
        {
            foreach (DataRow r in da.GetData("SELECT ImagePath FROM 业主挂牌室内图片 WHERE PropertyID IN (SELECT RoomID FROM 业主挂牌单间表 WHERE PropertyID IN (SELECT PropertyID FROM 业主挂牌房源表 WHERE EstateID = '" + estateID + "'))").Rows)
            {
                // ImagePath is stored with a leading backslash relative to the startup folder, so
                // it is appended to StartupPath as is.
                File.Delete(Application.StartupPath + r[0].ToString());
            }
            da.ExecuteSQL("DELETE FROM 业主挂牌室内图片 WHERE PropertyID IN (SELECT RoomID FROM 业主挂牌单间表 WHERE PropertyID IN (SELECT PropertyID FROM 业主挂牌房源表 WHERE EstateID = '" + estateID + "'))");
            da.ExecuteSQL("DELETE FROM 业主挂牌单间表 WHERE PropertyID IN (SELECT PropertyID FROM 业主挂牌房源表 WHERE EstateID = '" + estateID + "')");
            da.ExecuteSQL("DELETE FROM 业主挂牌房源表 WHERE EstateID = '" + estateID + "'");
            da.ExecuteSQL("DELETE FROM 楼盘字典 WHERE EstateID = '" + estateID + "'");
        }

        private static T F<T>(Form form, string name)
        {
            return ModalCloser.Field<T>(form, name);
        }

        /// <summary>如 fmHZFangYuanSearchManage 的 新增房源 / 修改房间 那样打开</summary>
        private static fmHZFangYuanEditData Open(string operateType, string propertyID, string roomID)
        {
            // All properties are set before Show, matching how the manager screen opens the
            // editor. Pump then processes the messages Show queued before the caller touches any
            // control.
            fmHZFangYuanEditData form = new fmHZFangYuanEditData();
            form.OperateType = operateType;
            form.FY = true;
            // A null propertyID means add mode, and PropertyID and RoomID are left at whatever the
            // form starts with.
            if (propertyID != null)
            {
                form.PropertyID = propertyID;
                form.RoomID = roomID;
            }
            form.Show();
            ModalCloser.Pump();
            return form;
        }

        /// <summary>新增画面里填好一套房源和它的第一个房间（楼盘从下拉表格里选）</summary>
        private void Fill(fmHZFangYuanEditData form, string address)
        {
            // The estate box is focused and pumped before text is typed, like a user entering the
            // box; using this instance's random name means only this test's estate matches.
            TextBox estate = F<TextBox>(form, "txtEstateName");
            estate.Focus();
            ModalCloser.Pump();
            estate.Text = estateName;
            F<TextBox>(form, "txtAddress").Text = address;
            F<TextBox>(form, "txtRoomNo").Text = "1201";
            F<TextBox>(form, "txtFloor").Text = "12";
            F<TextBox>(form, "txtFloorAll").Text = "18";
            F<TextBox>(form, "txtSquare").Text = "89.5";
            F<TextBox>(form, "txtRoomSquare").Text = "15";
            F<ComboBox>(form, "cmbRoomDirection").Text = "南";
            F<TextBox>(form, "txtRentPrice").Text = "1800";
            F<TextBox>(form, "txtUserName1").Text = "李四";
        }

        /// <summary>
        /// Updateed is read after the click and pump; false means the form refused to save.
        /// </summary>
        private static bool Save(fmHZFangYuanEditData form)
        {
            F<Button>(form, "btnSave").PerformClick();
            ModalCloser.Pump();
            return form.Updateed;
        }

        /// <summary>新增一套房源和房间，返回 PropertyID、RoomID</summary>
        private string[] AddListing(string address)
        {
            // The listing is added through the UI under a ModalCloser, the save is asserted, and
            // the IDs are read from the form after saving, when they have been assigned.
            using (new ModalCloser())
            using (fmHZFangYuanEditData form = Open("新增", null, null))
            {
                Fill(form, address);
                Assert.True(Save(form));
                return new[] { form.PropertyID, form.RoomID };
            }
        }

        private int Count(string sql)
        {
            // Reads the first cell of a one-value query, for example COUNT(*) or ImageCount, as an
            // int.
            return Convert.ToInt32(da.GetData(sql).Rows[0][0]);
        }

        [Fact]
        public void AddSavesFlatAndFirstRoomWithPropertyNo()
        {
            string[] ids = AddListing("8号");
            Assert.Equal(1, Count("SELECT COUNT(*) FROM 业主挂牌房源表 WHERE PropertyID = '" + ids[0] + "' AND EstateID = '" + estateID + "'"));
            DataTable rooms = da.GetData("SELECT PropertyNo, RoomName, RentPrice, UserName1 FROM 业主挂牌单间表 WHERE PropertyID = '" + ids[0] + "'");
            Assert.Equal(1, rooms.Rows.Count);
            // PropertyNo must be the company number "WXS" followed by exactly six digits.
            Assert.Matches(new Regex("^WXS[0-9]{6}$"), rooms.Rows[0]["PropertyNo"].ToString());
            Assert.Equal("房间A", rooms.Rows[0]["RoomName"].ToString());
            Assert.Equal(1800m, Convert.ToDecimal(rooms.Rows[0]["RentPrice"]));
            Assert.Equal("李四", rooms.Rows[0]["UserName1"].ToString());
        }

        /// <summary>编号已过 32767 时新增的房间接着编号</summary>
        [Fact]
        public void PropertyNoPast32767Continues()
        {
            // The first room's number is forced to WXS040000, past 32767, the largest 16-bit
            // signed value. The next listing added must then get WXS040001, one higher.
            string[] ids = AddListing("7号");
            da.ExecuteSQL("UPDATE 业主挂牌单间表 SET PropertyNo = 'WXS040000' WHERE RoomID = '" + ids[1] + "'");
            ids = AddListing("17号");
            Assert.Equal("WXS040001", da.GetData("SELECT PropertyNo FROM 业主挂牌单间表 WHERE RoomID = '" + ids[1] + "'").Rows[0][0].ToString());
        }

        [Fact]
        public void BlankRequiredFieldIsRefused()
        {
            using (ModalCloser closer = new ModalCloser())
            using (fmHZFangYuanEditData form = Open("新增", null, null))
            {
                // An empty address is the required field left blank. The refusal must show a box
                // captioned 保存 and put an error mentioning 栋/号 on txtAddress.
                Fill(form, "");
                Assert.False(Save(form));
                Assert.Contains("保存", closer.Captions);
                Assert.Contains("栋/号", F<ErrorProvider>(form, "errProvider").GetError(F<TextBox>(form, "txtAddress")));
                form.Dispose();
            }
            // No flat row for this estate proves the refused save wrote nothing.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM 业主挂牌房源表 WHERE EstateID = '" + estateID + "'"));
        }

        [Fact]
        public void OccupiedRoomWithPastMoveOutIsRefused()
        {
            using (ModalCloser closer = new ModalCloser())
            using (fmHZFangYuanEditData form = Open("新增", null, null))
            {
                Fill(form, "9号");
                // A tenant-occupied room with yesterday as its move-out date is refused. The empty
                // address error confirms that the refusal came from the date rule and not from the
                // required-field check.
                F<ComboBox>(form, "cmbPropertyOccupy").Text = "租客住";
                DateTimePicker moveOut = F<DateTimePicker>(form, "dtCheckOutDate");
                moveOut.Checked = true;
                moveOut.Value = DateTime.Today.AddDays(-1);
                Assert.False(Save(form));
                Assert.Contains("保存", closer.Captions);
                Assert.Equal("", F<ErrorProvider>(form, "errProvider").GetError(F<TextBox>(form, "txtAddress")));
                form.Dispose();
            }
            Assert.Equal(0, Count("SELECT COUNT(*) FROM 业主挂牌房源表 WHERE EstateID = '" + estateID + "'"));
        }

        [Fact]
        public void EditSavesRoomRent()
        {
            string[] ids = AddListing("10号");
            using (new ModalCloser())
            using (fmHZFangYuanEditData form = Open("修改", ids[0], ids[1]))
            {
                // Reading 1800 proves the editor loaded the saved room before the rent is changed
                // to 2100.
                TextBox rent = F<TextBox>(form, "txtRentPrice");
                Assert.Equal("1800", rent.Text);
                rent.Text = "2100";
                Assert.True(Save(form));
            }
            Assert.Equal(2100m, Convert.ToDecimal(da.GetData("SELECT RentPrice FROM 业主挂牌单间表 WHERE RoomID = '" + ids[1] + "'").Rows[0][0]));
        }

        [Fact]
        public void PhotoFromFileIsResizedIntoImagesAndListed()
        {
            string[] ids = AddListing("11号");
            // A 1200×900 JPEG in the temp folder; the stored copy is expected to be 600×450, half
            // size with the same 4:3 ratio.
            string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            using (Bitmap bmp = new Bitmap(1200, 900))
            {
                bmp.Save(source, ImageFormat.Jpeg);
            }
            try
            {
                using (fmHZFangYuanEditData form = Open("修改", ids[0], ids[1]))
                {
                    // The images tab is selected and pumped before btnSelect is clicked.
                    F<TabControl>(form, "tabControl1").SelectedTab = F<TabPage>(form, "tabImages1");
                    ModalCloser.Pump();
                    // The timer is started before the click because PerformClick does not return
                    // until the file dialog closes. Its Tick fills in and confirms the dialog, and
                    // the using block disposes the timer afterwards.
                    using (Timer chooser = ChooseFile(F<OpenFileDialog>(form, "openFileDialog1"), source))
                    {
                        F<Button>(form, "btnSelect").PerformClick();
                    }
                    // ModalCloser covers only the save, after the file dialog has already closed.
                    using (new ModalCloser())
                    {
                        Assert.True(Save(form));
                    }
                }
            }
            finally
            {
                // The temporary source file is deleted even when an assertion above fails.
                File.Delete(source);
            }
            DataTable images = da.GetData("SELECT ImagePath FROM 业主挂牌室内图片 WHERE PropertyID = '" + ids[1] + "' AND FlagDeleted = 0");
            Assert.Equal(1, images.Rows.Count);
            string path = images.Rows[0][0].ToString();
            Assert.StartsWith(@"\Images\", path);
            // Stored paths use backslashes; they are turned into the platform separator before the
            // file is opened.
            using (Image saved = Image.FromFile((Application.StartupPath + path).Replace('\\', Path.DirectorySeparatorChar)))
            {
                Assert.Equal(600, saved.Width);
                Assert.Equal(450, saved.Height);
            }
            // The room's ImageCount must now be 1.
            Assert.Equal(1, Count("SELECT ImageCount FROM 业主挂牌单间表 WHERE RoomID = '" + ids[1] + "'"));
        }

        /// <summary>Mono 的文件对话框是托管窗体：填入文件名并按“打开”</summary>
        internal static Timer ChooseFile(OpenFileDialog dialog, string file)
        {
            // 从测试输出文件夹打开（一定存在、文件不多）：Mono 的对话框否则打开记下的上次文件夹或桌面，不存在时先弹出提示
            dialog.InitialDirectory = Application.StartupPath;
            // Every 200 ms on the UI thread, Tick runs inside the dialog's own modal loop. It does
            // nothing until FileDialog's private "form" is non-null and visible. It then stops the
            // timer before acting, so it cannot fire twice, types the full path into the file name
            // box and clicks the open button.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form dialogForm = Private<Form>(dialog, "form");
                if (dialogForm == null || !dialogForm.Visible) return;
                timer.Stop();
                Private<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Private<Button>(dialog, "openSaveButton").PerformClick();
            };
            timer.Start();
            return timer;
        }

        private static T Private<T>(object o, string name)
        {
            // GetField looks only at fields declared on FileDialog itself. If no field has that
            // name, it returns null and GetValue throws NullReferenceException.
            return (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
