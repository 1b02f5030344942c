/*
 * Edits one 楼盘字典 estate record in add (新增), modify (修改) or detail (详细) mode, together with up to
 * twelve estate pictures and up to three metro station links. Load fills the lookup combos, binds
 * the twelve picture slots into parallel arrays, and then either pre-fills a new record or reads
 * the stored one. As values are set, cascading SelectedIndexChanged handlers fill the area, metro
 * line and station lists. Pictures are fetched only on the first visit to an image tab, and each
 * slot keeps OldIMG, NewIMG, ImageChange and ImageID in step by index. Saving validates the
 * fields, passes each changed slot to da.ImageUpload, writes the estate row, and then writes the
 * picture rows, which need the EstateID that an insert creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BrivaTor.Properties;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 楼盘字典
    /// </summary>
    public partial class fmEstateEdit : fmBaseForm
    {
        /// <summary>
        /// Compared against the literals 新增, 修改 and 详细. With any other value, SetDefaultValue loads
        /// no record and btnSave_Click writes no estate row, although changed pictures are still
        /// processed.
        /// </summary>
        public String OperateType = "";                                                 //窗体操作类型
        /// <summary>
        /// The caller sets this for 修改. SaveInsert replaces it with a fresh GUID. The image query
        /// and SaveImage use whatever value it holds when they run, so the order of calls in
        /// btnSave_Click decides which key picture rows get.
        /// </summary>
        public String EstateID = "";                                                 //当前楼盘的ID
        /// <summary>
        /// Optional preset for 新增. When it is non-empty, SetDefaultValue selects the matching
        /// cmbArea item through SetCmbItem; otherwise the first area in the list is chosen.
        /// </summary>
        public String AreaID = string.Empty;
        /// <summary>
        /// Preset district text. When it is empty, InitComboDistrictName falls back to
        /// CurrentSysInfo.DistrictName.
        /// </summary>
        public String DistrictName = string.Empty;                                       //上一个记录是城区名称
        /// <summary>
        /// In 新增 this pre-fills txtEstateName. When it is non-empty it also locks the city,
        /// district and area combos at the end of SetDefaultValue. A successful save overwrites it
        /// with the saved name.
        /// </summary>
        public String strEstateName = string.Empty;                                       //上一个记录是小区名称
        /// <summary>
        /// Receives txtCompleteYear's text after a successful save. It is public, so the value
        /// stays readable on the form object after the form closes.
        /// </summary>
        public String CompleteYear = string.Empty;                                       //上一个记录是年份
        /// <summary>
        /// Receives cmbPropertyUsage's text after a successful save, in the same way as
        /// CompleteYear.
        /// </summary>
        public String PropertyUsage = string.Empty;                                       //上一个记录是用途
        /// <summary>
        /// Receives cmbPropertyType's text after a successful save, in the same way as
        /// CompleteYear.
        /// </summary>
        public String PropertyType = string.Empty;                                       //上一个记录是物业类型
        /// <summary>
        /// Holds, per slot, the relative path the 小区图片 table had when the image tab was loaded, or
        /// an empty string. Indices 0-5 belong to the first image tab and 6-11 to the second. Every
        /// other 12-element array here uses the same index for the same slot. Entries stay null
        /// until the first load resets them to empty.
        /// </summary>
        private String[] OldIMG = new string[12];                                        //存放原始图库路径
        /// <summary>
        /// Holds, per slot, the relative path the image should have after saving; an empty string
        /// means no image. When it equals OldIMG the slot is unchanged. The pair decides whether a
        /// save deletes, adds or replaces.
        /// </summary>
        private String[] NewIMG = new string[12];                                        //存放新图库路径
        /// <summary>
        /// Filled by InitControl. Each box's Tag holds the full local path of the image it shows,
        /// or an empty string when the slot is free. The pick handlers look at this Tag, not at
        /// OldIMG, to find free slots.
        /// </summary>
        private PictureBox[] PictureBoxs = new PictureBox[12];
        /// <summary>
        /// The tick box of each slot. Ticked boxes drive the Clear and Save As buttons of their
        /// tab.
        /// </summary>
        private CheckBox[] CheckBoxs = new CheckBox[12];
        /// <summary>
        /// The title combo of each slot. Its text is written as ImageTitle when a picture row is
        /// inserted or replaced.
        /// </summary>
        private ComboBox[] ComboBoxs = new ComboBox[12];
        /// <summary>
        /// Set whenever a slot is touched. It is only a hint: GetImageChangeCount clears it again
        /// for slots whose OldIMG and NewIMG ended up equal.
        /// </summary>
        private Boolean[] ImageChange = new Boolean[12];                                 //记录图片是否改变
        /// <summary>
        /// The key of the loaded picture row for each slot. It is used in the WHERE clause of both
        /// UPDATE statements in SaveImage.
        /// </summary>
        private String[] ImageID = new string[12];
        /// <summary>
        /// Becomes true only after every save step has finished without an exception.
        /// </summary>
        public bool Updateed;                                                            //是否已保存
        /// <summary>
        /// Set after the first image tab visit has loaded the pictures. Later tab switches skip the
        /// query, so picks, clears and titles made since then are not overwritten.
        /// </summary>
        private bool IsLoadImage;                                                        //图片是否已加载

        /// <summary>
        /// 构造函数
        /// </summary>
        public fmEstateEdit()
        {
            // Attaches all designer event handlers before Load runs, including those of cmbCity
            // and cmbDistrictName. Because of that, selecting items in those combos during Load
            // already triggers the cascading fills.
            InitializeComponent();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so pressing Escape ends here as well. Updateed stays false.
            this.Close();
        }

        /// <summary>
        /// 加载窗体，初始化控件等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmEditData_Load(object sender, EventArgs e)
        {
            // Any failure while filling combos or loading the record is reported through
            // ShowErrorMsg. The form still opens with whatever had been filled by then.
            try
            {
                // Must run first. SetDefaultValue selects items by index and by text, so the
                // district, area, usage and type lists must already exist. SelectedIndex = 0 on an
                // empty list throws.
                InitComboData();
                // Binds the slot arrays that every picture handler indexes into. Until this runs
                // their entries are null.
                InitControl();
                // Either pre-fills a new record or loads the stored one for 修改. This can select
                // lines and stations, which fires their handlers.
                SetDefaultValue();
            }
            catch (System.Exception ex)
            {
                this.ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 获取改变过的图片数量
        /// </summary>
        /// <returns></returns>
        private int GetImageChangeCount()
        {
            // Counts the slots that will really be sent to da.ImageUpload. As a side effect it
            // clears the flag on slots that ended where they started. Example: slots 0 and 3 are
            // flagged; slot 0 was picked and then cleared, so both paths are empty, and slot 3 was
            // replaced. Slot 0's flag is dropped and 1 is returned.
            int j = 0;
            for (int i = 0; i < 12; i++)
            {
                if (ImageChange[i])
                {
                    // Equal paths cover a fresh pick that was cleared again and a failed pick on
                    // an empty slot. Both leave OldIMG and NewIMG empty.
                    if (OldIMG[i] == NewIMG[i])
                    {
                        ImageChange[i] = false;
                    }
                    else
                    {
                        j++;
                    }
                }
            }
            // btnSave_Click uses this number as the progress maximum, and its upload loop and
            // SaveImage then see only the pruned flags.
            return j;
        }

        #region 按钮功能，保存
        /// <summary>
        /// 用户点击保存按钮，检查输入条件，然后保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Created before the try so that both the success path and the catch can close it.
            LoadingForm WaitingForm = new LoadingForm();
            try
            {
                // Clears error icons left by an earlier attempt before the checks below set new
                // ones.
                this.errProvider.Clear();
                this.Cursor = Cursors.WaitCursor;

                //判断名称是否存在，不能为空
                if (!CheckBlank())
                {
                    // Each failed check resets the cursor, reports the problem, focuses the field
                    // and returns before anything is written. CheckBlank has already put an icon
                    // on the field through errProvider.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("请输入小区/楼盘名称!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtEstateName.Focus();
                    return;
                }

                //判断年份，不能为空
                if (!CheckCompleteYearBlank())
                {
                    // The year check only tests that the field is not blank. The KeyPress filter
                    // has already limited the characters to digits, '.' and backspace.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("请输入小区/楼盘的建成年份,例:2008!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCompleteYear.Focus();
                    return;
                }


                //判断地址，不能为空
                if (!CheckAddressBlank())
                {
                    // The address is the third and last required field. These checks run in the
                    // order name, year, address, and the first failure stops the save.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("请输入物业地址!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtAddress.Focus();
                    return;
                }

                //判断名称是否已存在，如果已存在则退出
                if (this.CheckSameProperty())
                {
                    // CheckSameProperty has already shown a message box naming the district and
                    // area of the clashing estate, so only the error icon is added here.
                    this.Cursor = Cursors.Default;
                    errProvider.SetError(txtEstateName, "小区/楼盘已存在");
                    return;
                }

                //获取楼盘首拼
                this.txtSpell.Text = this.GetSpell(this.txtEstateName.Text.Trim());

                // The spell was recomputed just above, so it matches the trimmed name even when
                // Leave did not run after the last edit. The progress bar stays hidden until the
                // first changed slot is handled, so a save without picture changes shows only the
                // label.
                WaitingForm.progressBar1.Visible = false;
                WaitingForm.ChangeLabel("正在保存楼盘字典，请稍后．．．");
                // Lets the label repaint before the blocking uploads start.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;

                // Must come before the loop: it prunes unchanged slots so they are neither
                // uploaded nor counted. With three real changes the bar runs from 0 to 3 and the
                // label reads 1/3, then 2/3, then 3/3.
                int j = this.GetImageChangeCount();
                WaitingForm.progressBar1.Maximum = j;
                WaitingForm.progressBar1.Value = 0;

                //根据图片的变化情况上传或删除图片
                for (int i = 0; i < 12; i++)
                {
                    if (ImageChange[i])
                    {
                        WaitingForm.progressBar1.Visible = true;
                        WaitingForm.ChangeLabel("正在保存[室内图片 " + (WaitingForm.progressBar1.Value + 1).ToString()
                            + "/" + (WaitingForm.progressBar1.Maximum).ToString() + " ]，请稍后．．．");

                        // These three branches mirror those in SaveImage and must stay in step
                        // with them. Old path only means removal (mode D, empty source). New path
                        // only means addition (A). Two different paths mean replacement (U). A and
                        // U pass the box Tag, the local file the box shows, as the fourth
                        // argument.
                        if (this.OldIMG[i] != string.Empty && this.NewIMG[i] == string.Empty)
                        {
                            //：原图片已存在且不存在新图片，删除原始图片
                            this.da.ImageUpload("D", this.OldIMG[i], this.NewIMG[i], "");
                        }
                        else if (this.OldIMG[i] == string.Empty && this.NewIMG[i] != string.Empty)
                        {
                            //：原图片为空且新图片存在，上传新图片
                            this.da.ImageUpload("A", this.OldIMG[i], this.NewIMG[i], PictureBoxs[i].Tag.ToString());
                        }
                        else if (this.OldIMG[i] != this.NewIMG[i])
                        {
                            //：原图片存在且存在新图片，上传新图片
                            this.da.ImageUpload("U", this.OldIMG[i], this.NewIMG[i], PictureBoxs[i].Tag.ToString());
                        }

                        // Advanced once per handled slot, so after the loop Value equals the count
                        // from GetImageChangeCount.
                        WaitingForm.progressBar1.Value += 1;
                    }
                }

                // At most one of these two branches runs, because OperateType holds a single
                // value.
                if (this.OperateType == "修改")
                {
                    SaveUpdate();
                }
                if (this.OperateType == "新增")
                {
                    // SaveInsert assigns the new EstateID. That is why SaveImage comes after it:
                    // inserted picture rows carry that key.
                    SaveInsert();
                }

                // Writes picture rows for the slots still flagged after pruning, using the same
                // old/new comparison as the upload loop above.
                SaveImage();

                // Copied into the public fields only after every write succeeded. A failed save
                // leaves the previous values in place.
                this.strEstateName = this.txtEstateName.Text;
                this.CompleteYear = this.txtCompleteYear.Text;
                this.PropertyUsage = this.cmbPropertyUsage.Text;
                this.PropertyType = this.cmbPropertyType.Text;


                WaitingForm.Close();
                MessageBox.Show("楼盘字典保存成功!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Disabling Save and setting Updateed happen only on this path. A thrown exception
                // skips both, and the form closes only after the success message.
                this.btnSave.Enabled = false;                                        //保存完毕，设定为不可点击
                this.Updateed = true;
                this.Cursor = Cursors.Default;
                this.Close();
            }
            catch (System.Exception ex)
            {
                // Steps that finished before the exception, such as uploads or the estate row, are
                // not undone by this handler. The form stays open for another attempt.
                WaitingForm.Close();
                this.Cursor = Cursors.Default;
                this.ShowErrorMsg(ex);
            }
        }
        #endregion

        /// <summary>
        /// 窗体加载完毕后，设定光标样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmEditData_Shown(object sender, EventArgs e)
        {
            // Restores the cursor that Load may have changed and puts the caret in the name field,
            // which is also the field the first save check targets.
            this.Cursor = Cursors.Default;
            this.txtEstateName.Focus();
        }

        /// <summary>
        /// 根据用户选择的城区名称，初始化板块(DistrictName)下拉框(cmbDistrictName)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDistrictName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty district text leaves cmbArea as it is. The query filters on
                // CurrentSysInfo.CityName rather than on cmbCity, and passes the district text
                // through GetCmbName.
                if (this.cmbDistrictName.Text.Trim() != string.Empty)
                {
                    string strSQL = "SELECT";
                    strSQL = strSQL + "        AreaName,AreaID";
                    strSQL = strSQL + "   FROM 区域表";
                    strSQL = strSQL + "  WHERE CityName = '" + CurrentSysInfo.CityName + "'";
                    strSQL = strSQL + "  AND DistrictName = '" + this.GetCmbName(this.cmbDistrictName.Text.Trim()) + "'";
                    strSQL = strSQL + "  AND FlagDeleted = 0";
                    strSQL = strSQL + "  ORDER BY AreaNo ASC";
                    // Clearing before adding keeps areas of the previous district from piling up.
                    // It also drops any area chosen earlier, so SetDefaultValue has to set the
                    // district before it picks an area.
                    this.cmbArea.Items.Clear();
                    // The 2 matches the two selected columns, AreaName and AreaID. GetCmbID and
                    // GetCmbName later split items built this way when saving.
                    this.cmbArea.Items.AddRange(this.da.GetComboData(strSQL, 2));
                }
            }
            catch (System.Exception ex)
            {
                this.ShowErrorMsg(ex);
            }
        }

        #region 检查输入窗体的合法性，确保输入的数据为数字
        /// <summary>
        /// 控制用户可以输入的年份合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCompleteYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is first run through ChangeNumber, and the first character of the result
            // replaces the typed key. The filter then passes only '.', backspace (8) and '0' to
            // '9': typing 'a' sets Handled and is swallowed, while '7' goes through. The year box
            // shares the price filter and so also accepts '.'.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];

            if ((e.KeyChar != '.') && (e.KeyChar != 8))        //'8'是BackSpace ,'46'是小数点 
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 控制用户可以输入的价格合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as the year box: digits, '.' and backspace. Text with more than one dot,
            // such as 1.2.3, passes this filter but makes GetNumberText throw on save, which ends
            // in btnSave_Click's catch.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];

            if ((e.KeyChar != '.') && (e.KeyChar != 8))        //'8'是BackSpace ,'46'是小数点 
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 控制用户可以输入的价格合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMgtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as txtPrice_KeyPress, applied to the management price.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];

            if ((e.KeyChar != '.') && (e.KeyChar != 8))        //'8'是BackSpace ,'46'是小数点 
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 转换小区名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_Leave(object sender, EventArgs e)
        {
            // Runs the whole name through ChangeNumber, then regenerates the spell from the
            // trimmed result. This keeps the read-only txtSpell in line with the name field.
            this.txtEstateName.Text = this.ChangeNumber(this.txtEstateName.Text);
            this.txtSpell.Text = this.GetSpell(this.txtEstateName.Text.Trim());
        }

        /// <summary>
        /// 转换价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            // Whole-text pass through ChangeNumber. It catches pasted text that never went through
            // the KeyPress filter.
            this.txtPrice.Text = this.ChangeNumber(this.txtPrice.Text);
        }

        /// <summary>
        /// 转换价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMgtPrice_Leave(object sender, EventArgs e)
        {
            // Same whole-text pass for the management price box.
            this.txtMgtPrice.Text = this.ChangeNumber(this.txtMgtPrice.Text);
        }

        /// <summary>
        /// 转换地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAddress_Leave(object sender, EventArgs e)
        {
            // Same whole-text pass for the address.
            this.txtAddress.Text = this.ChangeNumber(this.txtAddress.Text);
        }

        /// <summary>
        /// 转换备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemark_Leave(object sender, EventArgs e)
        {
            this.txtRemark.Text = this.ChangeNumber(this.txtRemark.Text);
        }

        /// <summary>
        /// 控制输入数据的合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only replaces the key with ChangeNumber's first character. Unlike the numeric boxes,
            // no key is rejected.
            e.KeyChar = this.ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }

        /// <summary>
        /// 控制输入数据的合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key substitution as for the estate name; no key is rejected.
            e.KeyChar = this.ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }

        /// <summary>
        /// 控制输入数据的合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }

        #region 小区照片管理
        /// <summary>
        /// Loads the chosen files into free slots, starting at slot 0 and moving on into slots 6-11
        /// on the second tab once the first six are taken. A file is consumed only when a free slot
        /// takes it. The loop stops when the files run out or all twelve slots have been visited,
        /// so surplus files are dropped without a message. Example: slots 0 and 2 hold images and
        /// three files are chosen; they land in slots 1, 3 and 4.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                //选择多个照片进行批量载入
                if (this.openFileDialog1.ShowDialog() != DialogResult.OK) return;
                // The designer sets Multiselect on openFileDialog1, so several paths can come
                // back.
                String[] PathList = this.openFileDialog1.FileNames;
                if ((PathList == null) || (PathList.Length == 0)) return;
                Application.DoEvents();
                Cursor = Cursors.WaitCursor;

                //创建临时文件夹
                String TempPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZennoDorSoft\\TempImage";
                // Resized copies go to a TempImage folder under the user's documents folder. The
                // box shows that copy, and its Tag later becomes the upload source.
                if (!Directory.Exists(TempPath)) Directory.CreateDirectory(TempPath);

                String ErrorImages = string.Empty;
                int j = 0;
                for (int i = 0; i < 12; i++)
                {
                    // j is the index of the next file. Once j is greater than Length - 1, every
                    // chosen file has been placed.
                    if (j > PathList.Length - 1) break;             //当加载完用户选择的文件的时候退出
                    Application.DoEvents();

                    if (PictureBoxs[i].Tag == null || PictureBoxs[i].Tag.ToString() == "")
                    {
                        // Switching to the second tab raises tabControl1_SelectedIndexChanged.
                        // Once IsLoadImage is set, that handler returns at once and the slots
                        // filled so far stay as they are.
                        if (i > 5)
                        {
                            tabControl1.SelectedTab = tabImages2;
                        }
                        Cursor = Cursors.WaitCursor;
                        // The GUID prefix keeps two files with the same name from overwriting each
                        // other's temp copy.
                        String LocalImagePath = Path.GetFileName(PathList[j]);
                        String LocalTempImagePath = TempPath + "\\" + Guid.NewGuid().ToString() + "_" + LocalImagePath;
                        if (File.Exists(LocalTempImagePath)) File.Delete(LocalTempImagePath);

                        // The server path is fixed at pick time: \Images\小区图片\city\district\area
                        // name\estate name\timestamp-slot.jpg. While the name is still blank, 未指定
                        // takes the place of the estate folder. For slot 4 the file part ends in
                        // -4.jpg. Renaming the estate later does not change paths already built.
                        if (this.txtEstateName.Text != string.Empty)
                        {
                            NewIMG[i] = "\\Images\\小区图片\\" + this.cmbCity.Text + "\\" + cmbDistrictName.Text.Trim() + "\\" + GetCmbName(this.cmbArea.Text.Trim()) + "\\" + this.txtEstateName.Text + "\\" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + "-" + i.ToString() + ".jpg";
                        }
                        else
                        {
                            NewIMG[i] = "\\Images\\小区图片\\" + this.cmbCity.Text + "\\" + cmbDistrictName.Text.Trim() + "\\" + GetCmbName(this.cmbArea.Text.Trim()) + "\\未指定\\" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + "-" + i.ToString() + ".jpg";
                        }

                        // The slot's controls are enabled and the slot is marked changed before
                        // the resize, so the failure branch below only has to roll them back.
                        this.PictureBoxs[i].Enabled = true;
                        this.ComboBoxs[i].Enabled = true;
                        this.ComboBoxs[i].Text = "";
                        this.CheckBoxs[i].Enabled = true;
                        this.ImageChange[i] = true;
                        //裁剪图片大小 
                        try
                        {
                            // ChangeImage gets the source file, the temp path and a 600 by 600
                            // limit. ImageLocation and Tag point at the copy only if it returns
                            // normally.
                            ChangeImage(PathList[j], LocalTempImagePath, 600, 600);
                            //保存图片的路径
                            PictureBoxs[i].ImageLocation = LocalTempImagePath;
                            PictureBoxs[i].Tag = LocalTempImagePath;
                        }
                        catch (System.Exception)
                        {
                            // A file that cannot be loaded still uses up its turn, because j
                            // advances below, but the slot goes back to the empty state. With
                            // NewIMG empty, GetImageChangeCount later drops the slot when OldIMG
                            // is empty too.
                            ErrorImages = ErrorImages + LocalImagePath + "  ";
                            NewIMG[i] = string.Empty;                                   //没有载入的图片不上传、不记录
                            this.ComboBoxs[i].Enabled = false;
                            this.ComboBoxs[i].Text = "";
                            this.CheckBoxs[i].Enabled = false;
                            this.CheckBoxs[i].Checked = false;
                            PictureBoxs[i].Image = Resources.NoImage1;                   //如果出错显示默认图片
                            PictureBoxs[i].Tag = "";
                            PictureBoxs[i].ImageLocation = String.Empty;
                        }

                        j++;
                    }
                }

                // Every pick, including a partly failed one, re-enables Save and recomputes the
                // first tab's Clear and Save As buttons.
                this.btnSave.Enabled = true;
                SetDelBtnState();

                //停止等待样式
                Cursor = Cursors.Default;
                // The failed file names are joined with two spaces into a single message shown
                // after all slots were tried.
                if (ErrorImages != string.Empty)
                {
                    MessageBox.Show("下列图片无法载入：" + ErrorImages, "载入图片", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                Cursor = Cursors.Default;
                this.pictureBox1.ImageLocation = String.Empty;
                this.pictureBox1.Image = Resources.NoImage1;
                this.pictureBox1.Tag = "";
                this.ShowErrorMsg(ex);
            }


        }

        /// <summary>
        /// 用户点击放大按钮，放大图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMaxImage0_Click(object sender, EventArgs e)
        {
            // The current slot is the box with a Fixed3D border, which the MouseMove handlers set.
            // The first such box among slots 0-5 is opened. When none is marked, slot 0 is marked
            // and opened, so the viewer always receives an index from 0 to 5.
            Int32 CurrIndex = -1;
            for (int i = 0; i < 6; i++)
            {
                if (PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D)
                {
                    CurrIndex = i;
                    break;
                }
            }
            if (CurrIndex == -1)
            {
                CurrIndex = 0;
                PictureBoxs[0].BorderStyle = BorderStyle.Fixed3D;
            }
            ShowImageForm(CurrIndex);
        }

        /// <summary>
        /// 用户点击复选框，全选和取消全选图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelAll1_CheckedChanged(object sender, EventArgs e)
        {
            // Only occupied slots, those with a non-empty Tag, follow the master box. Setting
            // Checked raises each box's own handler, which recomputes the button state.
            for (int i = 0; i < 6; i++)
            {
                if (PictureBoxs[i].Tag != null && PictureBoxs[i].Tag.ToString() != string.Empty)
                {
                    CheckBoxs[i].Checked = chkSelAll1.Checked;
                }
            }
        }

        /// <summary>
        /// 用户点击清除按钮，清除所有选中图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing changes unless at least one of slots 0-5 is ticked.
                bool blnHasSelect = false;
                for (int i = 0; i < 6; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        blnHasSelect = true;
                        break;
                    }
                }
                if (!blnHasSelect)
                {
                    MessageBox.Show("请选择要清除的图片!", "清除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // A cleared slot goes back to the placeholder and the blank title, which is item 0
                // added by InitControl, and is flagged with NewIMG empty. On save this becomes a
                // removal when a stored image existed. When the slot held only a fresh pick,
                // GetImageChangeCount drops it.
                for (int i = 0; i < 6; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        PictureBoxs[i].Image = Resources.NoImage1;
                        PictureBoxs[i].ImageLocation = "";
                        PictureBoxs[i].Tag = "";
                        CheckBoxs[i].Checked = false;
                        CheckBoxs[i].Enabled = false;

                        ComboBoxs[i].SelectedIndex = 0;
                        ComboBoxs[i].Enabled = false;

                        ImageChange[i] = true;
                        NewIMG[i] = string.Empty;
                    }
                }

                // Unticking above already raised the checkbox handlers; this final call covers the
                // case where the button state did not change through them.
                SetDelBtnState();
            }
            catch (System.Exception ex)
            {
                this.ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 用户点击另存为图片按钮，由用户选择文件夹保存所有选中图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // A ticked slot in 0-5 is required before the folder dialog opens.
                bool blnHasSelect = false;
                for (int i = 0; i < 6; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        blnHasSelect = true;
                        break;
                    }
                }
                if (!blnHasSelect)
                {
                    MessageBox.Show("请选择要另存为的小区图片!", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    string SelectedPath = this.folderBrowserDialog1.SelectedPath;
                    // A selected path that does not exist copies nothing.
                    if (Directory.Exists(SelectedPath))
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            if (CheckBoxs[i].Checked)
                            {
                                // The file name is 小区图片_ followed by cmbTitle1's trimmed text, or
                                // a yyyyMMddHHmmss timestamp when that text is blank, then
                                // _slot.jpg. With the title 花园 and slot 2 the file is
                                // 小区图片_花园_2.jpg. The copy overwrites an existing file of that
                                // name, and its source is ImageLocation, the local copy the box
                                // shows.
                                string FileFullName = SelectedPath + "\\小区图片_" + (this.cmbTitle1.Text.Trim() == string.Empty ? System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + i.ToString() : this.cmbTitle1.Text.Trim() + "_" + i.ToString()) + ".jpg";
                                File.Copy(PictureBoxs[i].ImageLocation, FileFullName, true);
                            }
                        }
                    }
                    MessageBox.Show("另存小区图片完成!", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.ShowErrorMsg(ex);
            }
        }

        #endregion

        #region 小区户型点击事件
        /// <summary>
        /// Same pick procedure as btnSelect_Click, restricted to slots 6-11 on the second tab, so
        /// it never switches tabs. Free slots are again found by an empty Tag, and extra files are
        /// ignored once slot 11 has been passed.
        /// </summary>
        private void btnSelect1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.openFileDialog1.ShowDialog() != DialogResult.OK) return;
                String[] PathList = this.openFileDialog1.FileNames;
                if ((PathList == null) || (PathList.Length == 0)) return;
                Application.DoEvents();
                Cursor = Cursors.WaitCursor;
                String TempPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZennoDorSoft\\TempImage";
                if (!Directory.Exists(TempPath)) Directory.CreateDirectory(TempPath);

                String ErrorImages = string.Empty;
                int j = 0;
                for (int i = 6; i < 12; i++)
                {
                    // j counts the files placed so far. The loop ends once every chosen file has
                    // been placed.
                    if (j > PathList.Length - 1) break;                            //当加载完用户选择的文件的时候退出
                    Application.DoEvents();

                    // A slot counts as free when its Tag is null or empty, whether or not OldIMG
                    // is set.
                    if (PictureBoxs[i].Tag == null || PictureBoxs[i].Tag.ToString() == "")
                    {
                        Cursor = Cursors.WaitCursor;
                        String LocalImagePath = Path.GetFileName(PathList[j]);
                        String LocalTempImagePath = TempPath + "\\" + Guid.NewGuid().ToString() + "_" + LocalImagePath;
                        if (File.Exists(LocalTempImagePath)) File.Delete(LocalTempImagePath);

                        // Same server path layout as on the first tab. The slot index 6-11 ends
                        // the file name, for example -7.jpg.
                        if (this.txtEstateName.Text != string.Empty)
                        {
                            NewIMG[i] = "\\Images\\小区图片\\" + this.cmbCity.Text + "\\" + cmbDistrictName.Text.Trim() + "\\" + GetCmbName(this.cmbArea.Text.Trim()) + "\\" + this.txtEstateName.Text + "\\" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + "-" + i.ToString() + ".jpg";
                        }
                        else
                        {
                            NewIMG[i] = "\\Images\\小区图片\\" + this.cmbCity.Text + "\\" + cmbDistrictName.Text.Trim() + "\\" + GetCmbName(this.cmbArea.Text.Trim()) + "\\未指定\\" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + "-" + i.ToString() + ".jpg";
                        }

                        this.PictureBoxs[i].Enabled = true;
                        this.ComboBoxs[i].Enabled = true;
                        this.ComboBoxs[i].Text = "";
                        this.CheckBoxs[i].Enabled = true;
                        this.ImageChange[i] = true;
                        //裁剪图片大小 
                        try
                        {
                            // As on the first tab, ImageLocation and Tag change only after
                            // ChangeImage has returned.
                            ChangeImage(PathList[j], LocalTempImagePath, 600, 600);
                            PictureBoxs[i].ImageLocation = LocalTempImagePath;
                            PictureBoxs[i].Tag = LocalTempImagePath;
                        }
                        catch (System.Exception)
                        {
                            // A failed file leaves its slot empty and not uploaded, as in
                            // btnSelect_Click.
                            ErrorImages = ErrorImages + LocalImagePath + "  ";
                            NewIMG[i] = string.Empty;                                   //没有载入的图片不上传、不记录
                            this.ComboBoxs[i].Enabled = false;
                            this.ComboBoxs[i].Text = "";
                            this.CheckBoxs[i].Enabled = false;
                            this.CheckBoxs[i].Checked = false;
                            PictureBoxs[i].Image = Resources.NoImage1;                   //如果出错显示默认图片
                            PictureBoxs[i].Tag = "";
                            PictureBoxs[i].ImageLocation = String.Empty;
                        }

                        j++;
                    }
                }

                // After the loop, SetDelBtnState1 decides the final state of btnClear1 and
                // btnImageSaveAs1 from the ticked boxes.
                this.btnClear1.Enabled = true;
                SetDelBtnState1();

                //停止等待样式
                Cursor = Cursors.Default;
                if (ErrorImages != string.Empty)
                {
                    MessageBox.Show("下列图片无法载入：" + ErrorImages, "载入图片", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                Cursor = Cursors.Default;
                this.pictureBox1.ImageLocation = String.Empty;
                this.pictureBox1.Image = Resources.NoImage1;
                this.pictureBox1.Tag = "";
                this.ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 用户点击放大按钮，放大图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMaxImage1_Click(object sender, EventArgs e)
        {
            // -5 only marks "not found"; any value outside 6-11 would serve. When no box in 6-11
            // has a Fixed3D border, slot 6 is marked and opened.
            Int32 CurrIndex = -5;
            for (int i = 6; i < 12; i++)
            {
                if (PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D)
                {
                    CurrIndex = i;
                    break;
                }
            }
            if (CurrIndex == -5)
            {
                CurrIndex = 6;
                PictureBoxs[6].BorderStyle = BorderStyle.Fixed3D;
            }
            ShowImageForm(CurrIndex);
        }

        /// <summary>
        /// 用户点击复选框，全选和取消全选图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelAll1_CheckedChanged(object sender, EventArgs e)
        {
            // The master box of the second tab ticks or unticks only the occupied slots 6-11.
            for (int i = 6; i < 12; i++)
            {
                if (PictureBoxs[i].Tag != null && PictureBoxs[i].Tag.ToString() != string.Empty)
                {
                    CheckBoxs[i].Checked = btnSelAll1.Checked;
                }
            }
        }

        /// <summary>
        /// 用户点击清除按钮，清除所有选中图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear1_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is cleared unless a box in slots 6-11 is ticked.
                bool blnHasSelect = false;
                for (int i = 6; i < 12; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        blnHasSelect = true;
                        break;
                    }
                }
                if (!blnHasSelect)
                {
                    MessageBox.Show("请选择要清除的图片!", "清除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Same reset as btnClear_Click for slots 6-11: placeholder, blank title, NewIMG
                // empty and ImageChange set.
                for (int i = 6; i < 12; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        PictureBoxs[i].Image = Resources.NoImage1;
                        PictureBoxs[i].Tag = "";
                        PictureBoxs[i].ImageLocation = string.Empty;
                        CheckBoxs[i].Checked = false;
                        CheckBoxs[i].Enabled = false;

                        ComboBoxs[i].SelectedIndex = 0;
                        ComboBoxs[i].Enabled = false;

                        ImageChange[i] = true;
                        NewIMG[i] = string.Empty;
                    }
                }

                SetDelBtnState1();
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 用户点击另存为按钮，由用户选择文件夹保存所有选中图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageSaveAs1_Click(object sender, EventArgs e)
        {
            try
            {
                // A ticked slot in 6-11 is required before the folder dialog opens.
                bool blnHasSelect = false;
                for (int i = 6; i < 12; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        blnHasSelect = true;
                        break;
                    }
                }
                if (!blnHasSelect)
                {
                    MessageBox.Show("请选择要另存为的小区图片!", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    string SelectedPath = this.folderBrowserDialog1.SelectedPath;
                    if (Directory.Exists(SelectedPath))
                    {
                        for (int i = 6; i < 12; i++)
                        {
                            if (CheckBoxs[i].Checked)
                            {
                                // Same naming rule as btnImageSaveAs_Click, with the slot index
                                // 6-11 at the end of the name.
                                string FileFullName = SelectedPath + "\\小区图片_" + (this.cmbTitle1.Text.Trim() == string.Empty ? System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + i.ToString() : this.cmbTitle1.Text.Trim() + "_" + i.ToString()) + ".jpg";
                                File.Copy(PictureBoxs[i].ImageLocation, FileFullName, true);
                            }
                        }
                    }
                    MessageBox.Show("另存小区图片完成!", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 鼠标改变时移动边框事件
        /// <summary>
        /// Hovering a box makes it the current slot for btnMaxImage1: it gets Fixed3D and every
        /// other box in 6-11 gets FixedSingle. That border is the only record of which slot is
        /// current.
        /// </summary>
        private void pictureBox7_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 6; i < 12; i++)
            {
                if (i != 6)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[6].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 7.
        /// </summary>
        private void pictureBox8_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 6; i < 12; i++)
            {
                if (i != 7)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[7].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 8.
        /// </summary>
        private void pictureBox9_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 6; i < 12; i++)
            {
                if (i != 8)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[8].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 9.
        /// </summary>
        private void pictureBox10_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 6; i < 12; i++)
            {
                if (i != 9)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[9].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 10.
        /// </summary>
        private void pictureBox11_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 6; i < 12; i++)
            {
                if (i != 10)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[10].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 11.
        /// </summary>
        private void pictureBox12_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 6; i < 12; i++)
            {
                if (i != 11)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[11].BorderStyle = BorderStyle.Fixed3D;
        }
        #endregion

        #region 设置删除按钮可用情况1
        /// <summary>
        /// Ticking or unticking slot 8 recomputes the second tab's buttons.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState1();
        }

        /// <summary>
        /// Ticking or unticking slot 7 recomputes the second tab's buttons.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState1();
        }
        #endregion

        /// <summary>
        /// 图片删除按钮是否可用
        /// </summary>
        private void SetDelBtnState()
        {
            // Both buttons start disabled and are enabled as soon as one ticked box in slots 0-5
            // is found. Because of this reset, unticking the last box disables them again.
            this.btnClear.Enabled = false;
            this.btnImageSaveAs.Enabled = false;
            for (int i = 0; i < 6; i++)
            {
                if (CheckBoxs[i].Checked)
                {
                    this.btnClear.Enabled = true;
                    this.btnImageSaveAs.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 图片删除按钮是否可用
        /// </summary>
        private void SetDelBtnState1()
        {
            // Same rule for slots 6-11 and the second tab's buttons.
            this.btnClear1.Enabled = false;
            this.btnImageSaveAs1.Enabled = false;
            for (int i = 6; i < 12; i++)
            {
                if (CheckBoxs[i].Checked)
                {
                    this.btnClear1.Enabled = true;
                    this.btnImageSaveAs1.Enabled = true;
                    break;
                }
            }
        }

        #region 设置删除按钮可用情况
        /// <summary>
        /// Each of the first tab's checkbox handlers only recomputes the first tab's buttons.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState();
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState();
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState();
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState();
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState();
        }
        #endregion

        #region 鼠标改变时移动边框事件
        /// <summary>
        /// Hovering box 1 makes slot 0 the current slot for btnMaxImage0 and flattens the other
        /// borders on the tab.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 0)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[0].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 1.
        /// </summary>
        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 1)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[1].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 2.
        /// </summary>
        private void pictureBox3_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 2)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[2].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 3.
        /// </summary>
        private void pictureBox4_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 3)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[3].BorderStyle = BorderStyle.Fixed3D;
        }

        #endregion
        /// <summary>
        /// 根据用户指定的图片序列编号显示图片
        /// </summary>
        /// <param name="CurrIndex"></param>
        private void ShowImageForm(int CurrIndex)
        {
            // Opens the modal viewer at the given slot and hands it the slot arrays. ImageID is
            // not passed.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            fmImage ShowImageForm = new fmImage();
            ShowImageForm.currIndex = CurrIndex;
            ShowImageForm.OldIMG = this.OldIMG;
            ShowImageForm.NewIMG = this.NewIMG;
            ShowImageForm.PictureBoxs = this.PictureBoxs;
            ShowImageForm.ComboBoxs = this.ComboBoxs;
            ShowImageForm.ImageChange = this.ImageChange;
            // ShowDialog blocks until the viewer closes. The form then takes back the five arrays
            // fmImage exposes and uses them in place of its own, so slot changes made in the
            // viewer are what the next save works with.
            ShowImageForm.ShowDialog();
            this.OldIMG = ShowImageForm.OldIMG;
            this.NewIMG = ShowImageForm.NewIMG;
            this.PictureBoxs = ShowImageForm.PictureBoxs;
            this.ComboBoxs = ShowImageForm.ComboBoxs;
            this.ImageChange = ShowImageForm.ImageChange;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #region 双击放大图片预览区域
        /// <summary>
        /// Double-clicking a box opens the viewer at its slot, which is the box number minus one.
        /// </summary>
        private void pictureBox7_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(6);
        }

        /// <summary>
        /// Same hover marking for slot 4.
        /// </summary>
        private void pictureBox5_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 4)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[4].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Same hover marking for slot 5.
        /// </summary>
        private void pictureBox6_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 5)
                {
                    this.PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[5].BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Double-click on the first box opens slot 0.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(0);
        }

        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(1);
        }

        private void pictureBox3_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(2);
        }

        private void pictureBox4_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(3);
        }

        private void pictureBox5_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(4);
        }

        private void pictureBox6_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(5);
        }
        #endregion

        /// <summary>
        /// Ticking or unticking slot 6 recomputes the second tab's buttons.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState1();
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState1();
        }

        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState1();
        }

        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            SetDelBtnState1();
        }

        /// <summary>
        /// Double-click on box 8 opens slot 7; boxes 9-12 follow the same rule below.
        /// </summary>
        private void pictureBox8_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(7);
        }

        private void pictureBox9_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(8);
        }

        private void pictureBox10_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(9);
        }

        private void pictureBox11_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(10);
        }

        private void pictureBox12_DoubleClick(object sender, EventArgs e)
        {
            this.ShowImageForm(11);
        }

        /// <summary>
        /// Loads the stored pictures the first time either image tab is shown. A new LoadingForm is
        /// created on every tab change and closed on every exit path.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadingForm WaitingForm = new LoadingForm();
            try
            {
                // Only the two image tabs trigger the load; other tabs fall through to the cleanup
                // below.
                if (this.tabControl1.SelectedTab == this.tabImages1 || this.tabControl1.SelectedTab == this.tabImages2)
                {
                    // After the first load, later visits return at once.
                    if (this.IsLoadImage) { WaitingForm.Close(); return; }
                    // The tab control is disabled during the load so the tab cannot be switched
                    // midway. Both exit paths enable it again.
                    this.tabControl1.Enabled = false;
                    Application.DoEvents();
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    string strSQL = "SELECT";
                    strSQL = strSQL + "        ImageID ,";
                    strSQL = strSQL + "        ImageTitle ,";
                    strSQL = strSQL + "        ImagePath";
                    strSQL = strSQL + "   FROM 小区图片";
                    // Rows come back ordered by ImageNo, and slot i simply takes row i.
                    strSQL = strSQL + "  WHERE EstateID = '" + EstateID + "'";
                    strSQL = strSQL + "    AND FlagDeleted = 0";
                    strSQL = strSQL + "  ORDER BY ImageNo ASC";
                    System.Data.DataTable imageDT = this.da.GetData(strSQL);
                    // All twelve slots are reset first. This also replaces the null entries of the
                    // fresh arrays with empty strings, which the == string.Empty tests here and
                    // when saving rely on.
                    for (int i = 0; i < 12; i++)
                    {
                        OldIMG[i] = string.Empty;
                        ImageID[i] = string.Empty;
                        NewIMG[i] = string.Empty;
                        this.PictureBoxs[i].Image = Resources.NoImage1;
                        this.PictureBoxs[i].Tag = "";
                        this.PictureBoxs[i].ImageLocation = string.Empty;                        
                        this.ComboBoxs[i].Text = "";
                        this.CheckBoxs[i].Enabled = false;
                        this.CheckBoxs[i].Checked = false;
                        this.ComboBoxs[i].Enabled = false;
                    }
                    for (int i = 0; i < imageDT.Rows.Count; i++)
                    {
                        // Rows beyond the twelfth are ignored.
                        if (i > 11) break;
                        OldIMG[i] = imageDT.Rows[i]["ImagePath"].ToString();
                        ImageID[i] = imageDT.Rows[i]["ImageID"].ToString();
                        if (OldIMG[i] != string.Empty)
                        {
                            // NewIMG starts equal to OldIMG, which means the slot is unchanged.
                            NewIMG[i] = OldIMG[i];
                            // The file is looked for at Application.StartupPath followed by the
                            // stored relative path. Only when that local copy is missing is
                            // da.ImageDownload called.
                            if (!File.Exists(Application.StartupPath + OldIMG[i]))
                            {
                                if (da.ImageDownload(OldIMG[i]))
                                {
                                    // After a successful download, the slot shows the file at the
                                    // same StartupPath-based location that the existing-file
                                    // branch uses.
                                    PictureBoxs[i].Enabled = true;
                                    PictureBoxs[i].ImageLocation = Application.StartupPath + OldIMG[i];
                                    PictureBoxs[i].Tag = Application.StartupPath + OldIMG[i];

                                    this.CheckBoxs[i].Enabled = true;
                                    this.ComboBoxs[i].Enabled = true;
                                    this.ComboBoxs[i].Text = imageDT.Rows[i]["ImageTitle"].ToString();
                                }
                                else
                                {
                                    // When the download fails, the slot is set up as removed:
                                    // NewIMG empty with ImageChange set. A later save then treats
                                    // the stored image as a deletion because OldIMG is non-empty
                                    // and NewIMG is empty. The box keeps the placeholder, and its
                                    // controls stay disabled.
                                    NewIMG[i] = "";
                                    ImageChange[i] = true;

                                    PictureBoxs[i].Tag = String.Empty;

                                    // 设置保存按钮可用
                                    this.btnSave.Enabled = true;
                                }
                            }
                            else
                            {
                                // A local copy exists, so it is shown directly together with its
                                // stored title.
                                PictureBoxs[i].ImageLocation = Application.StartupPath + OldIMG[i];
                                PictureBoxs[i].Tag = Application.StartupPath + OldIMG[i];

                                this.PictureBoxs[i].Enabled = true;
                                this.CheckBoxs[i].Enabled = true;
                                this.ComboBoxs[i].Enabled = true;
                                this.ComboBoxs[i].Text = imageDT.Rows[i]["ImageTitle"].ToString();
                            }
                        }
                        // Advances once per row read.
                        WaitingForm.progressBar1.Value += 1;
                    }
                    // When the second tab was the one opened and both tabs have a first image, the
                    // view moves to the first image tab.
                    if ((this.tabControl1.SelectedTab == this.tabImages2) && (this.PictureBoxs[0].ImageLocation != string.Empty) && (this.PictureBoxs[6].ImageLocation != string.Empty))
                    {
                        this.tabControl1.SelectedTab = this.tabImages1;
                    }
                    SetDelBtnState();
                    SetDelBtnState1();
                    // In 详细 mode every control on both image tabs is handed to SetControlReadOnly
                    // once the images are in place.
                    if (this.OperateType == "详细")
                    {
                        //制图片使用控件设置为只读
                        this.SetControlReadOnly(this.tabImages1.Controls);
                        this.SetControlReadOnly(this.tabImages2.Controls);
                    }
                    // Set last, so an exception during the load leaves it false and the next visit
                    // tries again.
                    this.IsLoadImage = true;
                }
                WaitingForm.Close();
                this.tabControl1.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex)
            {
                this.tabControl1.Enabled = true;
                WaitingForm.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.ShowErrorMsg(ex);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 保存小区图片，只要图片发生改变就更新图片表
        /// </summary>
        private void SaveImage()
        {
            // Each flagged slot becomes one statement. A removal soft-deletes the row by ImageID
            // with FlagDeleted = 1. An addition inserts a row with a fresh GetGUID key and the
            // current EstateID. A replacement updates title and path by ImageID. Unflagged slots
            // are not written, and all three statements set ImageStates to 1.
            string strSQL = string.Empty;
            for (int i = 0; i < 12; i++)
            {

                if (ImageChange[i])
                {
                    if (OldIMG[i] != string.Empty && NewIMG[i] == string.Empty)
                    {
                        // The row is kept and only marked deleted, so image queries filtering on
                        // FlagDeleted = 0 no longer return it.
                        strSQL = "UPDATE 小区图片 SET";
                        strSQL = strSQL + "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                        strSQL = strSQL + "       ModDate = now() ,";
                        strSQL = strSQL + "       ImageStates = 1 ,";
                        strSQL = strSQL + "       FlagDeleted = 1";
                        strSQL = strSQL + " WHERE ImageID = '" + ImageID[i] + "'";
                        this.da.ExecuteSQL(strSQL);
                    }
                    else if (OldIMG[i] == string.Empty && NewIMG[i] != string.Empty)
                    {
                        // EstateID must already hold the saved record's key, which is why
                        // btnSave_Click calls this method after SaveInsert.
                        strSQL = "INSERT INTO 小区图片 (";
                        strSQL = strSQL + "        ImageID ,";
                        strSQL = strSQL + "        EstateID ,";
                        strSQL = strSQL + "        ImageTitle ,";
                        strSQL = strSQL + "        ImagePath ,ImageStates,";
                        strSQL = strSQL + "        ModPerson ,";
                        strSQL = strSQL + "        ModDate ,";
                        strSQL = strSQL + "        FlagDeleted";
                        strSQL = strSQL + ") VALUES (";
                        strSQL = strSQL + "        '" + GetGUID() + "' ,";
                        strSQL = strSQL + "        '" + EstateID + "' ,";
                        strSQL = strSQL + "        '" + fmBaseForm.QuoteStr(ComboBoxs[i].Text) + "' ,";
                        strSQL = strSQL + "        '" + fmBaseForm.QuoteStr(NewIMG[i]) + "',1 ,";
                        strSQL = strSQL + "        '" + CurrentUserInfo.UserName + "' ,";
                        strSQL = strSQL + "        now() ,";
                        strSQL = strSQL + "        0";
                        strSQL = strSQL + ")";
                        this.da.ExecuteSQL(strSQL);
                    }
                    else if (OldIMG[i] != NewIMG[i])
                    {
                        // Reached when both paths are set and differ. The same ImageID row is
                        // rewritten with the new path and the slot combo's title.
                        strSQL = "UPDATE 小区图片 SET";
                        strSQL = strSQL + "       ImageTitle = '" + fmBaseForm.QuoteStr(ComboBoxs[i].Text) + "' ,";
                        strSQL = strSQL + "       ImagePath = '" + fmBaseForm.QuoteStr(NewIMG[i]) + "' ,";
                        strSQL = strSQL + "       ImageStates = 1 ,";
                        strSQL = strSQL + "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                        strSQL = strSQL + "       ModDate = now()";
                        strSQL = strSQL + " WHERE ImageID = '" + ImageID[i] + "'";
                        this.da.ExecuteUpdate(strSQL);
                    }
                }
            }

        }

        /// <summary>
        /// 根据用户选定的城市初始化地铁线路
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires during Load, when InitComboDistrictName selects the single city. The
            // line combos are therefore filled before SetDefaultValue restores the stored lines.
            InitMetroLine();
        }

        private void InitMetroLine()
        {
            try
            {
                string strSQL = "SELECT";
                strSQL = strSQL + "        DISTINCT cstr(Line) + '号线' AS LineName,Line";
                strSQL = strSQL + "   FROM ( select";
                strSQL = strSQL + "            *";
                strSQL = strSQL + "          from 地铁信息";
                strSQL = strSQL + "          order by line";
                strSQL = strSQL + "        )";
                strSQL = strSQL + "  WHERE City = '" + cmbCity.Text + "' AND FlagDeleted = 0";
                strSQL = strSQL + "  order by Line";
                object[] objs = this.da.GetComboData(strSQL, 2);
                // A city without lines disables all three line combos.
                if (objs.Length == 0)
                {
                    this.cmbLine1.Enabled = false;
                    this.cmbLine2.Enabled = false;
                    this.cmbLine3.Enabled = false;
                }
                else
                {
                    // Each line combo gets a leading empty item. The line handlers treat that item
                    // as "no line" and clear the station and time choices.
                    this.cmbLine1.Items.Clear();
                    this.cmbLine1.Items.Add("");
                    this.cmbLine1.Items.AddRange(objs);
                    this.cmbLine2.Items.Clear();
                    this.cmbLine2.Items.Add("");
                    this.cmbLine2.Items.AddRange(objs);
                    this.cmbLine3.Items.Clear();
                    this.cmbLine3.Items.Add("");
                    this.cmbLine3.Items.AddRange(objs);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 根据用户选定的地铁线路初始化地铁站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLine1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank line empties the station list and unticks and disables the three time
                // buttons, so getMetroTime1 then returns null.
                if (this.cmbLine1.Text == "")
                {
                    this.cmbStation1.Items.Clear();
                    this.cmbStation1.Enabled = false;
                    this.rdo10_1.Checked = false;
                    this.rdo20_1.Checked = false;
                    this.rdo30_1.Checked = false;
                    this.rdo10_1.Enabled = false;
                    this.rdo20_1.Enabled = false;
                    this.rdo30_1.Enabled = false;
                }
                else
                {
                    string strSQL = "SELECT";
                    strSQL = strSQL + "        MetroName ,";
                    strSQL = strSQL + "        MetroID";
                    strSQL = strSQL + "   FROM 地铁信息";
                    strSQL = strSQL + "  WHERE City = '" + this.cmbCity.Text + "' AND FlagDeleted = 0";
                    // GetCmbID of the line text is placed without quotes, so Line is compared as a
                    // number.
                    strSQL = strSQL + "    AND Line = " + GetCmbID(this.cmbLine1.Text) + "";
                    strSQL = strSQL + "  order by MetroNo ASC";
                    object[] objs = this.da.GetComboData(strSQL, 2);
                    this.cmbStation1.Items.Clear();
                    this.cmbStation1.Items.AddRange(objs);
                    // A line without stations is treated like a blank line: no station can be
                    // chosen and no time is stored.
                    if (objs.Length == 0)
                    {
                        this.cmbStation1.Enabled = false;
                        this.rdo10_1.Checked = false;
                        this.rdo20_1.Checked = false;
                        this.rdo30_1.Checked = false;
                        this.rdo10_1.Enabled = false;
                        this.rdo20_1.Enabled = false;
                        this.rdo30_1.Enabled = false;
                    }
                    else
                    {
                        // When stations exist, the first one is selected and rdo10_1 is ticked as
                        // the default. SetDefaultValue may later tick another button from the
                        // stored time.
                        this.cmbStation1.SelectedIndex = 0;
                        this.cmbStation1.Enabled = true;
                        this.rdo10_1.Checked = true;
                        this.rdo10_1.Enabled = true;
                        this.rdo20_1.Enabled = true;
                        this.rdo30_1.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 根据用户选定的地铁线路初始化地铁站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLine2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same behaviour as cmbLine1_SelectedIndexChanged for the second station group.
                if (this.cmbLine2.Text == "")
                {
                    this.cmbStation2.Items.Clear();
                    this.cmbStation2.Enabled = false;
                    this.rdo10_2.Checked = false;
                    this.rdo20_2.Checked = false;
                    this.rdo30_2.Checked = false;
                    this.rdo10_2.Enabled = false;
                    this.rdo20_2.Enabled = false;
                    this.rdo30_2.Enabled = false;
                }
                else
                {
                    string strSQL = "SELECT";
                    strSQL = strSQL + "        MetroName ,";
                    strSQL = strSQL + "        MetroID";
                    strSQL = strSQL + "   FROM 地铁信息";
                    strSQL = strSQL + "  WHERE City = '" + this.cmbCity.Text + "' AND FlagDeleted = 0";
                    strSQL = strSQL + "    AND Line = " + GetCmbID(this.cmbLine2.Text) + "";
                    strSQL = strSQL + "  order by MetroNo ASC";
                    object[] objs = this.da.GetComboData(strSQL, 2);
                    this.cmbStation2.Items.Clear();
                    this.cmbStation2.Items.AddRange(objs);
                    if (objs.Length == 0)
                    {
                        this.cmbStation2.Enabled = false;
                        this.rdo10_2.Checked = false;
                        this.rdo20_2.Checked = false;
                        this.rdo30_2.Checked = false;
                        this.rdo10_2.Enabled = false;
                        this.rdo20_2.Enabled = false;
                        this.rdo30_2.Enabled = false;
                    }
                    else
                    {
                        // Enables the station combo and picks its first entry, with rdo10_2 as the
                        // default time.
                        this.cmbStation2.Enabled = true;
                        this.cmbStation2.SelectedIndex = 0;
                        this.rdo10_2.Checked = true;
                        this.rdo10_2.Enabled = true;
                        this.rdo20_2.Enabled = true;
                        this.rdo30_2.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 根据用户选定的地铁线路初始化地铁站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLine3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same behaviour as cmbLine1_SelectedIndexChanged for the third station group.
                if (this.cmbLine3.Text == "")
                {
                    this.cmbStation3.Items.Clear();
                    this.cmbStation3.Enabled = false;
                    this.rdo10_3.Checked = false;
                    this.rdo20_3.Checked = false;
                    this.rdo30_3.Checked = false;
                    this.rdo10_3.Enabled = false;
                    this.rdo20_3.Enabled = false;
                    this.rdo30_3.Enabled = false;
                }
                else
                {
                    string strSQL = "SELECT";
                    strSQL = strSQL + "        MetroName ,";
                    strSQL = strSQL + "        MetroID";
                    strSQL = strSQL + "   FROM 地铁信息";
                    strSQL = strSQL + "  WHERE City = '" + this.cmbCity.Text + "' AND FlagDeleted = 0";
                    strSQL = strSQL + "    AND Line = " + GetCmbID(this.cmbLine3.Text) + "";
                    strSQL = strSQL + "  order by MetroNo ASC";
                    object[] objs = this.da.GetComboData(strSQL, 2);
                    this.cmbStation3.Items.Clear();
                    this.cmbStation3.Items.AddRange(objs);
                    if (objs.Length == 0)
                    {
                        this.cmbStation3.Enabled = false;
                        this.rdo10_3.Checked = false;
                        this.rdo20_3.Checked = false;
                        this.rdo30_3.Checked = false;
                        this.rdo10_3.Enabled = false;
                        this.rdo20_3.Enabled = false;
                        this.rdo30_3.Enabled = false;
                    }
                    else
                    {
                        // Picks the first station and defaults the time to rdo10_3.
                        this.cmbStation3.SelectedIndex = 0;
                        this.cmbStation3.Enabled = true;
                        this.rdo10_3.Checked = true;
                        this.rdo10_3.Enabled = true;
                        this.rdo20_3.Enabled = true;
                        this.rdo30_3.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void txtEstateName1_Enter(object sender, EventArgs e)
        {
            // The designer attaches this handler to the name, address, alternative name and all
            // facility text boxes. It only passes the focused box to ChangeControlIme.
            this.ChangeControlIme(sender);
        }

        private void txtRemark_Enter(object sender, EventArgs e)
        {
            // The remark box gets the same ChangeControlIme call when it gains focus.
            this.ChangeControlIme(sender);
        }


        /// <summary>
        /// 保存事件
        /// </summary>
        private void SaveUpdate()
        {
            // Text box values are inlined after QuoteStr, numbers go in unquoted through
            // GetNumberText, and the six combo-derived values go through the ? markers.
            // ExecuteUpdate's arguments must follow the order of the markers: city, district, area
            // ID, area name, usage, type. Adding or moving a ? without moving its argument shifts
            // every later value into the wrong column.
            string strSQL = " UPDATE 楼盘字典 SET";
            strSQL = strSQL + "      EstateName = '" + fmBaseForm.QuoteStr(this.txtEstateName.Text.Trim()) + "' ,";
            strSQL = strSQL + "      CityName = ? ,";
            strSQL = strSQL + "      DistrictName = ? ,";
            strSQL = strSQL + "      AreaID = ? ,";
            strSQL = strSQL + "      AreaName = ? ,";
            strSQL = strSQL + "      Spell = '" + fmBaseForm.QuoteStr(this.txtSpell.Text.Trim()) + "' ,";
            strSQL = strSQL + "      Address = '" + fmBaseForm.QuoteStr(this.txtAddress.Text.Trim()) + "' ,";
            strSQL = strSQL + "      PropertyUsage = ? ,";
            strSQL = strSQL + "      PropertyType = ? ,";
            strSQL = strSQL + "      CompleteYear = '" + fmBaseForm.QuoteStr(this.txtCompleteYear.Text.Trim()) + "' ,";
            // Price and MgtPrice are unquoted numbers. An empty box becomes 0 through
            // GetNumberText.
            strSQL = strSQL + "      Price = " + GetNumberText(this.txtPrice.Text) + " ,";
            strSQL = strSQL + "      MgtPrice = " + GetNumberText(this.txtMgtPrice.Text) + " ,";
            strSQL = strSQL + "      Bus = '" + fmBaseForm.QuoteStr(this.txtBus.Text.Trim()) + "' ,";
            strSQL = strSQL + "      Scholl = '" + fmBaseForm.QuoteStr(this.txtScholl.Text.Trim()) + "' ,";
            strSQL = strSQL + "      EstateName1 = '" + fmBaseForm.QuoteStr(this.txtEstateName1.Text.Trim()) + "' ,";
            strSQL = strSQL + "      EstateName2 = '" + fmBaseForm.QuoteStr(this.txtEstateName2.Text.Trim()) + "' ,";
            strSQL = strSQL + "      Shopping = '" + fmBaseForm.QuoteStr(this.txtShopping.Text.Trim()) + "' ,";
            strSQL = strSQL + "      Hospital = '" + fmBaseForm.QuoteStr(this.txtHospital.Text.Trim()) + "' ,";
            strSQL = strSQL + "      Bank = '" + fmBaseForm.QuoteStr(this.txtBank.Text.Trim()) + "' ,";
            strSQL = strSQL + "      Hotel = '" + fmBaseForm.QuoteStr(this.txtHotel.Text.Trim()) + "' ,";
            strSQL = strSQL + "      Ent = '" + fmBaseForm.QuoteStr(this.txtEnt.Text.Trim()) + "' ,";
            // Each station ID is quoted text, while its time is an unquoted number or the literal
            // null from getMetroTimeN. A group with no ticked button therefore stores NULL.
            strSQL = strSQL + "      MetroID1 = '" + this.GetCmbID(this.cmbStation1.Text) + "' ,";
            strSQL = strSQL + "      MetroTime1 = " + getMetroTime1() + " ,";
            strSQL = strSQL + "      MetroID2 = '" + this.GetCmbID(this.cmbStation2.Text) + "' ,";
            strSQL = strSQL + "      MetroTime2 = " + getMetroTime2() + " ,";
            strSQL = strSQL + "      MetroID3 = '" + this.GetCmbID(this.cmbStation3.Text) + "' ,";
            strSQL = strSQL + "      MetroTime3 = " + getMetroTime3() + " ,";
            strSQL = strSQL + "      Remark = '" + fmBaseForm.QuoteStr(this.txtRemark.Text.Trim()) + "' ,";
            strSQL = strSQL + "      ModDate = now()";
            strSQL = strSQL + " WHERE";
            // The key comes from the caller and selects the single row to change.
            strSQL = strSQL + "      EstateID = '" + this.EstateID + "'";
            //下拉框的文字（城市、城区、片区、用途、类型）以参数传入，按 ? 的顺序
            this.da.ExecuteUpdate(strSQL, this.cmbCity.Text.Trim(), this.cmbDistrictName.Text.Trim(), this.GetCmbID(this.cmbArea.Text.Trim()),
                GetCmbName(this.cmbArea.Text.Trim()), this.cmbPropertyUsage.Text.Trim(), this.cmbPropertyType.Text.Trim());
        }
        
        private string GetNumberText(string text)
        {
            // Prefixing "0" turns an empty or blank box into "0" instead of a parse error and
            // leaves real numbers unchanged in value: "12.5" becomes "012.5", which parses to
            // 12.5. Invariant culture on both sides keeps '.' as the separator in the SQL text
            // whatever the Windows locale is. A leading sign cannot be handled: "-3" becomes "0-3"
            // and throws FormatException.
            decimal value = Convert.ToDecimal("0" + text.Trim(), CultureInfo.InvariantCulture);
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private string getMetroTime1()
        {
            // Returns the Tag of the ticked button: 5 for rdo10_1, 15 for rdo20_1, 25 for rdo30_1,
            // or the text null when none is ticked. The buttons share a group box, so at most one
            // of the ifs matches. SetDefaultValue maps the same three values back.
            string strRet = "null";
            if (this.rdo10_1.Checked)
            {
                strRet = rdo10_1.Tag.ToString();
            }
            if (this.rdo20_1.Checked)
            {
                strRet = rdo20_1.Tag.ToString();
            }
            if (this.rdo30_1.Checked)
            {
                strRet = rdo30_1.Tag.ToString();
            }
            return strRet;
        }
        
        private string getMetroTime2()
        {
            // Same lookup for the second group's buttons.
            string strRet = "null";
            if (this.rdo10_2.Checked)
            {
                strRet = rdo10_2.Tag.ToString();
            }
            if (this.rdo20_2.Checked)
            {
                strRet = rdo20_2.Tag.ToString();
            }
            if (this.rdo30_2.Checked)
            {
                strRet = rdo30_2.Tag.ToString();
            }
            return strRet;
        }

        private string getMetroTime3()
        {
            // Same lookup for the third group's buttons.
            string strRet = "null";
            if (this.rdo10_3.Checked)
            {
                strRet = rdo10_3.Tag.ToString();
            }
            if (this.rdo20_3.Checked)
            {
                strRet = rdo20_3.Tag.ToString();
            }
            if (this.rdo30_3.Checked)
            {
                strRet = rdo30_3.Tag.ToString();
            }
            return strRet;
        }
        /// <summary>
        /// 保存方式2
        /// </summary>
        private void SaveInsert()
        {
            // A fresh GUID replaces EstateID before the statement is built. btnSave_Click then
            // saves the pictures under that key.
            this.EstateID = GetGUID();
            // The statement has 31 columns and 31 values, matched by position. The four ? after
            // EstateName fill CityName, DistrictName, AreaID and AreaName, and the two ? after
            // Address fill PropertyUsage and PropertyType. Remark sits right after Ent in both
            // lists. Any new column needs its value at the same position.
            string strSQL = " INSERT INTO 楼盘字典 (";
            strSQL = strSQL + "      EstateID ,";
            strSQL = strSQL + "      EstateName ,";
            strSQL = strSQL + "      CityName ,";
            strSQL = strSQL + "      DistrictName ,";
            strSQL = strSQL + "      AreaID ,AreaName,";
            strSQL = strSQL + "      Spell ,";
            strSQL = strSQL + "      Address ,";
            strSQL = strSQL + "      PropertyUsage ,";
            strSQL = strSQL + "      PropertyType ,";
            strSQL = strSQL + "      CompleteYear ,";
            strSQL = strSQL + "      Price ,";
            strSQL = strSQL + "      MgtPrice ,Bus, Scholl, EstateName1,EstateName2, Shopping, Hospital, Bank, Hotel, Ent,";
            strSQL = strSQL + "      Remark ,MetroID1,MetroTime1,MetroID2,MetroTime2,MetroID3,MetroTime3,";
            strSQL = strSQL + "      ModDate ,";
            strSQL = strSQL + "      FlagDeleted ";
            strSQL = strSQL + " ) VALUES (";
            strSQL = strSQL + "       '" + this.EstateID + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtEstateName.Text.Trim()) + "' ,";
            strSQL = strSQL + "       ? ,";
            strSQL = strSQL + "       ? ,";
            strSQL = strSQL + "       ? ,";
            strSQL = strSQL + "       ? ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtSpell.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtAddress.Text.Trim()) + "' ,";
            strSQL = strSQL + "       ? ,";
            strSQL = strSQL + "       ? ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtCompleteYear.Text.Trim()) + "' ,";
            // Price and MgtPrice go in unquoted through GetNumberText, so an empty box stores 0.
            strSQL = strSQL + "       " + GetNumberText(this.txtPrice.Text) + " ,";
            strSQL = strSQL + "       " + GetNumberText(this.txtMgtPrice.Text) + " ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtBus.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtScholl.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtEstateName1.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtEstateName2.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtShopping.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtHospital.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtBank.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtHotel.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtEnt.Text.Trim()) + "' ,";
            strSQL = strSQL + "       '" + fmBaseForm.QuoteStr(this.txtRemark.Text.Trim()) + "' ,";
            // Station IDs are quoted, and times are unquoted numbers or null, as in SaveUpdate.
            strSQL = strSQL + "       '" + GetCmbID(this.cmbStation1.Text) + "' ,";
            strSQL = strSQL + "       " + getMetroTime1() + " ,";
            strSQL = strSQL + "       '" + GetCmbID(this.cmbStation2.Text) + "' ,";
            strSQL = strSQL + "       " + getMetroTime2() + " ,";
            strSQL = strSQL + "       '" + GetCmbID(this.cmbStation3.Text) + "' ,";
            strSQL = strSQL + "       " + getMetroTime3() + " ,";
            // ModDate takes now(), and FlagDeleted starts at 0, the value the duplicate check and
            // the lookup queries filter on.
            strSQL = strSQL + "       now(),0";
            strSQL = strSQL + " )";
            //下拉框的文字（城市、城区、片区、用途、类型）以参数传入，按 ? 的顺序
            this.da.ExecuteUpdate(strSQL, this.cmbCity.Text.Trim(), this.cmbDistrictName.Text.Trim(), this.GetCmbID(this.cmbArea.Text.Trim()),
                GetCmbName(this.cmbArea.Text.Trim()), this.cmbPropertyUsage.Text.Trim(), this.cmbPropertyType.Text.Trim());
        }

        /// <summary>
        /// 检查不能为空的控件
        /// </summary>
        /// <returns></returns>
        private Boolean CheckBlank()
        {
            // True when txtEstateName is not blank. EditIsBlank receives the field caption and
            // errProvider for the error icon.
            return !this.EditIsBlank(this.txtEstateName, "小区/楼盘名称", this.errProvider);
        }

        /// <summary>
        /// 检查不能为空的控件
        /// </summary>
        /// <returns></returns>
        private Boolean CheckAddressBlank()
        {
            // Same check for the address.
            return !this.EditIsBlank(this.txtAddress, "物业地址", this.errProvider);
        }

        /// <summary>
        /// 检查不能为空的控件
        /// </summary>
        /// <returns></returns>
        private Boolean CheckCompleteYearBlank()
        {
            // Same check for the completion year.
            return !this.EditIsBlank(this.txtCompleteYear, "建成年份", this.errProvider);
        }

        #region 检查楼盘名称是否重复
        /// <summary>
        /// 检查名称重复，如果重复显示该所属区域，并返回TRUE，否则返回FALSE
        /// </summary>
        /// <returns></returns>
        private bool CheckSameProperty()
        {
            // A blank name never counts as a duplicate. Otherwise the trimmed name is matched
            // exactly among rows with FlagDeleted = 0, and the left join to 区域表 keeps estates that
            // have no area.
            if (this.txtEstateName.Text.Trim() == string.Empty) return false;
            string strSQL = "SELECT";
            strSQL = strSQL + "        TB1.EstateID ,";
            // Builds a district-area text, which is shown in the duplicate message.
            strSQL = strSQL + "        TB1.DistrictName + '-' + TB2.AreaName AS AreaName";
            strSQL = strSQL + "   FROM 楼盘字典 AS TB1";
            strSQL = strSQL + "          LEFT JOIN 区域表 AS TB2";
            strSQL = strSQL + "            ON TB1.AreaID = TB2.AreaID";
            strSQL = strSQL + " WHERE";
            strSQL = strSQL + "      EstateName = '" + fmBaseForm.QuoteStr(this.txtEstateName.Text.Trim()) + "' AND TB1.FlagDeleted = 0";
            System.Data.DataTable DT = this.da.GetData(strSQL);
            // In 新增, a single matching row is always a clash. In 修改, a row carrying the record's
            // own EstateID is the record itself, so only a different ID counts. Example: renaming
            // estate A to estate B's name returns true and names B's district and area.
            if (this.OperateType == "新增" && DT.Rows.Count == 1)
            {
                MessageBox.Show("小区名称重复，在[" + DT.Rows[0]["AreaName"].ToString() + "]下有相同名称的小区,请确认。", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            else if (this.OperateType == "修改" && DT.Rows.Count == 1 && DT.Rows[0]["EstateID"].ToString() != this.EstateID)
            {
                MessageBox.Show("小区名称重复，在[" + DT.Rows[0]["AreaName"].ToString() + "]下有相同名称的小区,请确认。", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion

        #region 初始化控件区
        /// <summary>
        /// 初始化城区下拉控件的数据源
        /// </summary>
        private void InitComboDistrictName()
        {

            //添加从公司信息表中读取的城市相关信息，不需要从数据库表中查询
            this.cmbCity.Items.Clear();
            // The city combo holds only CurrentSysInfo.CityName. Selecting index 0 raises
            // cmbCity_SelectedIndexChanged and so fills the metro lines.
            this.cmbCity.Items.Add(CurrentSysInfo.CityName);
            this.cmbCity.SelectedIndex = 0;

            string strSQL = "SELECT";
            strSQL = strSQL + "        DistrictName";
            strSQL = strSQL + "   FROM 城区";
            // Districts of the configured city, in DistrictNo order, with one column per item.
            strSQL = strSQL + " WHERE CityName='" + CurrentSysInfo.CityName + "'";
            strSQL = strSQL + "         order by DistrictNo ASC";
            this.cmbDistrictName.Items.AddRange(this.da.GetComboData(strSQL, 1));

            //如果没有指定默认值，则默认为当前公司的城区
            if (this.DistrictName != string.Empty)
            {
                // On this drop-down list, setting Text to a text that matches an item selects it.
                // That raises cmbDistrictName_SelectedIndexChanged, which loads the district's
                // areas.
                this.cmbDistrictName.Text = this.DistrictName;
            }
            else
            {
                // The fallback is the district from CurrentSysInfo, again selected through Text.
                this.cmbDistrictName.Text = CurrentSysInfo.DistrictName;
            }
        }

        /// <summary>
        /// 设置用户设置的默认值
        /// </summary>
        private void SetDefaultValue()
        {
            // For 新增, the first usage and type are selected, the name is pre-filled, and the
            // preset area or the first area is chosen.
            if (this.OperateType == "新增")
            {
                this.Text = "楼盘字典-[新增]";
                this.cmbPropertyUsage.SelectedIndex = 0;
                this.cmbPropertyType.SelectedIndex = 0;
                this.txtEstateName.Text = this.strEstateName;
                // When no district was preset, the one chosen in InitComboDistrictName stays
                // selected.
                if (this.DistrictName != string.Empty)                          //没有指定时保留初始化时选的公司城区
                {
                    this.cmbDistrictName.Text = this.DistrictName;
                }
                if (this.AreaID != string.Empty)
                {
                    // cmbArea was filled when the district was selected, so SetCmbItem has items
                    // to search.
                    this.SetCmbItem(this.cmbArea, this.AreaID);
                }
                else
                {
                    if (this.cmbArea.Items.Count > 0) this.cmbArea.SelectedIndex = 0;
                }
            }
            else if (this.OperateType == "修改")
            {
                // Reads one row with the estate, its area name, and the line of each of its three
                // stations. The line comes from three separate joins to 地铁信息, and the nested
                // parentheses group the four LEFT JOINs.
                string strSQL = "SELECT";
                strSQL = strSQL + "        TB1.* ,";
                strSQL = strSQL + "        TB2.AreaName,TB3.Line AS Line1,TB4.Line AS Line2,TB5.Line AS Line3";
                strSQL = strSQL + "   FROM ((((楼盘字典 AS TB1";
                strSQL = strSQL + "          LEFT JOIN 区域表 AS TB2";
                strSQL = strSQL + "            ON TB1.AreaID = TB2.AreaID)";
                strSQL = strSQL + "          LEFT JOIN 地铁信息 AS TB3";
                strSQL = strSQL + "          ON TB1.MetroID1 = TB3.MetroID)";
                strSQL = strSQL + "          LEFT JOIN 地铁信息 AS TB4";
                strSQL = strSQL + "          ON TB1.MetroID2 = TB4.MetroID)";
                strSQL = strSQL + "          LEFT JOIN 地铁信息 AS TB5";
                strSQL = strSQL + "          ON TB1.MetroID3 = TB5.MetroID)";
                strSQL = strSQL + " WHERE TB1.EstateID = '" + this.EstateID + "'";
                // DT.Rows[0] is read without a row check. An EstateID that matches nothing throws
                // here, and Load reports the exception.
                System.Data.DataTable DT = this.da.GetData(strSQL);
                this.Text = "楼盘字典-[" + this.OperateType + "]";
                // Order matters: the district is set before the area so its areas are loaded, and
                // each line before its station so the station list exists. When SetCmbItem changes
                // a line's selection, the line handler also ticks the rdo10 button of that group.
                // The time checks below then override it.
                this.cmbCity.Text =DT.Rows[0]["CityName"].ToString().Trim();
                this.cmbDistrictName.Text = DT.Rows[0]["DistrictName"].ToString().Trim();
                this.SetCmbItem(this.cmbArea, DT.Rows[0]["AreaID"].ToString().Trim());
                this.txtEstateName.Text = DT.Rows[0]["EstateName"].ToString().Trim();
                this.txtSpell.Text = DT.Rows[0]["Spell"].ToString().Trim();
                this.cmbPropertyUsage.Text = DT.Rows[0]["PropertyUsage"].ToString().Trim();
                this.cmbPropertyType.Text = DT.Rows[0]["PropertyType"].ToString().Trim();
                // Price is shown with float default formatting, MgtPrice with two decimals, so a
                // stored 1.5 shows as 1.5 and 1.50. The "0" prefix turns an empty column into 0.
                this.txtPrice.Text = Convert.ToSingle("0" + DT.Rows[0]["Price"].ToString().Trim()).ToString();
                this.txtMgtPrice.Text = Convert.ToSingle("0" + DT.Rows[0]["MgtPrice"].ToString().Trim()).ToString("f2");
                this.txtCompleteYear.Text = DT.Rows[0]["CompleteYear"].ToString().Trim();
                this.txtAddress.Text = DT.Rows[0]["Address"].ToString().Trim();
                this.txtRemark.Text = DT.Rows[0]["Remark"].ToString().Trim();
                this.txtBus.Text = DT.Rows[0]["Bus"].ToString().Trim();
                this.txtScholl.Text = DT.Rows[0]["Scholl"].ToString().Trim();
                txtEstateName1.Text = DT.Rows[0]["EstateName1"].ToString().Trim();
                this.txtEstateName2.Text = DT.Rows[0]["EstateName2"].ToString().Trim();
                this.txtShopping.Text = DT.Rows[0]["Shopping"].ToString().Trim();
                this.txtHospital.Text = DT.Rows[0]["Hospital"].ToString().Trim();
                this.txtBank.Text = DT.Rows[0]["Bank"].ToString().Trim();
                this.txtHotel.Text = DT.Rows[0]["Hotel"].ToString().Trim();
                this.txtEnt.Text = DT.Rows[0]["Ent"].ToString().Trim();
                this.SetCmbItem(this.cmbLine1, DT.Rows[0]["Line1"].ToString().Trim());
                this.SetCmbItem(this.cmbStation1, DT.Rows[0]["MetroID1"].ToString().Trim());
                this.SetCmbItem(this.cmbLine2, DT.Rows[0]["Line2"].ToString().Trim());
                this.SetCmbItem(this.cmbStation2, DT.Rows[0]["MetroID2"].ToString().Trim());
                this.SetCmbItem(this.cmbLine3, DT.Rows[0]["Line3"].ToString().Trim());
                this.SetCmbItem(this.cmbStation3, DT.Rows[0]["MetroID3"].ToString().Trim());
                // EstateID is taken back from the loaded row, so later saves and the image query
                // use the stored key.
                this.EstateID = DT.Rows[0]["EstateID"].ToString().Trim();
                // Only the exact texts 5, 15 and 25 tick a button. Any other stored value leaves
                // the group as cmbLine1's handler left it.
                if (DT.Rows[0]["MetroTime1"].ToString().Trim() == "5")
                {
                    rdo10_1.Checked = true;
                }
                else if (DT.Rows[0]["MetroTime1"].ToString().Trim() == "15")
                {
                    rdo20_1.Checked = true;
                }
                else if (DT.Rows[0]["MetroTime1"].ToString().Trim() == "25")
                {
                    rdo30_1.Checked = true;
                }
                
                // Same mapping for the second station group.
                if (DT.Rows[0]["MetroTime2"].ToString().Trim() == "5")
                {
                    rdo10_2.Checked = true;
                }
                else if (DT.Rows[0]["MetroTime2"].ToString().Trim() == "15")
                {
                    rdo20_2.Checked = true;
                }
                else if (DT.Rows[0]["MetroTime2"].ToString().Trim() == "25")
                {
                    rdo30_2.Checked = true;
                }
                
                // Same mapping for the third station group.
                if (DT.Rows[0]["MetroTime3"].ToString().Trim() == "5")
                {
                    rdo10_3.Checked = true;
                }
                else if (DT.Rows[0]["MetroTime3"].ToString().Trim() == "15")
                {
                    rdo20_3.Checked = true;
                }
                else if (DT.Rows[0]["MetroTime3"].ToString().Trim() == "25")
                {
                    rdo30_3.Checked = true;
                }
            }

            // A preset estate name locks the location combos in both modes.
            if (this.strEstateName != string.Empty)
            {
                this.cmbCity.Enabled = false;
                this.cmbArea.Enabled = false;
                this.cmbDistrictName.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化下拉框内容
        /// </summary>
        private void InitComboData()
        {
            // Also fills the city combo, which in turn fills the metro lines.
            this.InitComboDistrictName();                                    //初始化区域板块(DistrictName)下拉控件的数据源
            this.cmbPropertyUsage.Items.Clear();
            // Usage and type items come from 数据字典, one trimmed value per item. Both are cleared
            // first, so a repeated call does not duplicate them.
            this.cmbPropertyUsage.Items.AddRange(this.da.GetComboData(this.getCmbSQL("PropertyUsage"), 1));
            this.cmbPropertyType.Items.Clear();
            this.cmbPropertyType.Items.AddRange(this.da.GetComboData(this.getCmbSQL("PropertyType"), 1));
        }

        /// <summary>
        /// 初始化图片控件组
        /// </summary>
        private void InitControl()
        {
            // Slot i maps to pictureBoxN, checkBoxN and cmbTitleN with N = i + 1. Slots 0-5 sit on
            // tabImages1 and 6-11 on tabImages2.
            PictureBoxs[0] = this.pictureBox1;
            CheckBoxs[0] = this.checkBox1;
            ComboBoxs[0] = this.cmbTitle1;
            PictureBoxs[1] = this.pictureBox2;
            CheckBoxs[1] = this.checkBox2;
            ComboBoxs[1] = this.cmbTitle2;
            PictureBoxs[2] = this.pictureBox3;
            CheckBoxs[2] = this.checkBox3;
            ComboBoxs[2] = this.cmbTitle3;
            PictureBoxs[3] = this.pictureBox4;
            CheckBoxs[3] = this.checkBox4;
            ComboBoxs[3] = this.cmbTitle4;
            PictureBoxs[4] = this.pictureBox5;
            CheckBoxs[4] = this.checkBox5;
            ComboBoxs[4] = this.cmbTitle5;
            PictureBoxs[5] = this.pictureBox6;
            CheckBoxs[5] = this.checkBox6;
            ComboBoxs[5] = this.cmbTitle6;
            PictureBoxs[6] = this.pictureBox7;
            CheckBoxs[6] = this.checkBox7;
            ComboBoxs[6] = this.cmbTitle7;
            PictureBoxs[7] = this.pictureBox8;
            CheckBoxs[7] = this.checkBox8;
            ComboBoxs[7] = this.cmbTitle8;
            PictureBoxs[8] = this.pictureBox9;
            CheckBoxs[8] = this.checkBox9;
            ComboBoxs[8] = this.cmbTitle9;
            PictureBoxs[9] = this.pictureBox10;
            CheckBoxs[9] = this.checkBox10;
            ComboBoxs[9] = this.cmbTitle10;
            PictureBoxs[10] = this.pictureBox11;
            CheckBoxs[10] = this.checkBox11;
            ComboBoxs[10] = this.cmbTitle11;
            PictureBoxs[11] = this.pictureBox12;
            CheckBoxs[11] = this.checkBox12;
            ComboBoxs[11] = this.cmbTitle12;
            // Every title combo gets the same six items, with a blank first. That is why
            // SelectedIndex = 0 in the clear handlers means "no title".
            for (int i = 0; i < 12; i++)
            {
                ComboBoxs[i].Items.Clear();
                ComboBoxs[i].Items.Add("");
                ComboBoxs[i].Items.Add("大门");
                ComboBoxs[i].Items.Add("主楼");
                ComboBoxs[i].Items.Add("花园");
                ComboBoxs[i].Items.Add("景观");
                ComboBoxs[i].Items.Add("远景");
            }
        }
        #endregion

        #region 根据关键字获取查询下拉控件的SQL，用于初始化下拉框
        /// <summary>
        /// 根据键值获取SQL语句
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string getCmbSQL(string key)
        {
            // Called only with the literals PropertyUsage and PropertyType. It returns the trimmed
            // ItemValue column of matching rows in ItemNo order.
            String strSQL = "SELECT";
            strSQL = strSQL + "        rtrim(ItemValue)";
            strSQL = strSQL + "   FROM 数据字典";
            strSQL = strSQL + "  WHERE RefName = '" + key + "'";
            strSQL = strSQL + "  ORDER BY ItemNo";
            return strSQL;
        }
        #endregion


        #region 获取楼盘首拼
        /// <summary>
        /// 获取楼盘首拼
        /// </summary>
        /// <param name="lp"></param>
        /// <returns></returns>
        private String GetSpell(String lp)
        {
            // Builds the abbreviation one character at a time. A character IsNumber accepts is
            // mapped through the digit table below and otherwise kept unchanged. Any other
            // character is looked up by Word in 拼音字典: PYFirst of the first row found is appended,
            // or the character itself when no row matches. Example: for "3号楼", 3 gives s, then 号
            // and 楼 are each looked up.
            String Retspell = String.Empty;

            // An empty name gives an empty spell without any query.
            if (lp == String.Empty) return Retspell;

            //依次获取字符串中的每个字符
            for (int i = 0; i < lp.Length; i++)
            {
                String subLp = lp.Substring(i, 1);
                if (IsNumber(subLp))
                {
                    // Several digits share a letter: 3 and 4 both give s, and 6 and 0 both give l.
                    if (subLp == "1") subLp = "y";
                    if (subLp == "2") subLp = "e";
                    if (subLp == "3") subLp = "s";
                    if (subLp == "4") subLp = "s";
                    if (subLp == "5") subLp = "w";
                    if (subLp == "6") subLp = "l";
                    if (subLp == "7") subLp = "q";
                    if (subLp == "8") subLp = "b";
                    if (subLp == "9") subLp = "j";
                    if (subLp == "0") subLp = "l";
                    Retspell = Retspell + subLp;
                }
                else
                {
                    // One query runs for each non-digit character, so a ten-character name can
                    // mean up to ten queries.
                    string strSQL = "SELECT";
                    strSQL = strSQL + "        PYFirst";
                    strSQL = strSQL + "   FROM 拼音字典";
                    strSQL = strSQL + "  WHERE Word = '" + fmBaseForm.QuoteStr(subLp) + "'";
                    System.Data.DataTable DT = this.da.GetData(strSQL);

                    //通过数据库查找
                    if (DT.Rows.Count > 0)
                    {
                        // Only the first column of the first matching row is used.
                        Retspell = Retspell + DT.Rows[0][0].ToString();
                    }
                    //将单个的字符直接添加到拼音串的后面
                    else if (subLp.ToCharArray().Length == 1)
                    {
                        // Substring(i, 1) always yields a single character, so a character with no
                        // dictionary row is appended as it is.
                        Retspell = Retspell + subLp;
                    }
                }
            }
            return Retspell;
        }
        #endregion
    }
}
