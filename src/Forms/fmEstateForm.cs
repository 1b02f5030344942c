/*
 * Runs the estate dictionary screen: the user narrows by district, area and a name prefix, and a
 * search loads up to 2000 matching estates, with their image counts, into dgvData. The name box
 * has a drop-down list (dgvEstateName) that suggests names while the user types, by filtering a
 * cached DataTable on name or Spell prefix. That cache is cleared whenever the district, the area
 * or a search changes, and it is rebuilt on the next keystroke. The flag bolPreess is raised while
 * code writes into the name box, so the TextChanged handler does not refilter. Add, edit and
 * delete open fmEstateEdit or soft-delete a row, then rerun the search to refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace BrivaTor.Forms
{
    public partial class fmEstateForm : fmBaseForm
    {
        /// <summary>
        /// Cached rows for the name suggestion list: EstateName, Spell, EstateID1 and AreaID of the
        /// current city, district and area. It is null until first needed and is reset to null by a
        /// search and by any district or area change, so the next TextChanged reloads it.
        /// </summary>
        private DataTable dtEstateName;
        /// <summary>
        /// Guard flag set to true only while code itself writes into txtEstateName or picks from
        /// the list. While it is true, txtEstateName_TextChanged and txtEstateName_Enter do
        /// nothing, so the programmatic text change does not reopen or refilter the suggestion
        /// list.
        /// </summary>
        private bool bolPreess;

        /// <summary>
        /// InitializeComponent builds every control and wires all handlers. It must run before any
        /// other member touches a control.
        /// </summary>
        public fmEstateForm()
        {
            InitializeComponent();
        }
        #region private void fmEstateForm_Load(object sender, EventArgs e)

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmEstateForm_Load(object sender, EventArgs e)
        {
            // Fills the district and area combos first, because the estate-name query and the
            // later search both read cmbDistrictName.Text and cmbArea.Text. The first search
            // itself runs in fmEstateForm_Shown.
            try
            {
                InitComboDistrictName();
                InitDataGridViewEstateName();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region private void btnExit_Click(object sender, EventArgs e)
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region private void InitDataGridViewEstateName()

        /// <summary>
        /// 初始化小区名称
        /// </summary>
        private void InitDataGridViewEstateName()
        {
            // Columns are bound by DataPropertyName only: ListEstateName to EstateName and
            // EstateID1 to EstateID1. Extra columns of dtEstateName such as Spell and AreaID
            // therefore stay hidden.
            dgvEstateName.AutoGenerateColumns = false;
            dgvEstateName.DefaultCellStyle.ForeColor = Color.Black;
        }
        #endregion
        #region private string GetStrSQL()
        /// <summary>
        /// 取得SQL语句.
        /// </summary>
        /// <returns></returns>
        private string GetStrSQL()
        {
            // Builds the main search query. TOP 2000 caps the result, the subquery counts the
            // non-deleted images of each estate as ImageCount, and the LEFT JOIN keeps estates
            // that have no matching area row, with a null AreaName.
            string StrSQL = " SELECT TOP 2000";
            StrSQL += "      TB1.EstateID ,";
            StrSQL += "      TB1.EstateName ,";
            StrSQL += "      TB1.AreaID ,";
            StrSQL += "       ( SELECT";
            StrSQL += "            COUNT(*) ";
            StrSQL += "          FROM 小区图片";
            StrSQL += "          WHERE EstateID = TB1.EstateID";
            StrSQL += "           AND FlagDeleted = 0";
            StrSQL += "        ) AS ImageCount ,";
            StrSQL += "      TB1.Address ,";
            StrSQL += "      TB1.PropertyUsage ,";
            StrSQL += "      TB1.PropertyType ,";
            StrSQL += "      TB1.CompleteYear ,";
            StrSQL += "      TB1.MgtPrice ,";
            StrSQL += "      tb1.CityName ,";
            StrSQL += "      tb1.DistrictName ,";
            StrSQL += "      TB2.AreaName";
            StrSQL += " FROM";
            StrSQL += "      楼盘字典 AS TB1";
            StrSQL += "        LEFT JOIN";
            StrSQL += "        区域表 AS TB2";
            StrSQL += "          ON  TB1.AreaID = TB2.AreaID";
            // The city filter always comes from CurrentSysInfo and not from cmbCity, which holds
            // only that city anyway.
            StrSQL = StrSQL + " WHERE tb1.CityName = '" + QuoteText(CurrentSysInfo.CityName) + "'" + " AND TB1.FlagDeleted = false";

            // The district filter is always added, even when the combo text is empty, in which
            // case only rows with an empty DistrictName match.
            StrSQL = StrSQL + " AND tb1.DistrictName ='" + QuoteText(cmbDistrictName.Text.Trim()) + "'";
            // "不限" is the first item placed in cmbArea and means no area filter. Any other area
            // text is mapped to its ID through GetCmbID.
            if (cmbArea.Text.Trim() != string.Empty && cmbArea.Text.Trim() != "不限")
            {
                StrSQL = StrSQL + " AND tb1.AreaID = '" + QuoteText(GetCmbID(cmbArea.Text.Trim())) + "'";
            }
            // Name filter is a prefix match on either EstateName or Spell. For example, typing
            // "ab" adds "AND (tb1.EstateName LIKE 'ab%' OR tb1.Spell LIKE 'ab%')", with any single
            // quote doubled first.
            if (txtEstateName.Text.Trim() != string.Empty)
            {
                string estateName = txtEstateName.Text.Trim().Replace("'", "''");
                StrSQL += " AND (tb1.EstateName LIKE '" + estateName + "%' OR tb1.Spell LIKE '" + estateName + "%')";
            }

            // Sort order: city, then district, then area name descending, then estate name.
            StrSQL += " ORDER BY";
            StrSQL += "    TB1.CityName ,";
            StrSQL += "    TB1.DistrictName,";
            StrSQL += "    TB2.AreaName DESC,";
            StrSQL += "    TB1.EstateName"; 
            return StrSQL;

        }
        #endregion

        /// <summary>
        /// 将值转为SQL字符串常量内容(单引号加倍).
        /// </summary>
        private static string QuoteText(object value)
        {
            // Converts the value with Convert.ToString and doubles every single quote, so the
            // result can be placed between single quotes in a SQL literal. For example, O'Hare
            // becomes O''Hare.
            return Convert.ToString(value).Replace("'", "''");
        }

        #region private string getCmbSQL(string key)

        /// <summary>
        /// 获取下拉框SQL
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string getCmbSQL(string key)
        {
            // Returns the query for one list from 数据字典: trimmed ItemValue rows whose RefName
            // equals key, in ItemNo order.
            string str = "SELECT";
            str += "        rtrim(ItemValue)";
            str += "   FROM 数据字典";
            str = str + "  WHERE RefName = '" + QuoteText(key) + "'";
            str += "  ORDER BY ItemNo";
            return str;
        } 
        #endregion
        #region private void InitComboDistrictName()
        /// <summary>
        /// 初始化城区
        /// </summary>
        private void InitComboDistrictName()
        {
            // The city combo gets exactly one item, the current city from CurrentSysInfo, and it
            // is selected.
            this.cmbCity.Items.Clear();
            this.cmbCity.Items.Add(CurrentSysInfo.CityName);
            this.cmbCity.SelectedIndex = 0;
            string str = "SELECT";
            str += "        DistrictName";
            str += "   FROM 城区";
            str = str + @" WHERE CityName='" + QuoteText(CurrentSysInfo.CityName) + @"'";
            str += "         order by DistrictNo ASC";
            // Districts of the current city come back in DistrictNo order. Setting Text afterwards
            // selects the matching item of this DropDownList combo if one exists, and that raises
            // SelectedIndexChanged, which fills cmbArea.
            this.cmbDistrictName.Items.AddRange(da.GetComboData(str, 1));
            cmbDistrictName.Text = CurrentSysInfo.DistrictName; 
        } 
        #endregion
        
        #region private void btnSearch_Click(object sender, EventArgs e)

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Runs the main search. It shows a loading label, runs GetStrSQL, binds the result to
            // dgvData, marks rows that have images, and enables or disables the edit and delete
            // commands.
            LoadingForm load = new LoadingForm();
            
            try
            {
                load.progressBar1.Visible =false;
                load.ChangeLabel("正在读取[楼盘字典]，请稍后．．．");
                // DoEvents lets pending window messages, such as painting the loading label, run
                // before the blocking query call.
                System.Windows.Forms.Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                // Dropping the suggestion cache here makes the next typing in the name box reload
                // it with the current filters.
                dtEstateName = null;
                dgvEstateName.Visible = false;
                DataTable dt = da.GetData(GetStrSQL());
                // The label counts every row returned by the query, before the chkMoreImage view
                // filter is applied.
                lblRecordCount.Text = "楼盘共： " + dt.Rows.Count.ToString() + " 条";
                lblRecordCount.ForeColor = Color.Red;
                this.dgvData.AutoGenerateColumns = false;
                this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
                

                // With chkMoreImage checked, the grid shows only rows whose ImageCount is not 0.
                // The table itself still holds all rows.
                if (chkMoreImage.Checked)
                {
                    dt.DefaultView.RowFilter = "ImageCount <>  0";

                    dgvData.DataSource = dt.DefaultView;
                }
                else
                {
                    dgvData.DataSource = dt.DefaultView;
                }
                // With no rows, edit and delete are disabled on both the toolbar and the context
                // menu. Add is left in whatever state it already had.
                if (dt.Rows.Count == 0)
                {
                    btnDelete.Enabled = false;
                    btnEdit.Enabled = false;
                    mDelete.Enabled = false;
                    mEdit.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = true;
                    mAdd.Enabled = true;
                    btnEdit.Enabled = true;
                    mEdit.Enabled = true;

                    btnDelete.Enabled = true;
                    mDelete.Enabled = true;
                    // This loop walks the grid rows, which follow the possibly filtered view. Any
                    // row with a non-empty ImageCount other than "0" gets the icon_more picture,
                    // and the rest keep the column default Resources.Empty.
                    for(int i = 0; i < this.dgvData.Rows.Count; i++)
                    {
                        if (this.dgvData["ImageCount",i].Value.ToString().Trim() != "0" && this.dgvData["ImageCount",i].Value.ToString().Trim() != "")
                        {
                            this.dgvData["Image",i].Value = Properties.Resources.icon_more;
                        }
                    }

                }
                // The loading form is closed on both the success path and the error path.
                load.Close();
                dgvData.Focus();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                load.Close();
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region private void dgvData_DoubleClick(object sender, EventArgs e)
        
        /// <summary>
        /// dgvData
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_DoubleClick(object sender, EventArgs e)
        {
            // A double click anywhere on the grid acts as the edit command for the selected row.
            this.btnEdit.PerformClick();
        }
        #endregion

        #region private void txtEstateName_Enter(object sender, EventArgs e)

        /// <summary>
        /// txtEstateName进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_Enter(object sender, EventArgs e)
        {
            // Entering the name box opens the suggestion list and fills it for the current text.
            // This is skipped while bolPreess is set, so focus changes caused by picking a name do
            // not reopen the list.
            if (!bolPreess)
            {
                dgvEstateName.Visible = true;
                txtEstateName_TextChanged(null, null);
            }
        }
        #endregion
        #region private void txtEstateName_TextChanged(object sender, EventArgs e)

        /// <summary>
        /// txtEstateName的 TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Only refilters while the list is shown and no programmatic write is in progress.
                if (dgvEstateName.Visible && !bolPreess)
                {
                    string str;
                    // Lazy load: the query runs only when the cache is null. Later keystrokes just
                    // change the RowFilter on the cached table.
                    if (dtEstateName == null)
                    {
                        str = " SELECT";
                        str += "      EstateName ,";
                        str += "      Cstr(Spell) AS Spell,EstateID as EstateID1,AreaID";
                        str += " FROM";
                        str += "      楼盘字典";
                        str += " WHERE";
                        str = str + "      CityName = '" + QuoteText(CurrentSysInfo.CityName) + "' AND FlagDeleted = 0";
                        str = str + "  AND DistrictName = '" + QuoteText(cmbDistrictName.Text) + "'";
                        // Area is filtered only when it is set and does not start with "不限",
                        // matching the check used by add and edit.
                        if (cmbArea.Text!=string.Empty && !cmbArea.Text.StartsWith("不限"))
                        {
                        str = str + " AND AreaID = '" + QuoteText(GetCmbID(cmbArea.Text)) + "'";
                        }
                        str += " ORDER BY EstateName ";
                        dtEstateName = da.GetData(str);
                    }
                    DataView dv = dtEstateName.DefaultView;
                    // The filter is cleared first, so an empty box shows every cached estate.
                    dv.RowFilter = "";
                   if (txtEstateName.Text.Trim() != string.Empty)
                    {
                        string roomName = txtEstateName.Text.Trim().Replace("'", "''");
                        //字符替换
                        string roomSpellName = roomName.Replace("1","y");
                        roomSpellName = roomSpellName.Replace("2","e");
                        roomSpellName = roomSpellName.Replace("3","s");
                        roomSpellName = roomSpellName.Replace("4","s");
                        roomSpellName = roomSpellName.Replace("5","w");
                        roomSpellName = roomSpellName.Replace("6","l");
                        roomSpellName = roomSpellName.Replace("7","q");
                        roomSpellName = roomSpellName.Replace("8","b");
                        roomSpellName = roomSpellName.Replace("9","j");
                        roomSpellName = roomSpellName.Replace("0","l");

                        dv.RowFilter = "Spell like '" + roomName + "%' or Spell like '" + roomSpellName + "%' or EstateName LIKE '" + roomName + "%'";
                        dgvEstateName.DataSource = dv;
                    }
                    else
                    {
                        dgvEstateName.DataSource = dv;
                    }

                    // With more than nine rows, the first row is made current and scrolled to the
                    // top, and the list is widened to 176. Otherwise the width is 157. Setting
                    // CurrentCell here raises CellEnter, which returns early because the list is
                    // not focused.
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
                    // Tag stores the prefix of the first suggestion that is as long as the typed
                    // text. For example, typed "ab" with first row "Abcd" gives Tag "Ab". It is ""
                    // when the text is empty or longer than that name, and null when nothing
                    // matches. txtEstateName_Leave reads it.
                    if (dgvEstateName.Rows.Count > 0)
                    {
                        string str1 = dgvEstateName.Rows[0].Cells["ListEstateName"].Value.ToString().Trim();
                        string str2 = txtEstateName.Text;
                        if ((str2.Length > 0) && (str2.Length <= str1.Length))
                            txtEstateName.Tag = str1.Substring(0, str2.Length);
                        else
                            txtEstateName.Tag = "";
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

        #region private void dgvEstateName_CellContentClick(object sender, DataGridViewCellEventArgs e)

        /// <summary>
        /// dgvEstateName单元格内容改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEstateName_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Handles single clicks, double clicks and content clicks on the list, and is also
                // called with null arguments from ProcessCmdKey and mSelect_Click. For that reason
                // it reads the current selection rather than e. bolPreess keeps the text write
                // from refiltering the list.
                bolPreess = true;
                if (this.dgvEstateName.SelectedCells.Count > 0)
                {
                    txtEstateName.Text = this.dgvEstateName.SelectedCells[0].Value.ToString().Trim();
                    // After a pick, focus moves to the search button so that Enter runs the
                    // search. The list is then hidden.
                    btnSearch.Focus();
                }
                this.dgvEstateName.Visible = false;
                bolPreess = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        #endregion

        #region private void dgvData_Enter(object sender, EventArgs e)

        /// <summary>
        /// dgvData进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_Enter(object sender, EventArgs e)
        {
            // Moving into the result grid closes the suggestion list.
            dgvEstateName.Visible = false;
        }
        #endregion

        #region private void txtAddress_Enter(object sender, EventArgs e)

        /// <summary>
        /// TxtAddress进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAddress_Enter(object sender, EventArgs e)
        {
            // Entering this control closes the suggestion list.
            dgvEstateName.Visible = false;
        }
        #endregion

        #region private void txtEstateName_KeyDown(object sender, KeyEventArgs e)

        /// <summary>
        /// txtEstateName的KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down arrow opens the list if it is hidden, moves focus into it and selects the
                // first row, so the arrow keys then walk the suggestions.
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

        #region private void cmbArea_Enter(object sender, EventArgs e)

        /// <summary>
        /// 区域进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbArea_Enter(object sender, EventArgs e)
        {
            // Entering the area combo closes the suggestion list.
            dgvEstateName.Visible = false;
        }
        #endregion

        #region protected override bool ProcessCmdKey(ref Message msg, Keys keyData)

        /// <summary>
        /// 功能菜单获取按钮
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter while the list has focus takes the current pick into the name box and runs the
            // search. Enter in the name box only moves focus to the search button.
            if (keyData == Keys.Enter)
            {
                if (dgvEstateName.Visible && dgvEstateName.Focused)
                {
                    dgvEstateName_CellContentClick(null, null);
                    btnSearch.PerformClick();
                }
                else if (txtEstateName.Focused)
                {
                    btnSearch.Focus();
                }
            }
            // F5 runs the search from anywhere in the form. In every case the key is still passed
            // on to the base handler.
            if (keyData == Keys.F5)
            {
                btnSearch.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region private void cmbArea_Click(object sender, EventArgs e)

        /// <summary>
        /// 区域OnCLick事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbArea_Click(object sender, EventArgs e)
        {
            // Clicking the area combo closes the suggestion list.
            dgvEstateName.Visible = false;
        }
        #endregion

        #region private void btnDelete_Click(object sender, EventArgs e)

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                dgvEstateName.Visible = false;
                // Needs a selected row. The estate ID and name used below are read from the row of
                // the current cell.
                if (dgvData.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请选择要删除的小区/楼盘。", "小区/楼盘", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                string EstateID = dgvData.Rows[dgvData.CurrentCell.RowIndex].Cells["EstateID"].Value.ToString().Trim();

                // Refuses the delete while 业主挂牌房源表 still holds non-deleted rows whose EstateName
                // equals this estate's name. The match is by name, not by ID.
                string str = "SELECT";
                str += "        COUNT(*)";
                str += "   FROM 业主挂牌房源表";
                str = str + "  WHERE EstateName = '" + dgvData.Rows[dgvData.CurrentCell.RowIndex].Cells["EstateName"].Value.ToString().Trim().Replace("'", "''") + "' AND FlagDeleted = 0";
                if (da.DataExists(str))
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("此楼盘下已有登录的房源。请先删除此楼盘下的所有房源后，才能删除。", "楼盘", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("是否确定删除此小区/楼盘？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                // The delete is a soft delete: it sets FlagDeleted = 1 and stamps ModDate, then
                // reruns the search so the row drops out of the grid.
                str = "  UPDATE 楼盘字典 SET FlagDeleted = 1,ModDate = now()";
                str = str + "          WHERE EstateID='" + QuoteText(EstateID) + "'";
                da.ExecuteSQL(str);
                MessageBox.Show("删除成功!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Information);

                btnSearch.PerformClick();  
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region private void txtEstateName_KeyPress(object sender, KeyPressEventArgs e)

        /// <summary>
        /// 输入按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in an editable name box runs the search.
            if (txtEstateName.ReadOnly)
                return;
            if (e.KeyChar == '\r')
            {
                    btnSearch.PerformClick();
            }
        }
        #endregion

        #region private void txtEstateName_DoubleClick(object sender, EventArgs e)

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the name box reopens a hidden suggestion list.
            if (!dgvEstateName.Visible)
            {
                txtEstateName_Enter(null, null);
            }
        }
        #endregion

        #region private void txtEstateName_Leave(object sender, EventArgs e)

        /// <summary>
        /// 离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEstateName_Leave(object sender, EventArgs e)
        {
            // On leaving the box, the text is first passed through ChangeNumber. If Tag holds a
            // non-empty prefix that differs from the trimmed text, the text is replaced by that
            // prefix, with bolPreess raised so the change does not refilter the list.
            txtEstateName.Text = ChangeNumber(txtEstateName.Text);
            if (txtEstateName.Tag != null && txtEstateName.Tag.ToString() != string.Empty && txtEstateName.Tag.ToString() != txtEstateName.Text.Trim())
            {
                bolPreess = true;
                txtEstateName.Text = txtEstateName.Tag.ToString();
                bolPreess = false;
            }
        }
        #endregion

        #region private void dgvEstateName_CellEnter(object sender, DataGridViewCellEventArgs e)

        /// <summary>
        /// dgvEstateName  CellEnter事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEstateName_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only acts when the list itself has focus, that is, keyboard or mouse movement inside
            // it. The moving selection then copies each name into the box without refiltering.
            // Programmatic CurrentCell changes made while the box has focus fall through here.
            if (!dgvEstateName.Focused)
            {
                return;
            }
            try
            {
                bolPreess = true;
                if (this.dgvEstateName.SelectedCells.Count > 0)
                {
                    txtEstateName.Text = this.dgvEstateName.SelectedCells[0].Value.ToString().Trim();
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

        #region private void dgvEstateName_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)

        /// <summary>
        /// CellEnter事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEstateName_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A right click on a data row (RowIndex 0 or more) attaches the select menu. A
                // click on the column header has RowIndex -1.
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0)               //列标题（RowIndex 为 -1）不选行、不出菜单
                {
                    // An empty list has no row to select, so the handler returns without changing
                    // the menu.
                    if (this.dgvEstateName.Rows.Count == 0)
                    {
                        return;
                    }

                    // A right click on a row selects that row and attaches the "select" menu; any
                    // other button, or a right click on the column header, removes the menu so it
                    // does not open.
                    this.dgvEstateName.Rows[e.RowIndex].Selected = true;
                    this.dgvEstateName.CurrentCell = dgvEstateName[0, e.RowIndex];
                    dgvEstateName.ContextMenuStrip = this.contextMenuStrip1;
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

        #region private void mSelect_Click(object sender, EventArgs e)

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSelect_Click(object sender, EventArgs e)
        {
            // The right-click "select" item takes the selected name just as a left click on the
            // list does.
            this.dgvEstateName_CellContentClick(null, null);
        }
        #endregion

        #region private void btnEdit_Click(object sender, EventArgs e)
        /// <summary>
        /// 修改小区/楼盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected row. Otherwise it opens fmEstateEdit in edit mode,
            // passing the selected EstateID, the district and, when an area is chosen, its ID.
            if (dgvData.SelectedRows.Count == 0)
            {
                return;
            }
            try
            {
                dgvEstateName.Visible = false;
                this.Cursor = Cursors.WaitCursor;
                fmEstateEdit frm = new fmEstateEdit();
                frm.OperateType = "修改";
                if (cmbArea.Text.Trim()!=string.Empty &&!cmbArea.Text.StartsWith("不限"))
                {
                    frm.AreaID = GetCmbID(cmbArea.Text.Trim());
                }
                frm.DistrictName = cmbDistrictName.Text;
                frm.EstateID = dgvData.SelectedRows[0].Cells["EstateID"].Value.ToString().Trim();
                frm.ShowDialog();
                // Only when the dialog reports an update is the search rerun. The same row index
                // is then reselected, but only if it still exists and still holds the edited
                // EstateID.
                if (frm.Updateed)
                {
                    int rowIndex =dgvData.CurrentCell.RowIndex ;
                    btnSearch.PerformClick();
                    if (rowIndex < dgvData.Rows.Count && dgvData.Rows[rowIndex].Cells["EstateID"].Value.ToString().Trim()==frm.EstateID)
                    {
                        dgvData.Rows[rowIndex].Selected = true;
                        dgvData.CurrentCell = dgvData[0, rowIndex];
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
        /// The first search runs once the form is shown, after Load has filled the district and
        /// area combos.
        /// </summary>
        private void fmEstateForm_Shown(object sender, EventArgs e)
        {
            btnSearch.PerformClick();
        }

         /// <summary>
         /// A new district clears the suggestion cache, reloads cmbArea with "不限" first followed by
         /// that district's areas in AreaNo order, selects "不限" and clears the name box.
         /// </summary>
         private void cmbDistrictName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dtEstateName = null;
                if (this.cmbDistrictName.Text.Trim() != string.Empty)
                {
                    string str = "SELECT";
                    str += "        AreaName,AreaID";
                    str += "   FROM 区域表";
                    str = str + "  WHERE CityName = '" + QuoteText(CurrentSysInfo.CityName) + "' AND FlagDeleted = 0";
                    str = str + "  AND DistrictName = '" + QuoteText(this.cmbDistrictName.Text.Trim()) + "'";
                    str += "  ORDER BY AreaNo ASC";
                    this.cmbArea.Items.Clear();
                    this.cmbArea.Items.Add("不限");
                    this.cmbArea.Items.AddRange(da.GetComboData(str, 2));
                    if (this.cmbArea.Items.Count > 0)
                    {
                        this.cmbArea.SelectedIndex = 0;
                    }
                    txtEstateName.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// Opens fmEstateEdit in add mode, preset with the current district and, if one is chosen,
        /// the area ID. The grid is refreshed only when the dialog reports an update.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                fmEstateEdit frm = new fmEstateEdit();
                frm.OperateType = "新增";
                if (cmbArea.Text.Trim() != string.Empty && !cmbArea.Text.StartsWith("不限"))
                {
                    frm.AreaID = GetCmbID(cmbArea.Text.Trim());
                }
                frm.DistrictName = cmbDistrictName.Text;
                frm.ShowDialog();
                if (frm.Updateed)
                {
                    btnSearch.PerformClick();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void cmbArea_Enter_1(object sender, EventArgs e)
        {
            // Entering the area combo closes the suggestion list.
            dgvEstateName.Visible = false;
        }

        private void cmbDistrictName_Enter(object sender, EventArgs e)
        {
            // Entering the district combo closes the suggestion list.
            dgvEstateName.Visible = false;
        }

        private void cmbCity_Enter(object sender, EventArgs e)
        {
            // Entering the city combo closes the suggestion list.
            dgvEstateName.Visible = false;
        }

         /// <summary>
         /// A new area clears the cache and the name box. Clearing the box raises TextChanged,
         /// which reloads the list if it is open.
         /// </summary>
         private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtEstateName = null;
            txtEstateName.Text = string.Empty;
            
        }

        private void btnArea_Click(object sender, EventArgs e)
        {
            // Opens the area maintenance form modally. The area combo is not reloaded after it
            // closes.
            fmAreaForm form = new fmAreaForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Any edit to the district text clears the suggestion cache, so the next load uses the new
        /// district.
        /// </summary>
        private void cmbDistrictName_TextChanged(object sender, EventArgs e)
        {
            dtEstateName = null;
        }

        private void mMetro_Click(object sender, EventArgs e)
        {
            
            // Opens fmMetroForm modally.
            fmMetroForm form = new fmMetroForm();
            form.ShowDialog();
        }

        private void lblRecordCount_Click(object sender, EventArgs e)
        {

        }

    }
}
