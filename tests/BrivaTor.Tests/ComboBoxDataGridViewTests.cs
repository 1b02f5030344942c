/*
 * Tests ComboBoxDataGridView through a subclass that calls its protected drop-down and cell-click
 * handlers as a user would. Single-pick mode must copy the clicked row's name into ItemText and
 * Text, copy its value into ItemValue, and raise AfterSelector. Multi-pick mode toggles ticks. It
 * keeps the ticked names comma-separated in Text and the quoted IDs in Tag. RefreshTag must
 * rebuild Tag from Text against the current data source.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    public class ComboBoxDataGridViewTests
    {
        // 像用户一样：下拉（OnDropDown）后单击表格的行
        class Combo : ComboBoxDataGridView
        {
            public void Drop() { OnDropDown(EventArgs.Empty); Application.DoEvents(); }
            /// <summary>
            /// Column 1 with the given row index; every click goes through the control's own
            /// cell-click handler.
            /// </summary>
            public void ClickRow(int row) { dgv_CellClick(dgv, new DataGridViewCellEventArgs(1, row)); }
        }

        /// <summary>
        /// Arguments alternate name and ID, so Table("a", "1", "b", "2") gives two rows.
        /// </summary>
        static DataTable Table(params string[] nameId)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("ID");
            for (int i = 0; i < nameId.Length; i += 2) dt.Rows.Add(nameId[i], nameId[i + 1]);
            return dt;
        }

        /// <summary>
        /// Builds the control on a shown form, binds the table and resets the displayed item to 不限.
        /// </summary>
        static Combo OnForm(Form f, bool isCheckBox, DataTable dt)
        {
            Combo c = new Combo { IsCheckBox = isCheckBox, HeaderText = "片区" };
            f.Controls.Add(c);
            f.Show();
            c.DataGridViewDataSource = dt;
            c.ItemText = "不限";
            return c;
        }

        [Fact]
        public void SinglePickSetsTextValueAndRaisesAfterSelector()
        {
            using (Form f = new Form()) {
                Combo c = OnForm(f, false, Table(" 不限", "不限", " 8 ㎡以下", " RoomSquare <= 8 "));
                c.DropDownStyle = ComboBoxStyle.DropDownList;
                int raised = 0;
                c.AfterSelector += (s, e) => raised++;

                c.Drop();
                c.ClickRow(1);

                // The name is trimmed of its leading space, but the value keeps its spaces exactly
                // as in the table.
                Assert.Equal("8 ㎡以下", c.ItemText);
                Assert.Equal("8 ㎡以下", c.Text);
                Assert.Equal(" RoomSquare <= 8 ", c.ItemValue);
                // One click raises AfterSelector once.
                Assert.Equal(1, raised);
            }
        }

        [Fact]
        public void MultiPickGivesNamesInTextAndQuotedIdsInTag()
        {
            using (Form f = new Form()) {
                // The second ID contains an apostrophe to check quoting in Tag.
                Combo c = OnForm(f, true, Table("福田中心", "a1", "华强北", "a'2", "车公庙", "a3"));

                c.Drop();
                c.ClickRow(0);
                c.ClickRow(1);
                c.ClickRow(2);
                // Ticks rows 0, 1 and 2, then unticks row 0, leaving 华强北 and 车公庙.
                c.ClickRow(0);   // 再点一次取消勾选

                // 搜索代码按 ',' 拆 Text 得片区名，Tag 直接放进 AreaID IN (...)
                Assert.Equal(new[] { "华强北", "车公庙" }, c.Text.Split(','));
                // Each ID is wrapped in single quotes and inner quotes are doubled, so a'2 becomes
                // 'a''2'.
                Assert.Equal("'a''2','a3'", c.Tag);

                // 重新下拉时，按 Text 勾选已选的行
                c.Drop();
                // The re-drop ticks 华强北 and 车公庙 from Text. Clicking row 2 then unticks 车公庙,
                // leaving only 华强北.
                c.ClickRow(2);
                Assert.Equal("华强北", c.Text);
                Assert.Equal("'a''2'", c.Tag);
            }
        }

        [Fact]
        public void RefreshTagFollowsNewDataSource()
        {
            using (Form f = new Form()) {
                Combo c = OnForm(f, true, Table("福田中心", "a1", "华强北", "a2"));
                c.Drop();
                c.ClickRow(1);
                Assert.Equal("'a2'", c.Tag);

                // 换了行政区：新的片区表，同名片区的 ID 不同
                c.DataGridViewDataSource = Table("华强北", "b9");
                c.RefreshTag();
                Assert.Equal("'b9'", c.Tag);

                // 如 InitArea：文字复位为“不限”后 Tag 为空（不过滤）
                c.ItemText = "不限";
                c.RefreshTag();
                Assert.Equal("", c.Tag);
            }
        }
    }
}
