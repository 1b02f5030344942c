/*
 * Exercises the personal rental listing manager and the listing display manager as MDI children of
 * a QuietMainForm. Both the local FLDB.mdb and the server that ServerFixture hosts are involved,
 * the server reached through NetDataAccess. The constructor adds two throwaway districts,
 * registers a random key with the server, points REGKEY at it and starts the answerer timer.
 * Dispose restores REGKEY and deletes rows in those districts. Rooms come from AddRoom with chosen
 * occupancy, dates and share flags, and results are read back with Local, Server and ServerFlag.
 * Because the answerer records every modal caption, tests assert both the rows and the exact
 * sequence of boxes shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BrivaTor.Database;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>主窗体只作 MDI 容器：不登录、不检查注册、关闭时不询问</summary>
    internal sealed class QuietMainForm : fmMainForm
    {
        /// <summary>
        /// timer1 is private to fmMainForm, so it is fetched by reflection and stopped. This runs
        /// after the base constructor.
        /// </summary>
        public QuietMainForm()   // 不做 10 秒后的升级检查
        {
            ((Timer)typeof(fmMainForm).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Stop();
        }
        /// <summary>
        /// These overrides skip the base On methods, so Load, Shown, VisibleChanged and FormClosing
        /// are never raised for this form and fmMainForm's handlers for them do not run.
        /// </summary>
        protected override void OnLoad(EventArgs e) { }
        protected override void OnShown(EventArgs e) { }
        protected override void OnVisibleChanged(EventArgs e) { }
        protected override void OnFormClosing(FormClosingEventArgs e) { }
    }

    /// <summary>
    /// 个人出租房源管理（检索、发布、取消发布、删除）与房源展示管理（空出时间、同步）。
    /// 两个画面作为主窗体的 MDI 子窗体打开；房联网服务器的替代品由 ServerFixture 托管，REGKEY 指向本测试注册的键。
    /// </summary>
    public class ManagerTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture fx;
        private readonly DataAccess da = new DataAccess();
        /// <summary>
        /// Two random district names, both inserted in the constructor. district2 holds rooms that
        /// the search conditions must exclude.
        /// </summary>
        private readonly string district = "测试区" + Guid.NewGuid().ToString("N").Substring(0, 6);
        private readonly string district2 = "别区" + Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// The same key serves as user ID, registration key and server account for this instance.
        /// </summary>
        private readonly string key = "T-" + Guid.NewGuid().ToString("N").Substring(0, 12);
        /// <summary>
        /// The previous REGKEY is read at construction so Dispose can put it back.
        /// </summary>
        private readonly string oldRegKey = NetDataAccess.GetRegistValue("REGKEY");
        /// <summary>
        /// Set only when the constructor inserted the user row, so Dispose deletes only a row it
        /// added.
        /// </summary>
        private readonly bool addedUser;
        private readonly List<Form> mains = new List<Form>();
        private readonly List<string> captions = new List<string>();
        private readonly Timer answerer = new Timer();
        /// <summary>
        /// Share forms that already got their Save click, so a form still open on a later Tick is
        /// not clicked again.
        /// </summary>
        private readonly HashSet<Form> saved = new HashSet<Form>();

        public ManagerTests(ServerFixture fx)
        {
            this.fx = fx;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");   // 程序在中文区域设置下运行
            foreach (string d in new[] { district, district2 })
                da.ExecuteSQL("INSERT INTO 城区 (CityName, DistrictName, DistrictNo, FlagDeleted) VALUES ('上海', '" + d + "', 998, 0)");
            ClientInfoObject.CurrentSysInfo.CityName = "上海";
            ClientInfoObject.CurrentSysInfo.DistrictName = district;
            ClientInfoObject.CurrentSysInfo.CompanyNo = "CSFD";
            ClientInfoObject.CurrentUserInfo.UserName = "测试房东";
            ClientInfoObject.CurrentUserInfo.UserID = key;
            // The user is registered with the server as one tab-separated record, and REGKEY is
            // then set to this instance's key.
            new NetDataAccess(key).FirstRegist("业主挂牌用户\t" + key + "\t测试房东\t上海\t" + district + "\t\t");
            new NetDataAccess(key).SetRegistValue("REGKEY", key);
            // The user row is inserted only when DataExists reports no user rows.
            if (!da.DataExists("SELECT COUNT(*) FROM 业主挂牌用户"))
            {
                da.ExecuteSQL("INSERT INTO 业主挂牌用户 (UserID, UserName, Tel, FlagDeleted) VALUES ('" + key + "', '测试房东', '13800000000', 0)");
                addedUser = true;
            }
            // 测试线程上的计时器：发布画面按「发布」，消息框按第一个按钮（确定/是），记下标题
            answerer.Interval = 100;
            // The open forms are copied to a list first, because clicking a button closes a form
            // and changes Application.OpenForms. Non-modal, disposed or hidden forms are skipped.
            // Any other modal form has its caption recorded and the first Button in its top-level
            // Controls collection clicked.
            answerer.Tick += delegate
            {
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    if (!f.Modal || f.IsDisposed || !f.Visible) continue;
                    if (f is fmHZFangYuanShareData)
                    {
                        if (saved.Add(f))   // 稍后按，计时器不在自己的 Tick 里等嵌套的消息框
                            f.BeginInvoke((Action)ModalCloser.Field<Button>(f, "btnSave").PerformClick);
                        continue;
                    }
                    captions.Add(f.Text);
                    foreach (Control c in f.Controls)
                        if (c is Button) { ((Button)c).PerformClick(); break; }
                }
            };
            answerer.Start();
        }

        public void Dispose()
        {
            // The timer is stopped before cleanup so it cannot click anything while rows are
            // deleted.
            answerer.Stop();
            answerer.Dispose();
            new NetDataAccess(key).SetRegistValue("REGKEY", oldRegKey);
            foreach (string d in new[] { district, district2 })
            {
                // In each district, rooms are deleted before their flats, and flats before the
                // district row.
                da.ExecuteSQL("DELETE FROM 业主挂牌单间表 WHERE PropertyID IN (SELECT PropertyID FROM 业主挂牌房源表 WHERE DistrictName = '" + d + "')");
                da.ExecuteSQL("DELETE FROM 业主挂牌房源表 WHERE DistrictName = '" + d + "'");
                da.ExecuteSQL("DELETE FROM 城区 WHERE DistrictName = '" + d + "'");
            }
            if (addedUser)
                da.ExecuteSQL("DELETE FROM 业主挂牌用户 WHERE UserID = '" + key + "'");
            // Disposing each main form also disposes the MDI children it still holds.
            foreach (Form main in mains) main.Dispose();
        }

        // 一套房源与其中一个房间（给了 pid 时只加房间），返回 RoomID
        private string AddRoom(string districtName, string estate, int price, string occupy, int checkOutDays,
            string tenant, int rentsDueDays, bool shared, bool netUpdated, string pid = null)
        {
            // checkOutDays and rentsDueDays are offsets from today, and 0 stores null; 5, for
            // example, becomes today plus five written as an Access #yyyy/MM/dd# literal. shared
            // and netUpdated set NetShared and NetUpdated on the room and, when the flat is
            // created here, on the flat as well.
            string rid = Guid.NewGuid().ToString();
            // A given pid adds the room to that existing flat instead of creating a new one.
            if (pid == null)
            {
                pid = Guid.NewGuid().ToString();
                da.ExecuteSQL("INSERT INTO 业主挂牌房源表 (PropertyID, CityName, DistrictName, AreaName, EstateName, EstateID, PropertyType, Address, RoomNo,"
                + " Floor, FloorAll, CountF, CountT, CountW, CountY, Square, UserID, ModPersonal, NetShared, NetUpdated, ModDate, FlagDeleted)"
                + " VALUES ('" + pid + "', '上海', '" + districtName + "', '', '" + estate + "', '', '住宅', '12号', '0301',"
                + " 3, 6, 3, 1, 1, 1, 90, '" + key + "', '测试房东', " + (shared ? 1 : 0) + ", " + (netUpdated ? 1 : 0) + ", now(), 0)");
            }
            da.ExecuteSQL("INSERT INTO 业主挂牌单间表 (RoomID, PropertyID, PropertyNo, RoomName, RentType, PropertyOccupy, OccupyRemark, Remark,"
                + " UserName1, RoomSquare, RentPrice, RentUnitPrice, ClickCount, ImageCount, NetShared, NetUpdated,"
                + " CheckOutDate, CollectRentsEnd, ModDate, FlagDeleted)"
                + " VALUES ('" + rid + "', '" + pid + "', 'A-1', 'A室', '合租', '" + occupy + "', '朝南主卧', '', '" + tenant + "', 12, " + price
                + ", 0, 0, 0, " + (shared ? 1 : 0) + ", " + (netUpdated ? 1 : 0) + ", "
                + (checkOutDays == 0 ? "null" : "#" + DateTime.Today.AddDays(checkOutDays).ToString("yyyy/MM/dd") + "#") + ", "
                + (rentsDueDays == 0 ? "null" : "#" + DateTime.Today.AddDays(rentsDueDays).ToString("yyyy/MM/dd") + "#") + ", now(), 0)");
            return rid;
        }

        private T Open<T>() where T : Form, new()
        {
            // 每个画面一个主窗体：Mono 下主窗体显示后再挂 MDI 子窗体，在别的测试跑过 Application.Run 之后会被拒绝
            QuietMainForm main = new QuietMainForm();
            // Kept in mains so Dispose can free the main form and its children.
            mains.Add(main);
            T form = new T();
            form.MdiParent = main;
            main.Show();
            form.Show();
            ModalCloser.Pump();
            return form;
        }

        private static DataGridView Grid(Form form)
        {
            return ModalCloser.Field<DataGridView>(form, "dgvData");
        }

        private static List<string> Search(Form form)
        {
            // Returns the RoomID of every grid row in display order, after the search click and a
            // pump.
            ModalCloser.Field<Button>(form, "btnSearch").PerformClick();
            ModalCloser.Pump();
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in Grid(form).Rows)
                ids.Add(row.Cells["RoomID"].Value.ToString());
            return ids;
        }

        private static void Select(Form form, string roomId)
        {
            DataGridView grid = Grid(form);
            // Setting CurrentCell moves the grid's current row to the room, and the row is then
            // selected so that menu actions act on it.
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Cells["RoomID"].Value.ToString() == roomId)
                {
                    grid.CurrentCell = row.Cells["PropertyNo"];
                    row.Selected = true;
                }
        }

        private static void Click(Form form, string item)
        {
            // Menu items such as mNetSend are private fields, reached by name through
            // ModalCloser.Field.
            ToolStripItem button = ModalCloser.Field<ToolStripItem>(form, item);
            button.PerformClick();
            ModalCloser.Pump();
        }

        private string Local(string column, string roomId)
        {
            return da.GetData("SELECT " + column + " FROM 业主挂牌单间表 WHERE RoomID = '" + roomId + "'").Rows[0][0].ToString();
        }

        private string Server(string column, string roomId)
        {
            DataTable dt = new NetDataAccess(key).GetData("SELECT " + column + " FROM 业主挂牌单间表 WHERE RoomID = '" + roomId + "'");
            // Returns null when the server has no such room, so tests can assert that a room was
            // never sent.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }

        /// <summary>主窗体：GetFangYuanSearchManage 交回已打开的房源管理画面；CloseChildForm 关闭所有 MDI 子窗体</summary>
        [Fact]
        public void MainWindow_FindsOpenManagerAndClosesAllChildren()
        {
            fmHZFangYuanSearchManage form = Open<fmHZFangYuanSearchManage>();
            fmMainForm main = (fmMainForm)form.MdiParent;
            // GetFangYuanSearchManage must hand back this very form instance.
            Assert.Same(form, main.GetFangYuanSearchManage());
            new Form { MdiParent = main }.Show();
            // CloseChildForm is private, so it is invoked by reflection after a second, plain
            // child form is added.
            typeof(fmMainForm).GetMethod("CloseChildForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            ModalCloser.Pump();
            Assert.Empty(main.MdiChildren);
        }

        [Fact]
        public void Search_FindsRoomByEachCondition()
        {
            // r1 satisfies every condition below and r2 none: district, rent 700 within the third
            // price row, estate name part, tenant name part, and chkSouZu, with r1 occupied and
            // rent due in 10 days.
            string r1 = AddRoom(district, "测试花园", 700, "租客住", 60, "王小明", 10, false, false);
            string r2 = AddRoom(district2, "别的小区", 1600, "空房", 0, "李四", 0, false, false);
            using (fmHZFangYuanSearchManage form = Open<fmHZFangYuanSearchManage>())
            {
                List<string> all = Search(form);
                Assert.Contains(r1, all);
                Assert.Contains(r2, all);

                ComboBoxDataGridView cmbDistrict = ModalCloser.Field<ComboBoxDataGridView>(form, "cmbDistrictName");
                ComboBoxDataGridView cmbPrice = ModalCloser.Field<ComboBoxDataGridView>(form, "cmbPrice");
                Action[] conditions =
                {
                    () => cmbDistrict.ItemText = district,
                    () => cmbPrice.ItemValue = cmbPrice.DataGridViewDataSource.Rows[2]["ID"].ToString(),   // 500至800元
                    () => ModalCloser.Field<TextBox>(form, "txtEstateName").Text = "测试花",
                    () => ModalCloser.Field<TextBox>(form, "txtUserName").Text = "小明",
                    () => ModalCloser.Field<CheckBox>(form, "chkSouZu").Checked = true,
                };
                foreach (Action condition in conditions)
                {
                    // Clear is pressed before each condition so only one condition is active per
                    // search.
                    ModalCloser.Field<Button>(form, "btnClear").PerformClick();
                    condition();
                    List<string> found = Search(form);
                    Assert.Contains(r1, found);
                    Assert.DoesNotContain(r2, found);
                }
            }
            // None of these searches may raise a modal box.
            Assert.Empty(captions);
        }

        [Fact]
        public void VacancyFilters_KeepOnlyRoomsLeavingWithinHorizon()
        {
            fx.Server.MarkPaid(key);
            // 旧的写法按字符串比较 'yyyy/MM/dd' 与 'yyyy年MM月dd日'，同一年的日期都会通过：mid 或 month 总有一个与期限同年
            string week = AddRoom(district, "测试花园", 700, "租客住", 5, "甲", 0, true, false);
            string mid = AddRoom(district, "测试花园", 700, "租客住", 10, "乙", 0, true, false);
            string month = AddRoom(district, "测试花园", 700, "租客住", 20, "丙", 0, true, false);
            string vacant = AddRoom(district, "测试花园", 700, "空房", 0, "", 0, true, false);
            // Both screens are run over the same four rooms and each is disposed before the next
            // loop.
            foreach (Form form in new Form[] { Open<fmHZFangYuanSearchManage>(), Open<fmHZFangYuanShareManage>() })
            {
                ModalCloser.Field<ComboBoxDataGridView>(form, "cmbDistrictName").ItemText = district;
                ModalCloser.Field<RadioButton>(form, "rdoOneWeek").Checked = true;
                Assert.Equal(new[] { week }, Search(form));
                Assert.EndsWith("房源共：1 条", ModalCloser.Field<Label>(form, "lblRecordCount").Text);   // 条数是显示的行数
                ModalCloser.Field<RadioButton>(form, "rdoHolfMonth").Checked = true;
                Assert.Equal(new[] { week, mid }, Search(form));
                ModalCloser.Field<RadioButton>(form, "rdoOneMonth").Checked = true;
                Assert.Equal(new[] { week, mid, month }, Search(form));
                ModalCloser.Field<RadioButton>(form, "rdoAnyTime").Checked = true;
                Assert.Equal(new[] { vacant }, Search(form));
                form.Dispose();
            }
            Assert.Empty(captions);
        }

        [Fact]
        public void PublishFromSearchScreen_ThenWithdraw_ChangesServerAndNetShared()
        {
            // Publishing needs a paid account.
            fx.Server.MarkPaid(key);
            string room = AddRoom(district, "测试花园", 900, "空房", 0, "", 0, false, false);
            using (fmHZFangYuanSearchManage form = Open<fmHZFangYuanSearchManage>())
            {
                ModalCloser.Field<ComboBoxDataGridView>(form, "cmbDistrictName").ItemText = district;
                Search(form);
                Select(form, room);
                // Publishing must create the room on the server with FlagDeleted "0" and set the
                // local NetShared to True.
                Click(form, "mNetSend");
                Assert.Equal("0", Server("FlagDeleted", room));
                Assert.Equal("True", Local("NetShared", room));

                Select(form, room);
                // Withdrawing must flag the server room deleted and set NetShared back to False.
                Click(form, "mCancelNet");
                Assert.Equal("1", Server("FlagDeleted", room));
                Assert.Equal("False", Local("NetShared", room));
            }
            // Boxes expected in order: 保存 after publishing, then 取消展示 twice for the withdrawal.
            Assert.Equal(new[] { "保存", "取消展示", "取消展示" }, captions);
        }

        /// <summary>两个房间都发布的房源，在两个画面里各取消一个房间的展示：另一个房间还发布时房源留在服务器上</summary>
        [Fact]
        public void WithdrawOneOfTwoSharedRooms_KeepsFlatOnServer()
        {
            fx.Server.MarkPaid(key);
            NetDataAccess net = new NetDataAccess(key);
            foreach (Form form in new Form[] { Open<fmHZFangYuanShareManage>(), Open<fmHZFangYuanSearchManage>() })
            {
                // Each screen gets its own flat with two shared rooms, and matching server rows
                // are inserted directly.
                string r1 = AddRoom(district, "测试花园", 900, "空房", 0, "", 0, true, false);
                string pid = Local("PropertyID", r1);
                string r2 = AddRoom(district, "测试花园", 950, "空房", 0, "", 0, true, false, pid);
                net.ExecuteSQL("INSERT INTO 业主挂牌房源表 (PropertyID, UserID, FlagDeleted) VALUES ('" + pid + "', '" + key + "', '0')");
                foreach (string r in new[] { r1, r2 })
                    net.ExecuteSQL("INSERT INTO 业主挂牌单间表 (RoomID, PropertyID, UserID, FlagDeleted) VALUES ('" + r + "', '" + pid + "', '" + key + "', '0')");
                ModalCloser.Field<ComboBoxDataGridView>(form, "cmbDistrictName").ItemText = district;
                Search(form);
                Select(form, r1);
                Click(form, "mCancelNet");
                // Withdrawing r1 flags only r1 on the server, and the flat stays at "0".
                Assert.Equal(new[] { "1", "0" }, new[] { Server("FlagDeleted", r1), Server("FlagDeleted", r2) });
                Assert.Equal("0", ServerFlag("业主挂牌房源表", "PropertyID", pid));
                Select(form, r2);
                Click(form, "mCancelNet");
                Assert.Equal("1", ServerFlag("业主挂牌房源表", "PropertyID", pid));   // 最后一个房间：房源也取消
                form.Dispose();
            }
        }

        [Fact]
        public void DeleteRoom_AsksServerFirst_KeepsRoomWhenRefused()
        {
            // The account is not paid yet, so the first delete is refused by the server.
            string room = AddRoom(district, "测试花园", 900, "空房", 0, "", 0, false, false);
            using (fmHZFangYuanSearchManage form = Open<fmHZFangYuanSearchManage>())
            {
                ModalCloser.Field<ComboBoxDataGridView>(form, "cmbDistrictName").ItemText = district;
                Search(form);
                Select(form, room);
                Click(form, "btnDelete1");   // 未付费：服务器拒绝
                // Two boxes, 删除 then 房联提示, and the local room is still not deleted.
                Assert.Equal(new[] { "删除", "房联提示" }, captions);
                Assert.Equal("0", Local("FlagDeleted", room));

                fx.Server.MarkPaid(key);
                Select(form, room);
                Click(form, "btnDelete1");
                // After MarkPaid, the same delete flags the local room; captions are not reset, so
                // none are checked here.
                Assert.Equal("1", Local("FlagDeleted", room));
            }
        }

        /// <summary>修改房间后看过图片页，再按“上一条”：图片页显示上一个房间的照片</summary>
        [Fact]
        public void PreviousRoom_PhotoTabShowsThatRoomsPhotos()
        {
            AddRoom(district, "测试花园", 900, "空房", 0, "", 0, false, false);
            AddRoom(district, "测试花园", 900, "空房", 0, "", 0, false, false);
            // A 60×45 JPEG saved under Images with a random name, referenced by a stored path that
            // starts with a backslash.
            string photo = @"\Images\" + Guid.NewGuid().ToString("N") + ".jpg";
            string file = Application.StartupPath + photo.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(60, 45)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            try
            {
                using (fmHZFangYuanSearchManage form = Open<fmHZFangYuanSearchManage>())
                {
                    ModalCloser.Field<ComboBoxDataGridView>(form, "cmbDistrictName").ItemText = district;
                    string first = Search(form)[0];
                    // After the first search, the first room gets an image row and ImageCount 1.
                    // The second search then returns both rooms, and the second one is taken.
                    da.ExecuteSQL("INSERT INTO 业主挂牌室内图片 (ImageID, PropertyID, ImageTitle, ImagePath, ModDate, FlagDeleted) VALUES ('"
                        + Guid.NewGuid() + "', '" + first + "', '客厅', '" + photo + "', now(), 0)");
                    da.ExecuteSQL("UPDATE 业主挂牌单间表 SET ImageCount = 1 WHERE RoomID = '" + first + "'");
                    string second = Search(form)[1];
                    Select(form, second);
                    // 如 修改房间（btnEdit1_Click）那样打开编辑画面
                    DataGridViewRow row = Grid(form).SelectedRows[0];
                    // dgv is the manager's grid, which lets btnPreview step to the previous row
                    // from within the editor.
                    using (fmHZFangYuanEditData edit = new fmHZFangYuanEditData { OperateType = "修改", dgv = Grid(form), FY = false })
                    {
                        edit.PropertyID = row.Cells["PropertyID"].Value.ToString();
                        edit.ImageCount = row.Cells["ImageCount"].Value.ToString();
                        edit.RoomID = second;
                        edit.Show();
                        ModalCloser.Pump();
                        TabControl tabs = ModalCloser.Field<TabControl>(edit, "tabControl1");
                        TabPage images = ModalCloser.Field<TabPage>(edit, "tabImages1");
                        tabs.SelectedTab = images;
                        ModalCloser.Pump();
                        // After the images tab has been viewed, btnPreview switches the editor to
                        // the first room; the tab is selected again so it shows that room's
                        // photos.
                        ModalCloser.Field<Button>(edit, "btnPreview").PerformClick();
                        ModalCloser.Pump();
                        Assert.Equal(first, edit.RoomID);
                        tabs.SelectedTab = images;
                        ModalCloser.Pump();
                        // The picture box Tag must be the full path of the first room's photo.
                        Assert.Equal(Application.StartupPath + photo, ModalCloser.Field<PictureBox>(edit, "pictureBox1").Tag);
                    }
                }
            }
            finally
            {
                // The image row and the photo file are removed even when an assertion fails.
                da.ExecuteSQL("DELETE FROM 业主挂牌室内图片 WHERE ImagePath = '" + photo + "'");
                System.IO.File.Delete(file);
            }
            Assert.Empty(captions);
        }

        private string ServerFlag(string table, string column, string id)
        {
            // Reads FlagDeleted of the first server row in any table by one key column; throws if
            // no row matches.
            return new NetDataAccess(key).GetData("SELECT FlagDeleted FROM " + table + " WHERE " + column + " = '" + id + "'").Rows[0][0].ToString();
        }

        /// <summary>付费后删除两个房间的房源中的一个房间，再删除整套房源：服务器与本地各标记删除了哪些行</summary>
        [Fact]
        public void DeleteRoomThenFlat_FlagsRowsOnServerAndLocally()
        {
            fx.Server.MarkPaid(key);
            string r1 = AddRoom(district, "测试花园", 900, "空房", 0, "", 0, false, false);
            string pid = Local("PropertyID", r1);
            string r2 = AddRoom(district, "测试花园", 950, "空房", 0, "", 0, false, false, pid);
            NetDataAccess net = new NetDataAccess(key);
            // Server rows for the flat, both rooms, one image and one message per room are
            // inserted directly, all with FlagDeleted "0".
            net.ExecuteSQL("INSERT INTO 业主挂牌房源表 (PropertyID, UserID, FlagDeleted) VALUES ('" + pid + "', '" + key + "', '0')");
            foreach (string r in new[] { r1, r2 })
            {
                net.ExecuteSQL("INSERT INTO 业主挂牌单间表 (RoomID, PropertyID, UserID, FlagDeleted) VALUES ('" + r + "', '" + pid + "', '" + key + "', '0')");
                net.ExecuteSQL("INSERT INTO 业主挂牌室内图片 (ImageID, PropertyID, UserID, FlagDeleted) VALUES ('" + Guid.NewGuid() + "', '" + r + "', '" + key + "', '0')");
                net.ExecuteSQL("INSERT INTO 业主挂牌留言板 (PropertyID, FlagDeleted) VALUES ('" + r + "', '0')");
            }
            using (fmHZFangYuanSearchManage form = Open<fmHZFangYuanSearchManage>())
            {
                ModalCloser.Field<ComboBoxDataGridView>(form, "cmbDistrictName").ItemText = district;
                Search(form);
                Select(form, r1);
                // btnDelete1 on r1 should delete only that room.
                Click(form, "btnDelete1");
                // Two boxes, both captioned 删除.
                Assert.Equal(new[] { "删除", "删除" }, captions);
                Assert.Equal(new[] { "1", "0" }, new[] { Server("FlagDeleted", r1), Server("FlagDeleted", r2) });
                Assert.Equal("1", ServerFlag("业主挂牌室内图片", "PropertyID", r1));
                Assert.Equal("1", ServerFlag("业主挂牌留言板", "PropertyID", r1));
                Assert.Equal("0", ServerFlag("业主挂牌留言板", "PropertyID", r2));
                // r1's image and message rows are flagged on the server; r2's stay, and so does
                // the flat.
                Assert.Equal("0", ServerFlag("业主挂牌房源表", "PropertyID", pid));   // 还有房间：房源留着
                Assert.Equal(new[] { "1", "0" }, new[] { Local("FlagDeleted", r1), Local("FlagDeleted", r2) });
                // A new search lists only r2.
                Assert.Equal(new[] { r2 }, Search(form));

                Select(form, r2);
                // btnDelete on the remaining room's row should remove the whole flat.
                Click(form, "btnDelete");
                // Two more boxes, four in all.
                Assert.Equal(4, captions.Count);
                // The flat and r2 are now flagged on the server, r2's image row too, and locally
                // the flat row is flagged, so the search comes back empty.
                Assert.Equal(new[] { "1", "1" }, new[] { ServerFlag("业主挂牌房源表", "PropertyID", pid), Server("FlagDeleted", r2) });
                Assert.Equal("1", ServerFlag("业主挂牌室内图片", "PropertyID", r2));   // 房间的图片按 RoomID
                Assert.Equal("1", da.GetData("SELECT FlagDeleted FROM 业主挂牌房源表 WHERE PropertyID = '" + pid + "'").Rows[0][0].ToString());
                Assert.Empty(Search(form));
            }
        }

        [Fact]
        public void OpeningShareScreen_SendsChangesMarkedNetUpdated()
        {
            fx.Server.MarkPaid(key);
            // A room that is shared and marked NetUpdated but absent from the server, as the null
            // RentPrice confirms.
            string room = AddRoom(district, "测试花园", 1100, "空房", 0, "", 0, true, true);
            Assert.Null(Server("RentPrice", room));
            using (Open<fmHZFangYuanShareManage>())
            {
                // Just opening the share screen must send the room's rent to the server and clear
                // the local NetUpdated flag.
                Assert.Equal("1100", Server("RentPrice", room));
                Assert.Equal("False", Local("NetUpdated", room));
            }
            // Sending the changes must not raise any modal box.
            Assert.Empty(captions);
        }
    }
}
