/*
 * Drives the area forms against the application database and checks the rows they leave behind.
 * Each test instance inserts its own randomly named district and points
 * ClientInfoObject.CurrentSysInfo at it, so tests only see their own areas. Dispose removes the
 * district again. Areas are seeded with direct SQL through AddArea. The forms are shown and driven
 * through their private controls while a ModalCloser closes any message boxes and records their
 * captions. Results are read back with Areas, which lists only undeleted rows in AreaNo order.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrivaTor.Database;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>片区：fmAreaEdit 新增片区，fmAreaForm 列出、排序、删除。每个测试用自己的城区。</summary>
    public class AreaTests : IDisposable
    {
        private readonly DataAccess da;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh eight-character
        /// suffix and therefore a district of its own.
        /// </summary>
        private readonly string district = "测试区" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public AreaTests()
        {
            da = new DataAccess();
            da.ExecuteSQL("INSERT INTO 城区 (CityName, DistrictName, DistrictNo, FlagDeleted) VALUES ('上海', '" + district + "', 999, 0)");
            // The area forms read the current city and district from this shared object, so it
            // must point at the test district before any form is created.
            ClientInfoObject.CurrentSysInfo.CityName = "上海";
            ClientInfoObject.CurrentSysInfo.DistrictName = district;
        }

        /// <summary>
        /// Runs after each test and removes estates first, then areas, then the district, undoing
        /// everything the test and its forms inserted under this district.
        /// </summary>
        public void Dispose()
        {
            da.ExecuteSQL("DELETE FROM 楼盘字典 WHERE DistrictName = '" + district + "'");
            da.ExecuteSQL("DELETE FROM 区域表 WHERE DistrictName = '" + district + "'");
            da.ExecuteSQL("DELETE FROM 城区 WHERE DistrictName = '" + district + "'");
        }

        private DataTable Areas()
        {
            // Soft-deleted rows are filtered out here, so a deleted area vanishes from this result
            // while its row stays in the table.
            return da.GetData("SELECT AreaID, AreaName, AreaNo FROM 区域表 WHERE DistrictName = '" + district + "' AND FlagDeleted = 0 ORDER BY AreaNo");
        }

        private string AddArea(string name, int no)
        {
            string id = Guid.NewGuid().ToString();
            da.ExecuteSQL("INSERT INTO 区域表 (AreaID, CityName, DistrictName, AreaNo, AreaName, ModDate, FlagDeleted) VALUES ('"
                + id + "', '上海', '" + district + "', " + no + ", '" + name + "', now(), 0)");
            return id;
        }

        /// <summary>
        /// Shows the edit form in add mode. It pumps messages so the form finishes loading, types
        /// the name and clicks Save. It pumps again so any message box is closed by the
        /// ModalCloser. Its result is the form's Updateed flag.
        /// </summary>
        private bool SaveNewArea(string name, ModalCloser closer)
        {
            using (fmAreaEdit form = new fmAreaEdit())
            {
                form.OperateType = "新增";
                form.DistrictName = district;
                form.Show();
                ModalCloser.Pump();
                ModalCloser.Field<TextBox>(form, "txtAreaName").Text = name;
                ModalCloser.Field<Button>(form, "btnSave").PerformClick();
                ModalCloser.Pump();
                return form.Updateed;
            }
        }

        [Fact]
        public void EditSavesNewAreaOfDistrict()
        {
            // One existing area numbered 1, so the new area is expected to sort second with AreaNo
            // 2.
            AddArea("甲", 1);
            using (ModalCloser closer = new ModalCloser())
            {
                Assert.True(SaveNewArea("新片区", closer));
            }
            DataTable dt = Areas();
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("新片区", dt.Rows[1]["AreaName"].ToString());
            Assert.Equal(2, Convert.ToInt32(dt.Rows[1]["AreaNo"]));
        }

        [Fact]
        public void EditRefusesBlankName()
        {
            using (ModalCloser closer = new ModalCloser())
            {
                // A name of only spaces counts as blank. Saving is refused, a message box
                // captioned 保存 appears, and no row is written, as checked below.
                Assert.False(SaveNewArea("  ", closer));
                Assert.Contains("保存", closer.Captions);
            }
            Assert.Equal(0, Areas().Rows.Count);
        }

        private fmAreaForm OpenList()
        {
            fmAreaForm form = new fmAreaForm();
            form.Show();
            ModalCloser.Pump();
            return form;
        }

        [Fact]
        public void ListShowsDistrictAreasAndSavesNewOrder()
        {
            // 编号 1-3 的片区删除后留下的空号：移动的行不能排到没移动的行前面
            AddArea("甲", 4);
            // Start numbered 4, 5 and 6. After moving 丙 up and saving, the order is 甲, 丙, 乙 and 丙
            // is stored with AreaNo 2, so the saved numbers follow the grid positions rather than
            // the old values.
            AddArea("乙", 5);
            string c = AddArea("丙", 6);
            using (ModalCloser closer = new ModalCloser())
            using (fmAreaForm form = OpenList())
            {
                DataGridView grid = ModalCloser.Field<DataGridView>(form, "dgvData");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("乙", grid.Rows[1].Cells["AreaName"].Value.ToString());

                // Column 0 of row 2, the third row, which is 丙; btnUp then swaps it with 乙.
                grid.CurrentCell = grid[0, 2];
                ModalCloser.Field<Button>(form, "btnUp").PerformClick();
                ModalCloser.Field<Button>(form, "btnSave").PerformClick();
                ModalCloser.Pump();
            }
            DataTable dt = Areas();
            Assert.Equal(new[] { "甲", "丙", "乙" }, new[] { dt.Rows[0]["AreaName"].ToString(), dt.Rows[1]["AreaName"].ToString(), dt.Rows[2]["AreaName"].ToString() });
            // The moved row keeps its AreaID, so saving updates the existing row instead of
            // inserting a new one.
            Assert.Equal(c, dt.Rows[1]["AreaID"].ToString());
            Assert.Equal(2, Convert.ToInt32(dt.Rows[1]["AreaNo"]));
        }

        [Fact]
        public void DeletedAreaIsNoLongerOfferedForNewEstate()
        {
            AddArea("甲", 1);
            string b = AddArea("乙", 2);
            using (ModalCloser closer = new ModalCloser())
            {
                using (fmAreaForm form = OpenList())
                {
                    DataGridView grid = ModalCloser.Field<DataGridView>(form, "dgvData");
                    // Selects 乙, the second row, as both the current cell and the selected row
                    // before pressing delete.
                    grid.CurrentCell = grid[0, 1];
                    grid.Rows[1].Selected = true;
                    ModalCloser.Field<ToolStripButton>(form, "btnDelete").PerformClick();
                    ModalCloser.Pump();
                    // Two message boxes, both captioned 删除, appear during the delete and are
                    // closed by the closer. Afterwards the grid shows only 甲.
                    Assert.Equal(new[] { "删除", "删除" }, closer.Captions);
                    Assert.Equal(1, grid.Rows.Count);
                }
                // The delete is a soft delete. The row remains, with FlagDeleted set to 1.
                Assert.Equal("1", da.GetData("SELECT FlagDeleted FROM 区域表 WHERE AreaID = '" + b + "'").Rows[0][0].ToString());
                using (fmEstateEdit edit = new fmEstateEdit { OperateType = "新增", DistrictName = district })
                {
                    edit.Show();
                    ComboBox area = ModalCloser.Field<ComboBox>(edit, "cmbArea");
                    // Combo items hold encoded text, so each item is passed through GetCmbName to
                    // get the area name. Only 甲 is offered.
                    Assert.Equal(new[] { "甲" }, area.Items.Cast<object>().Select(o => edit.GetCmbName(o.ToString())));
                }
            }
        }

        [Fact]
        public void DeleteRefusedWhileAnEstateUsesTheArea()
        {
            string a = AddArea("甲", 1);
            // An undeleted estate in this district points at area 甲, which is what blocks the
            // delete.
            da.ExecuteSQL("INSERT INTO 楼盘字典 (EstateID, EstateName, CityName, DistrictName, AreaID, AreaName, ModDate, FlagDeleted) VALUES ('"
                + Guid.NewGuid() + "', '测试楼盘', '上海', '" + district + "', '" + a + "', '甲', now(), 0)");
            using (ModalCloser closer = new ModalCloser())
            using (fmAreaForm form = OpenList())
            {
                // No row is chosen first. The only row in the grid is 甲.
                ModalCloser.Field<ToolStripButton>(form, "btnDelete").PerformClick();
                ModalCloser.Pump();
                Assert.Contains("楼盘删除", closer.Captions);
            }
            // The refusal shows a box captioned 楼盘删除 and leaves the area undeleted.
            Assert.Equal(1, Areas().Rows.Count);
        }
    }
}
