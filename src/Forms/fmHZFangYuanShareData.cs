/*
 * Shows one owner-listed property and one of its rooms, found by PropertyID and RoomID, and
 * publishes them. Most fields are read-only; the intro title, remark, room-number visibility flag
 * and up to six indoor images stay editable. SetDefaultValue fills the form on Load. The image tab
 * fills its six slots the first time it is opened, in tabControl1_SelectedIndexChanged. Six
 * parallel arrays indexed by slot (OldIMG, NewIMG, ImageID, ImageChange and the three control
 * arrays) carry image state between the loading, editing and saving methods, and DataIsChange
 * records unsaved edits for FormClosing. Save runs a fixed chain: blank check, daNet payload from
 * GetNetData, local room and property update, image rows, image files, pending image rows to
 * daNet, then pending user data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrivaTor.Database;

namespace BrivaTor.Forms
{
    public partial class fmHZFangYuanShareData : fmBaseForm
    {
        #region 变量定义
        public string UserID = string.Empty;
        public string ShowFrom = string.Empty;
        public string OperateType = "";
        public string OperateType1 = "";
        /// <summary>
        /// Set to true in SetDefaultValue when the room row's NetShared column is neither "TRUE"
        /// nor "1". That is the same case in which the save button reads "发 布" instead of "保 存".
        /// </summary>
        public bool IsNewSend;
        public bool FY = false;

        /// <summary>
        /// PropertyID and RoomID must be assigned before the form loads. SetDefaultValue,
        /// SaveUpdate and GetNetData build their WHERE clauses and payload from them, and every
        /// image row is keyed by RoomID.
        /// </summary>
        public string PropertyID = string.Empty;
        public string RoomID = string.Empty;
        /// <summary>
        /// Overwritten from the property row's EstateID column in SetDefaultValue. GetNetData then
        /// sends it both as a value and as the key for getEstateAddress.
        /// </summary>
        public string EstateID = string.Empty;
        public string bakEstateID = string.Empty;
        private string ExistPropertyID = string.Empty;
        private string ExistRoomID = string.Empty;

        /// <summary>
        /// 进入更改状态，图片不变
        /// </summary>
        private bool DataIsChange;

        /// <summary>
        /// 是否已更改 有更改内容保存
        /// </summary>
        public bool Updateed = false;

        /// <summary>
        /// 小区名更改
        /// </summary>
        public bool UpdateedEstateName = false;

        /// <summary>
        /// 房间相关信息
        /// </summary>
        public DataGridView dgv;

        /// <summary>
        /// 是否已经加载图片信息
        /// </summary>
        private bool IsLoadImage = false;

        public DataRow FromNetData;
        public int FollowCount;
        public DataTable dtFollow;

        /// <summary>
        /// OldIMG holds the relative image path as loaded from the database for each slot, and
        /// NewIMG the path that should exist after saving. Comparing the two entries of a slot
        /// decides whether SaveImagesData and SaveImage delete, add or update; an empty string
        /// means no image.
        /// </summary>
        private string[] OldIMG = new string[6];
        private string[] NewIMG = new string[6];
        /// <summary>
        /// Filled by InitControl, so that index i always refers to pictureBox(i+1), checkBox(i+1)
        /// and cmbTitle(i+1). Every per-slot loop in the form relies on this mapping.
        /// </summary>
        private PictureBox[] PictureBoxs = new PictureBox[6];
        private CheckBox[] CheckBoxs = new CheckBox[6];
        private ComboBox[] ComboBoxs = new ComboBox[6];
        /// <summary>
        /// A slot's flag marks it as edited since loading. GetImageChangeCount clears the flag
        /// again when the slot's old and new paths are equal, and only slots still flagged are
        /// written by the save methods.
        /// </summary>
        private bool[] ImageChange = new bool[6];
        /// <summary>
        /// Database key of the image row shown in each slot. It is empty for slots filled from disk
        /// through btnSelect_Click, which is why the add branches generate a new key instead of
        /// reading this array.
        /// </summary>
        private string[] ImageID = new string[6];
        /// <summary>
        /// When this equals "0", opening the image tab skips the database query and leaves the
        /// slots as InitControl reset them.
        /// </summary>
        public string ImageCount = string.Empty;
        #endregion

        /// <summary>
        /// Only builds the controls. All data loading waits for the Load event, so PropertyID and
        /// RoomID can still be set on the instance after construction.
        /// </summary>
        public fmHZFangYuanShareData()
        {
            InitializeComponent();
        }

        private void InitDataGridViewEstateName()
        {
            // With auto-generation off, the grid shows only the five designer columns. Those
            // columns bind through their DataPropertyName values (EstateName, CompleteYear,
            // PropertyUsage, PropertyType, EstateID1), so a bound table must use those column
            // names.
            dgvEstateName.AutoGenerateColumns = false;
            dgvEstateName.DefaultCellStyle.ForeColor = Color.Black;
        }

        /// <summary>
        /// 初始化图片控件
        /// </summary>
        private void InitControl()
        {
            // The order of these pairs fixes the slot numbering. The MouseMove and DoubleClick
            // handlers for pictureBoxN hard-code index N-1, so they must change together with this
            // mapping.
            PictureBoxs[0] = pictureBox1;
            CheckBoxs[0] = checkBox1;
            ComboBoxs[0] = cmbTitle1;
            PictureBoxs[1] = pictureBox2;
            CheckBoxs[1] = checkBox2;
            ComboBoxs[1] = cmbTitle2;
            PictureBoxs[2] = pictureBox3;
            CheckBoxs[2] = checkBox3;
            ComboBoxs[2] = cmbTitle3;
            PictureBoxs[3] = pictureBox4;
            CheckBoxs[3] = checkBox4;
            ComboBoxs[3] = cmbTitle4;
            PictureBoxs[4] = pictureBox5;
            CheckBoxs[4] = checkBox5;
            ComboBoxs[4] = cmbTitle5;
            PictureBoxs[5] = pictureBox6;
            CheckBoxs[5] = checkBox6;
            ComboBoxs[5] = cmbTitle6;

            for (int i = 0; i < 6; i++)
            {
                // Clearing the list first means a repeated call does not duplicate the choices.
                // Item 0 is the empty string, so SelectedIndex 0 stands for "no title" and is what
                // the clear handlers reset to.
                ComboBoxs[i].Items.Clear();
                ComboBoxs[i].Items.Add("");
                ComboBoxs[i].Items.Add("卧室");
                ComboBoxs[i].Items.Add("客厅");
                ComboBoxs[i].Items.Add("厨房");
                ComboBoxs[i].Items.Add("阳台");
                ComboBoxs[i].Items.Add("卫生间");
                ComboBoxs[i].Items.Add("独立卫生间");
                ComboBoxs[i].Items.Add("小区风景");
                ComboBoxs[i].Items.Add("双人床");
                ComboBoxs[i].Items.Add("单人床");
                ComboBoxs[i].Items.Add("电视");
                ComboBoxs[i].Items.Add("衣柜");
                ComboBoxs[i].Items.Add("电脑桌");
                ComboBoxs[i].Items.Add("梳妆台");
            }

            for (int i = 0; i < 6; i++)
            {
                // Resets every slot to empty: no paths, no key, no pending change, the NoImage1
                // placeholder, and an empty Tag. btnSelect_Click treats an empty Tag as a free
                // slot it may fill.
                OldIMG[i] = string.Empty;
                NewIMG[i] = string.Empty;
                ImageChange[i] = false;
                ImageID[i] = string.Empty;
                CheckBoxs[i].Checked = false;
                ComboBoxs[i].Text = string.Empty;
                PictureBoxs[i].ImageLocation = string.Empty;
                PictureBoxs[i].Image = Properties.Resources.NoImage1;
                PictureBoxs[i].Tag = "";
                CheckBoxs[i].Checked = false;
                // The check box and title combo stay disabled until a picture is placed in the
                // slot. This stops selection or titling of a placeholder.
                CheckBoxs[i].Enabled = false;
                ComboBoxs[i].SelectedIndex = 0;
                ComboBoxs[i].Enabled = false;
            }
        }

        /// <summary>
        /// 初始化下拉框控件
        /// </summary>
        private void InitComboData()
        {
        }

        /// <summary>
        /// Builds a dictionary lookup for RefName = key that returns the trimmed ItemValue twice,
        /// as Name and as ID, so a combo can use the same text for display and value. Rows come
        /// back in ItemNo order.
        /// </summary>
        private string getGridCmbSQL(string key)
        {
            string strSQL;
            strSQL = "SELECT";
            strSQL += "        trim(ItemValue) as Name,";
            strSQL += "        trim(ItemValue) as ID";
            strSQL += "   FROM 数据字典";
            strSQL += "  WHERE RefName = '" + key + "'";
            strSQL += "  ORDER BY ItemNo";

            return strSQL;
        }

        /// <summary>
        /// Same dictionary lookup as getGridCmbSQL, but it returns a single right-trimmed ItemValue
        /// column, still ordered by ItemNo.
        /// </summary>
        private string getCmbSQL(string key)
        {
            string strSQL;
            strSQL = "SELECT";
            strSQL += "        rtrim(ItemValue)";
            strSQL += "   FROM 数据字典";
            strSQL += "  WHERE RefName = '" + key + "'";
            strSQL += "  ORDER BY ItemNo";
            return strSQL;
        }

        /// <summary>
        /// Builds an initial-letter string one character at a time. Digits map through the fixed
        /// table below, and every other character is looked up in 拼音字典. Example: "12" gives "ye".
        /// An empty input returns "" at once, before any query runs.
        /// </summary>
        private string GetSpell(string lp)
        {
            string PY = string.Empty;
            if (lp == string.Empty) return PY;
            for (int i = 0; i < lp.Length; i++)
            {
                string s = lp.Substring(i, 1);
                // Digit characters never reach the database. Note the table is not one-to-one: 3
                // and 4 both give "s", and 6 and 0 both give "l".
                if (IsNumber(s))
                {
                    if (s == "1") s = "y";
                    if (s == "2") s = "e";
                    if (s == "3") s = "s";
                    if (s == "4") s = "s";
                    if (s == "5") s = "w";
                    if (s == "6") s = "l";
                    if (s == "7") s = "q";
                    if (s == "8") s = "b";
                    if (s == "9") s = "j";
                    if (s == "0") s = "l";
                    PY += s;
                    continue;
                }

                // One query runs per non-digit character, so a ten-character name costs up to ten
                // round trips. The character is passed through QuoteStr before it is placed in the
                // literal.
                string spell = "SELECT";
                spell += "        PYFirst";
                spell += "   FROM 拼音字典";
                spell += "  WHERE Word = '" + QuoteStr(s) + "'";
                DataTable dtSpell = da.GetData(spell);
                // The first matching row's PYFirst is appended. Because s comes from Substring(i,
                // 1) it is one character, so a character with no dictionary row is appended
                // unchanged.
                if (dtSpell.Rows.Count > 0)
                {
                    PY += dtSpell.Rows[0][0].ToString();
                }
                else if (s.ToCharArray().Length == 1)
                {
                    PY += s;
                }
            }

            return PY;
        }

        /// <summary>
        /// 检查数据输入是否为为空
        /// </summary>
        /// <returns></returns>
        private bool CheckBlank()
        {
            // Strips every space and apostrophe from the estate name before validation. GetNetData
            // and the image caption in btnSelect_Click later read this cleaned text.
            txtEstateName.Text = txtEstateName.Text.Trim().Replace(" ", "").Replace("'", "").Trim();

            // Stops at the first blank field, in the order room status, rental type, intro title.
            // errProvider marks only that one control, and Save then switches to the property tab
            // so the mark is visible.
            if (EditIsBlank(cmbPropertyOccupy, "房间现状", errProvider))
                return false;

            if (EditIsBlank(cmbType, "出租方式", errProvider))
                return false;

            if (EditIsBlank(txtOccupyRemark, "介绍标题", errProvider))
                return false;

            return true;
        }

        private void fmEditData_Load(object sender, EventArgs e)
        {
            try
            {
                // InitComboData has an empty body, so the real work is SetDefaultValue. Any
                // exception it raises is shown through ShowErrorMsg instead of aborting the Load
                // event.
                InitComboData();
                SetDefaultValue();
            }
            catch (Exception e1)
            {
                ShowErrorMsg(e1);
            }
        }

        /// <summary>
        /// 进入窗体设置默认值
        /// </summary>
        private void SetDefaultValue()
        {
            // Slots are reset before any data is read, so a reload never leaves pictures or
            // pending flags from an earlier room.
            InitControl();
            errProvider.Clear();
            gbFY.Text = "房源基本情况";
            gbDJ.Text = "房间情况";
            // Reads the parent property row. The code takes Rows[0] directly, so the PropertyID
            // field must match an existing row before Load runs.
            string strSQL = " SELECT *";
            strSQL += " FROM";
            strSQL += "      业主挂牌房源表 AS TB1";
            strSQL += "  WHERE TB1.PropertyID = '" + this.PropertyID + "'";
            DataTable dt = da.GetData(strSQL);
            cmbDistrictName.Text = dt.Rows[0]["DistrictName"].ToString().Trim();
            cmbArea.Text = dt.Rows[0]["AreaName"].ToString().Trim();
            cmbCountF.Text = dt.Rows[0]["CountF"].ToString().Trim();
            cmbCountT.Text = dt.Rows[0]["CountT"].ToString().Trim();
            cmbCountW.Text = dt.Rows[0]["CountW"].ToString().Trim();
            cmbCountY.Text = dt.Rows[0]["CountY"].ToString().Trim();
            cmbPropertyType.Text = dt.Rows[0]["PropertyType"].ToString().Trim();
            // The flag is accepted as either "TRUE" in any letter case or "1". This covers both a
            // boolean column rendered as text and a numeric column. Setting Checked here fires
            // chkRoomNoVisible_CheckedChanged.
            this.chkRoomNoVisible.Checked = dt.Rows[0]["RoomNoVisible"].ToString().ToUpper() == "TRUE" || dt.Rows[0]["RoomNoVisible"].ToString().ToUpper() == "1";
            txtEstateName.Text = dt.Rows[0]["EstateName"].ToString().Trim();
            this.EstateID = dt.Rows[0]["EstateID"].ToString().Trim();
            txtAddress.Text = dt.Rows[0]["Address"].ToString().Trim();
            txtRoomNo.Text = dt.Rows[0]["RoomNo"].ToString().Trim();
            txtFloor.Text = dt.Rows[0]["Floor"].ToString().Trim();
            txtFloorAll.Text = dt.Rows[0]["FloorAll"].ToString().Trim();
            txtCompleteYear.Text = dt.Rows[0]["CompleteYear"].ToString().Trim();    //建筑年代

            // Caption example: estate "A苑", address "3栋", room "201" gives "发布展示的房源-【A苑3栋201室】".
            this.Text = "发布展示的房源-【" + txtEstateName.Text + txtAddress.Text + txtRoomNo.Text + "室】";

            // Loads the room row. It adds FollowCount, the number of non-deleted 业主挂牌留言板 rows
            // whose PropertyID column equals this room's RoomID.
            strSQL = " SELECT TB1.*,";
            strSQL += "       ( SELECT";
            strSQL += "            COUNT(* )";
            strSQL += "          FROM 业主挂牌留言板";
            strSQL += "          WHERE 业主挂牌留言板.PropertyID = TB1.RoomID and 业主挂牌留言板.FlagDeleted=false";
            strSQL += "        ) AS FollowCount ";
            strSQL += " FROM";
            strSQL += "      业主挂牌单间表 AS TB1";
            strSQL += "  WHERE TB1.PropertyID = '" + this.PropertyID + "'";
            strSQL += "  AND TB1.RoomID = '" + this.RoomID + "'";
            dt = da.GetData(strSQL);
            if (dt.Rows.Count > 0)
            {
                // A first visibility pass on ImageCount. The check at the end of this block
                // decides the final state, because it also treats an empty ImageCount as no
                // images.
                if (dt.Rows[0]["ImageCount"].ToString().Trim() != "0")
                {
                    this.picImage.Visible = true;
                }
                cmbRoomFloor.Text = dt.Rows[0]["RoomFloor"].ToString().Trim();    //楼层

                cmbPropertyBuy.Text = dt.Rows[0]["PropertyBuy"].ToString().Trim();
                cmbdgvRoomAppliances.Text = dt.Rows[0]["RoomAppliances"].ToString().Trim();
                cmbdgvRoomFurniture.Text = dt.Rows[0]["RoomFurniture"].ToString().Trim();
                // The "0" prefix hands GetShowNumeric "0" instead of an empty string when the
                // column is empty. For example, "25" becomes "025" before formatting. A result of
                // "0" is blanked by the read-only loop below.
                txtRoomSquare.Text = GetShowNumeric("0" + dt.Rows[0]["RoomSquare"].ToString().Trim()).ToString();
                txtRentPrice.Text = GetShowNumeric("0" + dt.Rows[0]["RentPrice"].ToString().Trim()).ToString();
                cmbType.Text = dt.Rows[0]["RentType"].ToString().Trim();
                // RentUnitPrice "1" is shown as 元/天 and anything else as 元/月. GetNetData maps the
                // text back: 元/天 is sent as 1 and all other text as 0.
                if (GetShowNumeric("0" + dt.Rows[0]["RentUnitPrice"].ToString().Trim()) == "1")
                {
                    this.cmbMoney.Text = "元/天";
                }
                else this.cmbMoney.Text = "元/月";

                this.txtRemark.Text = dt.Rows[0]["Remark"].ToString().Trim();
                this.cmbRoomDirection.Text = dt.Rows[0]["RoomDirection"].ToString().Trim();
                this.cmbPropertyOccupy.Text = dt.Rows[0]["PropertyOccupy"].ToString().Trim();
                chkDuWeiFlag.Checked = dt.Rows[0]["DuWeiFlag"].ToString().ToUpper() == "TRUE" || dt.Rows[0]["DuWeiFlag"].ToString().ToUpper() == "1";
                chkBalcony.Checked = dt.Rows[0]["Balcony"].ToString().ToUpper() == "TRUE" | dt.Rows[0]["Balcony"].ToString().ToUpper() == "1";
                txtOccupyRemark.Text = dt.Rows[0]["OccupyRemark"].ToString().Trim();
                cmbRoomName.Text = dt.Rows[0]["RoomName"].ToString().Trim();
                // An empty CheckOutDate is shown as the literal "随时入住" and Tag stays unset.
                // Otherwise the date is displayed as yyyy/MM/dd and the full DateTime is kept in
                // Tag. GetNetData relies on this pairing: it reads Tag only when the text differs
                // from "随时入住".
                if (dt.Rows[0]["CheckOutDate"].ToString().Trim() == "")
                {
                    this.dtCheckOutDate.Text = "随时入住";
                }
                else
                {
                    this.dtCheckOutDate.Text = Convert.ToDateTime(dt.Rows[0]["CheckOutDate"].ToString().Trim()).ToString("yyyy/MM/dd");
                    this.dtCheckOutDate.Tag = Convert.ToDateTime(dt.Rows[0]["CheckOutDate"].ToString().Trim());
                }

                ///共用图片情况
                if (dt.Rows[0]["ImageCount"].ToString().Trim() != "0"
                    && dt.Rows[0]["ImageCount"].ToString().Trim() != "")
                {
                    // Shows the image shortcut only when the room has a non-empty, non-"0"
                    // ImageCount. Otherwise it is hidden, whatever the first check above decided.
                    this.picImage.Visible = true;
                }
                else this.picImage.Visible = false;


            }

            ///房源基本信息只读显示
            #region For... 房源基本信息
            foreach (Control c in this.gbFY.Controls)
            {
                // Each TextBox in the property group is forced read-only and colored, and a value
                // of exactly "0" is shown as blank. For example, a CountY of "0" appears empty.
                // The check boxes in the group are not TextBox instances, so chkRoomNoVisible
                // stays editable.
                if (c is TextBox)
                {
                    ((TextBox)c).ReadOnly = true;
                    c.BackColor = System.Drawing.SystemColors.Control;
                    // Setting Text here fires the TextChanged handlers wired in the designer,
                    // which set DataIsChange. The reset at the end of this method undoes that.
                    c.ForeColor = Color.Blue;
                    if (c.Text.Trim() == "0")
                        c.Text = string.Empty;
                }
            }
            #endregion

            ///房间情况只读显示
            #region For... 房间情况
            foreach (Control c in this.gbDJ.Controls)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).ReadOnly = true;
                    c.BackColor = System.Drawing.SystemColors.Control;
                    c.ForeColor = Color.Blue;
                    if (c.Text.Trim() == "0")
                        c.Text = string.Empty;
                }
            }
            // The two room check boxes are disabled because SaveUpdate never writes them locally.
            // The three status boxes get red text, unlike the blue of the other fields.
            this.chkDuWeiFlag.Enabled = false;
            this.chkBalcony.Enabled = false;
            this.cmbPropertyOccupy.ReadOnly = true;
            this.cmbPropertyOccupy.BackColor = System.Drawing.SystemColors.Control;
            this.cmbPropertyOccupy.ForeColor = Color.Red;
            this.cmbType.ReadOnly = true;
            this.cmbType.BackColor = System.Drawing.SystemColors.Control;
            this.cmbType.ForeColor = Color.Red;
            this.dtCheckOutDate.ReadOnly = true;
            this.dtCheckOutDate.BackColor = System.Drawing.SystemColors.Control;
            this.dtCheckOutDate.ForeColor = Color.Red;

            #endregion

            // The dt here is the room row, so NetShared is read per room. This relies on the room
            // query above having returned a row.
            if (dt.Rows[0]["NetShared"].ToString().ToUpper() == "TRUE"
                  || dt.Rows[0]["NetShared"].ToString().ToUpper() == "1")
            {
                this.btnSave.Text = "保 存";
            }
            else
            {
                // A room that has not been shared yet is published with its room number visible by
                // default, whatever the property row said.
                this.chkRoomNoVisible.Checked = true;  ///默认设置房号显示
                this.btnSave.Text = "发 布";
                IsNewSend = true;
            }
            // Loading assigned Text and Checked values, which fired the change handlers. Clearing
            // the flag here means an unedited form closes without the save prompt.
            DataIsChange = false;
            this.btnSave.Enabled = true;
        }


        /// <summary>
        /// btnCancel is also the form's CancelButton, so Esc goes the same way. The close passes
        /// through fmEditData_FormClosing and may still prompt to save.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtEstateName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // txtEstateName is read-only from the designer and from SetDefaultValue. In that state
            // keystrokes neither get converted nor mark the form as changed.
            if (txtEstateName.ReadOnly)
            {
                return;
            }

            // The key is replaced by the first character of ChangeNumber's result for it.
            // ChangeNumber must return at least one character, or indexing [0] fails.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
            
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// Handlers of this shape do two things. They set DataIsChange, which FormClosing reads to
        /// offer saving, and they re-enable the save button, which a successful Save disables.
        /// </summary>
        private void cmbEmpID1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbEmpID2_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbInquirySource_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void chkHuoZuoShare_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form closes only after a successful Save. Save clears DataIsChange first, so the
            // closing handler does not prompt a second time.
            if (Save())
            {
                this.Close();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        private bool Save()
        {
            // One LoadingForm serves the whole save and is passed on to UpdateNetImages for its
            // progress bar. It is closed on both the success and the failure path.
            LoadingForm lf = new LoadingForm();
            try
            {
                ///保存数据的检查
                dgvEstateName.Visible = false;
                // Errors from an earlier attempt are cleared, so after a failed check only the
                // newly found blank field is marked.
                errProvider.Clear();
                this.Cursor = Cursors.WaitCursor;
                if (!CheckBlank())
                {
                    // On a failed check Save returns false without touching any data. A caller
                    // such as FormClosing then cancels the close.
                    this.Cursor = Cursors.Default;
                    tabControl1.SelectedTab = tabProperty;
                    MessageBox.Show("数据输入不完整(底色为黄底色的是必须输入项)!"
                      , "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // The progress bar starts hidden. UpdateNetImages shows it only when there are
                // pending image rows to report.
                lf.progressBar1.Visible = false;
                lf.ChangeLabel("正在发布房源，请稍后．．．");
                //同步到网上
                daNet.ExecuteSQL(GetNetData());
                // The daNet payload is sent before the local rows are updated. If that call
                // throws, the local tables keep their previous NetShared state.
                SaveUpdate();

                // This call matters for its side effect: slots whose old and new paths match have
                // their ImageChange flag cleared. SaveImagesData and SaveImage then skip them.
                int ImageChangeCount = GetImageChangeCount();

                // Image rows are written and flagged ImageStates '1' before the files are handled.
                // UpdateNetImages selects exactly those flagged rows, so this order must hold.
                SaveImagesData();

                SaveImage();

                // RoomID is passed as the method's PropertyID argument, because image rows store
                // the room key in their PropertyID column.
                UpdateNetImages(this.RoomID, lf);

                UpdateUserNetData();

                // Cleared before the form closes, so fmEditData_FormClosing lets the close proceed
                // without asking again.
                DataIsChange = false;

                lf.Close();
                // The message is built from the button caption with spaces removed. "保 存" gives
                // "保存成功!" and "发 布" gives "发布成功!".
                MessageBox.Show(this.btnSave.Text.Replace(" ", "") + "成功!"
                 , "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.btnSave.Enabled = false;
                ///标志窗体关闭后父窗体需要调用FillData()
                ///
                Updateed = true;
                this.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception e)
            {
                // Every failure in the chain lands here and returns false. Steps that already ran
                // are not undone, so some tables may be updated while others are not.
                lf.Close();
                this.Cursor = Cursors.Default;
                ShowErrorMsg(e);
                return false;
            }
        }

        private void UpdateUserNetData()
        {
            string strSQL = string.Empty;
            // Only the first row with NetUpdated = true is sent. When no row has that flag, the
            // method does nothing at all.
            DataTable dt = da.GetData("select * from 业主挂牌用户 where NetUpdated=true");
            if (dt.Rows.Count > 0)
            {
                strSQL = "UPDATE 业主挂牌用户 SET";
                strSQL += "       UserName = '" + QuoteStr(dt.Rows[0]["UserName"].ToString()) + "' ,";
                strSQL += "       Tel = '" + QuoteStr(dt.Rows[0]["Tel"].ToString()) + "' ,";
                strSQL += "       FixedTel = '" + QuoteStr(dt.Rows[0]["FixedTel"].ToString()) + "' ,";
                strSQL += "       QQ = '" + QuoteStr(dt.Rows[0]["QQ"].ToString()) + "' ,";
                strSQL += "       EMAIL = '" + QuoteStr(dt.Rows[0]["EMAIL"].ToString()) + "' ,";
                strSQL += "       Sex = '" + QuoteStr(dt.Rows[0]["Sex"].ToString()) + "' ,";
                strSQL += "       [IMG] = '" + QuoteStr(dt.Rows[0]["IMG"].ToString()) + "',";
                strSQL += "       ModDate = getdate()";
                // The target row on the daNet side is chosen by the REGKEY value from
                // GetRegistValue, not by the UserID field of this form.
                strSQL += " WHERE UserID = '" + GetRegistValue("REGKEY") + "'";
                if (dt.Rows[0]["IMG"].ToString() != string.Empty)
                {
                    // The profile image file is uploaded only when the IMG column is non-empty,
                    // and it is uploaded before the row update that refers to it.
                    daNet.ImageUpload("A", dt.Rows[0]["IMG"].ToString());
                }
                daNet.ExecuteSQL(strSQL);
                // After sending, all local user rows are marked RegPass = true and NetUpdated =
                // false, so the next save skips this step until the flag is set again.
                da.ExecuteUpdate("update 业主挂牌用户 set RegPass=true,NetUpdated=false");
            }

        }

        /// <summary>
        /// 更新网上室内图片
        /// </summary>
        /// <param name="PropertyID"></param>
        private void UpdateNetImages(string PropertyID, LoadingForm lf)
        {
            // Collects the image rows flagged ImageStates '1' and turns them into two batches.
            // Each batch is a set of records joined by "\0": deleted rows become UPDATE
            // statements, and live rows become tab-separated insert records.
            string InsertSQL = string.Empty;
            string DeleteSQL = string.Empty;
            string strSQL = "SELECT";
            strSQL += "        *";
            strSQL += "   FROM 业主挂牌室内图片";
            strSQL += "  WHERE PropertyID = '" + PropertyID + "'";
            strSQL += "    AND (ImageStates ='1' )";
            strSQL += "  ORDER BY ImageNo ASC";
            // Rows come back in ImageNo order, so records are queued and progress is reported in
            // slot order.
            DataTable dt = da.GetData(strSQL);

            int Count = dt.Rows.Count;
            // The bar's maximum equals the number of pending rows, and each loop pass adds exactly
            // one. Value therefore never exceeds Maximum.
            lf.progressBar1.Maximum = Count;
            lf.progressBar1.Value = 0;
            for (int i = 0; i < Count; i++)
            {
                DataRow dr = dt.Rows[i];
                lf.progressBar1.Visible = true;
                lf.ChangeLabel("正在发布[室内图片 " + (i + 1).ToString() + "/" + Count + " ]，请稍后．．．");
                // FlagDeleted is accepted as "1" or as "TRUE" in any letter case, matching how
                // SaveImagesData marks removed slots.
                if (dr["FlagDeleted"].ToString().Trim() == "1"
                    || dr["FlagDeleted"].ToString().Trim().ToUpper() == "TRUE")
                {
                    strSQL = "UPDATE 业主挂牌室内图片 SET";
                    strSQL += "       FlagDeleted = 1,";
                    strSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                    strSQL += "       ModDate = getdate()";
                    strSQL += "  WHERE ImageID = '" + dr["ImageID"].ToString().Trim() + "'";
                    // Each statement is closed with "\0", so several deletions travel in one
                    // ExecuteSQL call.
                    DeleteSQL += strSQL + "\0";
                }
                else
                {
                    // The record starts with the table name and is followed by tab-separated
                    // values in a fixed order: ImageID, key, title, path, two '1' flags, user ID,
                    // user name, then 0, getdate() and 0. Adding a field shifts every later
                    // position.
                    strSQL = "业主挂牌室内图片\t";
                    strSQL += "      '" + dr["ImageID"].ToString().Trim() + "'\t";
                    strSQL += "      '" + PropertyID + "'\t";
                    strSQL += "      '" + QuoteStr(dr["ImageTitle"].ToString().Trim()) + "'\t";
                    strSQL += "      '" + QuoteStr(dr["ImagePath"].ToString().Trim()) + "'\t";
                    strSQL += "      '1'\t";
                    strSQL += "      '1'\t";
                    strSQL += "      '" + QuoteStr(CurrentUserInfo.UserID) + "'\t";
                    strSQL += "      '" + QuoteStr(CurrentUserInfo.UserName) + "'\t";
                    strSQL += "      0\tgetdate()\t0";
                    // The file is uploaded only if it exists under the application folder at its
                    // relative path. The insert record is queued either way.
                    if (File.Exists(Application.StartupPath + dr["ImagePath"].ToString().Trim()))
                    {
                        daNet.ImageUpload("A", dr["ImagePath"].ToString().Trim());
                    }
                    InsertSQL += strSQL + "\0";
                }
                lf.progressBar1.Value += 1;
            }


            // Nothing is sent, and no row is reset, unless at least one batch is non-empty.
            if (InsertSQL.Trim() != string.Empty || DeleteSQL != string.Empty)
            {
                if (InsertSQL != string.Empty)
                {
                    // Inserts are sent before deletes.
                    daNet.ExecuteSQL(InsertSQL);
                }
                if (DeleteSQL != string.Empty)
                {
                    daNet.ExecuteSQL(DeleteSQL);
                }

                // Resets the pending flag on the local rows, so the next save does not send them
                // again. The local statement uses now(), while the daNet statements use getdate().
                strSQL = "UPDATE 业主挂牌室内图片 SET";
                strSQL += "       ImageStates = '0',";
                strSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                strSQL += "       ModDate = now()";
                strSQL += "  WHERE PropertyID = '" + PropertyID + "'";
                strSQL += "    AND (ImageStates ='1' )";
                da.ExecuteUpdate(strSQL);
            }
        }

        /// <summary>
        /// 获得网上Sql语句
        /// </summary>
        /// <returns></returns>
        private string GetNetData()
        {
            // Builds the publish payload as two records separated by "\0": the property record and
            // then the room record. Each record is the table name followed by tab-separated
            // values, with quoted text and bare numbers. The values are positional, so their order
            // must match what the receiving side expects.
            string strSQL = string.Empty;

            #region 业主挂牌房源表
            strSQL = "业主挂牌房源表\t";
            strSQL += "      '" + PropertyID + "'\t";
            strSQL += "       '" + QuoteStr(CurrentSysInfo.CityName) + "'\t";

            strSQL += "       '" + QuoteStr(cmbDistrictName.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(GetCmbName(this.cmbArea.Text)) + "'\t";
            strSQL += "       '" + QuoteStr(txtEstateName.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(getEstateAddress(EstateID)) + "'\t";
            strSQL += "       '" + QuoteStr(EstateID) + "'\t";
            strSQL += "       '" + QuoteStr(cmbPropertyType.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(txtCompleteYear.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(txtAddress.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(txtRoomNo.Text.Trim()) + "'\t";
            // Room-number visibility is sent as 1 or 0 from the check box. This is the one
            // property field on this form the user can change.
            strSQL += "       " + (chkRoomNoVisible.Checked ? "1" : "0") + "\t";
            // Floor and total floors are inserted unquoted, straight from the text boxes. An empty
            // box leaves an empty field between the tabs.
            strSQL += "       " + txtFloor.Text.Trim() + "\t";

            strSQL += "       " + txtFloorAll.Text.Trim() + "\t";
            strSQL += "       '" + QuoteStr(cmbCountF.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(cmbCountT.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(cmbCountW.Text.Trim()) + "'\t";
            strSQL += "       '" + QuoteStr(cmbCountY.Text.Trim()) + "'\t";
            strSQL += "       0\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       '" + QuoteStr(CurrentUserInfo.UserID) + "'\t";
            strSQL += "       '" + QuoteStr(CurrentUserInfo.UserName) + "'\t";
            strSQL += "       0\t1\tgetdate()\t0";
            #endregion

            #region 业主挂牌单间表
            // The "\0" ends the property record and starts the room record.
            strSQL += "\0业主挂牌单间表\t";
            strSQL += "       '" + RoomID + "'\t";
            strSQL += "       '" + PropertyID + "'\t";
            // A new number is generated on every call, so each save sends a fresh PropertyNo for
            // the room.
            strSQL += "        '" + GetMaxPropertyNo() + "'\t";
            strSQL += "       '" + QuoteStr(cmbRoomName.Text.Trim()) + "'\t";
            // The leading 0 keeps the number valid when the box is empty: "" becomes "0" and
            // "25.5" becomes "025.5". The rent price below uses the same prefix.
            strSQL += "       0" + txtRoomSquare.Text.Trim() + "\t";
            strSQL += "       0" + txtRentPrice.Text.Trim() + "\t";
            strSQL += "      '" + QuoteStr(this.cmbType.Text) + "'\t";
            // Reverses the mapping from SetDefaultValue: 元/天 is sent as 1 and all other text as 0.
            if (cmbMoney.Text == "元/天")
            {
                strSQL += "        1 \t";
            }
            else
            {
                strSQL += "        0 \t";
            }
            strSQL += "       " + (chkDuWeiFlag.Checked ? "1" : "0") + "\t";
            strSQL += "       0 \t";
            strSQL += "       " + (chkBalcony.Checked ? "1" : "0") + "\t";

            strSQL += "       '" + QuoteStr(cmbRoomFloor.Text.Trim()) + "'\t";

            strSQL += "       '" + QuoteStr(cmbdgvRoomAppliances.Text.Trim()) + "'\t";

            strSQL += "       '" + QuoteStr(cmbdgvRoomFurniture.Text) + "'\t";
            strSQL += "       '" + QuoteStr(cmbRoomDirection.Text) + "'\t";
            strSQL += "       '" + QuoteStr(cmbPropertyBuy.Text) + "'\t";
            strSQL += "     null \t"; //RoomRent
            // Only a real date, kept in Tag by SetDefaultValue, is formatted with time. The "随时入住"
            // text is sent as null.
            if (dtCheckOutDate.Text != "随时入住")
            {
                strSQL += "   '" + Convert.ToDateTime(this.dtCheckOutDate.Tag).ToString("yyyy/MM/dd HH:mm:ss") + "'\t";
            }
            else
            {
                strSQL += "   null\t";
            }
            strSQL += "      '" + QuoteStr(this.cmbPropertyOccupy.Text) + "'\t";
            strSQL += "      '" + QuoteStr(this.txtOccupyRemark.Text) + "'\t";
            strSQL += "      '" + QuoteStr(this.txtRemark.Text) + "'\t";
            // Eleven empty-string fields hold their positions in the room record between the
            // remark and the user fields.
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";
            strSQL += "       ''\t";

            strSQL += "       '" + QuoteStr(CurrentUserInfo.UserID) + "'\t";
            strSQL += "       '" + QuoteStr(CurrentUserInfo.UserName) + "'\t";
            strSQL += "      0\t0\t0\t1\tgetdate()\t0\tnull\tnull";
            #endregion

            return strSQL;
        }

        /// <summary>
        /// Builds the next room number as prefix plus six digits. Example: CompanyNo "ABCD" with
        /// the largest suffix "001234" gives "ABC001235". An empty CompanyNo uses "FL".
        /// </summary>
        private string GetMaxPropertyNo()
        {
            string PreNo = CurrentSysInfo.CompanyNo;
            if (PreNo == string.Empty)
                PreNo = "FL";
            string strSQL = "SELECT";
            // The suffix starts after the full prefix length, before the prefix is cut to three
            // characters. With "ABCD" the read starts at position 5.
            strSQL += "        MAX(mid(PropertyNo , " + (PreNo.Length + 1).ToString() + "))";
            strSQL += "   FROM 业主挂牌单间表";
            DataTable dt = da.GetData(strSQL);
            string CurrNo = string.Empty;
            if (dt.Rows.Count > 0)
                CurrNo = dt.Rows[0][0].ToString();
            string ID = string.Empty;
            // Only digit characters of the largest suffix are kept, so stray letters in stored
            // numbers are ignored.
            for (int i = 0; i < CurrNo.Length; i++)
            {
                if (IsNumber(CurrNo.Substring(i, 1)))
                {
                    ID += CurrNo.Substring(i, 1);
                }
            }
            CurrNo = ID;
            if (CurrNo == string.Empty)
                CurrNo = "1";
            // Numbers start above 999. An empty table gives "1", which is raised to 999, and the
            // result is 1000, formatted as "001000".
            if (Convert.ToInt32(CurrNo) < 999)
                CurrNo = "999";
            CurrNo = (Convert.ToInt32(CurrNo) + 1).ToString();

            CurrNo = "00000" + CurrNo;
            // Pads to six digits by prepending zeros and keeping the last six characters. A
            // counter beyond 999999 loses its leading digits.
            CurrNo = CurrNo.Substring(CurrNo.Length - 6);
            if (PreNo.Length > 3)
            {
                // The prefix is cut to at most three characters. "FL" stays as it is.
                PreNo = PreNo.Substring(0, 3);
            }
            CurrNo = PreNo + CurrNo;
            return CurrNo;
        }

        /// <summary>
        /// Returns the address of a non-deleted estate row with this key, or an empty string when
        /// none matches.
        /// </summary>
        private string getEstateAddress(string strEstateID)
        {
            string strSQL = "SELECT";
            strSQL += "        Address";
            strSQL += "   FROM 楼盘字典";
            strSQL += "  WHERE EstateID = '" + strEstateID + "'";
            strSQL += "    AND FlagDeleted = 0";
            DataTable dt = da.GetData(strSQL);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return string.Empty;

        }

        /// <summary>
        /// Writes the two editable room texts, and the room-number visibility flag on the property.
        /// Both rows get NetUpdated = false and NetShared = 1, so the next load shows the button as
        /// "保 存".
        /// </summary>
        private void SaveUpdate()
        {
            string strDeleteSQL;
            strDeleteSQL = " UPDATE 业主挂牌单间表 SET";
            strDeleteSQL += "      Remark = '" + QuoteStr(this.txtRemark.Text.Trim()) + "', ";
            strDeleteSQL += "      OccupyRemark = '" + QuoteStr(this.txtOccupyRemark.Text.Trim()) + "', ";
            // NetShared = 1 is what SetDefaultValue later reads to decide between the "保 存" and "发
            // 布" captions.
            strDeleteSQL += "      ModDate = now(),NetUpdated = false,NetShared=1";
            strDeleteSQL += " WHERE";
            strDeleteSQL += "      RoomID = '" + this.RoomID + "'";
            strDeleteSQL += "  AND PropertyID = '" + this.PropertyID + "'";
            da.ExecuteSQL(strDeleteSQL);

            strDeleteSQL = " UPDATE 业主挂牌房源表 SET";
            if (chkRoomNoVisible.Checked)
                strDeleteSQL += "      RoomNoVisible = 1 ,";
            else
                strDeleteSQL += "      RoomNoVisible = 0 ,";
            strDeleteSQL += "      ModDate = now(),NetUpdated = false,NetShared=1";
            strDeleteSQL += " WHERE";
            strDeleteSQL += "   PropertyID = '" + this.PropertyID + "'";
            da.ExecuteSQL(strDeleteSQL);
        }

        private int GetImageChangeCount()
        {
            // Counts the slots that still need saving, and as a side effect drops slots whose path
            // did not change. Example: slot 0 with old "" and new "\Images\a.jpg" counts; slot 1
            // with old and new both "x" is unflagged. The result is 1.
            int n = 0;
            for (int i = 0; i < 6; i++)
            {
                if (ImageChange[i])
                {
                    // Equal paths mean nothing to store. This also holds for a slot where only the
                    // title combo was edited.
                    if (
                        OldIMG[i] == NewIMG[i]
                        )
                    {
                        ImageChange[i] = false;
                        continue;
                    }
                    n = n + 1;
                }
            }

            return n;
        }

        /// <summary>
        /// 保存室内图片
        /// </summary>
        private void SaveImage()
        {
            // Pushes each flagged slot's file action through da.ImageUpload: "D" when the image
            // was removed, "A" when it is new, "U" when the path changed. PictureBoxs[i].Tag
            // supplies the local source file.
            LoadingForm lf = new LoadingForm();
            ///如果有图片信息更改，保存图片
            try
            {
                // Called again, so the bar maximum equals the number of slots the loop below will
                // process.
                int ImageChangeCount = GetImageChangeCount();
                lf.progressBar1.Maximum = ImageChangeCount;
                lf.progressBar1.Value = 0;

                for (int i = 0; i < 6; i++)
                {
                    if (ImageChange[i])
                    {
                        //保存室内图片
                        lf.progressBar1.Visible = true;
                        lf.ChangeLabel("正在保存[室内图片 " + (lf.progressBar1.Value + 1).ToString() + "/" + lf.progressBar1.Maximum.ToString() + " ]，请稍后．．．");
                        // Example: old "\Images\x.jpg" with new "" is a removal, so only the old
                        // path is passed and the source argument is empty.
                        if (OldIMG[i] != string.Empty && NewIMG[i] == string.Empty)
                        {
                            ///删除图片
                            da.ImageUpload("D", OldIMG[i], NewIMG[i], "");
                        }
                        else if (OldIMG[i] == string.Empty && NewIMG[i] != string.Empty)
                        {
                            // A new slot's Tag holds the local file chosen in btnSelect_Click, or
                            // the downloaded copy's full path. This is the file handed over under
                            // the new relative path.
                            da.ImageUpload("A", OldIMG[i], NewIMG[i], PictureBoxs[i].Tag.ToString());
                        }
                        else if (OldIMG[i] != NewIMG[i])
                        {
                            da.ImageUpload("U", OldIMG[i], NewIMG[i], PictureBoxs[i].Tag.ToString());
                        }
                        lf.progressBar1.Value += 1;
                    }
                }

                lf.Close();
            }
            catch (Exception e1)
            {
                lf.Close();
                // Rethrows to Save after closing its own loading form, so Save's catch reports the
                // error and returns false.
                throw e1;
            }
        }

        /// <summary>
        /// Mirrors SaveImage in the database. A removed slot is soft-deleted, a new slot is
        /// inserted, and a changed path is updated. Each written row gets ImageStates '1', so
        /// UpdateNetImages sends it on the same save.
        /// </summary>
        private void SaveImagesData()
        {
            string strSQL = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                if (ImageChange[i])
                {
                    // A deletion only sets FlagDeleted and the pending flag. The row stays, so
                    // UpdateNetImages can still find it and send the delete.
                    if (OldIMG[i] != string.Empty && NewIMG[i] == string.Empty)
                    {
                        //业主挂牌室内图片
                        strSQL = "UPDATE 业主挂牌室内图片 SET";
                        strSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                        strSQL += "       ModDate = now() ,";
                        strSQL += "       ImageStates = '1' ,";
                        strSQL += "       FlagDeleted = 1";
                        strSQL += " WHERE ImageID = '" + ImageID[i] + "'";
                        da.ExecuteSQL(strSQL);

                        // After a delete or insert, the room's ImageCount is recounted from the
                        // non-deleted rows. It is not adjusted by one, so it stays correct
                        // whatever happened before.
                        strSQL = "SELECT count(*)";
                        strSQL += "  FROM 业主挂牌室内图片";
                        strSQL += " WHERE PropertyID = '" + RoomID + "'";
                        strSQL += "   AND FlagDeleted = 0";
                        DataTable dt = da.GetData(strSQL);
                        strSQL = "update 业主挂牌单间表 set";
                        strSQL += "       ImageCount = " + dt.Rows[0][0].ToString();
                        strSQL += "          WHERE RoomID = '" + RoomID + "'";
                        da.ExecuteSQL(strSQL);
                    }
                    else if (OldIMG[i] == string.Empty && NewIMG[i] != string.Empty)
                    {
                        //业主挂牌室内图片
                        strSQL = "INSERT INTO 业主挂牌室内图片 (";
                        strSQL += "        ImageID ,";
                        strSQL += "        PropertyID ,UserID,";
                        strSQL += "        ImageTitle ,";
                        strSQL += "        ImagePath ,ImageStates,NetUpdated,";
                        strSQL += "        ModPerson ,";
                        strSQL += "        ModDate ,";
                        strSQL += "        FlagDeleted";
                        strSQL += ") VALUES (";
                        strSQL += "        ? ,";
                        strSQL += "        ? ,";
                        strSQL += "        ? ,";
                        strSQL += "        ? ,";
                        strSQL += "        ?,'1' ,false,";
                        strSQL += "        ? ,";
                        strSQL += "        now() ,";
                        strSQL += "        0";
                        strSQL += ")";
                        // The parameters fill the ? markers in order: new GUID key, RoomID as
                        // PropertyID, user ID, slot title, new path, user name.
                        da.ExecuteUpdate(strSQL, GetGUID(), RoomID, CurrentUserInfo.UserID, ComboBoxs[i].Text, NewIMG[i], CurrentUserInfo.UserName);

                        strSQL = "SELECT count(*)";
                        strSQL += "  FROM 业主挂牌室内图片";
                        strSQL += " WHERE PropertyID = '" + RoomID + "'";
                        strSQL += "   AND FlagDeleted = 0";
                        DataTable dt = da.GetData(strSQL);
                        strSQL = "update 业主挂牌单间表 set";
                        strSQL += "       ImageCount = " + dt.Rows[0][0].ToString();
                        strSQL += "          WHERE RoomID = '" + RoomID + "'";
                        da.ExecuteSQL(strSQL);
                    }
                    else if (OldIMG[i] != NewIMG[i])
                    {
                        //业主挂牌室内图片
                        strSQL = "UPDATE 业主挂牌室内图片 SET";
                        // A replacement keeps the same ImageID and row count, so ImageCount is not
                        // recounted in this branch.
                        strSQL += "       ImageTitle = '" + QuoteStr(ComboBoxs[i].Text) + "' ,";
                        strSQL += "       ImagePath = '" + NewIMG[i] + "' ,";
                        strSQL += "       ImageStates = '1' ,";
                        strSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                        strSQL += "       ModDate = now()";
                        strSQL += " WHERE ImageID = '" + ImageID[i] + "'";
                        da.ExecuteUpdate(strSQL);
                    }
                }
            }
        }

        /// <summary>
        /// 窗体显示完成，设置控件焦点
        /// </summary>       
        private void fmEditData_Shown(object sender, EventArgs e)
        {
            // Focus goes to the intro title, one of the three fields CheckBlank requires and one
            // of the few the user can edit.
            this.Cursor = Cursors.Default;
            this.txtOccupyRemark.Focus();
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {

            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtOwnerTel_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtOwnerName_TextChanged(object sender, EventArgs e)
        {

            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 片区名更改时清空小区名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Besides marking a change, it clears the estate name. btnSelect_Click refuses to add
            // images while that name is empty.
            DataIsChange = true;
            this.btnSave.Enabled = true;
            this.txtEstateName.Text = string.Empty;
        }

        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtRoomNo_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;

        }

        private void txtFloor_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;

        }
        private void txtFloorAll_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;

        }

        private void cmbPropertyDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtCompleteYear_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void chkFlagRecommand_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {

            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtPriceLine_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;

        }
        private void txtRentPriceLine_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;

        }

        private void cmbPropertyTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void dtdtTrustDate_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyDecoration_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyFurniture_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyElectric_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyOwn_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyCertificate_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyBuy_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyCommission_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbPropertyLook_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 关闭前要先看数据有没有更改，如果有更改则提示保验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmEditData_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A close is questioned only when there are unsaved edits. When
                // NetDataAccess.IsLocalRun is true, the form closes without asking.
                if (DataIsChange)
                {
                    if (NetDataAccess.IsLocalRun)
                    {

                    }
                    else
                    {
                        DialogResult msResult = MessageBox.Show("数据已被更改过，是否保存？"
                                  , "保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (msResult == DialogResult.Yes)
                        {
                            // Yes saves first. A failed Save cancels the close, so the edits stay
                            // on screen. No closes without saving, and Cancel keeps the form open.
                            if (Save() == false)
                                e.Cancel = true;
                        }
                        else if (msResult == DialogResult.No)
                        {
                            //do nothing
                        }
                        else
                        {
                            //DialogResult.Cancel
                            e.Cancel = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                // An exception raised while prompting or saving is only shown. e.Cancel keeps
                // whatever value it had, so the form may still close.
                ShowErrorMsg(ex);
            }

        }

        /// <summary>
        /// 切换选项卡控件时，如果是图片信息则加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the images only the first time the image tab is opened. Later visits, or an
            // ImageCount of "0", return at once.
            LoadingForm lf = new LoadingForm();

            try
            {
                if (tabControl1.SelectedTab == tabImages1)
                {
                    if (IsLoadImage)
                    {
                        return;
                    }

                    if (ImageCount == "0")
                    {
                        return;
                    }

                    // Disabling the tab control and calling DoEvents lets the screen repaint and
                    // blocks a second tab switch while images load.
                    tabControl1.Enabled = false;
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;

                    string strSQL = "SELECT";
                    strSQL += "        ImageID ,";
                    strSQL += "        ImageTitle ,";
                    strSQL += "        ImagePath";
                    strSQL += "   FROM 业主挂牌室内图片";
                    strSQL += "    WHERE PropertyID = '" + RoomID + "'";
                    strSQL += "    AND FlagDeleted = 0";
                    strSQL += "  ORDER BY ImageNo ASC";
                    DataTable dt = da.GetData(strSQL);

                    // The bar maximum is capped at six to match the slot count, because rows
                    // beyond the sixth are not shown.
                    int ShowCount = dt.Rows.Count;
                    if (ShowCount > 6)
                    {
                        ShowCount = 6;
                    }
                    lf.progressBar1.Maximum = ShowCount;
                    lf.progressBar1.Value = 0;

                    // Clears paths, keys, pictures and controls of all six slots before filling
                    // them. ImageChange is not reset here.
                    for (int i = 0; i < 6; i++)
                    {
                        OldIMG[i] = string.Empty;
                        ImageID[i] = string.Empty;
                        NewIMG[i] = string.Empty;
                        PictureBoxs[i].Image = Properties.Resources.NoImage1;
                        PictureBoxs[i].ImageLocation = string.Empty;
                        PictureBoxs[i].Tag = "";
                        ComboBoxs[i].Text = "";
                        CheckBoxs[i].Enabled = false;
                        CheckBoxs[i].Checked = false;
                        ComboBoxs[i].Enabled = false;
                    }

                    // Row i fills slot i in ImageNo order. The break after index 5 leaves any
                    // further rows out of the slots.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i > 5)
                        {
                            break;
                        }

                        lf.progressBar1.Visible = true;
                        lf.ChangeLabel("正在取得[室内图片 " + (lf.progressBar1.Value + 1).ToString() + "/" + lf.progressBar1.Maximum.ToString() + " ]，请稍后．．．");
                        OldIMG[i] = dt.Rows[i]["ImagePath"].ToString();
                        ImageID[i] = dt.Rows[i]["ImageID"].ToString();

                        // A row with an empty ImagePath leaves its slot blank, but its ImageID is
                        // still recorded.
                        if (OldIMG[i] != string.Empty)
                        {
                            //示意图片
                            NewIMG[i] = OldIMG[i];
                            if (!File.Exists(Application.StartupPath + OldIMG[i]))
                            {
                                // When the file is not in the application folder, it is downloaded
                                // first. On success the slot shows it and is enabled like a local
                                // file.
                                if (da.ImageDownload(OldIMG[i]))
                                {
                                    PictureBoxs[i].Enabled = true;
                                    PictureBoxs[i].ImageLocation = Application.StartupPath + OldIMG[i];
                                    PictureBoxs[i].Tag = Application.StartupPath + OldIMG[i];
                                    CheckBoxs[i].Enabled = true;
                                    ComboBoxs[i].Enabled = true;
                                    ComboBoxs[i].Text = dt.Rows[i]["ImageTitle"].ToString();
                                }
                                else
                                {
                                    // A failed download marks the slot as removed: old path set,
                                    // new path empty, flag raised. The next Save soft-deletes the
                                    // row. Tag is still set, so btnSelect_Click will not fill this
                                    // slot.
                                    NewIMG[i] = "";//在下载中删除
                                    ImageChange[i] = true;
                                    DataIsChange = true;
                                    this.btnSave.Enabled = true;
                                    PictureBoxs[i].Tag = Application.StartupPath + OldIMG[i];

                                }
                            }
                            else
                            {
                                PictureBoxs[i].ImageLocation = Application.StartupPath + OldIMG[i];
                                PictureBoxs[i].Tag = Application.StartupPath + OldIMG[i];
                                PictureBoxs[i].Enabled = true;
                                CheckBoxs[i].Enabled = true;
                                ComboBoxs[i].Enabled = true;
                                ComboBoxs[i].Text = dt.Rows[i]["ImageTitle"].ToString();
                            }

                        }
                        lf.progressBar1.Value += 1;
                    }
                    // Recomputes the clear and save-as buttons after all check boxes were reset.
                    SetDelBtnState();
                    // In "详细" mode the image tab's controls are made read-only through
                    // SetControlReadOnly.
                    if (OperateType == "详细")
                    {
                        SetControlReadOnly(tabImages1.Controls);
                    }

                    // Set only after a complete load, so an exception leaves it false and the next
                    // tab switch tries again.
                    IsLoadImage = true;
                }

                // The success path and the catch both re-enable the tab control and restore the
                // cursor. Otherwise a failed load would leave the tabs disabled.
                tabControl1.Enabled = true;
                lf.Close();
                this.Cursor = Cursors.Default;
            }
            catch (Exception e1)
            {
                tabControl1.Enabled = true;
                lf.Close();
                this.Cursor = Cursors.Default;
                ShowErrorMsg(e1);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 设置控件可用性及内容
        /// </summary>
        private void SetDelBtnState()
        {

            // Both buttons are enabled as soon as any one slot is checked, and disabled when none
            // is.
            btnClear.Enabled = false;
            btnImageSaveAs.Enabled = false;
            for (int i = 0; i < 6; i++)
            {
                if (CheckBoxs[i].Checked)
                {

                    btnClear.Enabled = true;
                    btnImageSaveAs.Enabled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 表格的右键弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEstateName_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the clicked row and makes it current, then attaches
            // contextMenuStrip1. Any other button detaches the menu, so it appears only after a
            // right click on a row.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (dgvEstateName.Rows.Count == 0)
                {
                    return;
                }
                dgvEstateName.Rows[e.RowIndex].Selected = true;
                dgvEstateName.CurrentCell = dgvEstateName[0, e.RowIndex];
                dgvEstateName.ContextMenuStrip = this.contextMenuStrip1;
            }
            else
            {
                dgvEstateName.ContextMenuStrip = null;
            }

        }

        /// <summary>
        /// Hides the estate-name grid when this box gains focus.
        /// </summary>
        private void txtOwnerTel_Enter(object sender, EventArgs e)
        {
            ///隐藏姓名表格
            dgvEstateName.Visible = false;
        }

        /// <summary>
        /// 选择图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Images need an estate name, which is also part of the caption passed to
                // ChangeImage. Without it the user is sent back to the property tab.
                if (txtEstateName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请先选择好此房源所在的小区/楼盘后再添加图片!"
                                   , "清除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabControl1.SelectedTab = tabProperty;
                    txtEstateName.Focus();
                    return;
                }

                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string[] Fa = openFileDialog1.FileNames;

                // An empty selection returns before any slot is touched.
                if (Fa == null || Fa.Length == 0)
                {
                    return;
                }

                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;

                // Converted copies go to a TempImage folder under the user's Personal folder,
                // which is created if missing. Those copies are what the slots display and what
                // SaveImage later hands over.
                string TempPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZennoDorSoft\\TempImage";
                if (!Directory.Exists(TempPath))
                {
                    Directory.CreateDirectory(TempPath);
                }
                string ErrImage = string.Empty;
                int j = 0;
                // Files fill free slots in order, and j walks the file list. Example: with slots 0
                // and 2 taken and three files chosen, the files go to slots 1, 3 and 4. Files
                // beyond the free slots are ignored.
                for (int i = 0; i < 6; i++)
                {
                    if (j > Fa.Length - 1)
                    {
                        break;
                    }

                    Application.DoEvents();
                    // A slot counts as free only when its Tag is null or empty. Occupied slots
                    // keep their picture.
                    if (PictureBoxs[i].Tag == null || PictureBoxs[i].Tag.ToString() == "")
                    {
                        this.Cursor = Cursors.WaitCursor;
                        string FileName = Path.GetFileName(Fa[j]);
                        // A fresh GUID in the name keeps two files with the same name from
                        // overwriting each other in the temp folder.
                        string NName = TempPath + "\\" + Guid.NewGuid() + "_" + FileName;
                        File.Delete(NName);// 图片
                        // The stored relative path is built from city, district and user name plus
                        // a timestamp with ten-thousandths of a second and the slot index. Example
                        // ending: "…_HHmmss_ffff-3.jpg" for slot 3.
                        NewIMG[i] = "\\Images\\室内图片\\个人出租\\"
                                    + CurrentSysInfo.CityName + "\\"
                                    + CurrentSysInfo.DistrictName + "\\"
                                    + CurrentUserInfo.UserName + "\\"
                                    + DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + "-" + i.ToString()
                                    + ".jpg";
                        PictureBoxs[i].Enabled = true;
                        //图片类型
                        ComboBoxs[i].Enabled = true;
                        ComboBoxs[i].Text = "";
                        CheckBoxs[i].Enabled = true;
                        ImageChange[i] = true;

                        try
                        {
                            // The source file, the temp target, 600 and 600, and a caption of
                            // estate name, user name and "提供" go to ChangeImage. Only if it
                            // succeeds does the slot point at the temp file.
                            ChangeImage(Fa[j].ToString(), NName, 600, 600, this.txtEstateName.Text + " " + CurrentUserInfo.UserName + " 提供");
                            this.picImage.Visible = true;
                            PictureBoxs[i].ImageLocation = NName;
                            PictureBoxs[i].Tag = NName;
                        }
                        catch (Exception)
                        {
                            // A file that fails is listed by name and its slot is returned to the
                            // empty state. The loop then goes on with the next file and the next
                            // free slot.
                            ErrImage = ErrImage + FileName + "  ";
                            NewIMG[i] = string.Empty;
                            ComboBoxs[i].Enabled = false;
                            ComboBoxs[i].Text = "";
                            CheckBoxs[i].Enabled = false;
                            CheckBoxs[i].Checked = false;
                            PictureBoxs[i].ImageLocation = string.Empty;
                            PictureBoxs[i].Image = Properties.Resources.NoImage1;
                            PictureBoxs[i].Tag = "";
                            PictureBoxs[i].ImageLocation = string.Empty;
                        }

                        j = j + 1;
                    }
                }
                // Marks the form changed even when every file failed. In that case no slot is
                // flagged with a path, so Save stores nothing for them.
                this.DataIsChange = true;
                this.btnSave.Enabled = true;
                SetDelBtnState();
                this.Cursor = Cursors.Default;
                if (ErrImage != string.Empty)
                {
                    MessageBox.Show("下列图片无法载入：" + ErrImage, "载入图片", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                // Failures outside the per-file handler reset only pictureBox1 before the error is
                // shown.
                pictureBox1.ImageLocation = string.Empty;
                pictureBox1.Image = Properties.Resources.NoImage1;
                pictureBox1.Tag = "";
                ShowErrorMsg(e1);
                return;
            }

        }

        /// <summary>
        /// 显示最大化界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMaxImage0_Click(object sender, EventArgs e)
        {
            // The current slot is the one with a Fixed3D border, which the MouseMove handlers set
            // on the slot under the mouse. With none marked, slot 0 is marked and shown.
            int i = -1;
            for (int j = 0; j < 6; j++)
            {
                if (PictureBoxs[j].BorderStyle == BorderStyle.Fixed3D)
                {
                    i = j;
                    break;
                }
            }
            if (i == -1)
            {
                i = 0;
                PictureBoxs[0].BorderStyle = BorderStyle.Fixed3D;
            }
            ShowImageForm(i);
        }

        /// <summary>
        /// 设置所有控件图片是否被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelAll1_CheckedChanged(object sender, EventArgs e)
        {
            // Only slots with a non-empty Tag follow the select-all box, so empty placeholders
            // stay unchecked.
            for (int i = 0; i < 6; i++)
            {

                if (PictureBoxs[i].Tag != null && PictureBoxs[i].Tag.ToString() != string.Empty)
                {
                    CheckBoxs[i].Checked = chkSelAll1.Checked;
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is cleared unless at least one slot is checked. The user is told to
                // select first.
                bool IsHave = false;

                for (int k = 0; k < 6; k++)
                {
                    if (CheckBoxs[k].Checked == true)
                    {
                        IsHave = true;
                        break;
                    }
                }
                if (IsHave == false)
                {

                    MessageBox.Show("请选择要清除的图片!"
                               , "清除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Each checked slot returns to the empty state, and its new path is set to "" with
                // the flag raised. On save, a slot with an old path becomes a deletion. A slot
                // that was only added in this session ends with both paths empty and is dropped by
                // GetImageChangeCount.
                for (int j = 0; j < 6; j++)
                {
                    if (CheckBoxs[j].Checked == true)
                    {
                        PictureBoxs[j].Image = Properties.Resources.NoImage1;
                        PictureBoxs[j].ImageLocation = string.Empty;
                        PictureBoxs[j].Tag = "";

                        CheckBoxs[j].Checked = false;
                        CheckBoxs[j].Enabled = false;
                        ComboBoxs[j].SelectedIndex = 0;
                        ComboBoxs[j].Enabled = false;
                        ImageChange[j] = true;
                        NewIMG[j] = string.Empty;
                        DataIsChange = true;
                        this.btnSave.Enabled = true;
                    }

                }

                // The image shortcut stays visible only while some slot still has an
                // ImageLocation.
                this.picImage.Visible = false;
                //清除多余图片
                for (int i = 0; i < 6; i++)
                {

                    if (PictureBoxs[i].ImageLocation != string.Empty)
                    {
                        this.picImage.Visible = true;
                        break;
                    }
                }
                SetDelBtnState();
                // Select-all is unchecked because no cleared slot is checked any more.
                chkSelAll1.Checked = false;
            }
            catch (Exception e1)
            {

                ShowErrorMsg(e1);
            }
        }

        private void btnImageSaveAs_Click(object sender, EventArgs e)
        {

            try
            {
                // Requires at least one checked slot before the folder dialog opens.
                bool IsHave = false;
                for (int k = 0; k < 6; k++)
                {
                    if (CheckBoxs[k].Checked == true)
                    {
                        IsHave = true;
                        break;
                    }
                }
                if (IsHave == false)
                {
                    MessageBox.Show("请选择要另存为的室内图片!"
                              , "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    string Path = folderBrowserDialog1.SelectedPath;
                    if (Directory.Exists(Path))
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            if (CheckBoxs[i].Checked)
                            {
                                // Name example: estate "A苑", slot 0 titled "卧室" gives
                                // "室内图片__A苑_卧室_0.jpg". An untitled slot gets today's date plus the
                                // index. The index here is zero-based.
                                string NewFile = Path + "\\室内图片__" + this.txtEstateName.Text + "_" + (ComboBoxs[i].Text.Trim() == "" ? DateTime.Now.ToString("yyyy_MM_dd") + "_" + i.ToString() : ComboBoxs[i].Text.Trim() + "_" + i.ToString()) + ".jpg";
                                // The file is copied from the slot's ImageLocation, and an
                                // existing file of the same name is overwritten.
                                File.Copy(PictureBoxs[i].ImageLocation, NewFile, true);
                            }
                        }
                    }
                    MessageBox.Show("另存室内图片完成!"
                              , "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(e1);
            }

        }

        private void ShowImageForm(int CurrIndex)
        {
            // Hands the slot arrays and the change flag to fmImage and reads them back after the
            // dialog closes. Arrays are references, so edits made in place are already visible
            // here. The read-back also picks up arrays fmImage replaced, and the bool copy of
            // DataIsChange.
            this.Cursor = Cursors.WaitCursor;
            fmImage f = new fmImage();
            f.currIndex = CurrIndex;
            f.OldIMG = this.OldIMG;
            f.NewIMG = this.NewIMG;
            f.PictureBoxs = this.PictureBoxs;
            f.ComboBoxs = this.ComboBoxs;
            f.ImageChange = this.ImageChange;
            f.DataIsChange = this.DataIsChange;
            f.EstateName = this.txtEstateName.Text;
            f.ShowDialog();
            OldIMG = f.OldIMG;
            NewIMG = f.NewIMG;
            PictureBoxs = f.PictureBoxs;
            ComboBoxs = f.ComboBoxs;
            ImageChange = f.ImageChange;
            DataIsChange = f.DataIsChange;
            f.Dispose();
            this.Cursor = Cursors.Default;
        }

        private void cmbTitle1_TextChanged(object sender, EventArgs e)
        {
            // One handler serves all six title combos. Before the images are loaded it does
            // nothing, so titles set during loading do not count as edits.
            if (IsLoadImage)
            {
                for (int i = 0; i < ComboBoxs.Length; i++)
                {
                    // The slot is found by matching the focused control's name. Only a combo the
                    // user is typing in gets its slot flagged, not text set from code while
                    // another control has focus.
                    if (ComboBoxs[i].Name == this.ActiveControl.Name)
                    {
                        ImageChange[i] = true;
                    }
                }
                DataIsChange = true;
                this.btnSave.Enabled = true;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Every slot check box recomputes the button state the same way; checkBox2 to
            // checkBox6 below repeat this.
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

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Marks the slot under the mouse with a Fixed3D border and gives all the others
            // FixedSingle. At most one slot is marked afterwards. The maximize button, the context
            // menu and its Save As and Clear items read this border to find the current slot. The
            // five handlers below do the same for their own index.
            for (int i = 0; i < 6; i++)
            {
                if (i != 0)
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
            }
            pictureBox1.BorderStyle = BorderStyle.Fixed3D;
        }

        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 1)
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
            }
            pictureBox2.BorderStyle = BorderStyle.Fixed3D;
        }

        private void pictureBox3_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 2)
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
            }
            pictureBox3.BorderStyle = BorderStyle.Fixed3D;
        }

        private void pictureBox4_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 3)
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
            }
            pictureBox4.BorderStyle = BorderStyle.Fixed3D;
        }

        private void pictureBox5_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 4)
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
            }
            pictureBox5.BorderStyle = BorderStyle.Fixed3D;
        }

        private void pictureBox6_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i != 5)
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
            }
            pictureBox6.BorderStyle = BorderStyle.Fixed3D;
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a picture opens the viewer on that slot. Each handler below passes
            // its own zero-based index.
            ShowImageForm(0);
        }

        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(1);
        }

        private void pictureBox3_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(2);
        }

        private void pictureBox4_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(3);
        }

        private void pictureBox5_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(4);
        }

        private void pictureBox6_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(5);
        }

        private void pictureBox13_DoubleClick(object sender, EventArgs e)
        {

        }

        private void txtRemark_TextChanged_1(object sender, EventArgs e)
        {
            // This handler is the one wired to txtRemark in the designer. Besides marking the
            // change, it calls ChangeControlIme on the box.
            DataIsChange = true;
            this.btnSave.Enabled = true;

            ChangeControlIme(sender);
        }

        private void txtRemark_Enter(object sender, EventArgs e)
        {
            // Entering the remark hides the estate grid and calls ChangeControlIme, like the text
            // handler above.
            dgvEstateName.Visible = false;
            ChangeControlIme(sender);
        }

        private void cmbPropertyFurniture_SelectedIndexChanged_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 介绍标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOccupyRemark_TextChanged(object sender, EventArgs e)
        {
            // The intro title is required by CheckBlank. Typing here marks the form changed and
            // calls ChangeControlIme.
            DataIsChange = true;
            this.btnSave.Enabled = true;

            ChangeControlIme(sender);
        }

        /// <summary>
        /// 楼层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRoomFloor_AfterSelector(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 电器配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbdgvRoomAppliances_AfterSelector(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 家具配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbdgvRoomFurniture_AfterSelector(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 入住时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtCheckInDate_MouseDown(object sender, MouseEventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 离开时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtCheckOutDate_MouseDown(object sender, MouseEventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void chkCutRoom_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 带阳台选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBalcony_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbRoomName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtRoomSquare_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtRentPrice_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 朝向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRoomDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }


        /// <summary>
        /// 楼层，当用普通文本输入再用例表选择后，部分T没有被覆盖这样取数据有误，改为TEXTBOX 而不用COMBOX
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRoomFloor_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 面积
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSquare_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtRoomSquare_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The area box is read-only on this form, so the filter below applies only if that
            // flag is turned off.
            if (txtRoomSquare.ReadOnly)
            {
                return;
            }
            // Dot and backspace always pass. Other keys pass only if they are '0'–'9' or have a
            // code between 65296 and 65305. Anything else is marked handled and dropped, so "a"
            // never reaches the box.
            if (e.KeyChar != '.'
                && e.KeyChar != '\b')
            {
                if (
                    ((e.KeyChar < '0') || (e.KeyChar > '9'))
                    && (e.KeyChar < 65296 || e.KeyChar > 65305))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 电器配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbdgvRoomAppliances_TextChanged(object sender, EventArgs e)
        {

            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 家具配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbdgvRoomFurniture_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void txtUserName1_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
            ChangeControlIme(sender);
        }

        private void cmbCountF_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbCountT_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbCountW_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbCountY_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 入住时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtCheckInDate_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_Click(object sender, EventArgs e)
        {
            // Jumps to the image tab. The tab change then runs the image loading if it has not
            // happened yet.
            tabControl1.SelectedTab = this.tabImages1;
        }

        /// <summary>
        /// 房号可见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRoomNoVisible_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbRoomFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbMoney_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void mSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    // Acts on the first slot that is both marked Fixed3D and has an existing file.
                    // Cancelling the dialog ends without copying. The suggested name numbers slots
                    // from 1, unlike the zero-based names of btnImageSaveAs_Click.
                    if (PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D
                        && File.Exists(PictureBoxs[i].ImageLocation)
                      )
                    {
                        string FileName = "室内图片_"
                             + txtEstateName.Text + "_"
                             + (ComboBoxs[i].Text.Trim() == "" ?
                                     DateTime.Now.ToString("yyyy_MM_dd") + "_" + (i + 1).ToString() :
                                     ComboBoxs[i].Text.Trim() + "_" + (i + 1).ToString()
                             ) + ".jpg";
                        saveFileDialog1.FileName = FileName;
                        // Only one file is saved per menu use: the loop ends after the first
                        // matching slot, whether the user saved or cancelled.
                        if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }
                        File.Copy(PictureBoxs[i].ImageLocation, saveFileDialog1.FileName, true);
                        MessageBox.Show("另存室内图片完成!"
                                  , "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }

                }

            }
            catch (Exception e1)
            {
                ShowErrorMsg(e1);
            }
        }

        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                //查有无相应照片资源
                for (int i = 0; i < 6; i++)
                {
                    // The items are configured from the marked slot. If its file exists, Add is
                    // hidden and Show, Save As and Clear are enabled; otherwise the reverse. With
                    // no slot marked, the items keep their previous state.
                    if (PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D)
                    {
                        bool f = File.Exists(PictureBoxs[i].ImageLocation);
                        mAddImage.Visible = !f;
                        mShowImage.Enabled = f;
                        mSaveAs.Enabled = f;
                        mClearImage.Enabled = f;
                        break;
                    }
                }
            }
            catch (Exception e1)
            {
                ShowErrorMsg(e1);
            }
        }

        private void mClearImage_Click(object sender, EventArgs e)
        {
            try
            {
                for (int j = 0; j < 6; j++)
                {
                    // Clears only the slot marked Fixed3D, without needing its check box. The slot
                    // becomes an empty, flagged entry as in btnClear_Click.
                    if (PictureBoxs[j].BorderStyle == BorderStyle.Fixed3D)
                    {
                        PictureBoxs[j].Image = Properties.Resources.NoImage1;
                        PictureBoxs[j].ImageLocation = string.Empty;
                        PictureBoxs[j].Tag = "";

                        CheckBoxs[j].Checked = false;
                        CheckBoxs[j].Enabled = false;
                        ComboBoxs[j].SelectedIndex = 0;
                        ComboBoxs[j].Enabled = false;
                        ImageChange[j] = true;
                        NewIMG[j] = string.Empty;
                        DataIsChange = true;
                        this.btnSave.Enabled = true;
                    }

                }

                // After clearing, the image shortcut stays visible only if another slot still has
                // an ImageLocation.
                this.picImage.Visible = false;
                //清除多余图片
                for (int i = 0; i < 6; i++)
                {
                    if (PictureBoxs[i].ImageLocation != string.Empty)
                    {
                        this.picImage.Visible = true;
                        break;
                    }
                }
                SetDelBtnState();
            }
            catch (Exception e1)
            {
                ShowErrorMsg(e1);
            }
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void dtCollectRents_S_MouseDown(object sender, MouseEventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void dtCollectRents_E_MouseDown(object sender, MouseEventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void dtCollectRents_S_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            this.btnSave.Enabled = true;
        }

        private void cmbdgvRoomAppliances_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
