/*
 * A WinForms dialog for adding, editing or viewing one rental listing and one room within it, with
 * six image slots and two occupant records. InitComboData fills the lookup combos from dictionary
 * queries, and SetDefaultValue then resets the image slots through InitControl and branches on
 * OperateType and FY. Adding with FY true starts from fixed defaults; the other modes load the
 * listing row by PropertyID and the room row by PropertyID plus RoomID. A room row that exists is
 * loaded for editing; otherwise room defaults are applied. FY false locks the listing group, and
 * the detail mode locks the whole property tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace BrivaTor.Forms
{
	public partial class fmHZFangYuanEditData : BrivaTor.Forms.fmBaseForm
	{
		private System.ComponentModel.IContainer components;
		private System.Data.DataTable dtEstateName;
		
		/// <summary>
		/// Read by SetDefaultValue: true together with the 新增 mode takes the fixed-defaults branch,
		/// and false loads the stored listing and makes every control in gbFY read-only.
		/// </summary>
		public bool FY;
		private int CurrentIndex = 0;
        private bool bolPreess = false;
        private bool DataIsChange = false;
        public bool Updateed = false;
        public bool UpdateedEstateName = false;
        /// <summary>
        /// Set in SetDefaultValue from the room's NetShared column, where "TRUE" or "1" in any
        /// letter case counts as true.
        /// </summary>
        public bool blnNetShare = false;
        /// <summary>
        /// When this is null, SetDefaultValue hides btnPreview and btnNext in the load branch.
        /// </summary>
        public System.Windows.Forms.DataGridView dgv;
        private bool IsLoadImage = false;
        /// <summary>
        /// In the 新增 mode a non-null row makes SetDefaultValue mark the data as changed and enable
        /// Save at once; in every other case Save starts disabled.
        /// </summary>
        public DataRow FromNetData = null;
        public int FollowCount = 0;
        public DataTable dtFollow;

        private TabControl tabControl1;
        private TabPage tabProperty;
        private TextBox txtRentPrice;
        private Label label27;
        private Label label23;
        private TextBox txtSquare;
        private Label label21;
        private Label label22;
        private Label label20;
        private Label label6;
        private TextBox txtFloorAll;
        private Label label17;
        private TextBox txtFloor;
        private Label label4;
        private TextBox txtRoomNo;
        private Label label2;
        private Label label1;
        private TextBox txtAddress;
        private Label label7;
        private Label label5;
        private Label labelNumber;
        private Label label34;
        private Label label37;
        private TextBox txtCompleteYear;
        private Label label24;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label35;
        private Button btnCancel;
        private Button btnSave;
        private ComboBox cmbDistrictName;
        private ComboBox cmbArea;
        private DataGridView dgvEstateName;
        private TextBox txtEstateName;
        private ComboBox cmbCountF;
        private ComboBox cmbCountY;
        private ComboBox cmbCountW;
        private ComboBox cmbCountT;
        private ComboBox cmbPropertyDirection;
        private ComboBox cmbPropertyType;
        private ComboBox cmbPropertyBuy;
        private ComboBox cmbPropertyDecoration;
        private Label label33;
        private ToolTip ttTip;
        private ErrorProvider errProvider;
        private Button btnPreview;
        private ImageList imageList;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mDelete;
        private ToolStripMenuItem mSelect;
        private ToolStripSeparator toolStripMenuItem2;
        private DataGridViewTextBoxColumn ListEstateName;
        private DataGridViewTextBoxColumn CompleteYear;
        private DataGridViewTextBoxColumn PropertyUsage;
        private DataGridViewTextBoxColumn PropertyType;
        private DataGridViewTextBoxColumn EstateID1;
        private ToolStripMenuItem mAdd;
        private ToolStripMenuItem mEdit;
        
        private ComboBoxDataGridView cmbRoomFloor;
        private CheckBox chkDuWeiFlag;
        private TabPage tabImages1;
        private Button btnMaxImage0;
        private CheckBox chkSelAll1;
        private Button btnImageSaveAs;
        private Button btnClear;
        private Button btnSelect;
        private CheckBox checkBox6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private ComboBox cmbTitle5;
        private PictureBox pictureBox6;
        private ComboBox cmbTitle6;
        private PictureBox pictureBox5;
        private ComboBox cmbTitle4;
        private PictureBox pictureBox4;
        private ComboBox cmbTitle2;
        private PictureBox pictureBox3;
        private ComboBox cmbTitle3;
        private PictureBox pictureBox2;
        private ComboBox cmbTitle1;
        private PictureBox pictureBox1;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private Button btnNext;
        private Label label18;
        private Label label19;
        private TextBox txtRemark;
        private PictureBox picEstateName;
        private GroupBox gbFY;
        private Label label16;
        private ComboBox cmbRoomName;
        private Label label8;
        private TextBox txtRoomSquare;
        private Label label3;
        private CheckBox chkCutRoom;
        private Label label11;
        private Label label12;
        private ComboBox cmbRoomDirection;
        private Label label13;
        private GroupBox gbDJ;
        private PictureBox picImage;
        private DateTimePicker dtCheckOutDate;
        private Label label14;
        private ComboBox cmbPropertyOccupy;
        private Label label25;
        private DateTimePicker dtCheckInDate;
        private Label label10;
        private ComboBoxDataGridView cmbdgvRoomFurniture;
        private ComboBoxDataGridView cmbdgvRoomAppliances;
        private CheckBox chkBalcony;
        private TabPage tabUser;
        private GroupBox groupBox1;
        private TextBox txtUserJiYe1;
        private Label label28;
        private TextBox txtUserName1;
        private Label label26;
        private Label label30;
        private TextBox txtUserTel1;
        private Label label29;
        private Label label31;
        private ComboBox cmbSex1;
        private TextBox txtUserID1;
        private GroupBox groupBox3;
        private TextBox txtUserID2;
        private Label label32;
        private ComboBox cmbSex2;
        private Label label36;
        private TextBox txtUserTel2;
        private Label label38;
        private TextBox txtUserJiYe2;
        private Label label42;
        private TextBox txtUserName2;
        private Label label43;
        private GroupBox groupBox4;
        private TextBox txtUserRemark;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 看大图ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem 图片另存为ToolStripMenuItem;
        private Label label44;
        private ComboBox cmbType;
        private ComboBox cmbMoney;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem mAddImage;
        private ToolStripMenuItem mShowImage;
        private ToolStripMenuItem mSaveAs;
        private ToolStripMenuItem mClearImage;
        private ToolStripSeparator toolStripSeparator1;
        private SaveFileDialog saveFileDialog1;
        private DateTimePicker dtCollectRents_S;
        private Label label15;
        private DateTimePicker dtCollectRents_E;
        private Label label45;
        
        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void InitDataGridViewEstateName()
        {
            // With automatic columns off, the grid shows only its explicitly declared columns,
            // such as ListEstateName and CompleteYear, whatever fields the bound table carries.
            dgvEstateName.AutoGenerateColumns = false;
            dgvEstateName.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // Maps the six picture, checkbox and title-combo triples into parallel arrays so that
            // later code can treat slot i uniformly, for example in the reset loop below.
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

            // The room-name list is rebuilt on every call because SetDefaultValue later removes
            // names already used by the listing. Refilling here restores the full set of presets
            // before that removal runs again.
            cmbRoomName.Items.Clear();
            cmbRoomName.Items.Add("房间A");
            cmbRoomName.Items.Add("房间B");
            cmbRoomName.Items.Add("房间C");
            cmbRoomName.Items.Add("房间D");
            cmbRoomName.Items.Add("房间E");
            cmbRoomName.Items.Add("房间F");
            cmbRoomName.Items.Add("房间G");
            cmbRoomName.Items.Add("房间H");
            cmbRoomName.Items.Add("房间I");
            cmbRoomName.Items.Add("房间J");
            cmbRoomName.Items.Add("房间K");
            cmbRoomName.Items.Add("房间L");
            cmbRoomName.Items.Add("一室户");
            cmbRoomName.Items.Add("二室");
            cmbRoomName.Items.Add("三室");
            cmbRoomName.Items.Add("四室");
            cmbRoomName.Items.Add("五室");

            cmbMoney.Items.Clear();
            cmbMoney.Items.Add("元/月");
            cmbMoney.Items.Add("元/天");

            cmbSex1.Items.Clear();
            // The blank first entry lets SelectedIndex 0 stand for no value given, so the occupant
            // sex can stay unset.
            cmbSex1.Items.Add("");
            cmbSex1.Items.Add("男");
            cmbSex1.Items.Add("女");

            cmbSex2.Items.Clear();
            cmbSex2.Items.Add("");
            cmbSex2.Items.Add("男");
            cmbSex2.Items.Add("女");

            cmbType.Items.Clear();
            cmbType.Items.Add("合租");
            cmbType.Items.Add("全租");
            cmbType.Items.Add("短租");

            // Each of the six image-title combos gets the same caption list with a blank entry at
            // index 0, which the reset loop below selects.
            for (int i = 0; i < 6; i++)
            {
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

            // Returns every slot to its empty state: no old or new image path, no change flag, no
            // image ID, the placeholder picture and an empty Tag. Each checkbox and title combo is
            // also disabled, so a slot begins unusable after every reset.
            for(int i=0;i<6;i++)
            {
                OldIMG[i] = string.Empty;
                NewIMG[i] = string.Empty;
                ImageChange[i] = false;
                ImageID[i] = string.Empty;
                CheckBoxs[i].Checked = false;
                ComboBoxs[i].Text = string.Empty;
                PictureBoxs[i].ImageLocation = string.Empty;
                PictureBoxs[i].Image = BrivaTor.Properties.Resources.NoImage1;
                PictureBoxs[i].Tag = "";
                CheckBoxs[i].Checked = false;
                CheckBoxs[i].Enabled = false;
                // Index 0 is the blank caption added above, so the title shows nothing until a
                // caption is picked.
                ComboBoxs[i].SelectedIndex = 0;
                ComboBoxs[i].Enabled = false;
            }
        }

        /// <summary>
        /// 根据调用类型设置控件初值及enable
        /// </summary>
        private void SetDefaultValue()
        {
            //读取信息
            InitControl();
            // InitControl runs first so the room-name list and image slots are fresh before any
            // branch selects or removes entries. Clearing errProvider drops validation marks left
            // from a previous load.
            errProvider.Clear();

            //新增信息操作
            if (OperateType == "新增" && FY == true)
            {
                // Fixed-defaults branch: nothing is read from the database, and values come from
                // the system and user settings and from preset list positions.
                this.Text = "房源信息-[新增]";
                this.gbFY.Text = "房源基本情况-[新增]";
                this.gbDJ.Text = "房间情况-[新增]";
                cmbDistrictName.Text = CurrentSysInfo.DistrictName;
                // SetCmbItem is only called when the area list has items, so an empty area list
                // leaves the combo untouched.
                if (cmbArea.Items.Count > 0)
                {
                    SetCmbItem(cmbArea, CurrentUserInfo.AreaName);
                }
                
                // InitComboData fills cmbCountF with "1".."8" and the other three count combos
                // with "0".."8". Index 1 therefore selects "2" for cmbCountF and "1" for
                // cmbCountT, cmbCountW and cmbCountY. These indexes only succeed once
                // InitComboData has filled the lists.
                cmbCountF.SelectedIndex = 1;
                cmbCountT.SelectedIndex = 1;
                cmbCountW.SelectedIndex = 1;
                cmbCountY.SelectedIndex = 1;
                cmbPropertyDirection.SelectedIndex = 0;
                cmbPropertyDecoration.SelectedIndex = 0;
                cmbPropertyType.SelectedIndex = 0;
                cmbRoomFloor.ItemText = "";
                cmbRoomFloor.ItemValue = "";
                cmbPropertyBuy.SelectedIndex = 0;
                cmbdgvRoomAppliances.ItemText = "";
                cmbdgvRoomAppliances.ItemValue = "";
                cmbdgvRoomFurniture.ItemText = "";
                cmbdgvRoomFurniture.ItemValue = "";

                // The pickers receive sensible starting values: check-in today, check-out one year
                // later, rent collection from today to three months later. The pickers are then
                // unchecked, so these values appear only if the user ticks them.
                this.dtCheckInDate.Value = DateTime.Now;
                this.dtCheckOutDate.Value = DateTime.Now.AddYears(1);
                this.dtCollectRents_S.Value = DateTime.Now;
                this.dtCollectRents_E.Value = DateTime.Now.AddMonths(3);

                dtCollectRents_S.Checked = false;
                dtCollectRents_E.Checked = false;
                cmbRoomFloor.Enabled = true;
                // The floor-condition multi-select combo starts with three utility items preset as
                // both its text and its value.
                cmbRoomFloor.ItemText = "水,电,煤气";
                cmbRoomFloor.ItemValue = "水,电,煤气";
                
                this.dtCheckInDate.Checked = false;
                this.dtCheckOutDate.Checked = false;
                btnPreview.Visible = false;
                btnNext.Visible = false;
                this.picImage.Visible = false;

                cmbType.SelectedIndex = 0;
                this.cmbRoomName.SelectedIndex = 0;
                this.cmbMoney.SelectedIndex = 0;
                // Index 1 of cmbPropertyOccupy is "空房", the second entry InitComboData adds after
                // the blank one.
                this.cmbPropertyOccupy.SelectedIndex = 1;
                // The final default for the payment method is the fourth dictionary entry, so the
                // PropertyBuy dictionary must hold at least four items or this assignment throws.
                this.cmbPropertyBuy.SelectedIndex = 3;
                cmbType.SelectedIndex = 0;
            }
                //修改信息、详细信息、网络共享
            else if (OperateType == "修改" || OperateType == "详细" || (OperateType == "新增" && FY == false))
            {
                // Load branch, covering edit, detail view, and adding a room to an existing
                // listing (新增 with FY false). The group titles carry the current mode name.
                gbFY.Text = "房源基本情况-[" + OperateType + "]";
                gbDJ.Text = "房间情况-[" + OperateType + "]";

                // PropertyID passes through SqlText, so any embedded single quote is doubled
                // before it is concatenated into the query text.
                string sql = " SELECT *";
                sql += " FROM";
                sql += "      业主挂牌房源表 AS TB1";
                sql += "  WHERE TB1.PropertyID = '" + SqlText(PropertyID) + "'";

                DataTable dt = da.GetData(sql);

                // Rows[0] is read with no count check, so this branch requires a listing row for
                // PropertyID to exist.
                cmbDistrictName.Text = dt.Rows[0]["DistrictName"].ToString().Trim();
                if (cmbArea.Items.Count > 0)
                {
                    SetCmbItem(cmbArea, dt.Rows[0]["AreaName"].ToString().Trim());
                }
                cmbCountF.Text = dt.Rows[0]["CountF"].ToString().Trim();
                cmbCountT.Text = dt.Rows[0]["CountT"].ToString().Trim();
                cmbCountW.Text = dt.Rows[0]["CountW"].ToString().Trim();
                cmbCountY.Text = dt.Rows[0]["CountY"].ToString().Trim();
                cmbPropertyDirection.Text = dt.Rows[0]["PropertyDirection"].ToString().Trim();
                cmbPropertyType.Text = dt.Rows[0]["PropertyType"].ToString().Trim();                
                cmbPropertyDecoration.Text = dt.Rows[0]["PropertyDecoration"].ToString().Trim();
                txtEstateName.Text = dt.Rows[0]["EstateName"].ToString().Trim();
                EstateID = dt.Rows[0]["EstateID"].ToString().Trim();
                txtAddress.Text = dt.Rows[0]["Address"].ToString().Trim();
                txtRoomNo.Text = dt.Rows[0]["RoomNo"].ToString().Trim();
                txtFloor.Text = dt.Rows[0]["Floor"].ToString().Trim();
                txtFloorAll.Text = dt.Rows[0]["FloorAll"].ToString().Trim();
                txtCompleteYear.Text = dt.Rows[0]["CompleteYear"].ToString().Trim();
                // Prefixing "0" means an empty Square column reaches GetShowNumeric as "0" instead
                // of an empty string; for example "" becomes "0" and "85" becomes "085".
                txtSquare.Text = GetShowNumeric("0" + dt.Rows[0]["Square"].ToString().Trim()).ToString();              
                // The caption joins estate name, address and room number, then adds 室. Estate "X",
                // address "Y Rd 5" and room "301" give "房源信息-【XY Rd 5301室】".
                this.Text = "房源信息-【" + txtEstateName.Text + txtAddress.Text + txtRoomNo.Text + "室】";

                // When a room is being added under an existing listing, names already used by
                // non-deleted rooms of that listing are removed from cmbRoomName. If rooms "房间A"
                // and "房间B" exist, the list then starts at "房间C" and that name is selected.
                if (OperateType == "新增" && FY == false)
                {
                    sql = " SELECT RoomName";
                    sql += " FROM";
                    sql += "      业主挂牌单间表 AS TB1";
                    sql += "  WHERE TB1.PropertyID = '" + SqlText(PropertyID) + "' and FlagDeleted = 0";

                    dt = da.GetData(sql);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow r in dt.Rows)
                        {
                            if (cmbRoomName.Items.Contains(r[0].ToString()))
                            {
                                cmbRoomName.Items.Remove(r[0].ToString());                                
                            }
                        }
                    }
                    // The count check keeps SelectedIndex = 0 from throwing when every preset name
                    // is already taken.
                    if (cmbRoomName.Items.Count > 0)
                    {
                        cmbRoomName.SelectedIndex = 0;
                    }
                    this.cmbMoney.SelectedIndex = 0;
                    this.cmbPropertyOccupy.SelectedIndex = 1;
                    cmbType.SelectedIndex = 0;
                }

                // Loads the room row together with a FollowCount column. The subquery counts the
                // non-deleted rows in the message table whose PropertyID equals this room's
                // RoomID.
                sql = " SELECT TB1.*,";
                sql += "       ( SELECT";
                sql += "            COUNT(* )";
                sql += "          FROM 业主挂牌留言板";
                sql += "          WHERE 业主挂牌留言板.PropertyID = TB1.RoomID and 业主挂牌留言板.FlagDeleted=false";
                sql += "        ) AS FollowCount ";
                sql += " FROM";
                sql += "      业主挂牌单间表 AS TB1";
                sql += "  WHERE TB1.PropertyID = '" + SqlText(PropertyID) + "'";
                sql += "  AND TB1.RoomID = '" + SqlText(RoomID) + "'";

                dt = da.GetData(sql);

                // A matching row means an existing room is being edited, and its fields are copied
                // into the controls. No row means a new room, and the else part applies the room
                // defaults.
                if (dt.Rows.Count > 0)
	            {
                    this.Text = this.Text + " 房间修改";                     
                    this.gbDJ.Text = "房间情况-[修改]";

                    if (dt.Rows[0]["ImageCount"].ToString().Trim() != "0")
                    {
                        this.picImage.Visible = true;
                    }

                    // The grid-backed combos receive the stored string as both text and value.
                    // This matches getGridCmbSQL, where Name and ID are the same trimmed
                    // ItemValue.
                    cmbRoomFloor.ItemText = dt.Rows[0]["RoomFloor"].ToString().Trim();
                    cmbRoomFloor.ItemValue = dt.Rows[0]["RoomFloor"].ToString().Trim();

                    cmbPropertyBuy.Text = dt.Rows[0]["PropertyBuy"].ToString().Trim();

                    cmbdgvRoomAppliances.ItemText = dt.Rows[0]["RoomAppliances"].ToString().Trim();
                    cmbdgvRoomAppliances.ItemValue = dt.Rows[0]["RoomAppliances"].ToString().Trim();
                    cmbdgvRoomFurniture.ItemText = dt.Rows[0]["RoomFurniture"].ToString().Trim();
                    cmbdgvRoomFurniture.ItemValue = dt.Rows[0]["RoomFurniture"].ToString().Trim();
                    // Flags are read as text so that both boolean "True" and numeric 1 columns map
                    // to true. Any other text, including an empty value, gives false.
                    blnNetShare = (dt.Rows[0]["NetShared"].ToString().ToUpper() == "TRUE" || dt.Rows[0]["NetShared"].ToString().ToUpper() == "1");
                    // The "0" prefix again turns an empty area or price into "0" before
                    // formatting.
                    txtRoomSquare.Text = GetShowNumeric("0" + dt.Rows[0]["RoomSquare"].ToString().Trim()).ToString();
                    txtRentPrice.Text = GetShowNumeric("0" + dt.Rows[0]["RentPrice"].ToString().Trim()).ToString();
                    cmbType.Text = dt.Rows[0]["RentType"].ToString().Trim();
                    // A RentUnitPrice that formats to "1" selects index 1, "元/天" (per day). Every
                    // other value, including empty, selects index 0, "元/月" (per month).
                    if(GetShowNumeric("0"+dt.Rows[0]["RentUnitPrice"].ToString().Trim())=="1")
                    {
                        this.cmbMoney.SelectedIndex = 1;
                    }
                    else
                    {
                        this.cmbMoney.SelectedIndex = 0;
                    }
                    this.txtRemark.Text = dt.Rows[0]["Remark"].ToString().Trim();
                    cmbRoomDirection.Text = dt.Rows[0]["RoomDirection"].ToString().Trim();
                    cmbPropertyOccupy.Text = dt.Rows[0]["PropertyOccupy"].ToString().Trim();
                    chkDuWeiFlag.Checked = (dt.Rows[0]["DuWeiFlag"].ToString().ToUpper() == "TRUE" || dt.Rows[0]["DuWeiFlag"].ToString().ToUpper() == "1");
                    chkCutRoom.Checked = (dt.Rows[0]["CutRoom"].ToString().ToUpper() == "TRUE" || dt.Rows[0]["CutRoom"].ToString().ToUpper() == "1");
                    chkBalcony.Checked = (dt.Rows[0]["Balcony"].ToString().ToUpper() == "TRUE" || dt.Rows[0]["Balcony"].ToString().ToUpper() == "1");
         
                    // A stored room name that is not in the list is appended first, because a
                    // custom name outside the preset list would otherwise not be shown.
                    if (cmbRoomName.Items.Contains(dt.Rows[0]["RoomName"].ToString().Trim()))
                    {
                        cmbRoomName.Text = dt.Rows[0]["RoomName"].ToString().Trim();
                    }
                    else
                    {
                        cmbRoomName.Items.Add(dt.Rows[0]["RoomName"].ToString().Trim());
                        cmbRoomName.Text = dt.Rows[0]["RoomName"].ToString().Trim();
                    }
                    // An empty date column leaves the picker unchecked and keeps its current
                    // value. A non-empty value must parse with Convert.ToDateTime, or a
                    // FormatException propagates.
                    if (dt.Rows[0]["CheckInDate"].ToString().Trim() == "")
                    {
                        this.dtCheckInDate.Checked = false;
                    }
                    else
                    {
                        this.dtCheckInDate.Checked = true;
                        this.dtCheckInDate.Value = Convert.ToDateTime(dt.Rows[0]["CheckInDate"].ToString().Trim());
                    }
                    if (dt.Rows[0]["CheckOutDate"].ToString().Trim() == "")
                    {
                        this.dtCheckOutDate.Checked = false;
                    }
                    else
                    {
                        this.dtCheckOutDate.Checked = true;
                        this.dtCheckOutDate.Value = Convert.ToDateTime(dt.Rows[0]["CheckOutDate"].ToString().Trim());
                    }

                    // The end date is handled before the start date because the empty-start case
                    // below reads dtCollectRents_E.Checked. With an end date set, an empty start
                    // keeps its current value instead of being reset to today.
                    if (dt.Rows[0]["CollectRentsEnd"].ToString().Trim() == "")
                    {
                        this.dtCollectRents_E.Value = DateTime.Now.AddMonths(3);
                        this.dtCollectRents_E.Checked = false;
                    }
                    else
                    {
                        this.dtCollectRents_E.Checked = true;
                        this.dtCollectRents_E.Value = Convert.ToDateTime(dt.Rows[0]["CollectRentsEnd"].ToString().Trim());
                    }
                    if (dt.Rows[0]["CollectRentsStart"].ToString().Trim() == "")
                    {
                        if (dtCollectRents_E.Checked == false)
                        {
                            this.dtCollectRents_S.Value = DateTime.Now;
                        }                        
                        this.dtCollectRents_S.Checked = false;
                    }
                    else
                    {
                        this.dtCollectRents_S.Checked = true;
                        this.dtCollectRents_S.Value = Convert.ToDateTime(dt.Rows[0]["CollectRentsStart"].ToString().Trim());
                    }

                    txtUserName1.Text = dt.Rows[0]["UserName1"].ToString().Trim();
                    cmbSex1.Text = dt.Rows[0]["UserSex1"].ToString().Trim();
                    txtUserJiYe1.Text = dt.Rows[0]["UserJiYe1"].ToString().Trim();
                    txtUserTel1.Text = dt.Rows[0]["UserTel1"].ToString().Trim();
                    txtUserID1.Text = dt.Rows[0]["UserID1"].ToString().Trim();
                    txtUserName2.Text = dt.Rows[0]["UserName2"].ToString().Trim();
                    cmbSex2.Text = dt.Rows[0]["UserSex2"].ToString().Trim();
                    txtUserJiYe2.Text = dt.Rows[0]["UserJiYe2"].ToString().Trim();
                    txtUserTel2.Text = dt.Rows[0]["UserTel2"].ToString().Trim();
                    txtUserID2.Text = dt.Rows[0]["UserID2"].ToString().Trim();
                    txtUserRemark.Text = dt.Rows[0]["UserRemark"].ToString().Trim();

                    // This decides the final image-indicator visibility for an existing room: "0"
                    // or empty hides it, and any other count shows it.
                    if (dt.Rows[0]["ImageCount"].ToString().Trim() != "0"
                        && dt.Rows[0]["ImageCount"].ToString().Trim() != "") 
                    {
                        this.picImage.Visible = true;
                    }
                    else
                    {
                        this.picImage.Visible = false;
                    }
                }
	            else
	            {
                    // New room under an existing listing: the same date, utility and list defaults
                    // as the full add path, with the listing fields already loaded above.
                    this.gbDJ.Text = "房间情况-[新增]";
                    this.Text = this.Text + " - 房间新增";
                    this.cmbPropertyBuy.SelectedIndex = 0;
                    cmbdgvRoomAppliances.ItemText = "";
                    cmbdgvRoomAppliances.ItemValue = "";
                    cmbdgvRoomFurniture.ItemText = "";
                    cmbdgvRoomFurniture.ItemValue = "";

                    this.dtCheckInDate.Value = DateTime.Now;
                    this.dtCheckOutDate.Value = DateTime.Now.AddYears(1);
                    this.dtCollectRents_S.Value = DateTime.Now;
                    this.dtCollectRents_E.Value = DateTime.Now.AddMonths(3);

                    cmbRoomFloor.Enabled = true;
                    cmbRoomFloor.ItemText = "水,电,煤气";
                    cmbRoomFloor.ItemValue = "水,电,煤气";

                    this.dtCollectRents_S.Checked = false;
                    this.dtCollectRents_E.Checked = false;
                    this.dtCheckInDate.Checked = false;
                    this.dtCheckOutDate.Checked = false;


                    // The list can be empty if the 新增 path removed every preset name, so the index
                    // is only set when an entry remains.
                    if (cmbRoomName.Items.Count > 0)
                    {
                        cmbRoomName.SelectedIndex = 0;
                    }

                    this.cmbPropertyBuy.SelectedIndex = 3;
                    this.cmbMoney.SelectedIndex = 0;
                    this.cmbPropertyOccupy.SelectedIndex = 1;
                    cmbType.SelectedIndex = 0;

	            }
    
                if (dgv == null)
                {
                    btnPreview.Visible = false;
                    btnNext.Visible = false;
                }

                // In the room-only modes the listing fields stay visible but become read-only
                // through SetControlReadOnly, and focus moves to the room name.
                if (FY == false)
                {
                    gbFY.Text = "房源基本情况";

                    SetControlReadOnly(gbFY.Controls);

                    cmbRoomName.Focus();
                }
                // Detail mode locks the whole property tab, hides Save and relabels Cancel as a
                // close button.
                if (OperateType == "详细")
                {
                    SetControlReadOnly(tabProperty.Controls);

                    btnSave.Visible = false;
                    btnCancel.Text = "关 闭";
                }
            }

            // Apart from an add that carries FromNetData, the form opens unchanged with Save
            // disabled.
            if (OperateType == "新增" && FromNetData != null)
            {
                DataIsChange = true;
                btnSave.Enabled = true;
            }
            else
            {
                DataIsChange = false;
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// 设置combobox的数据源
        /// </summary>
        private void InitComboData()
        {
            // Must run before SetDefaultValue, which sets SelectedIndex on these lists and needs
            // enough items to be present.
            InitComboDistrictName();

            //室

            cmbCountF.Items.Clear();
            cmbCountT.Items.Clear();
            cmbCountW.Items.Clear();
            cmbCountY.Items.Clear();
            // One loop fills all four count combos. cmbCountF skips 0, so it holds "1".."8" (eight
            // items), while T, W and Y hold "0".."8" (nine items).
            for (int i = 0; i <= 8; i++)
            {                
                if (i != 0)
                {
                    cmbCountF.Items.Add(i.ToString());
                }
                cmbCountT.Items.Add(i.ToString());
                cmbCountW.Items.Add(i.ToString());
                cmbCountY.Items.Add(i.ToString());
            }
            
            //方向
            cmbPropertyDirection.Items.Clear();
            // The direction list comes from the PropertyDirection dictionary entries. Its third
            // entry is then overwritten with "双南", which needs at least three dictionary rows, and
            // two combined directions are appended.
            cmbPropertyDirection.Items.AddRange(da.GetComboData(getCmbSQL("PropertyDirection"), 1));
            cmbPropertyDirection.Items[2] = "双南";

            cmbPropertyDirection.Items.Add("2南1北");
            cmbPropertyDirection.Items.Add("3南1北");

            cmbRoomDirection.Items.Clear();
            // A blank first entry lets the room direction be left unset.
            cmbRoomDirection.Items.Add("");
            cmbRoomDirection.Items.Add("南");
            cmbRoomDirection.Items.Add("北");
            cmbRoomDirection.Items.Add("东");
            cmbRoomDirection.Items.Add("西");
            
            //类型
            cmbPropertyType.Items.Clear();
            cmbPropertyType.Items.AddRange(da.GetComboData(getCmbSQL("PropertyType"), 1));

            //装修标准
            cmbPropertyDecoration.Items.Clear();
            cmbPropertyDecoration.Items.AddRange(da.GetComboData(getCmbSQL("PropertyDecoration"), 1));

            //住宅类型
            cmbPropertyType.Items.Clear();
            cmbPropertyType.Items.AddRange(da.GetComboData(getCmbSQL("PropertyType"), 1));
            
            //楼层情况
            cmbRoomFloor.Items.Clear();
            // The multi-select combos take a two-column table (Name, ID) instead of plain items,
            // built by getGridCmbSQL.
            cmbRoomFloor.DataGridViewDataSource = da.GetData(getGridCmbSQL("PropertyFloor"));

            //付款方式
            cmbPropertyBuy.Items.Clear();
            cmbPropertyBuy.Items.AddRange(da.GetComboData(getCmbSQL("PropertyBuy"), 1));

            //家用电器
            cmbdgvRoomAppliances.Items.Clear();
            cmbdgvRoomAppliances.DataGridViewDataSource = da.GetData(getGridCmbSQL("PropertyElectric"));

            //家具设施
            cmbdgvRoomFurniture.Items.Clear();
            cmbdgvRoomFurniture.DataGridViewDataSource = da.GetData(getGridCmbSQL("RoomFurniture"));

            //使用状况
            cmbPropertyOccupy.Items.Clear();
            // The order matters: SetDefaultValue uses index 1 to select "空房".
            cmbPropertyOccupy.Items.Add("");
            cmbPropertyOccupy.Items.Add("空房");
            cmbPropertyOccupy.Items.Add("租客续租");
            cmbPropertyOccupy.Items.Add("租客住");
           
        }
        
        private String getGridCmbSQL(string key)
        {
            // Returns both columns from the same trimmed ItemValue, so each grid-combo entry's
            // display text equals its stored value. Rows follow ItemNo order within one RefName.
            string sql = "SELECT";
            sql += "        trim(ItemValue) as Name,";
            sql += "        trim(ItemValue) as ID";
            sql += "   FROM 数据字典";
            sql += "  WHERE RefName = '" + SqlText(key) + "'";
            sql += "  ORDER BY ItemNo";

            return sql;
        }

        private String getCmbSQL(string key)
        {
            // A single right-trimmed value column in ItemNo order, used to fill plain combo lists.
            string sql = "SELECT";
            sql += "        rtrim(ItemValue)";
            sql += "   FROM 数据字典";
            sql += "  WHERE RefName = '" + SqlText(key) + "'";
            sql += "  ORDER BY ItemNo";

            return sql;
        }

        private void InitComboDistrictName()
        {
            // Lists the districts of the current city in DistrictNo order and adds them to
            // cmbDistrictName.
            string sql = "SELECT";
            sql += "        DistrictName";
            sql += "   FROM 城区";
            sql += " WHERE CityName='" + SqlText(CurrentSysInfo.CityName) + "'";
            sql += "         order by DistrictNo ASC";
            cmbDistrictName.Items.AddRange(da.GetComboData(sql, 1));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value stays inside its quoted SQL literal, and
            // turns null into an empty string. For example, "O'Hara" becomes "O''Hara".
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
