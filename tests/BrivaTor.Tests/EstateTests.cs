/*
 * Covers the estate dictionary screens, the metro station screens and the image viewer. Each test
 * shows the real form, sets controls found by name, clicks buttons and then checks rows in
 * FLDB.mdb. Each instance takes a six-letter tag from a GUID and adds it to estate, station and
 * file names, so rows kept from earlier runs do not match. Most tests insert their own rows
 * directly with ExecuteSQL or ExecuteUpdate. Where forms raise modal boxes, either a ModalCloser
 * records their captions or a local timer finds modal forms and fills or closes them. Photo tests
 * reuse EditDataTests.ChooseFile to answer the file dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrivaTor.Database;
using BrivaTor.Forms;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>楼盘字典（fmEstateForm、fmEstateEdit）、地铁站点（fmMetroForm -> fmMetroEdit）、图片浏览（fmImage）</summary>
    public class EstateTests
    {
        private readonly DataAccess da = new DataAccess();
        // 每次运行用新名字：测试输出目录里的 FLDB.mdb 在多次运行间保留
        private readonly string tag = new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(6).ToArray());

        public EstateTests()
        {
            ClientInfoObject.CurrentSysInfo.CityName = "上海";
            ClientInfoObject.CurrentSysInfo.DistrictName = "黄浦区";
            ClientInfoObject.CurrentUserInfo.UserName = "测试";
        }

        private static T Ctl<T>(Form f, string name) where T : Control
        {
            // Find with true searches nested containers. Single throws when no control, or more
            // than one, has the name.
            return (T)f.Controls.Find(name, true).Single();
        }

        private static void Pick(ComboBox cmb, Func<string, bool> match)
        {
            // The first item whose text matches is selected. If none matches, FindIndex returns
            // -1, which clears the selection.
            cmb.SelectedIndex = cmb.Items.Cast<object>().ToList().FindIndex(o => match(o.ToString()));
        }

        private string NewStation(string line)
        {
            string id = Guid.NewGuid().ToString();
            // The line is written without quotes, so it must be numeric text. The station is named
            // 站 plus the tag.
            da.ExecuteSQL("INSERT INTO 地铁信息 (MetroID, City, Line, MetroNo, MetroName, ModDate, FlagDeleted) VALUES ('" + id + "', '上海', " + line + ", 1, '站" + tag + "', now(), 0)");
            return id;
        }

        private static DataTable Grid(Form f)
        {
            // The grid's DataSource is cast to DataView. ToTable copies the rows visible through
            // that view's filter and sort.
            return ((DataView)Ctl<DataGridView>(f, "dgvData").DataSource).ToTable();
        }

        private DataTable Search(fmEstateForm f, string text)
        {
            Ctl<TextBox>(f, "txtEstateName").Text = text;
            Ctl<Button>(f, "btnSearch").PerformClick();
            return Grid(f);
        }

        /// <summary>新增楼盘：城区、片区、拼音首字母（拼音字典）、地铁站与步行时间存进 楼盘字典；楼盘字典画面按名称和拼音都查得到</summary>
        [Fact]
        public void NewEstateIsSavedAndFoundByNameAndSpell()
        {
            // Next(100, 999) yields 100 to 998 inclusive.
            string line = new Random().Next(100, 999).ToString();
            string metroID = NewStation(line);
            string name = "静安花园" + tag;
            using (ModalCloser closer = new ModalCloser())
            using (fmEstateEdit f = new fmEstateEdit { OperateType = "新增", DistrictName = "黄浦区" })
            {
                f.Show();
                ComboBox area = Ctl<ComboBox>(f, "cmbArea");
                area.SelectedIndex = 0;
                Ctl<TextBox>(f, "txtEstateName").Text = name;
                Ctl<TextBox>(f, "txtCompleteYear").Text = "2008";
                Ctl<TextBox>(f, "txtAddress").Text = "南京西路1号";
                // Combo items are matched by the ID that f.GetCmbID reads from each item's text.
                // The line is picked before the station, and the station is chosen by the MetroID
                // just inserted.
                Pick(Ctl<ComboBox>(f, "cmbLine1"), s => f.GetCmbID(s) == line);
                Pick(Ctl<ComboBox>(f, "cmbStation1"), s => f.GetCmbID(s) == metroID);
                // Checking rdo20_1 is expected to store MetroTime1 as "15".
                Ctl<RadioButton>(f, "rdo20_1").Checked = true;
                Ctl<Button>(f, "btnSave").PerformClick();

                // The failure message joins the captions of any boxes shown, to explain a refused
                // save.
                Assert.True(f.Updateed, string.Join("/", closer.Captions));
                DataRow row = da.GetData("SELECT * FROM 楼盘字典 WHERE EstateName = '" + name + "'").Rows[0];
                Assert.Equal("黄浦区", row["DistrictName"].ToString());
                Assert.Equal(f.GetCmbID(area.Text), row["AreaID"].ToString());
                // The spell is the first letters of 静安花园, "jahy", followed by the tag.
                Assert.Equal("jahy" + tag, row["Spell"].ToString());
                Assert.Equal(metroID, row["MetroID1"].ToString());
                Assert.Equal("15", row["MetroTime1"].ToString());
            }
            using (fmEstateForm f = new fmEstateForm())
            {
                f.Show();
                // Single makes each search fail on zero or duplicate matches, once by name and
                // once by spell.
                Assert.Equal(name, Search(f, name).Rows.Cast<DataRow>().Single()["EstateName"]);
                Assert.Equal(name, Search(f, "jahy" + tag).Rows.Cast<DataRow>().Single()["EstateName"]);
            }
        }

        /// <summary>名称为空时不保存，答复提示后不留下“请稍后”窗口</summary>
        [Fact]
        public void BlankNameIsRefused()
        {
            // The total row count before saving proves later that the refused save inserted
            // nothing.
            int before = da.GetData("SELECT EstateID FROM 楼盘字典").Rows.Count;
            using (ModalCloser closer = new ModalCloser())
            using (fmEstateEdit f = new fmEstateEdit { OperateType = "新增", DistrictName = "黄浦区" })
            {
                f.Show();
                Ctl<TextBox>(f, "txtCompleteYear").Text = "2008";
                Ctl<TextBox>(f, "txtAddress").Text = "南京西路1号";
                Ctl<Button>(f, "btnSave").PerformClick();

                Assert.False(f.Updateed);
                // Exactly one box, captioned 保存, may appear: the refusal.
                Assert.Equal(new[] { "保存" }, closer.Captions);
                Assert.Equal(before, da.GetData("SELECT EstateID FROM 楼盘字典").Rows.Count);
                // After the user's answer is waited for, no LoadingForm may still be visible.
                ModalCloser.WaitForUser();
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), o => o is LoadingForm && o.Visible);
            }
        }

        /// <summary>有房源使用的楼盘不能删除</summary>
        [Fact]
        public void EstateUsedByListingIsNotDeleted()
        {
            string name = "删除测试" + tag;
            string estateID = Guid.NewGuid().ToString();
            // The estate and a listing that refers to it by EstateID are both inserted, so the
            // estate is in use.
            da.ExecuteSQL("INSERT INTO 楼盘字典 (EstateID, EstateName, CityName, DistrictName, Spell, ModDate, FlagDeleted) VALUES ('" + estateID + "', '" + name + "', '上海', '黄浦区', 'scxs', now(), 0)");
            da.ExecuteSQL("INSERT INTO 业主挂牌房源表 (PropertyID, CityName, DistrictName, EstateName, EstateID, ModDate, FlagDeleted) VALUES ('" + Guid.NewGuid() + "', '上海', '黄浦区', '" + name + "', '" + estateID + "', now(), 0)");
            using (ModalCloser closer = new ModalCloser())
            using (fmEstateForm f = new fmEstateForm())
            {
                f.Show();
                Assert.Equal(1, Search(f, name).Rows.Count);
                Ctl<ToolStrip>(f, "toolStrip").Items["btnDelete"].PerformClick();

                // Deleting must show one box captioned 楼盘 and leave FlagDeleted at "0".
                Assert.Equal(new[] { "楼盘" }, closer.Captions);
                Assert.Equal("0", da.GetData("SELECT FlagDeleted FROM 楼盘字典 WHERE EstateID = '" + estateID + "'").Rows[0][0].ToString());
            }
        }

        /// <summary>地铁站点画面经 fmMetroEdit 新增站点并列出；楼盘编辑的线路下拉随即提供该线路</summary>
        [Fact]
        public void MetroFormAddsStationThatEstateEditOffers()
        {
            // A random four-digit line, 1000 to 9998.
            string line = new Random().Next(1000, 9999).ToString();
            string station = "站点" + tag;
            // ModalCloser 会取消 fmMetroEdit，所以这里自己处理：填写并保存 fmMetroEdit，关闭随后的消息框
            List<string> shown = new List<string>();
            // Every 100 ms the timer looks for modal, visible forms not handled yet; HashSet.Add
            // returns false for a seen form, so each is handled once. ToArray copies the list
            // because closing a form changes OpenForms. The editor gets its line and name and a
            // queued Save click; any other modal form, such as the save box, is closed.
            using (Timer timer = new Timer { Interval = 100 })
            using (fmMetroForm f = new fmMetroForm())
            {
                HashSet<Form> seen = new HashSet<Form>();
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && seen.Add(x)).ToArray())
                    {
                        shown.Add(form.Text);
                        if (form is fmMetroEdit)
                        {
                            Ctl<ComboBox>(form, "cmbLine").Text = line;
                            Ctl<TextBox>(form, "txtMetroName").Text = station;
                            // 在窗体自己的消息循环里保存：计时器处理中不会再次触发
                            form.BeginInvoke(new Action(() => Ctl<Button>(form, "btnSave").PerformClick()));
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                };
                timer.Start();
                f.Show();
                // btnAdd does not return while the modal editor is open, so the assertions below
                // run after it and the save box have closed.
                Ctl<ToolStrip>(f, "toolStrip").Items["btnAdd"].PerformClick();

                // Order matters: first the editor's caption, then the save box.
                Assert.Equal(new[] { "站点-[新增]", "保存" }, shown);
                DataRow row = Grid(f).Rows.Cast<DataRow>().Single(r => r["MetroName"].ToString() == station);
                Assert.Equal(line, row["Line"].ToString());
            }
            using (fmEstateEdit f = new fmEstateEdit { OperateType = "新增" })
            {
                f.Show();
                // A freshly opened estate editor must list the new line in cmbLine1.
                Assert.Contains(Ctl<ComboBox>(f, "cmbLine1").Items.Cast<object>(), o => f.GetCmbID(o.ToString()) == line);
            }
        }

        /// <summary>修改站点时换了号线：保存写入新的号线</summary>
        [Fact]
        public void MetroEditSavesChangedLine()
        {
            int line = new Random().Next(1000, 9999);
            string id = NewStation(line.ToString());
            using (ModalCloser closer = new ModalCloser())
            using (fmMetroEdit f = new fmMetroEdit { OperateType = "修改", MetroID = id })
            {
                f.Show();
                // The line is changed from line to line+1 in edit mode, and the saved Line must
                // then read line+1.
                Ctl<ComboBox>(f, "cmbLine").Text = (line + 1).ToString();
                Ctl<Button>(f, "btnSave").PerformClick();
                Assert.Equal(new[] { "保存" }, closer.Captions);
            }
            Assert.Equal((line + 1).ToString(), da.GetData("SELECT Line FROM 地铁信息 WHERE MetroID = '" + id + "'").Rows[0][0].ToString());
        }

        /// <summary>修改楼盘时从文件添加小区图片：保存后有 小区图片 记录，Images\ 下是缩到 600 宽的文件</summary>
        [Fact]
        public void PhotoFromFileIsSavedIntoEstateImages()
        {
            string estateID = Guid.NewGuid().ToString();
            da.ExecuteSQL("INSERT INTO 楼盘字典 (EstateID, EstateName, CityName, DistrictName, Spell, Address, CompleteYear, ModDate, FlagDeleted) VALUES ('" + estateID + "', '图片花园" + tag + "', '上海', '黄浦区', 'tphy', '中山路1号', '2008', now(), 0)");
            string source = Path.Combine(Path.GetTempPath(), tag + ".jpg");
            // A 1200×900 JPEG named by the tag, which the estate editor is expected to shrink to
            // 600 wide.
            using (Bitmap bmp = new Bitmap(1200, 900)) bmp.Save(source, ImageFormat.Jpeg);
            using (fmEstateEdit f = new fmEstateEdit { OperateType = "修改", DistrictName = "黄浦区", EstateID = estateID })
            {
                f.Show();
                Ctl<TabControl>(f, "tabControl1").SelectedTab = ModalCloser.Field<TabPage>(f, "tabImages1");
                // The timer ChooseFile returns is disposed once btnSelect's click returns.
                using (EditDataTests.ChooseFile(ModalCloser.Field<OpenFileDialog>(f, "openFileDialog1"), source))
                    Ctl<Button>(f, "btnSelect").PerformClick();
                using (new ModalCloser())
                    Ctl<Button>(f, "btnSave").PerformClick();
                Assert.True(f.Updateed);
            }
            File.Delete(source);
            string path = da.GetData("SELECT ImagePath FROM 小区图片 WHERE EstateID = '" + estateID + "' AND FlagDeleted = 0").Rows.Cast<DataRow>().Single()[0].ToString();
            // Estate photos are stored under \Images\小区图片\, and exactly one non-deleted row may
            // exist.
            Assert.StartsWith(@"\Images\小区图片\", path);
            using (Image saved = Image.FromFile((Application.StartupPath + path).Replace('\\', Path.DirectorySeparatorChar)))
                Assert.Equal(600, saved.Width);
        }

        /// <summary>片区名带撇号（St John's）：新增与修改楼盘都保存（下拉框的文字以参数传入 SQL）</summary>
        [Fact]
        public void AreaNameWithApostropheIsSaved()
        {
            // The area row is inserted with ExecuteUpdate and ? placeholders, so the apostrophe
            // travels as a parameter value and not inside the SQL text. The finally block removes
            // the row even when the test fails.
            string areaID = Guid.NewGuid().ToString(), areaName = "St John's " + tag, name = "撇号花园" + tag;
            da.ExecuteUpdate("INSERT INTO 区域表 (AreaID, CityName, DistrictName, AreaNo, AreaName, ModDate, FlagDeleted) VALUES (?, '上海', '黄浦区', 999, ?, now(), 0)", areaID, areaName);
            try
            {
                using (ModalCloser closer = new ModalCloser())
                {
                    using (fmEstateEdit f = new fmEstateEdit { OperateType = "新增", DistrictName = "黄浦区" })
                    {
                        f.Show();
                        Pick(Ctl<ComboBox>(f, "cmbArea"), s => f.GetCmbID(s) == areaID);
                        Ctl<TextBox>(f, "txtEstateName").Text = name;
                        Ctl<TextBox>(f, "txtCompleteYear").Text = "2008";
                        Ctl<TextBox>(f, "txtAddress").Text = "南京西路1号";
                        Ctl<Button>(f, "btnSave").PerformClick();
                        Assert.True(f.Updateed, string.Join("/", closer.Captions));
                    }
                    // The area name read back must keep the apostrophe.
                    DataRow row = da.GetData("SELECT EstateID, AreaName FROM 楼盘字典 WHERE EstateName = '" + name + "'").Rows[0];
                    Assert.Equal(areaName, row["AreaName"].ToString());
                    // The saved estate is reopened in edit mode and its address changed, so the
                    // save path for an existing estate also has to accept the apostrophe area.
                    using (fmEstateEdit f = new fmEstateEdit { OperateType = "修改", DistrictName = "黄浦区", EstateID = row["EstateID"].ToString() })
                    {
                        f.Show();
                        Ctl<TextBox>(f, "txtAddress").Text = "南京西路2号";
                        Ctl<Button>(f, "btnSave").PerformClick();
                        Assert.True(f.Updateed, string.Join("/", closer.Captions));
                    }
                    Assert.Equal("南京西路2号", da.GetData("SELECT Address FROM 楼盘字典 WHERE EstateName = '" + name + "'").Rows[0][0].ToString());
                }
            }
            finally
            {
                da.ExecuteUpdate("DELETE FROM 区域表 WHERE AreaID = ?", areaID);
            }
        }

        /// <summary>两个图片页都选了读不出的图片文件：提示其文件名；保存不上传它，也不记下 小区图片</summary>
        [Fact]
        public void UnreadablePhotoIsReportedAndNotSaved()
        {
            string estateID = Guid.NewGuid().ToString();
            da.ExecuteSQL("INSERT INTO 楼盘字典 (EstateID, EstateName, CityName, DistrictName, Spell, Address, CompleteYear, ModDate, FlagDeleted) VALUES ('" + estateID + "', '坏图花园" + tag + "', '上海', '黄浦区', 'hthy', '中山路1号', '2008', now(), 0)");
            string source = Path.Combine(Path.GetTempPath(), tag + ".jpg");
            // Plain text written under a .jpg name, so loading it as an image fails.
            File.WriteAllText(source, "不是图片");
            List<string> shown = new List<string>();
            using (Timer reported = new Timer { Interval = 100 })
            using (fmEstateEdit f = new fmEstateEdit { OperateType = "修改", DistrictName = "黄浦区", EstateID = estateID })
            {
                // Only modal forms titled 载入图片 are recorded and closed; any other modal form is
                // left alone.
                reported.Tick += delegate
                {
                    foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && x.Text == "载入图片").ToArray())
                    {
                        shown.Add(m.Text);
                        m.Close();
                    }
                };
                reported.Start();
                f.Show();
                Ctl<TabControl>(f, "tabControl1").SelectedTab = ModalCloser.Field<TabPage>(f, "tabImages1");
                using (EditDataTests.ChooseFile(ModalCloser.Field<OpenFileDialog>(f, "openFileDialog1"), source))
                    Ctl<Button>(f, "btnSelect").PerformClick();
                // The second image tab uses btnSelect1 but the same openFileDialog1.
                Ctl<TabControl>(f, "tabControl1").SelectedTab = ModalCloser.Field<TabPage>(f, "tabImages2");
                using (EditDataTests.ChooseFile(ModalCloser.Field<OpenFileDialog>(f, "openFileDialog1"), source))
                    Ctl<Button>(f, "btnSelect1").PerformClick();
                // One report per tab, both titled 载入图片.
                Assert.Equal(new[] { "载入图片", "载入图片" }, shown);
                using (new ModalCloser())
                    Ctl<Button>(f, "btnSave").PerformClick();
                // The save itself still succeeds, and no 小区图片 row may be written for the
                // unreadable file.
                Assert.True(f.Updateed);
            }
            File.Delete(source);
            Assert.Equal(0, da.GetData("SELECT ImageID FROM 小区图片 WHERE EstateID = '" + estateID + "'").Rows.Count);
        }

        /// <summary>图片浏览里删除图片：调用方的图片清空、NewIMG 置空并标记 ImageChange，随后显示下一张</summary>
        [Fact]
        public void ImageViewerRemovesPictureForCaller()
        {
            // Six parallel slots, each with a picture box, a title combo, an old path and a new
            // path. An empty Tag and empty paths mark a slot as holding no picture.
            PictureBox[] pictures = new PictureBox[6];
            ComboBox[] titles = new ComboBox[6];
            string[] oldImg = new string[6];
            string[] newImg = new string[6];
            for (int i = 0; i < 6; i++)
            {
                pictures[i] = new PictureBox { Tag = "" };
                titles[i] = new ComboBox();
                titles[i].Items.AddRange(new object[] { "", "大门", "花园" });
                oldImg[i] = newImg[i] = string.Empty;
            }
            // Only slots 1 and 4 hold a picture, with both old and new paths set to the same
            // stored path.
            foreach (int i in new[] { 1, 4 })
            {
                pictures[i].Image = new System.Drawing.Bitmap(8, 8);
                pictures[i].Tag = "p" + i + ".jpg";
                titles[i].Text = "大门";
                oldImg[i] = newImg[i] = "\\Images\\p" + i + ".jpg";
            }
            // currIndex 1 makes btnDelete act on slot 1.
            using (fmImage f = new fmImage { currIndex = 1, OldIMG = oldImg, NewIMG = newImg, PictureBoxs = pictures, ComboBoxs = titles, ImageChange = new bool[6] })
            {
                f.Show();
                Ctl<Button>(f, "btnDelete").PerformClick();

                // Slot 1 is marked changed and its new path cleared, while its old path stays. Tag
                // and title are blanked, slot 4 is untouched, and the viewer moves on to slot 4,
                // the next slot holding a picture.
                Assert.True(f.ImageChange[1]);
                Assert.True(f.DataIsChange);
                Assert.Equal(string.Empty, f.NewIMG[1]);
                Assert.Equal(oldImg[1], f.OldIMG[1]);
                Assert.Equal("", f.PictureBoxs[1].Tag);
                Assert.Equal("", f.ComboBoxs[1].Text);
                Assert.False(f.ImageChange[4]);
                Assert.Equal(4, f.currIndex);
            }
        }
    }
}
