/*
 * Drives a search-and-maintain screen for rooms listed under owner properties. On load it fills
 * the filter controls: rent type, district, area, room size and price bands. Once shown, it runs a
 * first search. Search builds one SQL statement from every filter in GetStrSQLZennoDor, binds the
 * result's DefaultView to dgvData, narrows it in memory by the move-in radio buttons, and then
 * SetColor rewrites per-row formats and flags. A pop-up list, dgvEstateName, suggests estate names
 * from a cached table, dtEstateName; district, area, delete and edit changes reset that cache to
 * null so the next keystroke requeries it. Add, edit, delete and share actions open dialogs or
 * issue soft-delete updates, then rerun the search and reselect the affected room by RoomID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrivaTor.Forms {
    public partial class fmHZFangYuanSearchManage : fmBaseForm {
        public bool osShutDown;

        public fmHZFangYuanSearchManage() {
            InitializeComponent();
        }

        /// <summary>
        /// Cleared in the Shown handler only after the first automatic search has been started, so
        /// it stays true through the whole Load sequence.
        /// </summary>
        public bool IsLoading = true;//加载标识
        public string LastDate = "";//标记上一次查询时间

        /// <summary>
        /// A null value means the next TextChanged on txtEstateName reruns the estate query.
        /// District changes, area changes, estate deletion and edit dialogs reporting
        /// UpdateedEstateName all reset it to null.
        /// </summary>
        DataTable dtEstateName = null;//楼盘字典数据源

        /// <summary>
        /// Holds the latest search result. Its DefaultView, with any RowFilter set by the move-in
        /// radio buttons, is both the grid's data source and the count shown in lblRecordCount.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// Set true around writes to txtEstateName.Text made by code, so that TextChanged neither
        /// requeries nor refilters and Enter does not reopen the list. Each setter restores false
        /// afterwards.
        /// </summary>
        private bool bolPreess;//是否为回车

        /// <summary>
        /// Passed unchanged to the room edit and share dialogs.
        /// </summary>
        public string ShowFrom = string.Empty;

        private void fmHZFangYuanSearchManage_Load(object sender, EventArgs e) {
            try {
                // The item order matters. Index 0 is the 不限 entry, which GetStrSQLZennoDor treats
                // as no filter and InitCondition resets to; the other entries are compared to
                // RentType as text.
                cmbType.Items.Clear();
                cmbType.Items.Add("不限");
                cmbType.Items.Add("合租");
                cmbType.Items.Add("全租");
                cmbType.Items.Add("短租");
                cmbType.SelectedIndex = 0;


                SetRule();

                // Must run before InitArea, because InitArea reads the district picker's text to
                // choose which areas to load.
                InitCmbDistrict();

                InitArea();

                InitCmbSquare();

                // Places the suggestion list under the estate textbox; it stays hidden until the
                // textbox gains focus.
                InitDataGridViewEstateName();

                InitCmbPrice();

                // Widens the remark column on screens wider than 1024 pixels; this has to run
                // after the grid columns exist, so it comes last.
                InitDataGridViewData();
            } catch (Exception ex) {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Binds the fixed price bands. Each row's ID holds a complete SQL predicate, and the
        /// ItemValue 不限 is the marker that GetStrSQLZennoDor skips.
        /// </summary>
        private void InitCmbPrice() {
            cmbPrice.DataGridViewDataSource = GetDataTablePrice();
            cmbPrice.ItemText = "不限";
            cmbPrice.ItemValue = "不限";
        }

        /// <summary>
        /// Binds the fixed room-size bands on RoomSquare. As with price, ItemValue 不限 means no size
        /// filter.
        /// </summary>
        private void InitCmbSquare() {
            cmbSquare.DataGridViewDataSource = GetDataTableSquare();
            cmbSquare.ItemText = "不限";
            cmbSquare.ItemValue = "不限";
        }

        /// <summary>
        /// Builds a lookup that returns the trimmed ItemValue rows of the data dictionary for one
        /// RefName, in ItemNo order. The key goes through SqlLiteral so that a quote inside it
        /// cannot end the string literal early.
        /// </summary>
        private string getCmbSQL(string key) {
            string strSql = "SELECT";
            strSql += "        rtrim(ItemValue)";
            strSql += "   FROM 数据字典";
            strSql = strSql + "  WHERE RefName = '" + SqlLiteral(key) + "'";
            strSql += "  ORDER BY ItemNo";
            return strSql;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example,
        /// it's becomes it''s. A null value yields an empty string through Convert.ToString.
        /// </summary>
        private static string SqlLiteral(object value) {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void SetRule() {
        }

        private void InitDataGridViewEstateName() {
            // The offsets put the list 4 pixels below the textbox and 5 pixels right of its left
            // edge.
            dgvEstateName.Left = txtEstateName.Left + 5;
            dgvEstateName.Top = txtEstateName.Top + txtEstateName.Height + 4;
            // Columns are declared in the designer (ListEstateName bound to EstateName, EstateID1
            // to EstateID1). Auto-generation is switched off so the other selected fields, such as
            // Spell and AreaID, do not appear as extra columns.
            dgvEstateName.AutoGenerateColumns = false;
            dgvEstateName.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;//字体颜色
        }

        /// <summary>
        /// Fills the district picker with the current city's districts in DistrictNo order. It then
        /// runs the district-change handler so that areas and estate suggestions start out
        /// consistent with the 不限 default.
        /// </summary>
        private void InitCmbDistrict() {
            string strSql = "SELECT";
            strSql = strSql + "        DistrictName AS Name";
            strSql = strSql + "   FROM 城区";
            strSql = strSql + " WHERE CityName='" + SqlLiteral(CurrentSysInfo.CityName) + "'";
            //只显示当前城市的
            strSql = strSql + "         order by DistrictNo ASC";

            cmbDistrictName.DataGridViewDataSource = da.GetData(strSql);
            cmbDistrictName.ItemText = "不限";
            cmbDistrictName_AfterSelector(null, null);
        }


        /// <summary>
        /// Name is the display text and ID is the SQL fragment appended verbatim after AND in
        /// GetStrSQLZennoDor; for example, the second band adds RoomSquare &lt;= 8. The first row's
        /// ID 不限 marks no filter. The column names Name and ID match the aliases used by the
        /// district and area pickers' queries.
        /// </summary>
        private DataTable GetDataTableSquare() {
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
        /// Same layout as the size bands, but each ID is a predicate on RentPrice. For example, the
        /// 500至800元 row contributes RentPrice &gt;= 500 AND RentPrice &lt;= 800 to the WHERE
        /// clause.
        /// </summary>
        private DataTable GetDataTablePrice() {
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

        /// <summary>
        /// Composes one SELECT over listed properties (TB1) joined to their rooms (TB3). It skips
        /// rows soft-deleted on either side, ANDs on each active filter, and finally chooses the
        /// sort order. Most free-text filters double single quotes before embedding, while the two
        /// band pickers contribute prebuilt predicates.
        /// </summary>
        private string GetStrSQLZennoDor() {
            // CheckOutDate1 becomes the text 随时入住 when the room is vacant or its check-out date
            // has passed, and otherwise the date as yyyy年MM月dd日; Search filters on this text and
            // SetColor parses it back. PropertyID1 is aliased because TB1.* and TB3.* both carry
            // PropertyID, and the grid's PropertyID column binds to PropertyID1.
            string strSql = "select tb1.PropertyID AS PropertyID1,iif(PropertyOccupy='空房' OR now() > TB3.CheckOutDate,'随时入住',format(TB3.CheckOutDate,'yyyy年MM月dd日')) AS CheckOutDate1,";
            // NetShared1 gives the grid's NetShared check column a single named source, separate
            // from the duplicated TB3.* field.
            strSql = strSql + "        TB1.* ,TB3.*,TB3.NetShared AS NetShared1,";
            // FloorDGV shows floor over total floors; for example, Floor 5 and FloorAll 18 give
            // 5/18.
            strSql = strSql + "        cstr(TB1.[Floor]) + '/' + cstr(TB1.FloorAll) as [FloorDGV],";
            // Count joins the four count fields with hyphens; for example, 3, 2, 1 and 1 give
            // 3-2-1-1.
            strSql = strSql + "        cstr(TB1.CountF) + '-' + cstr(TB1.CountT) + '-' + cstr(TB1.CountW) + '-' + cstr(TB1.CountY) AS [Count],";
            // RentPrice is converted to a long integer, so the grid's ### formats receive a whole
            // number.
            strSql = strSql + "        Clng(TB3.RentPrice) AS RentPrice";
            strSql = strSql + "   FROM 业主挂牌房源表 AS TB1";
            strSql = strSql + "          INNER JOIN 业主挂牌单间表 AS TB3";
            strSql = strSql + "            ON TB1.PropertyID = TB3.PropertyID";

            // The district filter keys on ItemText, not ItemValue. So the ItemValue that
            // InitCondition assigns has no effect while ItemText reads 不限.
            if (cmbDistrictName.ItemText != "不限") {
                strSql = strSql + " WHERE TB1.FlagDeleted = 0 AND TB3.FlagDeleted = 0  AND TB1.DistrictName ='" + SqlLiteral(cmbDistrictName.ItemText) + "'";
            } else {
                strSql = strSql + " WHERE TB1.FlagDeleted = 0 AND TB3.FlagDeleted = 0  ";
            }
            if (chkImageCount.Checked) {
                strSql = strSql + "    AND TB3.ImageCount > 0";
            }

            // The same one-month window is also applied per row in SetColor and checked again in
            // mNetSend_Click before sharing.
            if (chkShare.Checked) {
                //发布条件：1个月内入住或随时入住的房子，可以发布
                strSql = strSql + "    AND TB3.NetShared = true and (TB3.PropertyOccupy = '空房' OR TB3.CheckOutDate <= dateadd('m' , 1 , now())) ";

            }
            if (chkDuWei.Checked) {
                strSql = strSql + "    AND TB3.DuWeiFlag = true ";
            }
            if (chkBalcony.Checked) {
                strSql = strSql + "    AND TB3.Balcony = true ";
            }
            // Text ending in 号 is treated as a house number and matched as a prefix of Address,
            // both as typed and with zeros trimmed from its ends. For example, 05号 matches
            // addresses starting with 05号 or with 5号.
            if (txtAddress.Text.Trim() != string.Empty && txtAddress.Text.Trim().EndsWith("号")) {
                strSql = strSql + " AND (tb1.Address LIKE '" + txtAddress.Text.Trim().Replace("'", "''") + "%'";
                strSql = strSql + " OR tb1.Address LIKE '" + txtAddress.Text.Trim('0').Replace("'", "''") + "%')";
            }
            // Any other non-empty text is compared to RoomNo with no % appended. It therefore
            // matches only an equal RoomNo unless the text carries its own LIKE wildcards.
            if (txtAddress.Text.Trim() != string.Empty && !txtAddress.Text.Trim().EndsWith("号")) {
                strSql = strSql + " AND tb1.RoomNo LIKE '" + txtAddress.Text.Trim().Replace("'", "''") + "'";
            }
            // Area names are split from the comma-separated picker text and become a quoted IN
            // list; for example, text A,B gives AreaName IN ('A','B'). The Tag check only gates
            // the filter; its value is not used here.
            if (cmbArea.Text.Trim() != string.Empty && cmbArea.Text.Trim() != "不限" && cmbArea.Tag != null && cmbArea.Tag.ToString() != string.Empty) {
                string[] strArr = cmbArea.Text.Split(',');
                string AreaID = string.Empty;
                for (int i = 0; i < strArr.Length; i++) {
                    if (AreaID != string.Empty) { AreaID = AreaID + ","; }
                    AreaID = AreaID + "'" + strArr[i].Replace("'", "''") + "'";
                }
                strSql = strSql + " AND TB1.AreaName IN (" + AreaID + ")";
            }
            // The estate name filter is a prefix match on TB1.EstateName.
            if (txtEstateName.Text.Trim() != string.Empty) {
                strSql = strSql + " AND (TB1.EstateName LIKE '" + txtEstateName.Text.Trim().Replace("'", "''") + "%')";
            }
            // ItemValue is the selected band's ID column, a complete predicate appended as is; 不限
            // and empty both mean no price filter.
            if (cmbPrice.ItemValue != "不限" && cmbPrice.ItemValue != string.Empty) {
                strSql = strSql + " AND " + cmbPrice.ItemValue;
            }
            // cmbType.Text is compared directly to RentType unless it is the 不限 entry.
            if (cmbType.Text != "不限") {
                strSql = strSql + " AND TB3.RentType = '" + SqlLiteral(cmbType.Text) + "'";
            }
            if (cmbSquare.ItemValue != "不限" && cmbSquare.ItemValue != string.Empty) {
                strSql = strSql + " AND " + cmbSquare.ItemValue;
            }
            // Name and phone each match either of the two contact columns as a substring.
            if (txtUserName.Text.Trim() != string.Empty) {
                strSql = strSql + "    AND (TB3.UserName1 LIKE '%" + QuoteStr(txtUserName.Text) + "%' OR TB3.UserName2 LIKE '%" + QuoteStr(txtUserName.Text) + "%') ";
            }
            if (txtUserTel.Text.Trim() != string.Empty) {
                strSql = strSql + "    AND (TB3.UserTel1 LIKE '%" + QuoteStr(txtUserTel.Text) + "%' OR TB3.UserTel2 LIKE '%" + QuoteStr(txtUserTel.Text) + "%') ";
            }

            // With the rent-collection box ticked, only rooms whose CollectRentsEnd is set and
            // falls within one month of today are kept. The date is written as a #yyyy/MM/dd#
            // literal, and sorting switches to the latest CollectRentsEnd first. Otherwise rows
            // sort by PropertyOccupy and CheckOutDate, then by location from city down to room
            // name.
            if (chkSouZu.Checked) {
                strSql = strSql + " AND TB3.CollectRentsEnd is not null AND TB3.CollectRentsEnd <= #" + DateTime.Now.AddMonths(1).ToString("yyyy/MM/dd") + "#";
                strSql += " ORDER BY TB3.CollectRentsEnd DESC";
            } else {
                strSql += " ORDER BY TB3.PropertyOccupy,TB3.CheckOutDate ASC,";
                strSql = strSql + "    TB1.CityName ,";
                strSql = strSql + "    TB1.DistrictName ,";
                strSql = strSql + "    TB1.AreaName ,";
                strSql = strSql + "    TB1.EstateName ,";
                strSql = strSql + "    TB1.Address ,";
                strSql = strSql + "    TB1.RoomNo,TB3.RoomName";
            }
            return strSql;
        }

        /// <summary>
        /// Syncs the four share and cancel controls with the selected row. Sharing stays enabled
        /// whenever one row is selected, while cancel is enabled only when the NetShared cell reads
        /// TRUE or 1. SetColor may already have forced that cell to false for rooms freed more than
        /// a month out. Search calls this with null arguments right after binding.
        /// </summary>
        private void dgvData_CellEnter(object sender, DataGridViewCellEventArgs e) {
            try {
                // Does nothing unless exactly one row is selected; MultiSelect is off, so the only
                // other case is no selection.
                if (dgvData.SelectedRows.Count == 1) {
                    if (dgvData.SelectedRows[0].Cells["NetShared"].Value.ToString().Trim().ToUpper() == "TRUE" || dgvData.SelectedRows[0].Cells["NetShared"].Value.ToString().Trim().ToUpper() == "1") {
                        mNetSend.Enabled = true;
                        mCancelNet.Enabled = true;
                        tmNetSend.Enabled = true;
                        tmCancelNet.Enabled = true;
                    } else {
                        mNetSend.Enabled = true;
                        mCancelNet.Enabled = false;
                        tmNetSend.Enabled = true;
                        tmCancelNet.Enabled = false;
                    }

                    this.Cursor = Cursors.WaitCursor;
                    int currentRowIndex = this.dgvData.CurrentCell.RowIndex;

                    this.Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 依据出租状态对DataGridView进行特殊的颜色显示
        /// </summary>
        private void SetColor() {
            // Runs over every bound row after each search, and again from dgvData_Sorted, so the
            // per-cell formats, colours and rewritten values match the current row order.
            for (int i = 0; i < dgvData.Rows.Count; i++) {
                // A room whose CheckOutDate1 reads 随时入住 only because its date has passed is shown
                // as 空房, whatever its stored status says.
                if (dgvData["CheckOutDate", i].Value.ToString().Trim() == "随时入住" && dgvData["PropertyOccupy", i].Value.ToString() != "空房") {
                    dgvData["PropertyOccupy", i].Value = "空房";
                }

                // RentUnitPrice 1 selects a per-day label and anything else a per-month label; for
                // example, 1500 with ### 元/月 shows 1500 元/月.
                if (dgvData["RentUnitPrice", i].Value.ToString().Trim() != "1") {
                    dgvData["RentPrice", i].Style.Format = "### 元/月";
                } else {
                    dgvData["RentPrice", i].Style.Format = "### 元/天";
                }
                // Zero needs its own format because the # placeholders drop an all-zero value, so
                // 0 would otherwise show as just 次.
                if (dgvData["ClickCount", i].Value.ToString() != "") {
                    if (dgvData["ClickCount", i].Value.ToString() == "0") {
                        dgvData["ClickCount", i].Style.Format = "0 次";
                    } else {
                        dgvData["ClickCount", i].Style.Format = "### 次";
                    }
                }
                // Dated rooms have their date rewritten as yyyy/MM/dd. A date more than one month
                // ahead forces NetShared to false, which dgvData_CellEnter then reads to disable
                // cancelling. Rooms available at once instead get blue size, price, room and
                // status text and a bold red date.
                if (dgvData["CheckOutDate", i].Value.ToString().Trim() != "随时入住") {
                    dgvData["CheckOutDate", i].Value = Convert.ToDateTime(dgvData["CheckOutDate", i].Value).ToString("yyyy/MM/dd");
                    if (Convert.ToDateTime(dgvData["CheckOutDate", i].Value) > System.DateTime.Now.AddMonths(1)) {
                        dgvData["NetShared", i].Value = false;
                    }
                }
                else {
                    dgvData["Square1", i].Style.ForeColor = System.Drawing.Color.Blue;
                    dgvData["RentPrice", i].Style.ForeColor = System.Drawing.Color.Blue;
                    dgvData["RoomNo1", i].Style.ForeColor = System.Drawing.Color.Blue;
                    dgvData["CheckOutDate", i].Style.ForeColor = System.Drawing.Color.Red;
                    dgvData["PropertyOccupy", i].Style.ForeColor = System.Drawing.Color.Blue;
                    dgvData["CheckOutDate", i].Style.Font = new Font(Font, Font.Style | FontStyle.Bold);
                }
                // The room name is bold on every row, whatever its availability.
                dgvData["RoomNo1", i].Style.Font = new Font(Font, Font.Style | FontStyle.Bold);

                // Rows with at least one picture replace the column's empty default image with the
                // more-icon.
                if (dgvData["ImageCount", i].Value.ToString().Trim() != "0" && dgvData["ImageCount", i].Value.ToString().Trim() != "") {
                    dgvData["Image", i].Value = Properties.Resources.icon_more;
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Shared by the search button, the grid menu's refresh item and F5, and called directly by
        /// every action that reruns the search after a change.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            Search();
        }

        /// <summary>
        /// Hides the suggestion list, disables the filter box and grid while querying, reads the
        /// whole filtered set into dt, then applies the move-in choice as an in-memory RowFilter
        /// rather than in SQL. The catch path re-enables the same controls and restores the cursor,
        /// so a failed query still leaves the form usable.
        /// </summary>
        private void Search() {
            dgvEstateName.Visible = false;
            LoadingForm loading = new LoadingForm();
            try {
                this.gbCondition.Enabled = false;
                dgvData.DataSource = null;
                dgvData.Enabled = false;

                loading.progressBar1.Visible = false;
                loading.ChangeLabel("正在读取[房源数据]，请稍后．．．");
                // Lets pending paint messages run before the query blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();

                this.Cursor = Cursors.WaitCursor;

                dt = da.GetData(GetStrSQLZennoDor());

                // Only the designer's bound columns should appear, since the query returns many
                // more fields through TB1.* and TB3.*.
                dgvData.AutoGenerateColumns = false;
                dgvData.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);

                // rdoAnyTime keeps only rows whose CheckOutDate1 text is 随时入住.
                if (this.rdoAnyTime.Checked) {
                    dt.DefaultView.RowFilter = "CheckOutDate1 = '随时入住'";
                    dgvData.DataSource = dt.DefaultView;
                }
                else
                {
                    // The week, half-month and month choices keep tenant-occupied rooms whose
                    // check-out text is not later than today plus 7 days, 15 days or one month.
                    // The comparison is on text; both sides use the zero-padded yyyy年MM月dd日
                    // pattern, so text order equals date order.
                    if (this.rdoOneWeek.Checked)
                    {
                        string rowFilter = "CheckOutDate1 <> '随时入住' AND PropertyOccupy = '租客住' ";
                        rowFilter = rowFilter + " AND CheckOutDate1 <= '" + DateTime.Now.AddDays(7).ToString("yyyy年MM月dd日") + "'";
                        dt.DefaultView.RowFilter = rowFilter;
                        dgvData.DataSource = dt.DefaultView;
                    }
                    else if (this.rdoHolfMonth.Checked)
                    {
                        string rowFilter = "CheckOutDate1 <> '随时入住' AND PropertyOccupy = '租客住'";
                        rowFilter = rowFilter + " AND CheckOutDate1 <= '" + DateTime.Now.AddDays(15).ToString("yyyy年MM月dd日") + "'";
                        dt.DefaultView.RowFilter = rowFilter;
                        dgvData.DataSource = dt.DefaultView;
                    }
                    else if (this.rdoOneMonth.Checked)
                    {
                        string rowFilter = "CheckOutDate1 <> '随时入住' AND PropertyOccupy = '租客住'";
                        rowFilter = rowFilter + " AND CheckOutDate1 <= '" + DateTime.Now.AddMonths(1).ToString("yyyy年MM月dd日") + "'";
                        dt.DefaultView.RowFilter = rowFilter;
                        dgvData.DataSource = dt.DefaultView;
                    }
                    else
                    {
                        // rdoAny, the default, applies no RowFilter. dt is new on every search, so
                        // no filter carries over from the previous one.
                        dgvData.DataSource = dt.DefaultView;
                    }
                }
                // 条数按筛选后显示的行数
                lblRecordCount.Text = "房源共：" + dt.DefaultView.Count + " 条";
                lblRecordCount.ForeColor = System.Drawing.Color.Red;

                // With no rows, every row-dependent action is disabled. btnNew stays enabled
                // because adding a whole property needs no selected row.
                if (dgvData.Rows.Count == 0) {
                    mCancelNet.Enabled = false;
                    mNetSend.Enabled = false;
                    tmNetSend.Enabled = false;
                    tmCancelNet.Enabled = false;

                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnNew1.Enabled = false;
                    btnDelete1.Enabled = false;
                    btnEdit1.Enabled = false;

                    mAddNew.Enabled = false;
                    mDelete.Enabled = false;
                    mEdit.Enabled = false;
                    btnMsg.Enabled = false;
                } else {
                    // SetColor and the CellEnter sync run only when rows exist, since both read
                    // grid rows.
                    SetColor();
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    btnNew1.Enabled = true;
                    btnDelete1.Enabled = true;
                    btnEdit1.Enabled = true;
                    mAddNew.Enabled = true;
                    mDelete.Enabled = true;
                    mEdit.Enabled = true;
                    btnMsg.Enabled = true;

                    dgvData_CellEnter(null, null);
                }

                loading.Close();
                this.gbCondition.Enabled = true;
                this.dgvData.Enabled = true;
                dgvData.Focus();

                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.gbCondition.Enabled = true;
                this.dgvData.Enabled = true;
                loading.Close();
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// DoEvents lets the form finish painting before the first search. PerformClick routes
        /// through btnSearch_Click, so the startup search takes the same path as a manual one.
        /// IsLoading goes false only after that.
        /// </summary>
        private void fmHZFangYuanSearchManage_Shown(Object sender, EventArgs e) {
            System.Windows.Forms.Application.DoEvents();
            btnSearch.PerformClick();
            IsLoading = false;
        }

        /// <summary>
        /// Double-clicking a room opens the room-level edit, the same action Enter triggers on the
        /// grid in ProcessCmdKey.
        /// </summary>
        private void dgvData_DoubleClick(object sender, EventArgs e) {
            try {
                btnEdit1.PerformClick();
            } catch (Exception ex) {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// When focus arrives through user action, the list is shown and filled at once; bolPreess
        /// suppresses this while code is moving text and focus itself.
        /// </summary>
        private void txtEstateName_Enter(object sender, EventArgs e) {
            if (!bolPreess) {
                dgvEstateName.Visible = true;
                txtEstateName_TextChanged(null, null);
            }
        }

        /// <summary>
        /// Rebuilds suggestions only while the list is visible and the change came from typing. The
        /// estate table is queried once and cached in dtEstateName; later keystrokes change only
        /// the DataView's RowFilter.
        /// </summary>
        private void txtEstateName_TextChanged(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                if (dgvEstateName.Visible && !bolPreess) {
                    if (dtEstateName == null) {
                        string sql = " SELECT";
                        sql += "      EstateName ,";
                        sql += "      Cstr(Spell) AS Spell,CompleteYear,EstateID AS EstateID1,PropertyUsage,PropertyType,AreaID";
                        sql += " FROM";
                        sql += "      楼盘字典";
                        sql += " WHERE";
                        sql += "      CityName = '" + SqlLiteral(CurrentSysInfo.CityName) + "' AND FlagDeleted = 0";

                        // District and area restrict the cached set, which is why changes to
                        // either reset dtEstateName.
                        if (cmbDistrictName.Text.Trim() != "不限") {
                            sql = sql + "  AND DistrictName = '" + SqlLiteral(cmbDistrictName.Text.Trim()) + "'";
                        }
                        // Only estates in districts that appear among listed properties are
                        // offered.
                        sql += "  AND DistrictName IN (select distinct DistrictName from 业主挂牌房源表)";

                        if (cmbArea.Text.Trim() != string.Empty && cmbArea.Text.Trim() != "不限" && cmbArea.Tag != null && cmbArea.Tag.ToString() != string.Empty) {
                            // cmbArea.Tag is inserted as the IN list of AreaID values.
                            // GetStrSQLZennoDor differs: it builds its list from the area names in
                            // the picker's text.
                            sql = sql + " AND AreaID IN (" + cmbArea.Tag.ToString() + ")";
                        }

                        sql += " ORDER BY EstateName ";
                        dtEstateName = da.GetData(sql);
                    }
                    DataView dv = dtEstateName.DefaultView;
                    // The filter is cleared first so that an empty box shows every cached estate.
                    dv.RowFilter = "";

                    if (txtEstateName.Text.Trim() != string.Empty) {
                        string strName = LikeText(txtEstateName.Text.Trim().Replace("'", "''"));   //通配符与方括号按原字符匹配
                        // Each digit is mapped to a letter so a typed digit can also match the
                        // letters stored in Spell; for example, input 3 gives a second pattern s.
                        // The filter then tries Spell with both patterns and EstateName with the
                        // original.
                        string strName1 = strName.Replace("1", "y");
                        strName1 = strName1.Replace("2", "e");
                        strName1 = strName1.Replace("3", "s");
                        strName1 = strName1.Replace("4", "s");
                        strName1 = strName1.Replace("5", "w");
                        strName1 = strName1.Replace("6", "l");
                        strName1 = strName1.Replace("7", "q");
                        strName1 = strName1.Replace("8", "b");
                        strName1 = strName1.Replace("9", "j");
                        strName1 = strName1.Replace("0", "l");

                        dv.RowFilter = "Spell like '" + strName + "%' or Spell like '" + strName1 + "%' or EstateName LIKE '" + strName + "%'";
                        dgvEstateName.DataSource = dv;
                    } else {
                        dgvEstateName.DataSource = dv;
                    }
                    // With more than nine matches, the first row is selected and scrolled into
                    // view and the list is widened to 176 pixels; otherwise its width is 157.
                    if (dgvEstateName.Rows.Count > 9) {
                        dgvEstateName.CurrentCell = dgvEstateName.Rows[0].Cells["ListEstateName"];
                        dgvEstateName.FirstDisplayedCell = dgvEstateName.CurrentCell;
                        dgvEstateName.Width = 176;
                    } else {
                        dgvEstateName.Width = 157;
                    }
                    //txtEstateName.Tag记录可能相同的字符串，lostfocus判断
                    if (dgvEstateName.Rows.Count > 0) {
                        string name = dgvEstateName.Rows[0].Cells["ListEstateName"].Value.ToString().Trim();
                        string strKey = txtEstateName.Text;
                        // Tag takes as many leading characters of the first suggestion as were
                        // typed; for example, 2 typed characters and a 5-character first name give
                        // its first 2 characters. Tag is empty when the text is longer than the
                        // name, and null when nothing matched.
                        if (strKey.Length > 0 && strKey.Length <= name.Length) {
                            txtEstateName.Tag = name.Substring(0, strKey.Length);
                        } else { txtEstateName.Tag = ""; }
                    } else { txtEstateName.Tag = null; }
                }
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Shared handler for click, double-click and content events, and also called with null
        /// arguments by ProcessCmdKey and mSelect_Click. It reads SelectedCells rather than the
        /// event arguments so those calls work. It copies the chosen name under bolPreess, so
        /// TextChanged does not refilter, moves focus to the search button and hides the list.
        /// </summary>
        private void dgvEstateName_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                bolPreess = true;
                if (dgvEstateName.SelectedCells.Count > 0) {
                    txtEstateName.Text = dgvEstateName.SelectedCells[0].Value.ToString().Trim();
                    btnSearch.Focus();
                }
                dgvEstateName.Visible = false;
                bolPreess = false;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void dgvData_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void txtAddress_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        /// <summary>
        /// Down arrow moves keyboard focus into the suggestion list, opening it first if hidden,
        /// and puts the current cell on the first row. From there dgvEstateName_CellEnter copies
        /// each highlighted name into the box.
        /// </summary>
        private void txtEstateName_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Down) {
                    if (!dgvEstateName.Visible) {
                        txtEstateName_Enter(null, null);
                    }
                    dgvEstateName.Focus();
                    if (dgvEstateName.Rows.Count > 0) {
                        dgvEstateName.CurrentCell = dgvEstateName[0, 0];
                        dgvEstateName.FirstDisplayedCell = dgvEstateName.CurrentCell;
                    }
                }
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void cmbArea_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbFTWY_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void txtRoomNo_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        /// <summary>
        /// Enter acts by focus. In the suggestion list it picks the highlighted estate and
        /// searches. On the result grid it opens the room edit and returns true, so the grid does
        /// not also handle the key. In the estate box it moves focus to the search button. F5
        /// searches from anywhere, and other keys fall through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData) {
            if (keyData == Keys.Return) {
                if (this.dgvEstateName.Visible && dgvEstateName.Focused) {
                    dgvEstateName_CellContentClick(null, null);
                    btnSearch.PerformClick();
                } else if (dgvData.Focused) {
                    btnEdit1.PerformClick();
                    return true;
                } else if (txtEstateName.Focused) {
                    btnSearch.Focus();
                }
            }
            if (keyData == Keys.F5) {
                btnSearch.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cmbArea_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        /// <summary>
        /// Enter in an editable estate box starts a search; a read-only box ignores it.
        /// </summary>
        private void txtEstateName_KeyPress(object sender, KeyPressEventArgs e) {
            if (this.txtEstateName.ReadOnly == true) {
                return;
            }

            if (e.KeyChar == '\r') {
                btnSearch.PerformClick();
            }
        }

        private void txtEstateName_DoubleClick(object sender, EventArgs e) {
            if (!dgvEstateName.Visible) {
                txtEstateName_Enter(null, null);
            }
        }

        /// <summary>
        /// Attaches contextMenuStrip1 only on a right-click, after selecting the clicked row, so
        /// mSelect and mDeleteEstate act on that row. Any other button detaches the menu.
        /// </summary>
        private void dgvEstateName_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            try {
                if (e.Button == MouseButtons.Right) {
                    if (dgvEstateName.Rows.Count == 0) { return; }
                    dgvEstateName.Rows[e.RowIndex].Selected = true;
                    dgvEstateName.CurrentCell = dgvEstateName[0, e.RowIndex];
                    dgvEstateName.ContextMenuStrip = contextMenuStrip1;
                } else {
                    dgvEstateName.ContextMenuStrip = null;
                }
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Refuses while any undeleted listed property still references the estate. Otherwise,
        /// after confirmation, it soft-deletes the estate by FlagDeleted and ModDate and nulls
        /// dtEstateName, so the next suggestion lookup requeries without it.
        /// </summary>
        private void mDeleteEstate_Click(object sender, EventArgs e) {
            try {
                string EstateID = this.dgvEstateName.Rows[this.dgvEstateName.CurrentCell.RowIndex].Cells["EstateID1"].Value.ToString().Trim();
                string sql = "SELECT";
                sql += "        COUNT(*)";
                sql += "   FROM 业主挂牌房源表";
                sql = sql + "  WHERE EstateID = '" + SqlLiteral(EstateID) + "'" + "AND FlagDeleted = 0";

                if (da.DataExists(sql)) {
                    MessageBox.Show("此楼盘下已有登录的房源。请先删除此楼盘下的所有房源后，才能删除。",
                                    "删除",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                    return;
                }

                if (MessageBox.Show("是否确定删除此楼盘？",
                                    "删除",
                                     MessageBoxButtons.OKCancel,
                                     MessageBoxIcon.Question) == DialogResult.Cancel) {
                    return;
                }
                sql = "  UPDATE 楼盘字典 SET FlagDeleted = 1,ModDate = now()";
                sql = sql + "          WHERE EstateID='" + SqlLiteral(EstateID) + "'";
                da.ExecuteSQL(sql);
                dgvEstateName.Visible = false;
                dtEstateName = null;
                txtEstateName.Focus();
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void mSelect_Click(object sender, EventArgs e) {
            dgvEstateName_CellContentClick(null, null);
        }

        /// <summary>
        /// Sorting reorders the rows, so SetColor runs again over them.
        /// </summary>
        private void dgvData_Sorted(object sender, EventArgs e) {
            try {
                SetColor();
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Requires the form to be an MDI child of fmMainForm. It paints the main window's button
        /// black on close, the counterpart of the red set in Activated.
        /// </summary>
        private void fmHZFangYuanSearchManage_FormClosed(object sender, FormClosedEventArgs e) {
            fmMainForm fmMain = (fmMainForm)this.MdiParent;
            fmMain.btnHZFanYuan.ForeColor = Color.Black;
        }

        #region 关闭查询的DataGridView

        /// <summary>
        /// The handlers in this region only hide the suggestion list when another control gains
        /// focus or changes, so the pop-up never lingers over the filter box.
        /// </summary>
        private void tbAll_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;

        }

        private void mTime_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;

        }

        private void tbStates_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;

        }

        private void cmbTrade_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbStatus_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbPropertyDecoration_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;

        }

        private void txtFloorEnd_TextChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void txtFloorEnd_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;

        }

        private void txtFloorStart_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void txtSquareStart_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;

        }

        private void txtSquareEnd_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void chkShare_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void chkFlagRecommand_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void dtDateEnd_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void dtDateStart_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbDateType_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbDepartment_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbEmpID_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }
        #endregion

        /// <summary>
        /// Highlights the main window's button red while this form is active.
        /// </summary>
        private void fmHZFangYuanSearchManage_Activated(object sender, EventArgs e) {
            fmMainForm fmMain = (fmMainForm)this.MdiParent;
            fmMain.btnHZFanYuan.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Loads the areas of the district named in cmbDistrictName's text, with trimmed names as
        /// Name and AreaID as ID. It then resets the picker to 不限 with an empty value and calls
        /// RefreshTag. Errors are shown and swallowed, so a district change still completes.
        /// </summary>
        private void InitArea() {
            try {
                string strSql = "SELECT";
                strSql += "        trim(AreaName) AS Name,";
                strSql += "        AreaID AS ID";
                strSql += "   FROM 区域表";
                strSql = strSql + "  WHERE DistrictName = '" + SqlLiteral(cmbDistrictName.Text.Trim()) + "'" + "  AND FlagDeleted = 0";
                strSql += "  ORDER BY AreaNo ASC";
                DataTable dt = da.GetData(strSql);
                cmbArea.DataGridViewDataSource = dt;
                cmbArea.ItemText = "不限";
                cmbArea.ItemValue = string.Empty;
                cmbArea.RefreshTag();
            } catch (Exception ex) {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Cancelling marks the error as handled, which stops the grid from raising its default
        /// error dialog when a cell value cannot be displayed.
        /// </summary>
        private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            e.Cancel = true;
        }

        /// <summary>
        /// A new district invalidates both the area list and the estate suggestions. Areas are
        /// reloaded for it, the area picker is reset, and dtEstateName and the estate text are
        /// cleared so the next lookup uses the new district.
        /// </summary>
        private void cmbDistrictName_AfterSelector(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                InitArea();
                this.cmbArea.ItemText = "不限";
                this.cmbArea.ItemValue = "";
                dtEstateName = null;
                txtEstateName.Text = "";
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// If the text differs from the Tag prefix computed in TextChanged, the box snaps to the
        /// suggestion's spelling of the same length. bolPreess keeps that write from triggering
        /// filtering.
        /// </summary>
        private void txtEstateName_Leave(object sender, EventArgs e) {
            txtEstateName.Text = ChangeNumber(txtEstateName.Text);
            if (txtEstateName.Tag != null && txtEstateName.Tag.ToString() != string.Empty
                        && txtEstateName.Tag.ToString() != txtEstateName.Text.Trim()) {
                bolPreess = true;
                txtEstateName.Text = txtEstateName.Tag.ToString();   //如果不相同，则文本显示提示的内容
                bolPreess = false;
            }
        }

        /// <summary>
        /// Acts only while the list itself has focus, that is during keyboard navigation after Down
        /// arrow. Current-cell changes made from TextChanged happen while the textbox has focus and
        /// are ignored.
        /// </summary>
        private void dgvEstateName_CellEnter(object sender, DataGridViewCellEventArgs e) {
            if (!dgvEstateName.Focused)
                return;
            try {
                bolPreess = true;
                if (dgvEstateName.SelectedCells.Count > 0) {
                    txtEstateName.Text = dgvEstateName.SelectedCells[0].Value.ToString().Trim();
                }
                bolPreess = false;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// The cached estate set is filtered by AreaID, so any area change discards it and clears
        /// the estate text.
        /// </summary>
        private void cmbArea_TextChanged(object sender, EventArgs e) {
            dtEstateName = null;
            txtEstateName.Text = "";
        }

        private void chkLocalFangYuan_CheckedChanged(object sender, EventArgs e) {

        }

        private void chkLocalFangYuan_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbPrice_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbSquare_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbDistrictName_Enter(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        /// <summary>
        /// Grows the remark column by the screen width beyond 1024 pixels; for example, a
        /// 1280-pixel working area adds 256 to its designer width. The designer width is kept in
        /// the column Tag on the first call, so repeated calls add to the original width rather
        /// than to an already widened one.
        /// </summary>
        private void InitDataGridViewData() {
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            if (width > 1024) {
                int wid = 0;
                wid = width - 1024;
                if (dgvData.Columns["OccupyRemark"].Tag == null) {
                    dgvData.Columns["OccupyRemark"].Tag = dgvData.Columns["OccupyRemark"].Width;
                }
                dgvData.Columns["OccupyRemark"].Width = Convert.ToInt16(dgvData.Columns["OccupyRemark"].Tag.ToString()) + wid;
            }
        }

        /// <summary>
        /// Resets every filter to its default and is bound to btnClear; it does not rerun the
        /// search. The district gets ItemText 不限 but an ItemValue from CurrentSysInfo.DistrictName,
        /// and GetStrSQLZennoDor reads only ItemText.
        /// </summary>
        public void InitCondition() {
            dgvEstateName.Visible = false;
            cmbDistrictName.ItemText = "不限";
            cmbDistrictName.ItemValue = CurrentSysInfo.DistrictName;
            cmbArea.ItemValue = string.Empty;
            cmbArea.ItemText = "不限";
            txtEstateName.Text = "";
            txtAddress.Text = "";
            cmbSquare.ItemValue = string.Empty;
            cmbSquare.ItemText = "不限";
            cmbPrice.ItemValue = string.Empty;
            cmbPrice.ItemText = "不限";
            rdoAny.Checked = true;
            chkShare.Checked = false;
            chkDuWei.Checked = false;
            chkBalcony.Checked = false;
            chkImageCount.Checked = false;
            txtUserName.Text = string.Empty;
            txtUserTel.Text = string.Empty;
            cmbType.SelectedIndex = 0;
            chkSouZu.Checked = false;
        }

        /// <summary>
        /// Opens the edit dialog in 修改 mode for the selected row, handing it the grid and the row's
        /// PropertyID, ImageCount and RoomID. It differs from btnEdit1_Click only in the flag value
        /// it sets and in not passing ShowFrom. On Updateed the search reruns, which rebinds the
        /// grid and drops the selection, so the loop reselects the row whose RoomID matches the
        /// dialog's.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
            if (dgvData.SelectedRows.Count == 0) {
                return;
            }
            try {
                this.Cursor = Cursors.WaitCursor;
                fmHZFangYuanEditData fmEdit = new fmHZFangYuanEditData();
                fmEdit.OperateType = "修改";
                fmEdit.dgv = this.dgvData;
                fmEdit.FY = true;
                fmEdit.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                fmEdit.ImageCount = dgvData.SelectedRows[0].Cells["ImageCount"].Value.ToString().Trim();
                fmEdit.RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();
                fmEdit.ShowDialog();
                // Lets the form repaint after the modal dialog closes and before the search
                // reruns.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (fmEdit.Updateed) {
                    if (fmEdit.UpdateedEstateName)//当楼盘字典表更新的时候，清空
                    {
                        dtEstateName = null;//选择楼盘的下拉框
                    }
                    btnSearch_Click(null, null);
                    for (int i = 0; i < dgvData.Rows.Count; i++) {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == fmEdit.RoomID) {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Needs no selected row. After a successful add, the loop selects the row whose RoomID
        /// equals the one the dialog holds when it closes.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
            try {
                this.Cursor = Cursors.WaitCursor;
                fmHZFangYuanEditData fmEdit = new fmHZFangYuanEditData();
                fmEdit.OperateType = "新增";
                fmEdit.FY = true;
                fmEdit.ShowDialog();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (fmEdit.Updateed) {
                    if (fmEdit.UpdateedEstateName)//当楼盘字典表更新的时候，清空
                    {
                        dtEstateName = null;//选择楼盘的下拉框
                    }
                    btnSearch_Click(null, null);
                    for (int i = 0; i < dgvData.Rows.Count; i++) {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == fmEdit.RoomID) {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Deletes a whole property. It refuses while any of its rooms has NetShared set, and the
        /// query accepts both 1 and true. After confirmation it sets FlagDeleted on the property,
        /// on all its rooms, and on pictures whose PropertyID field holds one of those RoomIDs.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            try {
                dgvEstateName.Visible = false;
                if (dgvData.SelectedRows.Count == 0) {
                    MessageBox.Show("请选择要删除的房源。", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (da.DataExists("select count(*) from 业主挂牌单间表 where PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim()) + "' AND (NetShared = 1 OR  NetShared = true)")) {
                    MessageBox.Show("请先取消该套房源下面的所有单间的发布,然后再删除!", "房源删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show("是否确定删除(删除此房源后，这个房源下登的所有房间也会一起删除)？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
                    return;
                }
                try {
                    this.Cursor = Cursors.WaitCursor;
                    string strsql = String.Empty;
                    //业主挂牌房源表
                    strsql = " UPDATE 业主挂牌房源表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                    strsql += " WHERE";
                    strsql = strsql + "      PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim()) + "'";
                    daNet.ExecuteSQL(strsql);
                    //业主挂牌单间表
                    strsql = " UPDATE 业主挂牌单间表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                    strsql += " WHERE";
                    strsql = strsql + "      PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim()) + "'";
                    daNet.ExecuteSQL(strsql);
                    //业主室内图片
                    strsql = " UPDATE 业主挂牌室内图片 SET FlagDeleted = 1,ModDate = getdate(),ModPerson='"+SqlLiteral(CurrentUserInfo.UserName)+"'";
                    strsql += " WHERE";
                    strsql = strsql + "      PropertyID IN (SELECT RoomID FROM 业主挂牌单间表 WHERE PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim()) + "')";
                    daNet.ExecuteSQL(strsql);

                    MessageBox.Show("删除成功!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Application.DoEvents();

                    this.Cursor = Cursors.WaitCursor;

                    // After the success message, the same property is marked deleted again through
                    // da.ExecuteLocalUpdate, without ModDate, before the grid refreshes.
                    strsql = " UPDATE 业主挂牌房源表 SET FlagDeleted = 1,ModPersonal='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                    strsql += " WHERE";
                    strsql = strsql + "      PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim()) + "'";
                    da.ExecuteLocalUpdate(strsql);

                    btnSearch_Click(null, null);
                    this.Cursor = Cursors.Default;
                } catch (Exception ex) {
                    this.Cursor = Cursors.Default;
                    ShowErrorMsg(ex);
                }
            } catch (Exception ex) {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a room to the selected row's property. The dialog gets that PropertyID and the
        /// opposite flag value to btnNew_Click, and the new room is reselected by RoomID after the
        /// search reruns.
        /// </summary>
        private void btnNew1_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
            if (dgvData.SelectedRows.Count == 0) {
                return;
            }
            try {
                this.Cursor = Cursors.WaitCursor;
                fmHZFangYuanEditData fmEdit = new fmHZFangYuanEditData();
                fmEdit.OperateType = "新增";
                fmEdit.FY = false;
                fmEdit.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                fmEdit.ShowDialog();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (fmEdit.Updateed) {
                    if (fmEdit.UpdateedEstateName) {
                        dtEstateName = null;
                    }
                    btnSearch_Click(null, null);
                    for (int i = 0; i < dgvData.Rows.Count; i++) {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == fmEdit.RoomID) {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Room-level edit, reached from the toolbar, the grid menu, a double-click and Enter on
        /// the grid. Unlike btnEdit_Click, it also passes ShowFrom.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
            if (dgvData.SelectedRows.Count == 0) {
                return;
            }
            try {
                this.Cursor = Cursors.WaitCursor;
                fmHZFangYuanEditData fmEdit = new fmHZFangYuanEditData();
                fmEdit.OperateType = "修改";
                fmEdit.dgv = this.dgvData;
                fmEdit.ShowFrom = this.ShowFrom;
                fmEdit.FY = false;
                fmEdit.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                fmEdit.ImageCount = dgvData.SelectedRows[0].Cells["ImageCount"].Value.ToString().Trim();
                fmEdit.RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();
                fmEdit.ShowDialog();
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                if (fmEdit.Updateed) {
                    if (fmEdit.UpdateedEstateName) {
                        dtEstateName = null;
                    }
                    btnSearch_Click(null, null);
                    for (int i = 0; i < dgvData.Rows.Count; i++) {
                        if (dgvData.Rows[i].Cells["RoomID"].Value.ToString().Trim() == fmEdit.RoomID) {
                            dgvData.Rows[i].Selected = true;
                            dgvData.CurrentCell = dgvData[0, i];
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Deletes one room and is refused while the room's NetShared cell reads TRUE. Pictures,
        /// messages and view records are then marked deleted by matching their PropertyID field to
        /// the room's RoomID.
        /// </summary>
        private void btnDelete1_Click(object sender, EventArgs e) {
            try {
                dgvEstateName.Visible = false;
                if (dgvData.SelectedRows.Count == 0) {
                    MessageBox.Show("请选择要删除的房间。", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (dgvData.SelectedRows[0].Cells["NetShared"].Value.ToString().Trim().ToUpper() == "TRUE") {
                    MessageBox.Show("请先取消该房源的发布,然后再删除!", "房源删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show("是否确定删除此房间？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
                    return;
                }
                try {
                    this.Cursor = Cursors.WaitCursor;
                    string strsql = String.Empty;
                    // A count of exactly 1 undeleted room means this is the property's last room,
                    // so the property is marked deleted too. With three rooms, for example, only
                    // the room itself goes.
                    if (da.GetData("select count(*) from 业主挂牌单间表 where PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim()) + "' and FlagDeleted = 0").Rows[0][0].ToString() == "1") {
                        strsql = " UPDATE 业主挂牌房源表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                        strsql += " WHERE";
                        strsql = strsql + "      PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim()) + "'";
                        daNet.ExecuteSQL(strsql);
                    }
                    strsql = " UPDATE 业主挂牌单间表 SET FlagDeleted = 1,ModDate = getdate(),ModPersonal='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                    strsql += " WHERE";
                    strsql = strsql + "      RoomID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim()) + "'";
                    daNet.ExecuteSQL(strsql);
                    strsql = " UPDATE 业主挂牌室内图片 SET FlagDeleted = 1,ModDate = getdate(),ModPerson='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                    strsql += " WHERE";
                    strsql = strsql + "      PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim()) + "'";
                    daNet.ExecuteSQL(strsql);
                    strsql = " UPDATE 业主挂牌留言板 SET FlagDeleted = 1,ModDate = getdate()";
                    strsql += " WHERE";
                    strsql = strsql + "      PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim()) + "'";
                    daNet.ExecuteSQL(strsql);
                    strsql = " UPDATE 业主挂牌房源浏览记录 SET FlagDeleted = 1,ModDate = getdate()";
                    strsql += " WHERE";
                    strsql = strsql + "      PropertyID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim()) + "'";
                    daNet.ExecuteSQL(strsql);
                    MessageBox.Show("删除成功!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
                    // The room is marked deleted again through da.ExecuteLocalUpdate, mirroring
                    // the property-level delete.
                    strsql = " UPDATE 业主挂牌单间表 SET FlagDeleted = 1";
                    strsql += " WHERE";
                    strsql = strsql + "      RoomID = '" + SqlLiteral(dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim()) + "'";
                    da.ExecuteLocalUpdate(strsql);

                    btnSearch_Click(null, null);
                    this.Cursor = Cursors.Default;
                } catch (Exception ex) {
                    this.Cursor = Cursors.Default;
                    ShowErrorMsg(ex);
                }
            } catch (Exception ex) {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }

        }

        private void dgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
        }

        #region 选择框
        private void btnClear_Click(object sender, EventArgs e) {
            InitCondition();
        }

        private void txtAddress_Enter_1(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbSquare_Enter_1(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void rdoAny_CheckedChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void rdoAnyTime_CheckedChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void rdoOneWeek_CheckedChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void rdoHolfMonth_CheckedChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void rdoOneMonth_CheckedChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbSquare_SelectedIndexChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        private void cmbSquare_TextChanged(object sender, EventArgs e) {
            dgvEstateName.Visible = false;
        }

        #endregion

        private void txtUserName_TextChanged(object sender, EventArgs e) {
            ChangeControlIme(sender);
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e) {

        }

        /// <summary>
        /// Normalises a short house number after ChangeNumber. Text of at most 2 characters that
        /// does not end in 号 or 栋 is zero-padded to two digits and gets 号 appended: 5 becomes 05号
        /// and 12 becomes 12号. Text of exactly 3 characters gets a leading zero, so 123 becomes
        /// 0123. Lengths are taken on the untrimmed text.
        /// </summary>
        private void txtAddress_Leave(object sender, EventArgs e) {
            try {
                this.txtAddress.Text = ChangeNumber(txtAddress.Text);
                if (this.txtAddress.Text.Trim() != string.Empty) {
                    if (txtAddress.Text.Length <= 2 && !txtAddress.Text.Trim().EndsWith("号")
                            && !txtAddress.Text.Trim().EndsWith("栋")) {
                        if (txtAddress.Text.Length == 1) {
                            txtAddress.Text = "0" + txtAddress.Text;
                        }
                        txtAddress.Text = txtAddress.Text + "号";
                    } else if (txtAddress.Text.Length == 3) {
                        txtAddress.Text = "0" + txtAddress.Text;
                    }
                }
            } catch (Exception ex) {
                ShowErrorMsg(ex);
            }
        }

        private void btnMsg_Click(object sender, EventArgs e) {

        }

        private void mMessage_Click(object sender, EventArgs e) {

        }

        #region 房联网

        /// <summary>
        /// Gates sharing on the pass value from daNet.GetMoblilePass. A value of 0 blocks. Any
        /// value other than 1 is first set to 1 on the user record keyed by the registry REGKEY,
        /// synced through UpdateUserNetData and cached. The share dialog then opens. On success the
        /// search reruns and the old row index is reselected only if it still holds this RoomID,
        /// since the new order may have moved it.
        /// </summary>
        private void mNetSend_Click(object sender, EventArgs e) {
            try {
                dgvEstateName.Visible = false;
                if (dgvData.SelectedRows.Count == 0) {
                    return;
                }
                try {
                    //获取发房联网的验证
                    CurrentSysInfo.MoblilePass = daNet.GetMoblilePass();

                    if (CurrentSysInfo.MoblilePass == "0") {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("该用户已被禁止发布房源至房联网展示!", "房联网展示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    //如果没有认证，update一下
                    if (CurrentSysInfo.MoblilePass != "1") {
                        string strSqlUpPass = "update 业主挂牌用户 set  MoblilePassNum = '1' ,ModDate=getdate() "
                                   + " where UserID ='" + SqlLiteral(GetRegistValue("REGKEY")) + "' AND FlagDeleted=0 ";
                        daNet.ExecuteSQL(strSqlUpPass);
                        UpdateUserNetData();
                        CurrentSysInfo.MoblilePass = "1";
                    }
                    // A room that is already shared skips the date check. For others, the
                    // CheckOutDate cell is parsed in the yyyy/MM/dd form SetColor left it in, and
                    // a date beyond one month is refused.
                    if (dgvData.SelectedRows[0].Cells["NetShared"].Value.ToString().Trim().ToUpper() == "FALSE" && dgvData.SelectedRows[0].Cells["CheckOutDate"].Value.ToString().Trim() != "随时入住") {
                        if (Convert.ToDateTime(dgvData.SelectedRows[0].Cells["CheckOutDate"].Value.ToString().Trim()) > System.DateTime.Now.AddMonths(1)) {
                            MessageBox.Show("只有随时入住或一个月内出来的房子才能在房联网上展示!", "房联网展示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    fmHZFangYuanShareData fmEdit = new fmHZFangYuanShareData();
                    fmEdit.OperateType = "发布";
                    fmEdit.dgv = this.dgvData;
                    fmEdit.ShowFrom = this.ShowFrom;
                    fmEdit.FY = false;
                    fmEdit.PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();
                    fmEdit.ImageCount = dgvData.SelectedRows[0].Cells["ImageCount"].Value.ToString().Trim();
                    fmEdit.RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();
                    fmEdit.ShowDialog();
                    if (fmEdit.Updateed) {
                        int curindex = this.dgvData.CurrentCell.RowIndex;
                        this.btnSearch_Click(null, null);
                        if (curindex < dgvData.Rows.Count) {
                            if (dgvData.Rows[curindex].Cells["RoomID"].Value.ToString().Trim() == fmEdit.RoomID) {
                                dgvData.Rows[curindex].Selected = true;
                                dgvData.CurrentCell = dgvData[0, curindex];
                            }
                        }

                        dgvData.Focus();
                        mCancelNet.Enabled = true;
                        mNetSend.Enabled = true;
                        tmNetSend.Enabled = true;
                        tmCancelNet.Enabled = true;
                    }
                    this.Cursor = Cursors.Default;
                } catch (Exception ex) {
                    this.Cursor = Cursors.Default;
                    ShowErrorMsg(ex);
                }
            } catch (Exception ex) {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the first row of the user table, read through da, into the user record matching
        /// the registry REGKEY through daNet. It uploads the picture named in IMG first when one is
        /// set, then marks the row through da as RegPass true and NetUpdated false. At least one
        /// user row must exist, and values are quoted by doubling single quotes.
        /// </summary>
        private void UpdateUserNetData() {
            string strSql = string.Empty;
            DataTable dt = da.GetData("select * from 业主挂牌用户");

            strSql = "UPDATE 业主挂牌用户 SET";
            strSql = strSql + "       UserName = '" + dt.Rows[0]["UserName"].ToString().Replace("'", "''") + "' ,";
            strSql = strSql + "       Tel = '" + dt.Rows[0]["Tel"].ToString().Replace("'", "''") + "' ,";
            strSql = strSql + "       FixedTel = '" + dt.Rows[0]["FixedTel"].ToString().Replace("'", "''") + "' ,";
            strSql = strSql + "       QQ = '" + dt.Rows[0]["QQ"].ToString().Replace("'", "''") + "' ,";
            strSql = strSql + "       EMAIL = '" + dt.Rows[0]["EMAIL"].ToString().Replace("'", "''") + "' ,";
            strSql = strSql + "       Sex = '" + dt.Rows[0]["Sex"].ToString().Replace("'", "''") + "' ,";
            strSql = strSql + "       [IMG] = '" + dt.Rows[0]["IMG"].ToString().Replace("'", "''") + "',";
            strSql += "       ModDate = getdate(),MoblilePassNum='1'";
            strSql = strSql + " WHERE UserID = '" + SqlLiteral(Program.GetRegistValue("REGKEY")) + "'";

            if (dt.Rows[0]["IMG"].ToString() != string.Empty) {
                daNet.ImageUpload("A", dt.Rows[0]["IMG"].ToString());
            }

            daNet.ExecuteSQL(strSql);

            da.ExecuteUpdate("update 业主挂牌用户 set RegPass=true,NetUpdated=false");
        }

        /// <summary>
        /// Withdraws one room from sharing in two halves. Through daNet it soft-deletes the
        /// property, only when no other undeleted room remains under it, then the room, then
        /// deletes the room's pictures. Through da it sets NetShared 0 and NetUpdated false on the
        /// property and room and ImageStates 0 on the pictures. The search then reruns and the row
        /// is reselected by index if its RoomID still matches.
        /// </summary>
        private void mCancelNet_Click(object sender, EventArgs e) {
            try {
                if (dgvData.SelectedRows.Count == 0) {
                    return;
                }
                if (MessageBox.Show("是否确定取消该房源的房联网展示？", "取消展示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
                    return;
                }
                string RoomID = dgvData.SelectedRows[0].Cells["RoomID"].Value.ToString().Trim();
                string PropertyID = dgvData.SelectedRows[0].Cells["PropertyID"].Value.ToString().Trim();

                string strSqlPropertyNet = "UPDATE 业主挂牌房源表 SET";
                strSqlPropertyNet = strSqlPropertyNet + "       ModPersonal = '" + SqlLiteral(CurrentUserInfo.UserName) + "' ,";
                strSqlPropertyNet += "       ModDate = getdate() ,";
                strSqlPropertyNet += "       FlagDeleted = 1";
                strSqlPropertyNet = strSqlPropertyNet + " WHERE PropertyID = '" + SqlLiteral(PropertyID) + "'";
                //房源下还有别的发布的房间时，房源不删除
                strSqlPropertyNet += "   AND NOT EXISTS (SELECT RoomID FROM 业主挂牌单间表 WHERE PropertyID = '" + SqlLiteral(PropertyID) + "' AND RoomID <> '" + SqlLiteral(RoomID) + "' AND FlagDeleted = 0)";

                string strSqlNet = "UPDATE 业主挂牌单间表 SET";
                strSqlNet = strSqlNet + "       ModPersonal = '" + SqlLiteral(CurrentUserInfo.UserName) + "' ,";
                strSqlNet += "       ModDate = getdate() ,";
                strSqlNet += "       FlagDeleted = 1";
                strSqlNet = strSqlNet + " WHERE RoomID = '" + SqlLiteral(RoomID) + "'";


                string strSqlImage = "DELETE 业主挂牌室内图片";
                strSqlImage = strSqlImage + " WHERE PropertyID =  '" + SqlLiteral(RoomID) + "'";

                // The NUL separators join the three statements into one ExecuteUpdate call, in the
                // order property, room, pictures.
                string strNet = strSqlPropertyNet + "\0" + strSqlNet + "\0" + strSqlImage;
                daNet.ExecuteUpdate(strNet);

                string sqlLocal = " UPDATE 业主挂牌房源表 SET ModDate = now(),NetUpdated=false,NetShared=0,ModPersonal='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                sqlLocal += " WHERE";
                sqlLocal = sqlLocal + "      PropertyID = '" + SqlLiteral(PropertyID) + "'";
                da.ExecuteSQL(sqlLocal);

                sqlLocal = " UPDATE 业主挂牌单间表 SET ModDate = now(),NetUpdated=false,NetShared=0,ModPersonal='" + SqlLiteral(CurrentUserInfo.UserName) + "'";
                sqlLocal += " WHERE";
                sqlLocal = sqlLocal + "      RoomID = '" + SqlLiteral(RoomID) + "'";
                da.ExecuteSQL(sqlLocal);

                sqlLocal = "UPDATE 业主挂牌室内图片 SET";
                sqlLocal += "       ImageStates = '0',";
                sqlLocal = sqlLocal + "       ModPerson = '" + SqlLiteral(CurrentUserInfo.UserName) + "' ,";
                sqlLocal += "       ModDate = now()";
                sqlLocal = sqlLocal + "  WHERE PropertyID = '" + SqlLiteral(RoomID) + "'";
                sqlLocal += "    AND (FlagDeleted =0 OR FlagDeleted=False)";
                da.ExecuteSQL(sqlLocal);

                MessageBox.Show("操作成功!", "取消展示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                int curindex = this.dgvData.CurrentCell.RowIndex;
                this.btnSearch_Click(null, null);
                if (curindex < dgvData.Rows.Count) {
                    if (dgvData.Rows[curindex].Cells["RoomID"].Value.ToString().Trim() == RoomID) {
                        dgvData.Rows[curindex].Selected = true;
                        dgvData.CurrentCell = dgvData[0, curindex];
                    }
                }
                dgvData.Focus();
                // Afterwards cancel is disabled and share enabled, the same state
                // dgvData_CellEnter sets for an unshared row.
                mCancelNet.Enabled = false;
                mNetSend.Enabled = true;
                tmNetSend.Enabled = true;
                tmCancelNet.Enabled = false;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        #endregion


    }
}
