/*
 * Lets the user add or edit one area row for the current city and a chosen district, with
 * duplicate-name checking. OperateType must be set before the form loads: on Load the city and
 * district lists are filled first, then SetDefaultValue either prepares an empty add form or loads
 * and locks the row named by AreaID. In add mode, choosing a district fills the area number from
 * the database. Save validates the name, checks for duplicates, then runs either SaveUpdate or
 * SaveInsert, sets Updateed and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrivaTor;

namespace BrivaTor.Forms {
    public partial class fmAreaEdit : fmBaseForm {
        /// <summary>
        /// Set to true only after a save has completed, so a caller can read it after the dialog
        /// closes to decide whether to refresh.
        /// </summary>
        public bool Updateed = false;
        /// <summary>
        /// Only the literal values "新增" and "修改" are acted on, by SetDefaultValue, btnSave_Click,
        /// CheckSameProperty and the district selection handler.
        /// </summary>
        public String OperateType = "";
        /// <summary>
        /// Key of the row being edited; used to load it, to target the UPDATE, and to exclude the
        /// row itself from the duplicate check.
        /// </summary>
        public String AreaID = string.Empty;
        /// <summary>
        /// When non-empty, it is preselected in the district list instead of
        /// CurrentSysInfo.DistrictName.
        /// </summary>
        public String DistrictName = string.Empty;
        public fmAreaEdit() {
            InitializeComponent();
        }

        #region 事件处理程序

        #region 窗体控件事件---------------------------------------------------------------

        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }


        /// <summary>
        /// 窗体Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmEditData_Load(object sender, EventArgs e) {
            try {
                // Lists are filled before defaults, so in edit mode the stored city and district
                // text set by SetDefaultValue comes after the preselection.
                InitComboData();
                SetDefaultValue();
            } catch (Exception ex) { ShowErrorMsg(ex); }
        }

        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e) {
            // Any exception restores the cursor and reports it, leaving the form open with
            // Updateed still false.
            try {
                errProvider.Clear();
                Cursor = Cursors.WaitCursor;

                // The wait cursor was set just above, so each early return resets it first.
                if (!CheckBlank()) {
                    Cursor = Cursors.Default;
                    MessageBox.Show("请输入片区名称!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // CheckSameProperty shows its own message box; the error icon is then added beside
                // the name box.
                if (CheckSameProperty()) {
                    Cursor = Cursors.Default;
                    errProvider.SetError(txtAreaName, "此片区已存在");
                    return;
                }

                //更新
                if (this.OperateType == "修改") {
                    SaveUpdate();
                }
                //新增
                if (this.OperateType == "新增") {
                    SaveInsert();
                }

                MessageBox.Show("保存成功!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnSave.Enabled = false;
                Updateed = true;
                Cursor = Cursors.Default;
                Close();
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <returns></returns>
        private Boolean CheckBlank() {
            //检验片区名称是否为空
            return !EditIsBlank(txtAreaName, "片区名称", errProvider);
        }


        /// <summary>
        /// 窗口显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmEditData_Shown(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
            this.txtAreaName.Focus();
        }

        /// <summary>
        /// 片区序号输入限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaNo_KeyPress(object sender, KeyPressEventArgs e) {
            // The key is replaced by the first character of ChangeNumber's result, then only
            // digits, '.' and backspace (char 8) are let through; for example 'a' is marked
            // Handled and dropped.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
            if (e.KeyChar != '.' && e.KeyChar != (char)8) {
                if (e.KeyChar < '0' || e.KeyChar > '9') {
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region 自定义方法

        private void InitComboData() {
            InitComboDistrictName();
        }

        private void InitComboDistrictName() {
            // The city list holds only the current city at index 0.
            this.cmbCity.Items.Clear();
            this.cmbCity.Items.Add(this.CurrentSysInfo.CityName);
            this.cmbCity.SelectedIndex = 0;
            // Loads that city's district names ordered by DistrictNo.
            String strSql = "SELECT";
            strSql += "        DistrictName";
            strSql += "   FROM 城区";
            strSql += " WHERE CityName='" + QuoteStr(this.CurrentSysInfo.CityName) + "'";
            strSql += "         order by DistrictNo ASC";
            cmbDistrictName.Items.AddRange(da.GetComboData(strSql, 1));
            // Setting Text here may change the selection and so run
            // cmbDistrictName_SelectedIndexChanged, which fills the area number in add mode.
            if (this.DistrictName != string.Empty) {
                this.cmbDistrictName.Text = this.DistrictName;
            } else {
                this.cmbDistrictName.Text = this.CurrentSysInfo.DistrictName;
            }
        }

        private void SetDefaultValue() {
            //新增
            if (OperateType == "新增") {
                // The number box is disabled in add mode because its value comes from the district
                // selection handler.
                this.Text = "片区-[新增]";
                txtAreaNo.Enabled = false;
            } else if (OperateType == "修改") {
                String strSql = " SELECT ";
                strSql += "      * ";
                strSql += " FROM";
                strSql += "      区域表 ";
                strSql += " WHERE AreaID = '" + QuoteStr(AreaID) + "'";
                // Rows[0] is read below, so a row with this AreaID must exist.
                DataTable dtb = da.GetData(strSql);
                this.Text = "片区-[" + OperateType + "]";
                this.cmbCity.Enabled = false;
                this.cmbDistrictName.Enabled = false;
                this.cmbCity.Text = dtb.Rows[0]["CityName"].ToString().Trim();
                this.cmbDistrictName.Text = dtb.Rows[0]["DistrictName"].ToString().Trim();
                // Prefixing "0" turns an empty value into 0 before formatting; "7" becomes "07" →
                // 7 → "07", and "12" becomes "012" → 12 → "12".
                this.txtAreaNo.Text = (Convert.ToSingle("0" + dtb.Rows[0]["AreaNo"].ToString().Trim()).ToString("00"));
                this.txtAreaName.Text = dtb.Rows[0]["AreaName"].ToString().Trim();
            }
        }

        /// <summary>
        /// 保存（更新）
        /// </summary>
        private void SaveUpdate() {
            // Only name, number and ModDate change; city and district stay as stored, matching the
            // locked lists.
            String strSql = " UPDATE 区域表 SET";
            strSql += "      AreaName = '" + QuoteStr(txtAreaName.Text.Trim()) + "' ,";
            strSql += "      AreaNo = '" + QuoteStr(txtAreaNo.Text.Trim()) + "' ,";
            strSql += "      ModDate = now()";
            strSql += " WHERE";
            strSql += "      AreaID = '" + QuoteStr(AreaID) + "'";
            da.ExecuteSQL(strSql);
        }
        /// <summary>
        /// 保存（新增）
        /// </summary>
        private void SaveInsert() {
            // New rows get a fresh GUID key, the current time and FlagDeleted 0.
            String strSql = " INSERT INTO 区域表 (";
            strSql += "      AreaID ,";
            strSql += "      CityName ,";
            strSql += "      DistrictName ,";
            strSql += "      AreaNo ,";
            strSql += "      AreaName ,";
            strSql += "      ModDate ,";
            strSql += "      FlagDeleted";
            strSql += " ) VALUES (";
            strSql += "      '" + GetGUID() + "' ,";
            strSql += "      '" + QuoteStr(cmbCity.Text.Trim()) + "' ,";
            strSql += "      '" + QuoteStr(cmbDistrictName.Text.Trim()) + "' ,";
            strSql += "     '" + QuoteStr(txtAreaNo.Text.Trim()) + "' ,";
            strSql += "      '" + QuoteStr(txtAreaName.Text.Trim()) + "' ,";
            strSql += "      now() ,";
            strSql += "      0";
            strSql += " )";
            da.ExecuteSQL(strSql);
        }

        /// <summary>
        /// 检查是否有相同（片区）数据
        /// </summary>
        /// <returns>true为存在，false为不存在</returns>
        private Boolean CheckSameProperty() {
            // An empty name is never reported as a duplicate.
            if (txtAreaName.Text.Trim() == string.Empty) {
                return false;
            }
            // Matches rows that are not flagged deleted and have the same city, district and area
            // name.
            String strSql = " SELECT";
            strSql += "      AreaID";
            strSql += " FROM";
            strSql += "      区域表";
            strSql += " WHERE";
            strSql += "      CityName = '" + QuoteStr(cmbCity.Text) + "'";
            strSql += "  AND DistrictName = '" + QuoteStr(cmbDistrictName.Text.Trim()) + "' AND FlagDeleted = 0";
            strSql += "   AND   AreaName = '" + QuoteStr(txtAreaName.Text.Trim()) + "' AND FlagDeleted = 0";
            DataTable dtb = da.GetData(strSql);
            // In add mode a single match means the name is taken; in edit mode the single match
            // must also be a different AreaID.
            if (OperateType == "新增" && dtb.Rows.Count == 1) {
                MessageBox.Show("此片区已存在!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            if (OperateType == "修改" && dtb.Rows.Count == 1 && dtb.Rows[0]["AreaID"].ToString() != AreaID) {
                MessageBox.Show("此片区已存在!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        #endregion

        private void cmbDistrictName_SelectedIndexChanged(object sender, EventArgs e) {
            // Proposes the next area number for the chosen district, only in add mode.
            if (OperateType == "新增" && cmbDistrictName.Text.Trim() != string.Empty) {
                String strSql = " SELECT";
                strSql += "      MAX(AreaNo) + 1";
                strSql += " FROM";
                strSql += "      区域表";
                strSql += " WHERE";
                strSql += "      CityName = '" + QuoteStr(cmbCity.Text) + "'";
                strSql += "  AND DistrictName = '" + QuoteStr(cmbDistrictName.Text.Trim()) + "' AND FlagDeleted = 0";
                String strValue = da.GetData(strSql).Rows[0][0].ToString();
                // With no matching rows MAX yields an empty value, so numbering starts at "1";
                // with a highest number of 4 the result is "5", formatted as "5".
                if (strValue == string.Empty) {
                    strValue = "1";
                }
                txtAreaNo.Text = Convert.ToSingle("0" + strValue).ToString("0");
            }
        }

        private void txtAreaName_Leave(object sender, EventArgs e) {
            // On leaving the box the whole text is passed through ChangeNumber, not just typed
            // keys.
            this.txtAreaName.Text = ChangeNumber(txtAreaName.Text);
        }

        private void txtAreaName_KeyPress(object sender, KeyPressEventArgs e) {
            // Each typed character is replaced by the first character of ChangeNumber's result.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }


    }
}
