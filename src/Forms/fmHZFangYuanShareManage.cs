/*
 * Lists rooms marked for network sharing from the local store and keeps the network copy in step
 * with local edits. Search builds one joined query from the district, area, address, estate-name
 * and image filters. It binds the result through dt.DefaultView, with an optional availability
 * RowFilter, and formats the rows in SetColor. It then sends every row flagged NetUpdated (user
 * profile, rooms, properties, images) through daNet and clears those flags locally. An estate-name
 * popup grid fills lazily from the dtEstateName cache as the user types; bolPreess marks text set
 * by code so it neither re-filters nor reopens the popup. Publishing, cancelling, editing and
 * deleting act on the selected row and rerun Search; Load fills districts then areas, and Shown
 * runs the first search.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.IO;

namespace BrivaTor.Forms
{
    public partial class fmHZFangYuanShareManage : fmBaseForm
    {
        #region 定义变量

        public String LastDate = "" ;
        /// <summary>
        /// Passed through to the edit dialog (btnEdit1_Click) and the share dialog (mNetSend_Click)
        /// so they know which caller opened them.
        /// </summary>
        public string ShowFrom = string.Empty;
        /// <summary>
        /// Starts true and is set to false only at the end of the Shown handler, after the first
        /// search has run.
        /// </summary>
        public bool IsLoading = true;
        /// <summary>
        /// Holds the table from the latest Search; its DefaultView is the grid's data source, and
        /// the record count label reads the filtered view count from it.
        /// </summary>
        private DataTable dt;

        #endregion

        #region 窗体初始化
        public fmHZFangYuanShareManage()
        {
            InitializeComponent();
        }
        #endregion

        #region 弹出FORM的开关

        public bool osShutDown = false;
        #endregion

        #region SetRule

        private void SetRule()
        {
           
        }

        #endregion

        #region 初始化DataGridView

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void InitDataGridViewEstateName()
        {
            // Places the popup just under the estate-name box: 5 px right of its left edge and 4
            // px below its bottom edge, so it reads as a drop-down list.
            dgvEstateName.Left = txtEstateName.Left + 5;
            dgvEstateName.Top = txtEstateName.Top + txtEstateName.Height + 4;

            // With auto generation off, only the two designer columns appear (bound to EstateName
            // and EstateID1), even though the estate query also returns Spell, CompleteYear,
            // PropertyUsage, PropertyType and AreaID.
            dgvEstateName.AutoGenerateColumns = false;
            dgvEstateName.DefaultCellStyle.ForeColor = Color.Black;
        }
        #endregion

        #region 初始化行政区

        private void InitCmbDistrict()
        {
            // District names for the current city, aliased to Name and ordered by DistrictNo,
            // become the rows of the district picker.
            string strSQL = "SELECT";
            strSQL += "        DistrictName AS Name";
            strSQL += "   FROM 城区";
            strSQL += " WHERE CityName='"+CurrentSysInfo.CityName+"'";
            strSQL += "         order by DistrictNo ASC";

            this.cmbDistrictName.DataGridViewDataSource = da.GetData(strSQL);
            // '不限' is the value GetStrSQLZennoDor and the estate query test for to skip the
            // district condition, so the picker starts unfiltered.
            this.cmbDistrictName.ItemText = "不限";
            // Called directly so the area list, the estate cache and the estate text are reset
            // just as after a user pick.
            cmbDistrictName_AfterSelector(null, null);
        }
        #endregion

        #region 获取面积和价格的条件

        /// <summary>
        /// Cached estate-dictionary rows for the popup, queried on first use in
        /// txtEstateName_TextChanged. Set back to null when the district or area changes, when an
        /// estate is deleted, or when an edit dialog reports an estate-name change, so the next use
        /// queries again.
        /// </summary>
        DataTable dtEstateName = null;
        /// <summary>
        /// True while code itself writes txtEstateName.Text, so the TextChanged handler does not
        /// re-filter and the Enter handler does not reopen the popup in response.
        /// </summary>
        bool bolPreess = false;

        /// <summary>
        /// Builds a Name/ID table in which ID is a ready-made predicate on RoomSquare; the first
        /// row carries the marker '不限' instead of a predicate. Both bounds are inclusive, so a 10 ㎡
        /// room matches both the 8-10 and the 10-12 rows.
        /// </summary>
        private DataTable GetDataTableSquare()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("ID");

            DataRow dr = dt.NewRow();
            dr["Name"] = " 不限";
            dr["ID"] = "不限";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 8 ㎡以下";
            dr["ID"] = " RoomSquare <= 8 ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 8至10 ㎡";
            dr["ID"] = " RoomSquare >= 8 AND RoomSquare <= 10 ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 10至12 ㎡";
            dr["ID"] = " RoomSquare >= 10 AND RoomSquare <= 12 ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 12至15 ㎡";
            dr["ID"] = " RoomSquare >= 12 AND RoomSquare <= 15 ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 15 ㎡以上";
            dr["ID"] = " RoomSquare >= 15 ";
            dt.Rows.Add(dr);
            return dt;
        }
        /// <summary>
        /// Same shape as the area table but with predicates on RentPrice; with inclusive bounds a
        /// rent of 800 satisfies both the 500-800 row and the 800-1200 row.
        /// </summary>
        private DataTable GetDataTablePrice()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("ID");

            DataRow dr = dt.NewRow();
            dr["Name"] = " 不限";
            dr["ID"] = "不限";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 500元以下";
            dr["ID"] = " RentPrice <= 500 ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 500至800元";
            dr["ID"] = " RentPrice >= 500 AND RentPrice <= 800";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 800至1200元";
            dr["ID"] = " RentPrice >= 800 AND RentPrice <= 1200";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 1200至1500元";
            dr["ID"] = " RentPrice >= 1200 AND RentPrice <= 1500";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = " 1500元以上";
            dr["ID"] = " RentPrice >= 1500";
            dt.Rows.Add(dr);

            return dt;
        }

        #endregion

        #region SQL文字转义

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value throws NullReferenceException.
        /// </summary>
        private string SqlText(string value)
        {
            return value.Replace("'", "''");
        }
        #endregion
       
        #region 生成取展示房源的SQL语句

        /// <summary>
        /// 生成取展示房源的SQL语句
        /// </summary>

        private string GetStrSQLZennoDor()
        {
                string strSQLZennoDor;

                // PropertyID1 is aliased because TB1.* and TB3.* both bring a PropertyID, and the
                // grid's PropertyID column binds to PropertyID1. CheckOutDate1 is the '随时入住' text
                // when the room is '空房' or its checkout date has passed, else the date formatted
                // as yyyy年MM月dd日. Search's RowFilter and SetColor both compare against this text.
                strSQLZennoDor  =  "select tb1.PropertyID AS PropertyID1,iif(PropertyOccupy='空房' OR now() > TB3.CheckOutDate,'随时入住',format(TB3.CheckOutDate,'yyyy年MM月dd日')) AS CheckOutDate1,";
                strSQLZennoDor += "        TB1.* ,TB3.*,TB3.NetShared AS NetShared1,";
                // Floor shown as floor over total floors, for example Floor 5 and FloorAll 18 give
                // "5/18".
                strSQLZennoDor += "        cstr(TB1.[Floor]) + '/' + cstr(TB1.FloorAll) as [FloorDGV],";
                // Joins the four count fields with dashes, for example CountF 3, CountT 2, CountW
                // 1, CountY 1 give "3-2-1-1" in the Count column.
                strSQLZennoDor += "        cstr(TB1.CountF) + '-' + cstr(TB1.CountT) + '-' + cstr(TB1.CountW) + '-' + cstr(TB1.CountY) AS [Count],";
                // Clng turns the rent into a whole number, so the "### 元/月" or "### 元/天" format
                // set in SetColor shows no decimals; ModPersonal feeds the UserName column.
                strSQLZennoDor += "        Clng(TB3.RentPrice) AS RentPrice,TB1.ModPersonal as UserName";
                strSQLZennoDor += "   FROM 业主挂牌房源表 AS TB1";
                strSQLZennoDor += "          INNER JOIN 业主挂牌单间表 AS TB3";
                strSQLZennoDor += "            ON TB1.PropertyID = TB3.PropertyID";
                // The district condition is added only when a real district is chosen; the '不限'
                // item leaves both deleted-flag checks as the only WHERE terms.
                if (cmbDistrictName.ItemText != "不限")
                {
                    strSQLZennoDor += " WHERE TB1.FlagDeleted = 0 AND TB3.FlagDeleted = 0  AND TB1.DistrictName ='" + cmbDistrictName.ItemText + "'";
                }
                else
                {
                    strSQLZennoDor += " WHERE TB1.FlagDeleted = 0 AND TB3.FlagDeleted = 0  ";
                }
                if (chkImageCount.Checked)
                {
                    // With the box ticked, rooms with an ImageCount of zero are left out.
                    strSQLZennoDor += "    AND TB3.ImageCount > 0";
                }
                // Only rooms with NetShared set are listed, and only when they are '空房' or their
                // checkout date falls within one month of now ('m' is the month interval for
                // dateadd). The radio-button filters in Search can only narrow this set further.
                strSQLZennoDor += "    AND TB3.NetShared = true and (TB3.PropertyOccupy = '空房' OR TB3.CheckOutDate <= dateadd('m' , 1 , now())) ";

                //===============================================================================
                // 地理位置
                //===============================================================================

                if (txtAddress.Text.Trim() != string.Empty && txtAddress.Text.Trim().EndsWith("号"))
                {
                    // An address ending in "号" is a prefix match, tried both as typed and with
                    // leading and trailing zeros trimmed. For example "05号" (what txtAddress_Leave
                    // makes of "5") matches addresses starting "05号" or "5号".
                    strSQLZennoDor += " AND (tb1.Address LIKE '" + SqlText(this.txtAddress.Text.Trim()) + "%'";
                    strSQLZennoDor += " OR tb1.Address LIKE '" + SqlText(this.txtAddress.Text.Trim('0')) + "%')";
                }
                if (txtAddress.Text.Trim() != string.Empty && !txtAddress.Text.Trim().EndsWith("号"))
                {
                    // Any other text is compared to RoomNo with LIKE but no added wildcard, so it
                    // matches only the whole room number unless the user typed wildcard
                    // characters. For example "301" becomes "0301" on leave and matches RoomNo
                    // "0301".
                    strSQLZennoDor += " AND tb1.RoomNo LIKE '" + SqlText(this.txtAddress.Text.Trim()) + "'";
                }
                //===============================================================================
                // 片区
                //===============================================================================
                if (cmbArea.Text.Trim() != string.Empty && cmbArea.Text.Trim() != "不限" && cmbArea.Tag != null && cmbArea.Tag.ToString() != string.Empty)
                {
                    // The area box's text is read as a comma-separated list of area names from the
                    // multi-select picker; the filter needs a non-empty Tag as well. For example
                    // "A,B" becomes AreaName IN ('A','B'), and any space after a comma stays part
                    // of the name.
                    string sAreaName = cmbArea.Text;
                    string[] sArray = sAreaName.Split(',');
                    string s = string.Empty;
                    for (int i = 0; i < sArray.Length; i++)
                    {
                        if (s != string.Empty)
                        {
                            s += ",";
                        }
                        s += "'" + SqlText(sArray[i]) + "'";
                    }
                    strSQLZennoDor += " AND TB1.AreaName IN (" + s + ")";
                }
                //===============================================================================
                // 楼盘
                //===============================================================================
                if (this.txtEstateName.Text.Trim() != string.Empty)
                {
                    // Estate names are matched as a prefix of the trimmed text.
                    strSQLZennoDor += " AND (TB1.EstateName LIKE '" + SqlText(this.txtEstateName.Text.Trim()) + "%')";
                }
 
                // Sorts by occupancy, then earliest checkout, then city, district, area, estate,
                // address, room number and room name.
                strSQLZennoDor += " ORDER BY TB3.PropertyOccupy,TB3.CheckOutDate ASC,";
                strSQLZennoDor += "    TB1.CityName ,";
                strSQLZennoDor += "    TB1.DistrictName ,";
                strSQLZennoDor += "    TB1.AreaName ,";
                strSQLZennoDor += "    TB1.EstateName ,";
                strSQLZennoDor += "    TB1.Address ,";
                strSQLZennoDor += "    TB1.RoomNo,TB3.RoomName";
   
                return strSQLZennoDor;
        }
        #endregion

        #region dgvData_CellEnter

        private void dgvData_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region SetColor

        /// <summary>
        /// Walks every grid row and applies formatting that depends on that row's values. It writes
        /// into the bound cells (occupancy, masked room number, image icon) as well as setting
        /// styles. dgvData_Sorted calls it again so the reordered rows are formatted.
        /// </summary>
        private void SetColor()
        {
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // A row the query already marks as available now but whose occupancy is not '空房'
                // (for example a tenant whose checkout date has passed) is shown as '空房'.
                if (dgvData["CheckOutDate", i].Value.ToString().Trim() == "随时入住" && dgvData["PropertyOccupy", i].Value.ToString() != "空房")
                {
                    //----------------------------
                    // 更新房源状态
                    //----------------------------
                    dgvData["PropertyOccupy", i].Value = "空房";
                }

                //------------------------------
                // 月租价格
                //------------------------------
                if (dgvData["RentUnitPrice", i].Value.ToString().Trim() != "1")
                {
                    // RentUnitPrice "1" selects the per-day format and any other value the
                    // per-month one. The # placeholders drop zeros, so 1200 shows "1200 元/月" and 0
                    // shows " 元/月".
                    dgvData["RentPrice", i].Style.Format = "### 元/月";
                }
                else
                {
                    dgvData["RentPrice", i].Style.Format = "### 元/天";
                }
                //------------------------------
                // 门牌是否可见
                //------------------------------
                if(dgvData["RoomNoVisible",i].Value.ToString().Trim()== "1" || dgvData["RoomNoVisible", i].Value.ToString().ToUpper().Trim() == "TRUE")
                {
                    // When RoomNoVisible is "1" or "TRUE" in any case, the room number cell is
                    // replaced by four asterisks.
                    dgvData["RoomNo", i].Value = "****";
                }
                dgvData["Square1", i].Style.ForeColor = Color.Blue;
                dgvData["RentPrice", i].Style.ForeColor = Color.Blue;
                dgvData["RoomNo1", i].Style.ForeColor = Color.Blue;
                dgvData["CheckOutDate", i].Style.ForeColor = Color.Red;
                dgvData["PropertyOccupy", i].Style.ForeColor = Color.Blue;
                // A new bold font is built from the form's font for every row.
                dgvData["CheckOutDate", i].Style.Font = new Font(this.Font, this.Font.Style | FontStyle.Bold);
                dgvData["RoomNo1", i].Style.Font = new Font(this.Font, this.Font.Style | FontStyle.Bold);
                //------------------------------
                // 图片数量
                //------------------------------

                if (dgvData["ImageCount", i].Value.ToString().Trim() != "0" && dgvData["ImageCount", i].Value.ToString().Trim() != "" )
                {
                    // Rows with a non-zero, non-empty ImageCount get the icon_more image; the
                    // others keep the column's default Empty image from the designer.
                    dgvData["Image", i].Value = BrivaTor.Properties.Resources.icon_more;
                }
            }
        }
        #endregion

        #region 取消

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 窗体加载

        /// <summary>
        /// Runs the setup steps in order: districts first, because InitArea reads
        /// cmbDistrictName.Text; then areas, the popup grid and the data grid widths. Any exception
        /// is shown instead of stopping the form. The first search runs later, from the Shown
        /// handler.
        /// </summary>
        private void fmHZFangYuanShareManage_Load(object sender, EventArgs e)
        {
            try
            {
                SetRule();
                InitCmbDistrict();
 
                // InitCmbDistrict has already run InitArea through cmbDistrictName_AfterSelector,
                // so the area list is built a second time here.
                InitArea();
                InitDataGridViewEstateName();

                InitDataGridViewData();
 
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 打开位置为none的combobox的SQL语句

        /// <summary>
        /// Builds a query for the trimmed ItemValue entries of one dictionary group, selected by
        /// RefName and ordered by ItemNo; the key is inserted as given.
        /// </summary>
        private string getCmbSQL(string key)
        {
            string strSQL = "SELECT";
            strSQL += "        rtrim(ItemValue)";
            strSQL += "   FROM 数据字典";
            strSQL += "  WHERE RefName = '" + key + "'";
            strSQL += "  ORDER BY ItemNo";

            return strSQL;
        }
        #endregion

        #region btnSearch

        /// <summary>
        /// Also wired to the grid's refresh menu item and reached from F5 through ProcessCmdKey.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }
        /// <summary>
        /// Disables the filters and grid, queries dt, and applies the availability radio filter
        /// through the view's RowFilter. It updates the count, buttons and row formatting, then
        /// sends pending local changes to the network. Both paths re-enable the controls and close
        /// the loading form.
        /// </summary>
        private void Search()
        { 
            dgvEstateName.Visible = false;

            LoadingForm f2 = new LoadingForm();
            try
            {
                gbCondition.Enabled = false;
                // Detaches the old view before the new table arrives.
                dgvData.DataSource = null;
                dgvData.Enabled = false;
                f2.progressBar1.Visible = false;
                f2.ChangeLabel("正在读取[展示的房源数据]，请稍后．．．");
                // Lets the loading label and disabled controls repaint before the blocking query
                // runs.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                dt = da.GetData(GetStrSQLZennoDor());

                // Only the designer columns are shown; each binds by DataPropertyName, for example
                // the PropertyID column to the PropertyID1 alias.
                dgvData.AutoGenerateColumns = false;

               

                dgvData.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);

                // dt is a new table on every search, so its view starts with no filter; each
                // branch below sets the filter before binding.
                if (rdoAnyTime.Checked)
                {
                    dt.DefaultView.RowFilter = "CheckOutDate1 = '随时入住'";

                    dgvData.DataSource = dt.DefaultView;
                }
                else
                {
                    if (rdoOneWeek.Checked)
                    {
                        string sFilter;

                       // Only tenant-occupied rows that are not available now qualify. The date
                       // text compares as a string, which follows calendar order only because the
                       // yyyy年MM月dd日 format has fixed width and zero padding. The cut-off is now
                       // plus 7 days.
                       sFilter = "CheckOutDate1 <> '随时入住' AND PropertyOccupy = '租客住' " ;
                       sFilter += " AND CheckOutDate1 <= '" + DateTime.Now.AddDays(7).ToString("yyyy年MM月dd日") + "'";

                        dt.DefaultView.RowFilter  = sFilter;

                        dgvData.DataSource = dt.DefaultView;
                    }
                    else if (rdoHolfMonth.Checked)
                    {
                        string sFilter ;

                        // Same rule as the one-week branch with a cut-off 15 days ahead.
                        sFilter = "CheckOutDate1 <> '随时入住' AND PropertyOccupy = '租客住'" ;
                        sFilter += " AND CheckOutDate1 <= '" + DateTime.Now.AddDays(15).ToString("yyyy年MM月dd日") + "'" ;

                        dt.DefaultView.RowFilter = sFilter;

                        dgvData.DataSource = dt.DefaultView;
                    }
                    else if (rdoOneMonth.Checked)
                    {
                        string sFilter;

                        // Same rule with a cut-off one calendar month ahead, which is the same
                        // horizon the base query already applies.
                        sFilter = "CheckOutDate1 <> '随时入住' AND PropertyOccupy = '租客住'";  
                        sFilter += " AND CheckOutDate1 <= '" + DateTime.Now.AddMonths(1).ToString("yyyy年MM月dd日") + "'";

                        dt.DefaultView.RowFilter = sFilter;

                        dgvData.DataSource = dt.DefaultView;
                    }
                    else
                    {
                        // '不限' (rdoAny) binds the whole result with no filter.
                        dgvData.DataSource = dt.DefaultView;
                    }
                }
                // 条数按筛选后显示的行数
                lblRecordCount.Text = "在房联网上展示的房源共：" + dt.DefaultView.Count + " 条";
                lblRecordCount.ForeColor = Color.Red;
                // The count shown is the view's count after filtering. An empty result disables
                // publish and cancel on both the toolbar and the context menu; otherwise the rows
                // are formatted and those actions are enabled.
                if (dgvData.Rows.Count == 0)
                {
                    mCancelNet.Enabled = false;
                    mNetSend.Enabled = false;
                    tmNetSend.Enabled = false;
                    tmCancelNet.Enabled = false;
                }
                else
                {
                    SetColor();
                    mCancelNet.Enabled = true;
                    mNetSend.Enabled = true;
                    tmNetSend.Enabled = true;
                    tmCancelNet.Enabled = true;
                    dgvData_CellEnter(null, null);
                }
                gbCondition.Enabled = true;
                dgvData.Enabled = true;
                f2.progressBar1.Visible = false;
                f2.ChangeLabel("正在联网同步刷新发布的房源，请稍后．．．");
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                // The network sync runs after the grid is filled: connection test, then user
                // profile, then rooms and properties, then images. A failure at any step lands in
                // the catch, which shows the error while the grid keeps the data just loaded.
                daNet.TestDBConn();
                UpdateUserNetData();
                UpdateNetData();
                UpdateNetImages();
                f2.Close();
                dgvData.Focus();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gbCondition.Enabled = true;
                dgvData.Enabled = true;
                f2.Close();
                ShowErrorMsg(ex);
            }

        }

        #region 更新用户的联网数据
        /// <summary>
        /// Sends the local user profile to the network when it is flagged NetUpdated. Only the
        /// first flagged row is read. The image file is uploaded before the UPDATE runs, and the
        /// local flags are cleared only after the network call returns; if it throws, the flag
        /// stays set and the next search tries again.
        /// </summary>
        private void UpdateUserNetData()
        {
            string strSQL = string.Empty;
            DataTable dt = da.GetData("select * from 业主挂牌用户 where NetUpdated=true");
            if (dt.Rows.Count > 0)
            {
                strSQL = "UPDATE 业主挂牌用户 SET";
                strSQL += "       UserName = '" + SqlText(dt.Rows[0]["UserName"].ToString()) + "' ,";
                strSQL += "       Tel = '" + SqlText(dt.Rows[0]["Tel"].ToString()) + "' ,";
                strSQL += "       FixedTel = '" + SqlText(dt.Rows[0]["FixedTel"].ToString()) + "' ,";
                strSQL += "       QQ = '" + SqlText(dt.Rows[0]["QQ"].ToString()) + "' ,";
                strSQL += "       EMAIL = '" + SqlText(dt.Rows[0]["EMAIL"].ToString()) + "' ,";
                strSQL += "       Sex = '" + SqlText(dt.Rows[0]["Sex"].ToString()) + "' ,";
                strSQL += "       [IMG] = '" + SqlText(dt.Rows[0]["IMG"].ToString()) + "',";
                strSQL += "       ModDate = getdate()";
                // The network row is picked by the value Program.GetRegistValue returns for
                // "REGKEY".
                strSQL += " WHERE UserID = '" + Program.GetRegistValue("REGKEY") + "'";
                if (dt.Rows[0]["IMG"].ToString() != string.Empty)
                {
                    daNet.ImageUpload("A", dt.Rows[0]["IMG"].ToString());
                }
                daNet.ExecuteSQL(strSQL);
                // Clears NetUpdated and sets RegPass on every local user row, not only the one
                // that was sent.
                da.ExecuteUpdate("update 业主挂牌用户 set RegPass=true,NetUpdated=false");
            }
        }
        #endregion

        #region 更新联网数据 

        /// <summary>
        /// 更新联网数据
        /// </summary>
        private void UpdateNetData()
        {
            // Gathers every local room and then every property flagged NetUpdated. Each row
            // becomes a tab-separated record whose first field is the table name, with a '\0'
            // after every record. All records go to the network in one ExecuteUpdate call; the
            // flags are cleared locally only after that call returns.
            string strSQL;
            strSQL = " SELECT TB1.*";
            strSQL += " FROM";
            strSQL += "      业主挂牌单间表 AS TB1";
            strSQL += "  WHERE TB1.NetUpdated = true";
            DataTable dt = da.GetData(strSQL);
            string sql = String.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The '\0' follows every record, including the last, so the batch string always
                // ends with one.
                sql += GetNetRoomData(dt.Rows[i]) + '\0';
            }
            strSQL = " SELECT *";
            strSQL += " FROM";
            strSQL += "      业主挂牌房源表 AS TB1";
            strSQL += "  WHERE TB1.NetUpdated = true";
            dt = da.GetData(strSQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sql += GetNetPropertyData(dt.Rows[i]) + '\0';
            }
            // When nothing is flagged, no network call is made and the local flags are left as
            // they are.
            if (sql != string.Empty)
            {
                daNet.ExecuteUpdate(sql);
                strSQL = " UPDATE 业主挂牌单间表 SET NetUpdated=false";
                strSQL += "  WHERE NetUpdated = true";
                da.ExecuteUpdate(strSQL);
                strSQL = " UPDATE 业主挂牌房源表 SET NetUpdated=false";
                strSQL += "  WHERE NetUpdated = true";
                da.ExecuteUpdate(strSQL);
            }
        }

        /// <summary>
        /// The field order is positional and must match what the batch consumer expects: ids, room
        /// details, fixed blanks, user, then constants. String fields are trimmed and
        /// quote-escaped.
        /// </summary>
        private string GetNetRoomData(DataRow dr)
        {
            string sql = "业主挂牌单间表\t";
            sql += "       '" + SqlText(dr["RoomID"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["PropertyID"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["PropertyNo"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["RoomName"].ToString().Trim()) + "'\t";
            // A leading "0" keeps numeric fields valid when blank: RoomSquare 12 becomes "012" and
            // an empty value becomes "0". The same applies to RentPrice.
            sql += "       0" + dr["RoomSquare"].ToString().Trim() + "\t";
            sql += "       0" + dr["RentPrice"].ToString().Trim() + "\t";
            sql += "      '" + SqlText(dr["RentType"].ToString().Trim()) + "'\t";
            // RentUnitPrice goes in unquoted and without the zero prefix, so an empty value leaves
            // an empty field.
            sql += "        " + dr["RentUnitPrice"].ToString().Trim() + " \t";
            // Boolean columns are sent as 1 when their text is "TRUE" in any case, otherwise 0.
            sql += "       " + (dr["DuWeiFlag"].ToString().Trim().ToUpper() == "TRUE" ? "1" : "0") + "\t";
            sql += "       0 \t";
            sql += "       " + (dr["Balcony"].ToString().Trim().ToUpper() == "TRUE" ? "1" : "0") + "\t";
            sql += "       '" + SqlText(dr["RoomFloor"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["RoomAppliances"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["RoomFurniture"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["RoomDirection"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["PropertyBuy"].ToString().Trim()) + "'\t";
            // A null and, below, eleven empty strings fill positions that no room column supplies.
            sql += "     null \t";
            sql += "   '" + SqlText(dr["CheckOutDate"].ToString().Trim()) + "'\t";
            sql += "      '" + SqlText(dr["PropertyOccupy"].ToString().Trim()) + "'\t";
            sql += "      '" + SqlText(dr["OccupyRemark"].ToString().Trim()) + "'\t";
            sql += "      '" + SqlText(dr["Remark"].ToString().Trim()) + "'\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       '" + CurrentUserInfo.UserID + "'\t";
            sql += "       '" + CurrentUserInfo.UserName + "'\t";
            // Eight trailing constant fields, including getdate(); the last field has no tab after
            // it.
            sql += "      0\t0\t0\t1\tgetdate()\t0\tnull\tnull";
            return sql;
        }
        /// <summary>
        /// Builds the same kind of positional record for a property row. The city comes from the
        /// current system settings, not from the row.
        /// </summary>
        private string GetNetPropertyData(DataRow dr)
        {
            string sql = "业主挂牌房源表\t";
            sql += "      '" + SqlText(dr["PropertyID"].ToString().Trim()) + "'\t";
            sql += "       '" + CurrentSysInfo.CityName + "'\t";
            sql += "       '" + SqlText(dr["DistrictName"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["AreaName"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["EstateName"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["EstateAddress"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["EstateID"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["PropertyType"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["CompleteYear"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["Address"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["RoomNo"].ToString().Trim()) + "'\t";
            // RoomNoVisible is sent as a quoted '1' or '0', unlike the unquoted 1/0 used for room
            // flags.
            sql += "       '" + (dr["RoomNoVisible"].ToString().Trim().ToUpper() == "TRUE" ? "1" : "0") + "'\t";
            // Floor, FloorAll and CountF are inserted raw, so an empty value leaves an empty
            // field; CountT, CountW and CountY are sent quoted as text.
            sql += "       " + dr["Floor"].ToString().Trim() + "\t";
            sql += "       " + dr["FloorAll"].ToString().Trim() + "\t";
            sql += "       " + dr["CountF"].ToString().Trim() + "\t";
            sql += "       '" + SqlText(dr["CountT"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["CountW"].ToString().Trim()) + "'\t";
            sql += "       '" + SqlText(dr["CountY"].ToString().Trim()) + "'\t";
            sql += "       0\t";
            sql += "       ''\t";
            sql += "       ''\t";
            sql += "       '" + CurrentUserInfo.UserID + "'\t";
            sql += "       '" + CurrentUserInfo.UserName + "'\t";
            // Four trailing constant fields close the record.
            sql += "       0\t1\tgetdate()\t0";
            return sql;
        }
        #endregion

        #region 更新联网图片
        /// <summary>
        /// 更新联网照片
        /// </summary>
        private void UpdateNetImages()
        {
            // Handles every local image row with ImageStates '1', in ImageNo order. Rows marked
            // deleted become UPDATE statements that flag the network copy deleted; the others
            // become positional records and upload their file. Additions are sent before
            // deletions, and then every state-1 row is set back to '0'.
            string strAdd = string.Empty;
            string strDel = string.Empty;
            string strSQL;
            strSQL = "SELECT";
            strSQL += "        *";
            strSQL += "   FROM 业主挂牌室内图片";
            strSQL += "    WHERE (ImageStates ='1' )";
            strSQL += "  ORDER BY ImageNo ASC";
            DataTable dt = da.GetData(strSQL);
            
            int iRowCount = dt.Rows.Count;
            for (int i = 0; i < iRowCount; i++)
            {
                DataRow dr = dt.Rows[i];
                // FlagDeleted counts as set when its text is "1" or "TRUE" in any case, which
                // covers both numeric and boolean storage.
                if (dr["FlagDeleted"].ToString().Trim() == "1" || dr["FlagDeleted"].ToString().Trim().ToUpper() == "TRUE")
                {
                    strSQL = "UPDATE 业主挂牌室内图片 SET";
                    strSQL += "       FlagDeleted = 1,";
                    strSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                    strSQL += "       ModDate = getdate()";
                    strSQL += "  WHERE ImageID = '" + SqlText(dr["ImageID"].ToString().Trim()) + "'";
                    strDel += strSQL + "\0";
                }
                else
                {
                    strSQL = "业主挂牌室内图片\t";
                    strSQL += "      '" + SqlText(dr["ImageID"].ToString().Trim()) + "'\t";
                    strSQL += "      '" + SqlText(dr["PropertyID"].ToString().Trim()) + "'\t";
                    strSQL += "      '" + SqlText(dr["ImageTitle"].ToString().Trim()) + "'\t";
                    strSQL += "      '" + SqlText(dr["ImagePath"].ToString().Trim()) + "'\t";
                    strSQL += "      '1'\t";
                    strSQL += "      '1'\t";
                    strSQL += "      '" + CurrentUserInfo.UserID + "'\t";
                    strSQL += "      '" + CurrentUserInfo.UserName + "'\t";
                    strSQL += "      0\tgetdate()\t0";
                    // The local path is StartupPath and ImagePath joined by plain concatenation,
                    // with no separator added. When the file is missing, no upload is made but the
                    // record is still queued.
                    if (File.Exists(Application.StartupPath + dr["ImagePath"].ToString().Trim()))
                    {
                        daNet.ImageUpload("A", dr["ImagePath"].ToString().Trim());
                    }
                    strAdd += strSQL + "\0";
                }
            }
            // Nothing is sent and no state is reset when there were no flagged images.
            if (strAdd.Trim() != string.Empty || strDel != string.Empty)
            {
                if (strAdd != string.Empty)
                {
                    daNet.ExecuteSQL(strAdd);
                }
                if (strDel != string.Empty)
                {
                    daNet.ExecuteSQL(strDel);
                }
                // The reset uses the same ImageStates '1' condition as the read, so it also covers
                // rows that only went through the delete branch.
                strSQL = "UPDATE 业主挂牌室内图片 SET";
                strSQL += "       ImageStates = '0',";
                strSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                strSQL += "       ModDate = now()";
                strSQL += "    WHERE (ImageStates ='1' )";
                da.ExecuteUpdate(strSQL);
                
            }
        }
        #endregion

        #endregion

        #region fmHZFangYuanShareManage_Shown

        /// <summary>
        /// DoEvents lets the form paint before PerformClick runs the first search synchronously;
        /// IsLoading turns false only after that search returns.
        /// </summary>
        private void fmHZFangYuanShareManage_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            btnSearch.PerformClick();
            IsLoading = false;
        }

        #endregion

        #region dgvData_DoubleClick

        /// <summary>
        /// Double-clicking the grid has the same effect as the publish button.
        /// </summary>
        private void dgvData_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mNetSend.PerformClick();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region dgvEstateName_CellContentClick

        #region txtEstateName_Enter

        /// <summary>
        /// Opens the estate popup and fills it for the current text, unless the text is being set
        /// by code.
        /// </summary>
        private void txtEstateName_Enter(object sender, EventArgs e)
        {
            if (!bolPreess)
            {
                dgvEstateName.Visible = true;
                txtEstateName_TextChanged(null, null);
            }
        }
        #endregion
        #region txtEstateName_TextChanged
        /// <summary>
        /// 楼盘名称
        /// </summary>
        private void txtEstateName_TextChanged(object sender, EventArgs e)
        {
            // Does nothing unless the popup is visible and the change came from the user. It loads
            // the estate cache if needed, filters it by the typed text and sizes the popup. It
            // then stores in txtEstateName.Tag the prefix of the first match, which
            // txtEstateName_Leave uses to correct the text.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (dgvEstateName.Visible && !bolPreess)
                {
                    #region SQL

                    if (dtEstateName == null)
                    {

                        string strSQL = " SELECT";
                        strSQL += "      EstateName ,";
                        strSQL += "      Cstr(Spell) AS Spell,CompleteYear,EstateID AS EstateID1,PropertyUsage,PropertyType,AreaID";
                        strSQL += " FROM";
                        strSQL += "      楼盘字典";
                        strSQL += " WHERE";
                        strSQL += "      CityName = '" + CurrentSysInfo.CityName + "' AND FlagDeleted = 0";
                        // This query tests the district's Text, while the search query tests
                        // ItemText.
                        if (cmbDistrictName.Text.Trim() != "不限")
                        {
                            strSQL += "  AND DistrictName = '" + cmbDistrictName.Text.Trim() + "'";
                        }
                        // Only estates in districts that occur in '业主挂牌房源表' are offered.
                        strSQL += "  AND DistrictName IN (select distinct DistrictName from 业主挂牌房源表)";

                        if (cmbArea.Text.Trim() != string.Empty && cmbArea.Text.Trim() != "不限" && cmbArea.Tag != null && cmbArea.Tag.ToString() != string.Empty)
                        {
                            // The area box's Tag text goes inside IN (...) as is, so it must
                            // already be a comma-separated list of AreaID values, for example
                            // "3,7".
                            strSQL += " AND AreaID IN (" + cmbArea.Tag.ToString() + ")";
                        }
                        strSQL += " ORDER BY EstateName ";


                        dtEstateName = da.GetData(strSQL);
                    }

                    #endregion
                    DataView dv = dtEstateName.DefaultView ;
                    // The cached view is shared between calls, so the previous filter is cleared
                    // before a new one is set.
                    dv.RowFilter = "" ;
                    if (txtEstateName.Text.Trim() != string.Empty)
                    {
                        #region 匹配的楼盘

                        string s = LikeText(txtEstateName.Text.Trim());   //通配符与方括号按原字符匹配
                        // Digits are swapped for letters to build a second Spell pattern, for
                        // example "12" becomes "ye"; "6" and "0" both map to "l".
                        string s1 = s.Replace("1", "y");
                        s1 = s1.Replace("2", "e");
                        s1 = s1.Replace("3", "s");
                        s1 = s1.Replace("4", "s");
                        s1 = s1.Replace("5", "w");
                        s1 = s1.Replace("6", "l");
                        s1 = s1.Replace("7", "q");
                        s1 = s1.Replace("8", "b");
                        s1 = s1.Replace("9", "j");
                        s1 = s1.Replace("0", "l");
                        // Three alternatives are OR'ed: Spell starting with the text as typed,
                        // Spell starting with the digit-swapped text, or EstateName starting with
                        // the typed text. SqlText then escapes quotes for the filter literal.
                        dv.RowFilter = "Spell like '" + SqlText(s) + "%' or Spell like '" + SqlText(s1) + "%' or EstateName LIKE '" + SqlText(s) + "%'";
                        dgvEstateName.DataSource = dv;
                        #endregion
                    }
                    else
                    {
                        #region 沒有匹配的楼盘
                        dgvEstateName.DataSource = dv;
                        #endregion
                    }
                    // With more than 9 matches, the first row is made current and scrolled into
                    // view and the popup is widened from 157 to 176 px.
                    if (dgvEstateName.Rows.Count > 9)
                    {
                        dgvEstateName.CurrentCell = dgvEstateName.Rows[0].Cells["ListEstateName"];
                        dgvEstateName.FirstDisplayedCell = dgvEstateName.CurrentCell;
                        dgvEstateName.Width = 176;
                    }
                    else
                    {
                        dgvEstateName.Width = 157;
                    }
                    if (dgvEstateName.Rows.Count > 0)
                    {
                        // Tag gets as many characters of the first match as were typed: typing
                        // "ab" with first match "Abcdef" gives Tag "Ab". Empty text, or text
                        // longer than the first match, gives ""; no match at all gives null, and
                        // either way Leave leaves the text alone.
                        string sFirstRow = dgvEstateName.Rows[0].Cells["ListEstateName"].Value.ToString().Trim();
                        string s = txtEstateName.Text;
                        if (s.Length > 0 && s.Length <= sFirstRow.Length)
                        {
                            txtEstateName.Tag = sFirstRow.Substring(0, s.Length);
                        }
                        else
                        {
                            txtEstateName.Tag = "";
                        }
                    }
                    else
                    {
                        txtEstateName.Tag = null;
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion
        /// <summary>
        /// Wired to the popup's click, content click and both double-click events, and reached from
        /// Enter and the mSelect menu item. It copies the first selected cell into the estate box
        /// under bolPreess, so the list is not re-filtered, moves focus to search and hides the
        /// popup.
        /// </summary>
        private void dgvEstateName_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bolPreess = true;
                if (dgvEstateName.SelectedCells.Count > 0)
                {
                    txtEstateName.Text = dgvEstateName.SelectedCells[0].Value.ToString().Trim();
                    btnSearch.Focus();
                }
                dgvEstateName.Visible = false;
                bolPreess = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        /// <summary>
        /// Leaving the filter area for the result grid closes the estate popup.
        /// </summary>
        private void dgvData_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }

        private void txtAddress_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 下键

        /// <summary>
        /// The Down key opens the popup if needed and moves focus into it with the first row
        /// current, so the arrow keys then browse estates.
        /// </summary>
        private void txtEstateName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (!dgvEstateName.Visible)
                    {
                        txtEstateName_Enter(null, null);
                    }
                    dgvEstateName.Focus();
                    if (dgvEstateName.Rows.Count > 0)
                    {
                        dgvEstateName.CurrentCell = dgvEstateName[0, 0];
                        dgvEstateName.FirstDisplayedCell = dgvEstateName.CurrentCell;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbArea_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbFTWY_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void txtRoomNo_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 回车控制

        /// <summary>
        /// Enter in the focused popup picks the estate and runs the search; Enter in the result
        /// grid publishes the selected room and returns true so the grid does not also move down a
        /// row. Enter in the estate box only moves focus to the search button. F5 searches from
        /// anywhere; every other key, including the other Enter cases, still goes on to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (dgvEstateName.Visible && dgvEstateName.Focused)
                {
                    dgvEstateName_CellContentClick(null, null);
                    btnSearch.PerformClick();
                }
                else
                {
                    if (dgvData.Focused)
                    {
                        mNetSend.PerformClick();
                        return true;
                    }
                    else if (txtEstateName.Focused)
                    {
                        btnSearch.Focus();
                    }
                }
            }
            if (keyData == Keys.F5)
            {
                btnSearch.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region cmbArea_Click

        /// <summary>
        /// Clicking the area picker closes the estate popup.
        /// </summary>
        private void cmbArea_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false ;
        }
        #endregion

        #region 楼盘名称按键时的操作

        /// <summary>
        /// A carriage return (char 13) runs the search, except when the estate box is read-only.
        /// </summary>
        private void txtEstateName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtEstateName.ReadOnly)
            {
                return;
            }

            if (e.KeyChar == 13)
            {
                btnSearch.PerformClick();
            }
        }
        #endregion

        #region txtEstateName_DoubleClick

        /// <summary>
        /// Double-clicking the estate box reopens a hidden popup with a fresh filter.
        /// </summary>
        private void txtEstateName_DoubleClick(object sender, EventArgs e)
        {
            if (!dgvEstateName.Visible)
            {
                this.txtEstateName_Enter(null, null);
            }
        }
        #endregion

        #region dgvEstateName_CellMouseDown

        /// <summary>
        /// A right-click selects the clicked row, makes its first cell current and attaches the
        /// select/delete menu. Any other button detaches the menu, so it only opens from a
        /// right-click on a row. An empty list returns before any row is touched.
        /// </summary>
        private void dgvEstateName_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (dgvEstateName.Rows.Count == 0)
                    {
                        return;
                    }
                    dgvEstateName.Rows[e.RowIndex].Selected = true;
                    dgvEstateName.CurrentCell = dgvEstateName[0, e.RowIndex];
                    dgvEstateName.ContextMenuStrip = contextMenuStrip1;
                }
                else
                {
                    dgvEstateName.ContextMenuStrip = null;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 删除未开盘的楼盘

        /// <summary>
        /// Soft-deletes the estate in the popup's current row from '楼盘字典'. It is refused while
        /// properties that are not deleted still use its EstateID, and it asks for confirmation
        /// first. Clearing dtEstateName makes the next popup use query again, so the deleted estate
        /// drops out.
        /// </summary>
        private void mDeleteEstate_Click(object sender, EventArgs e)
        {
            try
            {
                string EstateID = dgvEstateName.Rows[dgvEstateName.CurrentCell.RowIndex].Cells["EstateID1"].Value.ToString().Trim();
                string strSQL = "SELECT";
                strSQL += "        COUNT(*)";
                strSQL += "   FROM 业主挂牌房源表";
                strSQL += "  WHERE EstateID = '" + EstateID + "'" + "AND FlagDeleted = 0";
                if (da.DataExists(strSQL))
                {
                    MessageBox.Show("此楼盘下已有登录的房源。请先删除此楼盘下的所有房源后，才能删除。", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show("是否确定删除此楼盘？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                //----------------------------
                // 将此楼盘设置为已删除。
                //----------------------------

                strSQL = "  UPDATE 楼盘字典 SET FlagDeleted = 1,ModDate = now()";
                strSQL += "          WHERE EstateID='" + EstateID + "'";

                da.ExecuteSQL(strSQL);

                dgvEstateName.Visible = false;
                dtEstateName = null;

                txtEstateName.Focus();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 选择楼盘

        /// <summary>
        /// Choosing from the popup menu does the same as clicking the row.
        /// </summary>
        private void mSelect_Click(object sender, EventArgs e)
        {
            dgvEstateName_CellContentClick(null, null);
        }
        #endregion

        #region 数据以排序后重新生成

        /// <summary>
        /// Sorting reorders the rows, so the per-row formatting is applied again.
        /// </summary>
        private void dgvData_Sorted(object sender, EventArgs e)
        {

            try
            {
                SetColor();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 关闭时

        /// <summary>
        /// The form must be an MDI child of fmMainForm; otherwise the cast fails or yields null and
        /// setting the colour throws. Closing sets the main form's button back to black, undoing
        /// the red set in Activated.
        /// </summary>
        private void fmHZFangYuanShareManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            fmMainForm f = (fmMainForm)this.MdiParent;
            f.btnFanYuanShare.ForeColor = Color.Black;
        }



        #endregion

        #region 工具条
        /// <summary>
        /// Each toolbar handler below only closes the estate popup.
        /// </summary>
        private void tbAll_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }

        private void mTime_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }

        private void tbStates_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbTrade_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbStatus_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbPropertyDecoration_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void txtFloorEnd_TextChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void txtFloorEnd_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void txtFloorStart_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void txtSquareStart_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void txtSquareEnd_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
         #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void chkShare_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }

        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void chkFlagRecommand_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void dtDateEnd_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void dtDateStart_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbDateType_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbDepartment_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbEmpID_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 窗体被激活

        /// <summary>
        /// Marks the main form's button red while this form is active; FormClosed sets it back to
        /// black.
        /// </summary>
        private void fmHZFangYuanShareManage_Activated(object sender, EventArgs e)
        {
            fmMainForm f = (fmMainForm)this.MdiParent;
            f.btnFanYuanShare.ForeColor = Color.Red;
        }
        #endregion

        #region 初始化片区
        /// <summary>
        /// Loads the area list for the district text, with trimmed AreaName as Name and AreaID as
        /// ID, and resets the picker to '不限' with an empty value. RefreshTag runs last, after the
        /// source and item text and value are replaced. Errors are shown here and not passed to the
        /// caller.
        /// </summary>
        private void InitArea()
        {
            try
            {
                string strSQL = "SELECT";
                strSQL += "        trim(AreaName) AS Name,";
                strSQL += "        AreaID AS ID";
                strSQL += "   FROM 区域表";
                strSQL += "  WHERE DistrictName = '" + cmbDistrictName.Text.Trim() + "'  AND FlagDeleted = 0";
                strSQL += "  ORDER BY AreaNo ASC";
                DataTable dt = da.GetData(strSQL);
                cmbArea.DataGridViewDataSource = dt;
                cmbArea.ItemText = "不限";
                cmbArea.ItemValue = string.Empty;
                cmbArea.RefreshTag();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region dgvData_DataError

        /// <summary>
        /// Handling the event stops the grid's default error dialog for cells whose bound value
        /// cannot be shown, such as the check box columns whose TrueValue and FalseValue are empty
        /// strings.
        /// </summary>
        private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }
        #endregion

        #region 行政区域选择后事件

        /// <summary>
        /// 行政区域选择后事件
        /// </summary>
        private void cmbDistrictName_AfterSelector(object sender, EventArgs e)
        {
            // A new district makes the current area and estate choices stale. The area list is
            // rebuilt, the area is reset, and the estate cache and text are cleared. Clearing the
            // text also raises TextChanged, which only re-filters while the popup is visible.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                InitArea();    
                cmbArea.ItemText = "不限";
                cmbArea.ItemValue = "";

                dtEstateName = null;
                txtEstateName.Text = "";

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 楼盘名称lost时

        /// <summary>
        /// 楼盘名称lost时
        /// </summary>
        private void txtEstateName_Leave(object sender, EventArgs e)
        {
            // After ChangeNumber runs, the text is replaced by the Tag prefix when the two differ.
            // For example, "ab" becomes "Ab" when the first match was "Abcdef". The replacement is
            // made under bolPreess so it does not reopen or re-filter the popup.
            this.txtEstateName.Text = ChangeNumber(txtEstateName.Text); 

            if (txtEstateName.Tag != null && txtEstateName.Tag.ToString() != string.Empty && txtEstateName.Tag.ToString() != txtEstateName.Text.Trim())
            {
                bolPreess = true;
                txtEstateName.Text = txtEstateName.Tag.ToString();
                bolPreess = false;
            }
        }
        #endregion

        #region 楼盘选择

        /// <summary>
        /// 楼盘选择
        /// </summary>
        private void dgvEstateName_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The focus check limits this to keyboard browsing inside the popup, so CellEnter
            // events raised while TextChanged rebinds the list do not overwrite what the user is
            // typing.
            if (!dgvEstateName.Focused)
            {
                return;
            }
            try
            {
                bolPreess = true;
                if (dgvEstateName.SelectedCells.Count > 0)
                {
                    txtEstateName.Text = dgvEstateName.SelectedCells[0].Value.ToString().Trim();
                }
                bolPreess = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region 片区选择后 将楼盘数据table置为null

        /// <summary>
        /// Any area change clears the estate cache and the estate text, because the cache query
        /// depends on the area's Tag.
        /// </summary>
        private void cmbArea_TextChanged(object sender, EventArgs e)
        {
            dtEstateName = null;
            txtEstateName.Text = "";
        }
        #endregion

        #region chkLocalFangYuan_CheckedChanged

        private void chkLocalFangYuan_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void chkLocalFangYuan_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbPrice_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbSquare_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbDistrictName_Enter(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region InitDataGridViewData

        private void InitDataGridViewData()
        {
            // On screens wider than 1024 px, the extra width goes to the occupancy remark column.
            // The designer width is kept in the column's Tag the first time, so later calls add to
            // that base and do not grow the column again. A 1280 px work area adds 256 px.
            int width = Screen.PrimaryScreen.WorkingArea.Width;

            if (width > 1024)
            {
                int widthAdd = width - 1024;
                if (dgvData.Columns["OccupyRemark"].Tag == null)
                {
                    dgvData.Columns["OccupyRemark"].Tag = dgvData.Columns["OccupyRemark"].Width;
                }
                dgvData.Columns["OccupyRemark"].Width = Convert.ToInt16(dgvData.Columns["OccupyRemark"].Tag.ToString()) + widthAdd;
            }
        }

        #endregion
   
        #region btnEdit_Click

        /// <summary>
        /// Opens the edit dialog for the selected row with FY true. When the dialog reports an
        /// update, it clears the estate cache if the estate name changed, reruns the search and
        /// re-selects the row with the edited RoomID.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
            if (dgvData.SelectedRows.Count == 0)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                fmHZFangYuanEditData f = new fmHZFangYuanEditData();
                f.OperateType = "修改";
                f.dgv = dgvData;
                f.FY = true;
                f.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                f.ImageCount = dgvData.SelectedRows[0].Cells["ImageCount"].Value.ToString().Trim();
                f.RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();
               
               
                f.ShowDialog();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (f.Updateed)
                {
                    if (f.UpdateedEstateName)
                    {
                        dtEstateName = null;
                    }
                    btnSearch_Click(null, null);
                    // The row is found again by RoomID, because the new search may place it at a
                    // different index.
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == f.RoomID)
                        {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region btnNew_Click方法描述

        /// <summary>
        /// Opens the edit dialog in add mode with FY true and no property preselected; after an
        /// update, the new row is located by the RoomID the dialog exposes.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                fmHZFangYuanEditData f = new fmHZFangYuanEditData();
                f.OperateType = "新增";
                f.FY = true;
                f.ShowDialog();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (f.Updateed)
                {
                    if (f.UpdateedEstateName)
                    {
                        dtEstateName = null;
                    }
                    btnSearch_Click(null, null);
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == f.RoomID)
                        {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region btnDelete_Click方法描述

        /// <summary>
        /// Soft-deletes the selected property on the network, together with all its rooms and the
        /// images of those rooms. Locally only the property row is flagged, through
        /// ExecuteLocalUpdate, and the search then reruns. The inner catch covers the statement
        /// sequence; the outer one covers the checks before it.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                dgvEstateName.Visible = false;
                if (dgvData.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请选择要删除的房源。", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show("是否确定删除(删除此房源后，这个房源下登的所有房间也会一起删除)？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    string strSQL = string.Empty;
                    // 将网络上删除
                    strSQL = " UPDATE 业主挂牌房源表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + CurrentUserInfo.UserName + "'";
                    strSQL += " WHERE";
                    strSQL += "      PropertyID = '" + dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim() + "'";
                    daNet.ExecuteSQL(strSQL);

                    strSQL = " UPDATE 业主挂牌单间表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + CurrentUserInfo.UserName + "'";
                    strSQL += " WHERE";
                    strSQL += "      PropertyID = '" + dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim() + "'";
                    daNet.ExecuteSQL(strSQL);

                    strSQL = " UPDATE 业主挂牌室内图片 SET FlagDeleted = 1,ModDate = getdate(),ModPerson='" + CurrentUserInfo.UserName + "'";
                    strSQL += " WHERE";
                    // Image rows store a room's id in their PropertyID column, so the property's
                    // images are found through the RoomIDs of its rooms.
                    strSQL += "      PropertyID IN (SELECT RoomID FROM 业主挂牌单间表 WHERE PropertyID = '" + dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim() + "')";
                    daNet.ExecuteSQL(strSQL);


         
                    //将本地删除
                    MessageBox.Show("删除成功!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The success message is shown after the network statements and before the
                    // local update.
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
          
 
                    strSQL = " UPDATE 业主挂牌房源表 SET FlagDeleted = 1,ModPersonal='" + CurrentUserInfo.UserName + "'";
                    strSQL += " WHERE";
                    strSQL += "      PropertyID = '" + dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim() + "'";
                    da.ExecuteLocalUpdate(strSQL);
          
                    btnSearch_Click(null, null);
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    ShowErrorMsg(ex);
                }

            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region btnNew1_Click方法描述

        /// <summary>
        /// Opens the edit dialog in add mode with FY false, tied to the selected row's PropertyID,
        /// so the new room is added under that property.
        /// </summary>
        private void btnNew1_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
            if (dgvData.SelectedRows.Count == 0)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                fmHZFangYuanEditData f = new fmHZFangYuanEditData();
                f.OperateType = "新增";
                f.FY = false;
                f.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                f.ShowDialog();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (f.Updateed)
                {
                    if (f.UpdateedEstateName)
                    {
                        dtEstateName = null;
                    }
                    btnSearch_Click(null, null);
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == f.RoomID)
                        {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion
        #region btnEdit1_Click方法描述

        /// <summary>
        /// Opens the edit dialog for the selected room with FY false and passes ShowFrom along;
        /// after an update it re-searches and re-selects by RoomID.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
            if (dgvData.SelectedRows.Count == 0)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                fmHZFangYuanEditData f = new fmHZFangYuanEditData();
                f.OperateType = "修改";
                f.dgv = dgvData;
                 f.ShowFrom = this.ShowFrom;
                 f.FY = false;
                
                f.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                f.ImageCount = dgvData.SelectedRows[0].Cells["ImageCount"].Value.ToString().Trim();
                f.RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();
                f.ShowDialog();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (f.Updateed)
                {
                    if (f.UpdateedEstateName)
                    {
                        dtEstateName = null;
                    }
                    btnSearch_Click(null, null);
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == f.RoomID)
                        {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion
        #region btnDelete1_Click方法描述

        /// <summary>
        /// Soft-deletes the selected room on the network together with its images, message-board
        /// rows and browse records. All of these are matched by RoomID through their PropertyID
        /// column. Locally only the room row is flagged before the search reruns.
        /// </summary>
        private void btnDelete1_Click(object sender, EventArgs e)
        {
            try
            {
                dgvEstateName.Visible = false;
                if (dgvData.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请选择要删除的房间。", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show("是否确定删除此房间？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                //-------------------------------
                // 将此房间设置为已删除。
                //-------------------------------
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    string strSQL = string.Empty;
                    // The count comes from the local store: when this is the last room of its
                    // property that is not deleted, the property is also soft-deleted on the
                    // network.
                    if (da.GetData("select count(*) from 业主挂牌单间表 where PropertyID = '" + dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim() + "' and FlagDeleted = 0").Rows[0][0].ToString() == "1")
                    {
                        strSQL = " UPDATE 业主挂牌房源表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + CurrentUserInfo.UserName + "'";
                        strSQL += " WHERE";
                        strSQL += "      PropertyID = '" + dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim() + "'";
                        daNet.ExecuteSQL(strSQL);
                    }
                    strSQL = " UPDATE 业主挂牌单间表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + CurrentUserInfo.UserName + "'";
                    strSQL += " WHERE";
                    strSQL += "      RoomID = '" + dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim() + "'";
                    daNet.ExecuteSQL(strSQL);

                    strSQL = " UPDATE 业主挂牌室内图片 SET FlagDeleted = 1,ModDate = getdate(),ModPerson='" + CurrentUserInfo.UserName + "'";
                    strSQL += " WHERE";
                    strSQL += "      PropertyID = '" + dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim() + "'";
                    daNet.ExecuteSQL(strSQL);
                    strSQL = " UPDATE 业主挂牌留言板 SET FlagDeleted = 1,ModDate = getdate()";
                    strSQL += " WHERE";
                    strSQL += "      PropertyID = '" + dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim() + "'";
                    daNet.ExecuteSQL(strSQL);

                    strSQL = " UPDATE 业主挂牌房源浏览记录 SET FlagDeleted = 1,ModDate = getdate()";
                    strSQL += " WHERE";
                    strSQL += "      PropertyID = '" + dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim() + "'";
                    daNet.ExecuteSQL(strSQL);

                    //将本地删除
                    MessageBox.Show("删除成功!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
                    strSQL = " UPDATE 业主挂牌单间表 SET FlagDeleted = 1";
                    strSQL += " WHERE";
                    strSQL += "      RoomID = '" + dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim() + "'";
                    da.ExecuteLocalUpdate(strSQL);
                    btnSearch_Click(null, null);
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    ShowErrorMsg(ex);
                }

            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region dgvData_CellPainting
        private void dgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }
        #endregion

        #region 清空方法描述

        private void btnClear_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        /// <summary>
        /// The handler wired to the address box's Enter event; it closes the estate popup.
        /// </summary>
        private void txtAddress_Enter_1(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbSquare_Enter_1(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        /// <summary>
        /// Changing an availability option only closes the popup; the new filter takes effect at
        /// the next search.
        /// </summary>
        private void rdoAny_CheckedChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void rdoAnyTime_CheckedChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void rdoOneWeek_CheckedChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void rdoHolfMonth_CheckedChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void rdoOneMonth_CheckedChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbSquare_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region 更换FORM时设置dgvEstateName.Visible

        private void cmbSquare_TextChanged(object sender, EventArgs e)
        {
            dgvEstateName.Visible = false;
        }
        #endregion

        #region txtUserName_TextChanged

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            ChangeControlIme(sender);
        }
        #endregion         

        #region dgvData_CellContentClick
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region txtAddress离开事件
        /// <summary>
        /// txtAddress离开事件
        /// </summary>
        private void txtAddress_Leave(object sender, EventArgs e)
        {
            // Normalises the address after ChangeNumber runs. One or two characters without "号" or
            // "栋" are padded to two and given "号": "5" becomes "05号" and "12" becomes "12号".
            // Exactly three characters get a leading zero: "301" becomes "0301", and "12号" becomes
            // "012号", which the search then matches as "012号" or "12号". The lengths are taken
            // before trimming.
            try
            {
                this.txtAddress.Text = ChangeNumber(txtAddress.Text);

                if (txtAddress.Text.Trim() != string.Empty)
                {
                    if (txtAddress.Text.Length <= 2 && !txtAddress.Text.Trim().EndsWith("号") &&
                        !txtAddress.Text.Trim().EndsWith("栋"))
                    {
                        if (txtAddress.Text.Length == 1)
                        {
                            txtAddress.Text = "0" + txtAddress.Text;
                        }
                        txtAddress.Text = txtAddress.Text + "号";
                    }
                    else if (txtAddress.Text.Length == 3)
                    {
                        txtAddress.Text = "0" + txtAddress.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region btnMsg_ButtonClick

        private void btnMsg_Click(object sender, EventArgs e)
        {

        }

        private void mMessage_Click(object sender, EventArgs e)
        {

        }

        #endregion
        #region 联网展示

        /// <summary>
        /// Publishes the selected room through the share dialog. A network flag of "0" blocks
        /// publishing, and any value other than "1" first requires the verification dialog to
        /// return Yes. After a successful dialog, the search reruns and the same row index is
        /// re-selected only if it still holds the same RoomID.
        /// </summary>
        private void mNetSend_Click(object sender, EventArgs e)
        {
            try
            {
                dgvEstateName.Visible = false;
                if (dgvData.SelectedRows.Count == 0)
                {
                    return;
                }
                try
                {
                    // The flag is fetched from the network each time and kept in CurrentSysInfo; a
                    // successful verification sets it to "1" for the rest of the session.
                    CurrentSysInfo.MoblilePass = daNet.GetMoblilePass();
                    if (CurrentSysInfo.MoblilePass == "0")
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("该用户已被禁止发布房源至房联网展示!", "房联网展示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (CurrentSysInfo.MoblilePass != "1")
                    {
                        MessageBox.Show("首次发布房源到房联网上展示时需要进行手机号码的验证!", "房联网展示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        fmMobile fm = new fmMobile();
                        if (fm.ShowDialog() == DialogResult.Yes)
                        {
                            CurrentSysInfo.MoblilePass = "1";
                        }
                        else
                        {
                            return;
                        }
                    }
                    fmHZFangYuanShareData fm1 = new fmHZFangYuanShareData();
                    fm1.OperateType = "发布";
                    fm1.dgv = dgvData;
                    fm1.ShowFrom = this.ShowFrom;
                    fm1.FY = false;
                    fm1.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                    fm1.ImageCount = dgvData.SelectedRows[0].Cells["ImageCount"].Value.ToString().Trim();
                    fm1.RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();


                    fm1.ShowDialog();


                    if (fm1.Updateed)
                    {
                        int iRow = dgvData.CurrentCell.RowIndex;
                        btnSearch_Click(null, null);
                        // The new search may remove or reorder rows, so the index is checked
                        // against both the row count and the RoomID before it is re-selected.
                        if (iRow  < dgvData.Rows.Count && dgvData.Rows[iRow ].Cells["RoomID"].Value.ToString().Trim()  == fm1.RoomID)
                        {
                            dgvData.Rows[iRow ].Selected = true;
                            dgvData.CurrentCell = dgvData[0, iRow];
                        }
                        dgvData.Focus();
                        mCancelNet.Enabled = true;
                        mNetSend.Enabled = true;
                        tmNetSend.Enabled = true;
                        tmCancelNet.Enabled = true;
                    }
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    ShowErrorMsg(ex);
                }

            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region 取消联网展示

        /// <summary>
        /// Withdraws the selected room from network display after confirmation. Three network
        /// statements, joined by '\0', flag the property deleted, flag the room deleted and delete
        /// the room's images. Local rows then get NetShared=0 and NetUpdated=false, and the images
        /// go back to ImageStates '0'.
        /// </summary>
        private void mCancelNet_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvData.SelectedRows.Count == 0)
                {
                    return;
                }
                if (MessageBox.Show("是否确定取消该房源的房联网展示？", "取消展示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                string RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();
                string PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                string strSQL = "UPDATE 业主挂牌房源表 SET";
                strSQL += "       ModPersonal = '" + CurrentUserInfo.UserName + "' ,";
                strSQL += "       ModDate = getdate() ,";
                strSQL += "       FlagDeleted = 1";
                strSQL += " WHERE PropertyID = '" + PropertyID + "'";
                //房源下还有别的发布的房间时，房源不删除
                strSQL += "   AND NOT EXISTS (SELECT RoomID FROM 业主挂牌单间表 WHERE PropertyID = '" + PropertyID + "' AND RoomID <> '" + RoomID + "' AND FlagDeleted = 0)";
                strSQL += "\0UPDATE 业主挂牌单间表 SET";
                strSQL += "       ModPersonal = '" + CurrentUserInfo.UserName + "' ,";
                strSQL += "       ModDate = getdate() ,";
                strSQL += "       FlagDeleted = 1";
                strSQL += " WHERE RoomID = '" + RoomID + "'";
                strSQL += "\0DELETE 业主挂牌室内图片";
                strSQL += " WHERE PropertyID =  '" + RoomID + "'";
 
                daNet.ExecuteUpdate(strSQL);

                // NetUpdated=false stops the next search's UpdateNetData from sending these rows
                // again, and NetShared=0 drops the room from the list, since the search query
                // requires NetShared.
                string str = " UPDATE 业主挂牌房源表 SET ModDate = now(),NetUpdated=false,NetShared=0,ModPersonal='" + CurrentUserInfo.UserName + "'";
                str += " WHERE";
                str += "      PropertyID = '" + PropertyID + "'";

                da.ExecuteSQL(str);

                str = " UPDATE 业主挂牌单间表 SET ModDate = now(),NetUpdated=false,NetShared=0,ModPersonal='" + CurrentUserInfo.UserName + "'";
                str += " WHERE";
                str += "      RoomID = '" + RoomID + "'";

                da.ExecuteSQL(str);

                // Setting ImageStates to '0' stops UpdateNetImages from re-sending these images;
                // the FlagDeleted test accepts both numeric and boolean storage.
                strSQL = "UPDATE 业主挂牌室内图片 SET";
                strSQL += "       ImageStates = '0',";
                strSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                strSQL += "       ModDate = now()";
                strSQL += "  WHERE PropertyID = '" + RoomID + "'";
                strSQL += "    AND (FlagDeleted =0 OR FlagDeleted=False)"; 


                da.ExecuteSQL(strSQL);
                MessageBox.Show("操作成功!", "取消展示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                int iRow = dgvData.CurrentCell.RowIndex;
                btnSearch_Click(null, null);
                // The withdrawn room normally drops out of the new results, so the old index is
                // re-selected only if it still holds the same RoomID.
                if (iRow < dgvData.Rows.Count && dgvData.Rows[iRow].Cells["RoomID"].Value.ToString().Trim() == RoomID)
                {
                    dgvData.Rows[iRow].Selected = true;
                    dgvData.CurrentCell = dgvData[0, iRow];
                }
                dgvData.Focus();
                // The buttons are set directly after the search, so cancel stays disabled even if
                // the search enabled it for the remaining rows.
                mCancelNet.Enabled = false;
                mNetSend.Enabled = true;
                tmNetSend.Enabled = true;
                tmCancelNet.Enabled = false;
  

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion
    }
}
