/*
 * Lists the areas stored in 区域表 for the current city and the district picked in a combo box, and
 * lets the user add, edit, soft-delete and reorder them. Load fills the district combo first;
 * Shown then runs the first search, because GetStrSQL reads that combo's text. Every change ends
 * by calling btnSearch.PerformClick, which rebinds the grid, resets the move range and sets which
 * buttons are enabled. The up and down buttons swap cell values between neighbouring rows and
 * widen the startIdx..EndIdx range. Save writes each row's grid position into AreaNo only when
 * that range is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
namespace BrivaTor.Forms
{
	/// <summary>
	/// 片区信息管理
	/// </summary>
	public class fmAreaForm : BrivaTor.Forms.fmBaseForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.Splitter splitter;
		
		
		private System.Windows.Forms.ToolStrip toolStrip;
		
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripButton btnDelete;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ContextMenuStrip gridMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem mAdd;
		private System.Windows.Forms.ToolStripMenuItem mEdit;
		private System.Windows.Forms.ToolStripMenuItem mDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
		private System.Windows.Forms.Timer timerTrack;
		private System.Windows.Forms.GroupBox gbCondition;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ToolStripButton btnExit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripDropDownButton tbExport;

		private System.Windows.Forms.DataGridView dgvData;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mSelect;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ComboBox cmbCity;
		private System.Windows.Forms.ComboBox cmbDistrictName;
	
		private System.Windows.Forms.Label lblRecordCount;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.DataGridViewTextBoxColumn CityName;
		private System.Windows.Forms.DataGridViewTextBoxColumn DistrictName;
		private System.Windows.Forms.DataGridViewTextBoxColumn AreaName;
		private System.Windows.Forms.DataGridViewTextBoxColumn AreaNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn AreaID;

		/// <summary>
		/// First grid row index touched by an up/down move since the last load, or -1 when nothing
		/// has moved. Together with EndIdx it tells btnSave_Click whether to renumber the rows.
		/// </summary>
		private int startIdx = -1;
        /// <summary>
        /// Highest grid row index touched by a move since the last load, or -1. For example, moving
        /// row 2 down gives startIdx 2 and EndIdx 3.
        /// </summary>
        private int EndIdx = -1;

		/// <summary>
		/// SQL 字符串中的单引号加倍
		/// </summary>
		private static string QuoteSql(object value)
		{
			// Doubling quotes keeps a value inside its single-quoted SQL literal, so a'b becomes
			// a''b. Callers must still wrap the result in quotes themselves.
			return Convert.ToString(value).Replace("'", "''");
		}

		//检索SQL
		private string GetStrSQL()
		{
            // The city comes from CurrentSysInfo, not from cmbCity, and the district from the
            // trimmed combo text. FlagDeleted = 0 hides rows that the delete handler marked.
            // Ordering by AreaNo sets the grid order that btnSave_Click later writes back as 1, 2,
            // 3 and so on.
            string strSQL = " SELECT";
            strSQL += "      AreaID ,";

            strSQL += "      CityName ,";
            strSQL += "      DistrictName ,";
            strSQL += "      AreaNo ,";
            strSQL += "      AreaName";
            strSQL += " FROM";
            strSQL += "      区域表";
            strSQL += " WHERE CityName = '" + QuoteSql(CurrentSysInfo.CityName) + "' AND FlagDeleted = 0";
            strSQL += " AND DistrictName ='" + QuoteSql(this.cmbDistrictName.Text.Trim()) + "'";
            strSQL += " ORDER BY";
            strSQL += "    DistrictName ,";
            strSQL += "    AreaNo";  
			return strSQL;
		}
		
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public fmAreaForm()
		{
			InitializeComponent();

		}

		/// <summary>
		/// winform 载入方法
		/// </summary>
		private void fmAreaForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// This must run before the Shown search so the district filter already has text.
				InitComboDistrictName();
			}
			catch(Exception ex)
			{
				ShowErrorMsg(ex);
			}
		}
		/// <summary>
		/// 加载城区选项
		/// </summary>
		private void InitComboDistrictName()
		{
			this.cmbCity.Items.Clear();
			// The city combo holds only the current city. It is for display; the queries read
			// CurrentSysInfo.CityName directly.
			this.cmbCity.Items.Add(CurrentSysInfo.CityName);
			this.cmbCity.SelectedIndex = 0;
			string strSQL = "SELECT";
			strSQL += "        DistrictName";
			strSQL += "   FROM 城区";
			strSQL += " WHERE CityName='" + QuoteSql(CurrentSysInfo.CityName) + "'";
			strSQL += "         order by DistrictNo ASC";
			this.cmbDistrictName.Items.AddRange(da.GetComboData(strSQL, 1));
			this.cmbDistrictName.Text = CurrentSysInfo.DistrictName;
		}
		/// <summary>
		/// 检索
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			LoadingForm form1 = new LoadingForm();
			try
			{
				form1.progressBar1.Visible = false;
				form1.ChangeLabel("正在读取[片区数据]，请稍后．．．");
				// Lets pending window messages run before the query blocks the UI thread.
				Application.DoEvents();
				this.Cursor = Cursors.WaitCursor;
				DataTable dt = da.GetData(GetStrSQL());
				this.lblRecordCount.Text = "片区共： " + dt.Rows.Count.ToString() + " 条";
				this.lblRecordCount.ForeColor = System.Drawing.Color.Red;
				// With auto-generation off, only the five designer columns appear. Each is bound
				// to a query field through its DataPropertyName.
				dgvData.AutoGenerateColumns = false;
				this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(192, 255, 192);
				dgvData.DataSource = dt.DefaultView;
                // An empty result disables edit, delete, move and save. btnAdd keeps its current
                // state, so a new area can still be added to an empty district.
                if (dt.Rows.Count == 0)
                {
                    this.btnDelete.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.mDelete.Enabled = false;
                    this.mEdit.Enabled = false;
                    this.btnUp.Enabled = false;
                    this.btnDown.Enabled = false;
                    this.btnSave.Enabled = false; 
                    startIdx = -1;
                    EndIdx = -1;
                }
                else
                {
                    this.btnAdd.Enabled = true;
                    this.mAdd.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.mEdit.Enabled = true;
                    this.btnDelete.Enabled = true;
                    this.mDelete.Enabled = true;
                    this.btnSave.Enabled = false;
                    // A reload drops any unsaved moves, so the move range goes back to -1.
                    startIdx = -1;
                    EndIdx = -1;
                    // The handler is called directly with null arguments, which it ignores. This
                    // sets the up and down buttons for the current row after rebinding.
                    this.dgvData_CellEnter(null, null);
                }			
				form1.Close();
				dgvData.Focus();
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				form1.Close();
				this.Cursor = Cursors.Default;
				ShowErrorMsg(ex);
			}
			
		}
		//mouse双击事件
		private void dgvData_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking goes through btnEdit, so it does nothing while btnEdit is disabled,
			// for example after an empty search.
			btnEdit.PerformClick();
		}
		/// <summary>
		/// 删除按钮方法
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.dgvData.SelectedRows.Count == 0)
				{
					System.Windows.Forms.MessageBox.Show("请选择要删除的片区。", "删除片区", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				this.Cursor = Cursors.WaitCursor;
                // The ID is read from the current cell's row. The grid uses single, full-row
                // selection, so this is the selected row.
                string AreaID = dgvData.Rows[dgvData.CurrentCell.RowIndex].Cells["AreaID"].Value.ToString().Trim();

                // Deletion is refused while any undeleted 楼盘字典 row still refers to this AreaID.
                string strCheck = "SELECT";
                strCheck += "        COUNT(*)";
                strCheck += "   FROM 楼盘字典";
                strCheck += "  WHERE AreaID = '" + QuoteSql(AreaID) + "'";
                strCheck += " AND FlagDeleted = 0";
                if (da.DataExists(strCheck))
                {
                    this.Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("此片区下已有登录的楼盘。请先删除此片区下的所有楼盘后，才能删除。", "楼盘删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

				if (System.Windows.Forms.MessageBox.Show("是否确定删除此片区？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				{
					this.Cursor = Cursors.Default;
					return;
				}
                // This is a soft delete: the row stays in the table but drops out of GetStrSQL.
                // The remaining AreaNo values keep the gap until a save renumbers them.
                strCheck = "  UPDATE 区域表 SET FlagDeleted = 1,ModDate = now()";
                strCheck += "          WHERE AreaID='" + QuoteSql(AreaID) + "'";
                da.ExecuteSQL(strCheck);
				System.Windows.Forms.MessageBox.Show("删除成功!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
				btnSearch.PerformClick();
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				ShowErrorMsg(ex);
				this.Cursor = Cursors.Default;
			}
		}
		//修改按钮方法
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (dgvData.SelectedRows.Count == 0)
			{
				return;
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				fmAreaEdit form = new fmAreaEdit();
				form.OperateType = "修改";
                form.DistrictName = this.cmbDistrictName.Text;
				form.AreaID = dgvData.SelectedRows[0].Cells["AreaID"].Value.ToString().Trim();
				form.ShowDialog();
				if(form.Updateed)
				{
					// The row index is captured before the reload. The row is reselected only if
					// the same AreaID is still at that index. If the edit moved the row, for
					// instance by changing AreaNo, the selection stays wherever the search left
					// it.
					int rowIndex = dgvData.CurrentCell.RowIndex;
					btnSearch.PerformClick();
					if(rowIndex < dgvData.Rows.Count && dgvData.Rows[rowIndex].Cells["AreaID"].Value.ToString().Trim() == form.AreaID)
					{
						dgvData.Rows[rowIndex].Selected = true;
						dgvData.CurrentCell = dgvData[0, rowIndex];
					}
				}			
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				ShowErrorMsg(ex);
			}
		}
	
		//窗体进入后方法
		private void fmAreaForm_Shown(object sender, System.EventArgs e)
		{
			// Runs the first search once the form is visible, after Load has filled the district
			// combo.
			btnSearch.PerformClick();
		}
	
		
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				fmAreaEdit form = new fmAreaEdit();
				form.OperateType = "新增";
				// The dialog receives the combo's district. The grid reloads only when the dialog
				// reports Updateed.
				form.DistrictName = this.cmbDistrictName.Text;
				form.ShowDialog();
				if(form.Updateed)
				{
				      btnSearch.PerformClick();									
				}			
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				ShowErrorMsg(ex);
			}
		}

		/// <summary>
        /// 排序
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.btnSave.Enabled = true;
                // CellEnter disables btnDown on the last row, so intIndex + 1 is a valid row here.
                int intIndex = dgvData.CurrentRow.Index;

                string[] saryName = new string[dgvData.Columns.Count];
                //保存当前行
                for (int i = 0; i < dgvData.Columns.Count; i++)
                {
                    // Each cell is copied as a string so its values survive the overwrite in the
                    // next loop.
                    saryName[i] = dgvData.CurrentRow.Cells[i].Value.ToString();
                }

                //当前行与下一行 调换 数据
                for (int i = 0; i < dgvData.Columns.Count; i++)
                {
                    // The rows swap their values rather than moving, so AreaID travels with its
                    // name and number. The database is not touched until Save.
                    dgvData.Rows[intIndex].Cells[i].Value = dgvData.Rows[intIndex + 1].Cells[i].Value;
                    dgvData.Rows[intIndex + 1].Cells[i].Value = saryName[i];
                }
                //焦点移到下一行
                dgvData.Rows[intIndex + 1].Selected = true;
                // Moving CurrentCell raises CellEnter again, which re-enables or disables up and
                // down for the new position.
                dgvData.CurrentCell = dgvData[0, intIndex + 1];

                // The range grows to cover both swapped rows: the new current row and the row
                // above it.
                if (dgvData.CurrentRow.Index > EndIdx)
                {
                    EndIdx = dgvData.CurrentRow.Index;
                }
                // For example, moving row 2 down makes the current row 3, so startIdx becomes 2
                // unless it is already lower.
                if (dgvData.CurrentRow.Index - 1 < startIdx || startIdx == -1)
                {
                    startIdx = dgvData.CurrentRow.Index - 1;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.ShowErrorMsg(ex);
            }
        }
		/// <summary>
        /// 排序
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.btnSave.Enabled = true;
                // CellEnter disables btnUp on row 0, so intIndex - 1 is a valid row here.
                int intIndex = dgvData.CurrentRow.Index;

                string[] saryName = new string[dgvData.Columns.Count];
                //保存当前行
                for (int i = 0; i < dgvData.Columns.Count; i++)
                {
                    saryName[i] = dgvData.CurrentRow.Cells[i].Value.ToString();
                }

                //当前行与上一行 调换 数据
                for (int i = 0; i < dgvData.Columns.Count; i++)
                {
                    dgvData.Rows[intIndex].Cells[i].Value = dgvData.Rows[intIndex - 1].Cells[i].Value;
                    dgvData.Rows[intIndex - 1].Cells[i].Value = saryName[i];
                }
                //焦点移到上一行
                dgvData.Rows[intIndex - 1].Selected = true;
                dgvData.CurrentCell = dgvData[0, intIndex - 1];

                // For example, moving row 3 up makes the current row 2, so EndIdx becomes 3 and
                // startIdx becomes 2, unless the range already reaches further.
                if (dgvData.CurrentRow.Index + 1 > EndIdx)
                {
                    EndIdx = dgvData.CurrentRow.Index + 1;
                }
                if (dgvData.CurrentRow.Index < startIdx || startIdx == -1)
                {
                    startIdx = dgvData.CurrentRow.Index;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.ShowErrorMsg(ex);
            }
		}

		private void dgvData_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				int intRecordCount = dgvData.Rows.Count;
				int intIndex = dgvData.CurrentRow.Index;

				
				// With zero or one row, no swap is possible. Otherwise the first row can only move
				// down and the last row can only move up.
				if (intRecordCount <= 1)
				{
					btnUp.Enabled = false;
					btnDown.Enabled = false;
				}
				else
				{
					if (intIndex == 0)
					{
						btnUp.Enabled = false;
						btnDown.Enabled = true;
					}
					else if(intIndex == dgvData.Rows.Count -1)
					{
						btnUp.Enabled = true;
						btnDown.Enabled = false;
					}
					else
					{
						btnUp.Enabled = true;
						btnDown.Enabled = true;
					}
				}

			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				this.ShowErrorMsg(ex);
			}
		}
		/// <summary>
		/// 保存
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
                // If nothing was moved, saving only shows the message and reloads.
                if (startIdx != -1 && EndIdx != -1)
                {

                    // Renumbers every row of the district, giving each its grid position plus one,
                    // so numbers left with gaps by earlier deletions cannot sort against the
                    // moved rows. For example, rows stored as 4, 5, 6 become 1, 2, 3.
                    for (int i = 0; i < this.dgvData.Rows.Count; i++)
                    {                         
                        // The new AreaNo is the 1-based grid position, written as a quoted
                        // literal.
                        string strSQL = "UPDATE 区域表 SET"
                                    + "       AreaNo = '" + (i + 1).ToString() + "' ,"                                    
                                    + "       ModDate = now()";
                                    // AreaID is read from the grid after the swaps, so each ID
                                    // receives its new position.
                                    strSQL += " WHERE AreaID = '" + QuoteSql(this.dgvData.Rows[i].Cells["AreaID"].Value) + "'";
                        // Each row is updated with its own statement. If one fails, the rows
                        // already written keep their new numbers. The catch block then leaves the
                        // move range and the Save button unchanged, so Save can be pressed again.
                        da.ExecuteSQL(strSQL);

                    }
                }
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("保存成功!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
				btnSave.Enabled = false;

                // The range is cleared before the reload; btnSearch_Click clears it again as well.
                startIdx = -1;
                EndIdx = -1;

				btnSearch.PerformClick();
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				ShowErrorMsg(ex);
			}
		}

		/// <summary>
		/// 防止内存泄漏
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the context menus, image list and timer created in
			// InitializeComponent.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout from the form's resources and wires the events. The context menu's
		/// add, edit and delete items reuse the toolbar handlers, and refreshMenuItem reuses
		/// btnSearch_Click. The grid's CellEnter and DoubleClick, and the form's Load and Shown,
		/// are hooked here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmAreaForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.CityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DistrictName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.cmbDistrictName = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.timerTrack = new System.Windows.Forms.Timer(this.components);
            this.tbExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.gridMenuStrip.SuspendLayout();
            this.gbCondition.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.btnSave);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.btnDown);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.btnUp);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgvData);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.gbCondition);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitter);
            this.toolStripContainer1.ContentPanel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.ForeColor = System.Drawing.Color.Black;
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.ForeColor = System.Drawing.Color.Black;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.WindowText;
            this.dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvData, "dgvData");
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CityName,
            this.DistrictName,
            this.AreaName,
            this.AreaNo,
            this.AreaID});
            this.dgvData.ContextMenuStrip = this.gridMenuStrip;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvData.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvData.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvData.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Navy;
            this.dgvData.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dgvData.RowTemplate.Height = 22;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.DoubleClick += new System.EventHandler(this.dgvData_DoubleClick);
            this.dgvData.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellEnter);
            // 
            // CityName
            // 
            this.CityName.DataPropertyName = "CityName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CityName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.CityName, "CityName");
            this.CityName.Name = "CityName";
            this.CityName.ReadOnly = true;
            // 
            // DistrictName
            // 
            this.DistrictName.DataPropertyName = "DistrictName";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DistrictName.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.DistrictName, "DistrictName");
            this.DistrictName.Name = "DistrictName";
            this.DistrictName.ReadOnly = true;
            // 
            // AreaName
            // 
            this.AreaName.DataPropertyName = "AreaName";
            resources.ApplyResources(this.AreaName, "AreaName");
            this.AreaName.Name = "AreaName";
            this.AreaName.ReadOnly = true;
            // 
            // AreaNo
            // 
            this.AreaNo.DataPropertyName = "AreaNo";
            resources.ApplyResources(this.AreaNo, "AreaNo");
            this.AreaNo.Name = "AreaNo";
            this.AreaNo.ReadOnly = true;
            // 
            // AreaID
            // 
            this.AreaID.DataPropertyName = "AreaID";
            resources.ApplyResources(this.AreaID, "AreaID");
            this.AreaID.Name = "AreaID";
            this.AreaID.ReadOnly = true;
            // 
            // gridMenuStrip
            // 
            this.gridMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAdd,
            this.mEdit,
            this.mDelete,
            this.toolStripMenuItem9,
            this.refreshMenuItem});
            this.gridMenuStrip.Name = "gridMenuStrip";
            resources.ApplyResources(this.gridMenuStrip, "gridMenuStrip");
            // 
            // mAdd
            // 
            this.mAdd.Image = global::BrivaTor.Properties.Resources.NewIcon;
            resources.ApplyResources(this.mAdd, "mAdd");
            this.mAdd.Name = "mAdd";
            this.mAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // mEdit
            // 
            this.mEdit.Image = global::BrivaTor.Properties.Resources.EditIcon;
            resources.ApplyResources(this.mEdit, "mEdit");
            this.mEdit.Name = "mEdit";
            this.mEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // mDelete
            // 
            this.mDelete.Image = global::BrivaTor.Properties.Resources.Delete;
            resources.ApplyResources(this.mDelete, "mDelete");
            this.mDelete.Name = "mDelete";
            this.mDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Image = global::BrivaTor.Properties.Resources.Refresh;
            this.refreshMenuItem.Name = "refreshMenuItem";
            resources.ApplyResources(this.refreshMenuItem, "refreshMenuItem");
            this.refreshMenuItem.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gbCondition
            // 
            this.gbCondition.Controls.Add(this.lblRecordCount);
            this.gbCondition.Controls.Add(this.cmbCity);
            this.gbCondition.Controls.Add(this.cmbDistrictName);
            this.gbCondition.Controls.Add(this.btnSearch);
            this.gbCondition.Controls.Add(this.label1);
            resources.ApplyResources(this.gbCondition, "gbCondition");
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.TabStop = false;
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblRecordCount, "lblRecordCount");
            this.lblRecordCount.Name = "lblRecordCount";
            // 
            // cmbCity
            // 
            this.cmbCity.BackColor = System.Drawing.Color.White;
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.ForeColor = System.Drawing.Color.Black;
            this.cmbCity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCity, "cmbCity");
            this.cmbCity.Name = "cmbCity";
            // 
            // cmbDistrictName
            // 
            this.cmbDistrictName.BackColor = System.Drawing.Color.White;
            this.cmbDistrictName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDistrictName.ForeColor = System.Drawing.Color.Black;
            this.cmbDistrictName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDistrictName, "cmbDistrictName");
            this.cmbDistrictName.Name = "cmbDistrictName";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // splitter
            // 
            this.splitter.Cursor = System.Windows.Forms.Cursors.SizeWE;
            resources.ApplyResources(this.splitter, "splitter");
            this.splitter.Name = "splitter";
            this.splitter.TabStop = false;
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnAdd,
            this.toolStripSeparator2,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator5,
            this.btnExit});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Image = global::BrivaTor.Properties.Resources.NewIcon;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // btnExit
            // 
            this.btnExit.Image = global::BrivaTor.Properties.Resources.End;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.SystemColors.WindowText;
            this.imageList.Images.SetKeyName(0, "");
            // 
            // timerTrack
            // 
            this.timerTrack.Enabled = true;
            this.timerTrack.Interval = 1000;
            // 
            // tbExport
            // 
            this.tbExport.Name = "tbExport";
            resources.ApplyResources(this.tbExport, "tbExport");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSelect});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // mSelect
            // 
            this.mSelect.Image = global::BrivaTor.Properties.Resources.Options;
            this.mSelect.Name = "mSelect";
            resources.ApplyResources(this.mSelect, "mSelect");
            // 
            // fmAreaForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.MaximizeBox = false;
            this.Name = "fmAreaForm";
            this.Load += new System.EventHandler(this.fmAreaForm_Load);
            this.Shown += new System.EventHandler(this.fmAreaForm_Shown);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.gridMenuStrip.ResumeLayout(false);
            this.gbCondition.ResumeLayout(false);
            this.gbCondition.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
}

}
