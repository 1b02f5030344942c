/*
 * Lists the current city's metro stations from 地铁信息, hiding soft-deleted rows (FlagDeleted = 0)
 * and optionally filtering by one line. Load fills the city combo with only
 * CurrentSysInfo.CityName and builds the line list, then Shown clicks Search, so the grid fills
 * once the form is visible. Add and edit open fmMetroEdit as a modal dialog. When it reports
 * Updateed, the line list and the grid are reloaded. Delete first checks whether any non-deleted
 * 楼盘字典 entry refers to the station, and only then sets FlagDeleted = 1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 地铁站点管理：当前城市的地铁信息，按号线列出，新增/修改经 fmMetroEdit
    /// </summary>
    public partial class fmMetroForm : fmBaseForm
    {
        public fmMetroForm()
        {
            InitializeComponent();
        }

        //检索SQL
        private string GetStrSQL(out object[] values)
        {
            string strSQL = " SELECT";
            strSQL += "      MetroID ,";
            strSQL += "      City ,";
            strSQL += "      Line ,";
            strSQL += "      MetroNo ,";
            strSQL += "      MetroName";
            strSQL += " FROM";
            strSQL += "      地铁信息";
            strSQL += " WHERE City = ? AND FlagDeleted = 0";
            // The city is always the first parameter. When no line filter applies, this
            // single-value array is the one returned.
            values = new object[] { CurrentSysInfo.CityName };
            // "不限" 不按号线过滤
            if (this.cmbLine.Text.Trim() != string.Empty && this.cmbLine.Text.Trim() != "不限")
            {
                strSQL += " AND Line = ?";
                // The whole array is replaced, so the second ? gets the line number. Text that is
                // not an integer makes Convert.ToInt32 throw, and btnSearch_Click's catch shows
                // that error.
                values = new object[] { CurrentSysInfo.CityName, Convert.ToInt32(this.cmbLine.Text.Trim()) };
            }
            strSQL += " ORDER BY";
            strSQL += "    Line ,";
            strSQL += "    MetroNo";
            return strSQL;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// winform 载入方法
        /// </summary>
        private void fmMetroForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.cmbCity.Items.Clear();
                this.cmbCity.Items.Add(CurrentSysInfo.CityName);
                this.cmbCity.SelectedIndex = 0;
                InitComboLine();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 加载号线选项，保留当前选择
        /// </summary>
        private void InitComboLine()
        {
            // The current text is saved before Items.Clear so the same line can be reselected
            // after the reload.
            string strLine = this.cmbLine.Text;
            string strSQL = "SELECT";
            strSQL += "        Distinct Line";
            strSQL += "   FROM 地铁信息";
            strSQL += " WHERE City = ? AND FlagDeleted = 0";
            strSQL += "         order by Line";
            this.cmbLine.Items.Clear();
            // 不限 is always item 0. It is the fallback selection and means "no line filter" in
            // GetStrSQL and btnAdd_Click.
            this.cmbLine.Items.Add("不限");
            foreach (DataRow row in da.GetData(strSQL, CurrentSysInfo.CityName).Rows)
            {
                // Column 0 is the distinct Line value. The query's order by Line fixes the item
                // order.
                this.cmbLine.Items.Add(row[0].ToString());
            }
            this.cmbLine.Text = strLine;
            // If the saved line is no longer listed (for example, its last station was deleted),
            // SelectedIndex stays -1 and the combo falls back to 不限.
            if (this.cmbLine.SelectedIndex == -1)
            {
                this.cmbLine.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 检索
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadingForm form1 = new LoadingForm();
            try
            {
                form1.progressBar1.Visible = false;
                form1.ChangeLabel("正在读取[地铁站点]，请稍后．．．");
                // Lets pending UI messages run before the query blocks the UI thread.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                object[] values;
                string strSQL = GetStrSQL(out values);
                DataTable dt = da.GetData(strSQL, values);
                this.lblRecordCount.Text = "站点共： " + dt.Rows.Count.ToString() + " 个";
                this.lblRecordCount.ForeColor = Color.Red;
                // The grid shows only its designer-defined columns. The other handlers read cells
                // named "MetroID" and "Line", so those columns must stay.
                dgvData.AutoGenerateColumns = false;
                this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(192, 255, 192);
                dgvData.DataSource = dt.DefaultView;
                // 没有记录时不能修改、删除
                bool hasRows = dt.Rows.Count > 0;
                // Disabling btnEdit also stops the grid double-click, because PerformClick raises
                // Click only when the button can be selected.
                this.btnEdit.Enabled = hasRows;
                this.mEdit.Enabled = hasRows;
                this.btnDelete.Enabled = hasRows;
                this.mDelete.Enabled = hasRows;
                form1.Close();
                dgvData.Focus();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                form1.Close();
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void fmMetroForm_Shown(object sender, EventArgs e)
        {
            // Runs the first search after the form is displayed.
            btnSearch.PerformClick();
        }

        //mouse双击事件
        private void dgvData_DoubleClick(object sender, EventArgs e)
        {
            btnEdit.PerformClick();
        }

        /// <summary>
        /// 新增站点，号线默认为当前选择的号线
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                fmMetroEdit form = new fmMetroEdit();
                form.OperateType = "新增";
                // 不限 is not a real line, so it is not passed on. Any other selection becomes the
                // new station's default line.
                if (this.cmbLine.Text != "不限")
                {
                    form.Line = this.cmbLine.Text;
                }
                form.ShowDialog();
                if (form.Updateed)
                {
                    // The combo is rebuilt first because the new station may add a line value, and
                    // the search that follows reads the combo text.
                    InitComboLine();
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

        /// <summary>
        /// 修改站点
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                fmMetroEdit form = new fmMetroEdit();
                form.OperateType = "修改";
                // The dialog gets the selected row's MetroID and Line. Only the first selected row
                // is used.
                form.MetroID = dgvData.SelectedRows[0].Cells["MetroID"].Value.ToString().Trim();
                form.Line = dgvData.SelectedRows[0].Cells["Line"].Value.ToString().Trim();
                form.ShowDialog();
                if (form.Updateed)
                {
                    // The row index is taken before the reload. Rows are re-sorted by Line and
                    // MetroNo, so the same index may now hold another station.
                    int rowIndex = dgvData.CurrentCell.RowIndex;
                    btnSearch.PerformClick();
                    // The row is reselected only if the edited MetroID is still at the same index.
                    // Example: if an edit changes MetroNo and the row moves from index 3 to 5,
                    // nothing is reselected.
                    if (rowIndex < dgvData.Rows.Count && dgvData.Rows[rowIndex].Cells["MetroID"].Value.ToString().Trim() == form.MetroID)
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

        /// <summary>
        /// 删除站点（FlagDeleted = 1），楼盘使用中的站点不能删除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvData.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请选择要删除的站点。", "删除站点", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                string MetroID = dgvData.SelectedRows[0].Cells["MetroID"].Value.ToString().Trim();

                string strCheck = "SELECT";
                strCheck += "        COUNT(*)";
                strCheck += "   FROM 楼盘字典";
                strCheck += "  WHERE (MetroID1 = ? OR MetroID2 = ? OR MetroID3 = ?)";
                strCheck += " AND FlagDeleted = 0";
                // The same MetroID is passed three times, once per placeholder, because an entry
                // can refer to a station in any of its three metro columns.
                if (Convert.ToInt32(da.GetData(strCheck, MetroID, MetroID, MetroID).Rows[0][0]) > 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("已有楼盘使用此站点。请先修改这些楼盘的地铁站点后，才能删除。", "删除站点", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("是否确定删除此站点？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                // This is a soft delete: the row stays in the table with FlagDeleted = 1 and an
                // updated ModDate, and the queries above no longer see it.
                strCheck = "  UPDATE 地铁信息 SET FlagDeleted = 1,ModDate = now()";
                strCheck += "          WHERE MetroID = ?";
                da.ExecuteUpdate(strCheck, MetroID);
                MessageBox.Show("删除成功!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The line list is rebuilt in case the deleted station was the last one on its
                // line.
                InitComboLine();
                btnSearch.PerformClick();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                this.Cursor = Cursors.Default;
            }
        }
    }
}
