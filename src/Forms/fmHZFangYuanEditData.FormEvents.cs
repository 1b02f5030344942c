/*
 * Handles the events of a form that edits one rental room record and its indoor photos, which fill
 * up to six slots. The field change handlers set DataIsChange and enable the save button. The next
 * button, the previous button and form closing check that flag and offer to save through Save
 * first. Navigation reads RoomID, PropertyID and ImageCount from the grid row at CurrentIndex - 1.
 * The photo tab keeps six slots in parallel arrays indexed 0 to 5 (PictureBoxs, ComboBoxs,
 * CheckBoxs, OldIMG, NewIMG, ImageID, ImageChange), which the load, select, clear and export
 * handlers all read and write. A drop-down grid of estate names lets the user pick, add, edit or
 * soft-delete estate dictionary entries, and several fields ask to register the typed estate while
 * EstateID is empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrivaTor.Database;
using System.IO;
using System.Drawing.Imaging;
using BrivaTor.Properties;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 修改个人出租室内资料
    /// </summary>
    public partial class fmHZFangYuanEditData : BrivaTor.Forms.fmBaseForm 
    {

        #region 窗体事件方法



        /// <summary>
        /// 下一个
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The prompt appears only when there are unsaved edits and the program is not in
                // local-run mode. Yes saves and stays on the current row if Save returns false,
                // Cancel stays, and No moves on without saving.
                if (DataIsChange && !NetDataAccess.IsLocalRun)
                {
                    DialogResult result = MessageBox.Show("数据已被更改过，是否保存？", "保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (!Save())
                        {
                            return;
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // The tab is switched before RoomID changes. The tab handler only loads photos
                // when the photo tab is selected, so nothing is fetched for the new room until the
                // user opens that tab again.
                tabControl1.SelectedTab = tabProperty;
                // CurrentIndex is 1-based and the grid row is CurrentIndex - 1. For example,
                // CurrentIndex 3 becomes 4, and the IDs are read from dgv row 3.
                CurrentIndex++;
                RoomID = dgv.Rows[CurrentIndex - 1].Cells["RoomID"].Value.ToString().Trim();
                PropertyID = dgv.Rows[CurrentIndex - 1].Cells["PropertyID"].Value.ToString().Trim();
                // ImageCount is kept as trimmed text, and the photo tab handler compares it with
                // "0" to skip the photo query.
                ImageCount = dgv.Rows[CurrentIndex - 1].Cells["ImageCount"].Value.ToString().Trim();
                IsLoadImage = false;
                dgv.Rows[CurrentIndex - 1].Selected = true;
                // Setting CurrentCell to column 0 of the row moves the grid's current position and
                // scrolls it into view, in step with the highlighted row.
                this.dgv.CurrentCell = this.dgv[0, CurrentIndex - 1];
                // These run after RoomID, PropertyID and ImageCount are set, so they see the new
                // row's values.
                this.SetBtnStates();
                this.SetDefaultValue();
            }
            catch(Exception err)
            {
                // An exception is only shown, and the steps already done, such as the changed
                // CurrentIndex, stay in place.
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// 上一个
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The same three-way save prompt as the next button: a failed save or Cancel
                // leaves the current row shown.
                if (DataIsChange && !NetDataAccess.IsLocalRun)
                {
                    DialogResult result = MessageBox.Show("数据已被更改过，是否保存？", "保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (!Save())
                        {
                            return;
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // This moves back one row, under the same 1-based index rule as the next button,
                // and like the next button it switches to the property tab and clears IsLoadImage.
                tabControl1.SelectedTab = tabProperty;
                // For example, CurrentIndex 2 becomes 1, and the IDs are read from grid row 0.
                CurrentIndex--;
                RoomID = dgv.Rows[CurrentIndex - 1].Cells["RoomID"].Value.ToString().Trim();
                PropertyID = dgv.Rows[CurrentIndex - 1].Cells["PropertyID"].Value.ToString().Trim();
                ImageCount = dgv.Rows[CurrentIndex - 1].Cells["ImageCount"].Value.ToString().Trim();
                IsLoadImage = false;
                dgv.Rows[CurrentIndex - 1].Selected = true;
                this.dgv.CurrentCell = this.dgv[0, CurrentIndex - 1];
                this.SetBtnStates();
                this.SetDefaultValue();
            }
            catch (Exception err)
            {
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// 房源业主信息务证书保留联系电话更改时
        /// </summary>
        private void txtOwnerMobile_TextChanged(object sender, EventArgs e)
        {
            // Marking the record changed is what makes navigation and form closing ask to save;
            // the same two lines are repeated in each field's change handler below.
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 备注更改时
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 业主或住户电话更改时
        /// </summary>
        private void txtOwnerTel_TextChanged(object sender, System.EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 业主或住户姓名更改时
        /// </summary>
        private void txtOwnerName_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 区域更改时
        /// </summary>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
            // Setting dtEstateName to null, as the estate delete and edit handlers also do,
            // discards the estate data held so far. Clearing the estate name makes the user choose
            // an estate again after the area changes.
            dtEstateName = null;
            this.txtEstateName.Text = string.Empty;
        }



        /// <summary>
        /// 房源地址更改时
        /// </summary>
        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源室号信息更改时
        /// </summary>
        private void txtRoomNo_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 有多少层更改时
        /// </summary>
        private void txtFloor_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 小区楼层数更改时
        /// </summary>
        private void txtFloorAll_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源室颐方位更改时
        /// </summary>
        private void cmbPropertyDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源用途更改时
        /// </summary>
        private void cmbPropertyUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 竣工时间更改时
        /// </summary>
        private void txtCompleteYear_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 物业类型更改时
        /// </summary>
        private void cmbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 推荐标量更改时
        /// </summary>
        private void chkFlagRecommand_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 状态更改时
        /// </summary>
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 降价下限更改时
        /// </summary>
        private void txtPriceLine_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 降价下限更改时
        /// </summary>
        private void txtRentPriceLine_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 产证类型更改时
        /// </summary>
        private void cmbPropertyTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }


        /// <summary>
        /// 委托日期更改时
        /// </summary>
        private void dtdtTrustDate_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源现在居住情况更改时
        /// </summary>
        private void cmbPropertyOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源装修更改时
        /// </summary>
        private void cmbPropertyDecoration_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源产证楼层更改时
        /// </summary>
        private void cmbPropertyFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源家私更改时
        /// </summary>
        private void cmbPropertyFurniture_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源家电更改时
        /// </summary>
        private void cmbPropertyElectric_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 产权情况更改时
        /// </summary>
        private void cmbPropertyOwn_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 有无证件更改时
        /// </summary>
        private void cmbPropertyCertificate_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 契税费用更改时
        /// </summary>
        private void cmbPropertyBuy_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 佣金更改时
        /// </summary>
        private void cmbPropertyCommission_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 看房方式更改时
        /// </summary>
        private void cmbPropertyLook_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 业主或住户手机获取焦点事件
        /// </summary>
        private void txtOwnerMobile_Enter(object sender, EventArgs e)
        {
            try
            {
                
                // Entering this field closes the estate drop-down grid, as the other fields' Enter
                // handlers do.
                this.dgvEstateName.Visible = false;
                #region 改变输入法
                this.ChangeControlIme(sender);
                #endregion
                this.dgvEstateName.Visible = false;
            }
            catch (Exception err)
            {
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// 窗体关闭时验证数据是否更改过，是否保存数据
        /// </summary>
        private void fmEditData_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // On closing, the same save prompt runs. A failed save or any answer other than No
                // sets e.Cancel, which keeps the form open.
                if (DataIsChange && !NetDataAccess.IsLocalRun)
                {
                    DialogResult result = MessageBox.Show("数据已被更改过，是否保存？", "保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (!Save())
                        {
                            e.Cancel = true;
                        }
                    }
                    else if (result != DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch(Exception err)
            {
                // If an exception is thrown before e.Cancel is set, the form still closes after
                // the error is shown.
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// 选择选项卡时
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A LoadingForm is created on every tab change and closed on each exit path: the early
            // returns, the normal end and the catch block.
            LoadingForm loadingForm = new LoadingForm();
            try
            {
                if (tabControl1.SelectedTab == tabImages1)
                {
                    int iMaxCount = 6;
                    // Photos are loaded once per room. The next and previous buttons clear IsLoadImage, so
                    // switching back to this tab after a room change queries again, while
                    // switching tabs inside the same room does not.
                    if (IsLoadImage)
                    {
                        loadingForm.Close();
                        return;
                    }
                    // The query is skipped when OperateType is "新增" or when ImageCount is exactly
                    // "0".
                    if (OperateType == "新增")
                    {
                        loadingForm.Close();
                        return;
                    }
                    if (ImageCount == "0")
                    {
                        loadingForm.Close();
                        return;
                    }
                    // The tab control is disabled and pending messages are processed before the
                    // blocking query and downloads start. Both the normal path and the catch block
                    // enable it again.
                    this.tabControl1.Enabled = false;
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
                    string strCommand = "SELECT";
                    strCommand += "        ImageID ,";
                    strCommand += "        ImageTitle ,";
                    strCommand += "        ImagePath";
                    strCommand += "   FROM 业主挂牌室内图片";
                    // The PropertyID column is matched against RoomID. Single quotes are doubled
                    // inside the literal, and a null RoomID becomes an empty string. Ordering by
                    // ImageNo decides which photo goes into which slot.
                    strCommand += "    WHERE PropertyID = '" + (RoomID ?? string.Empty).Replace("'", "''") + "'";
                    strCommand += "    AND FlagDeleted = 0";
                    strCommand += "  ORDER BY ImageNo ASC";
                    DataTable dt = da.GetData(strCommand);
                    // At most six rows are shown. For example, 8 rows give a progress maximum of
                    // 6, and 4 rows give 4.
                    if(dt.Rows.Count>iMaxCount)
                    {
                        iMaxCount = 6;
                    }
                    else
                    {
                        iMaxCount = dt.Rows.Count;
                    }
                    loadingForm.progressBar1.Maximum = iMaxCount;
                    loadingForm.progressBar1.Value = 0;
                    // All six slots are reset, even when fewer rows come back, so photos from the
                    // previously shown room do not remain.
                    for (int i = 0; i < 6; i++)
                    {
                        this.OldIMG[i] = string.Empty;
                        this.ImageID[i] = string.Empty;
                        this.NewIMG[i] = string.Empty;
                        this.PictureBoxs[i].Image = Resources.NoImage1;
                        this.PictureBoxs[i].ImageLocation = string.Empty;
                        this.PictureBoxs[i].Tag = "";
                        this.ComboBoxs[i].Text = "";
                        this.CheckBoxs[i].Enabled = false;
                        this.CheckBoxs[i].Checked = false;
                        this.ComboBoxs[i].Enabled = false;
                    }
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // The loop stops at iMaxCount, so rows past the sixth are ignored.
                        if (j >= iMaxCount)
                        {
                            break;
                        }
                        loadingForm.progressBar1.Visible = true;
                        // The label counts from Value + 1, so the first of four photos shows 1/4.
                        loadingForm.ChangeLabel("正在取得[室内图片 " + (loadingForm.progressBar1.Value + 1).ToString() + "/" + loadingForm.progressBar1.Maximum.ToString() + " ]，请稍后．．．");
                        this.OldIMG[j] = dt.Rows[j]["ImagePath"].ToString();
                        this.ImageID[j] = dt.Rows[j]["ImageID"].ToString();
                        // A row with an empty ImagePath still stores its ImageID but leaves the
                        // slot blank and disabled. The progress bar advances for it all the same.
                        if (this.OldIMG[j] != string.Empty)
                        {
                            // NewIMG starts as the stored path. The select and clear handlers
                            // later replace it slot by slot.
                            this.NewIMG[j] = this.OldIMG[j];
                            // Stored paths are joined to the startup folder by plain
                            // concatenation. A local copy is used when it exists; otherwise
                            // da.ImageDownload is tried.
                            if (!File.Exists(Application.StartupPath + this.OldIMG[j]))
                            {
                                // On a true result, the slot is shown from the same local path the
                                // File.Exists check looked at.
                                if (da.ImageDownload(OldIMG[j]))
                                {
                                    this.PictureBoxs[j].Enabled = true;
                                    this.PictureBoxs[j].ImageLocation = Application.StartupPath + this.OldIMG[j];
                                    this.PictureBoxs[j].Tag = Application.StartupPath + this.OldIMG[j];
                                    this.CheckBoxs[j].Enabled = true;
                                    this.ComboBoxs[j].Enabled = true;
                                    this.ComboBoxs[j].Text = dt.Rows[j]["ImageTitle"].ToString();

                                }
                                else
                                {
                                    // When the download fails, NewIMG is cleared and the slot is
                                    // flagged changed, so just opening this tab makes the record
                                    // dirty. Tag keeps the path, so btnSelect_Click treats the
                                    // slot as occupied and its checkbox stays disabled.
                                    this.NewIMG[j] = "";
                                    ImageChange[j] = true;
                                    DataIsChange = true;
                                    btnSave.Enabled = true;
                                    PictureBoxs[j].Tag = Application.StartupPath + this.OldIMG[j];
                                }
                            }
                            else
                            {
                                this.PictureBoxs[j].ImageLocation = Application.StartupPath + this.OldIMG[j];
                                this.PictureBoxs[j].Tag = Application.StartupPath + this.OldIMG[j];
                                this.PictureBoxs[j].Enabled = true;
                                this.CheckBoxs[j].Enabled = true;
                                this.ComboBoxs[j].Enabled = true;
                                this.ComboBoxs[j].Text = dt.Rows[j]["ImageTitle"].ToString();
                            }
                        }
                        loadingForm.progressBar1.Value += 1;
                    }
                    // Every checkbox was unticked above, so the clear and save-as buttons end up
                    // disabled here.
                    SetDelBtnState();
                    // When OperateType is "详细", the photo tab's controls are set read-only after
                    // loading.
                    if (OperateType == "详细")
                    {
                        this.SetControlReadOnly(this.tabImages1.Controls);
                    }
                    // The flag is set only after a load without exceptions, so a failed load is
                    // retried on the next visit to the tab.
                    IsLoadImage = true;
                }
                this.tabControl1.Enabled = true;
                loadingForm.Close();
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.tabControl1.Enabled = true;
                loadingForm.Close();
                this.Cursor = Cursors.Default;
                ShowErrorMsg(err);
            }
            // The cursor is reset again after the try/catch, on both paths.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 设置删除图片按纽的状态
        /// </summary>
        private void SetDelBtnState()
        {
            // Both buttons start disabled and are enabled as soon as one ticked slot is found.
            // With no ticked slot, they stay disabled.
            btnClear.Enabled = false;
            btnImageSaveAs.Enabled = false;
            for (int i = 0; i < 6; i++)
            {
                if (CheckBoxs[i].Checked)
                {
                    btnClear.Enabled = true;
                    btnImageSaveAs.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 楼盘名称按键事件(这个按键事件就是用来表示会出现楼盘字段表里的名称)
        /// </summary>
        private void txtEstateName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A read-only estate field ignores keys, so the drop-down cannot be opened this
                // way in that state.
                if (this.txtEstateName.ReadOnly)
                {
                    return;
                }
                // Down arrow opens the drop-down through txtEstateName_Enter if it is hidden. It
                // then moves focus into the grid and selects and scrolls to the first row, but
                // only when the grid has rows.
                if (e.KeyCode == Keys.Down)
                {
                    if (!this.dgvEstateName.Visible)
                    {
                        txtEstateName_Enter(null, null);
                    }
                    this.dgvEstateName.Focus();
                    if (this.dgvEstateName.Rows.Count > 0)
                    {
                        this.dgvEstateName.CurrentCell = this.dgvEstateName[0, 0];
                        this.dgvEstateName.FirstDisplayedCell = this.dgvEstateName.CurrentCell;
                    }
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// 删除楼盘菜单事件
        /// </summary>
        private void mDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The estate ID comes from the EstateID1 cell of the grid's current row. Any
                // failure here, such as a missing current cell, ends in the catch block.
                string strEstateID = this.dgvEstateName.Rows[this.dgvEstateName.CurrentCell.RowIndex].Cells["EstateID1"].Value.ToString().Trim();
                string strCommand = "SELECT";
                strCommand += "        COUNT(*)";
                strCommand += "   FROM 业主挂牌单间表";
                strCommand += "  WHERE EstateID = '" + strEstateID.Replace("'", "''") + "'";
                // If da.DataExists reports rooms that reference this estate in 业主挂牌单间表, the
                // deletion is refused before the confirmation prompt.
                bool bExists = da.DataExists(strCommand);
                if (bExists)
                {
                    MessageBox.Show("此楼盘下已有登录的房源。请先删除此楼盘下的所有房源后，才能删除。", "删除", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (MessageBox.Show("是否确定删除此楼盘？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                // This is a soft delete: the dictionary row stays, with FlagDeleted set to 1 and
                // ModDate stamped by the database's now().
                strCommand = "  UPDATE 楼盘字典 SET FlagDeleted = 1,ModDate = now()";
                strCommand += "          WHERE EstateID='" + strEstateID.Replace("'", "''") + "'";
                da.ExecuteSQL(strCommand);
                // The grid is hidden and dtEstateName is dropped, so the next time the drop-down
                // opens it does not reuse data held from before the deletion.
                this.dgvEstateName.Visible = false;
                dtEstateName = null;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEstateName_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the clicked row and attaches the context menu. Any other
            // button detaches it, so the menu appears only after a right click on a row.
            if (e.Button == MouseButtons.Right)
            {
                if (this.dgvEstateName.Rows.Count == 0)
                {
                    return;
                }
                this.dgvEstateName.Rows[e.RowIndex].Selected = true;
                this.dgvEstateName.CurrentCell = this.dgvEstateName[0, e.RowIndex];
                this.dgvEstateName.ContextMenuStrip = this.contextMenuStrip1;
            }
            else
            {
                this.dgvEstateName.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// 选择楼盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSelect_Click(object sender, EventArgs e)
        {
            // Picking an estate from the menu reuses the grid's selection handler with null
            // arguments, just as the Enter key does in ProcessCmdKey.
            dgvEstateName_CellContentClick(null, null);
        }

        /// <summary>
        /// 楼盘小区双击事件
        /// </summary>
        private void txtEstateName_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking opens the drop-down only when it is hidden. A second double-click
            // does not reopen it.
            if (!this.dgvEstateName.Visible)
            {
                txtEstateName_Enter(null, null);
            }
        }

        /// <summary>
        /// DataGridView回车事件
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // While the drop-down grid has focus, Enter picks the current estate and returns true,
            // which marks the key as handled. The grid therefore does not apply its own Enter
            // handling. All other keys fall through to the base class.
            if (keyData == Keys.Return && this.dgvEstateName.Visible && this.dgvEstateName.Focused)
            {
                dgvEstateName_CellContentClick(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region 修改楼盘

        #region 楼盘字典效验
        /// <summary>
        /// 业主或住户电话获得焦点事件
        /// </summary>
        private void txtOwnerTel_Enter(object sender, EventArgs e)
        {
            this.dgvEstateName.Visible = false;
        }

        /// <summary>
        /// 房源地址获得焦点事件
        /// </summary>
        private void txtAddress_Enter(object sender, EventArgs e)
        {
            this.dgvEstateName.Visible = false;
            // Nothing happens if the estate name is empty or EstateID is already set. A typed name
            // with no EstateID triggers the prompt and AddEstate.
            if (txtEstateName.Text.Trim() == string.Empty)
            {
                return;
            }
            if (EstateID != string.Empty)
            {
                return;
            }
            MessageBox.Show("[ " + txtEstateName.Text.Trim() + " ] 还未在[楼盘字典]中登录,请按[确定]按钮后进入[楼盘字典]先把这个楼盘登录好。", "登录楼盘", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AddEstate();
        }
        #endregion

        #region 修改楼盘
        /// <summary>
        /// 房源室名称获得焦点事件
        /// </summary>
        private void txtRoomNo_Enter(object sender, EventArgs e)
        {
            this.dgvEstateName.Visible = false;
            // The same estate registration check as txtAddress_Enter runs when the room number is
            // entered.
            if (txtEstateName.Text.Trim() == string.Empty)
            {
                return;
            }
            if (EstateID != string.Empty)
            {
                return;
            }
            MessageBox.Show("[ " + txtEstateName.Text.Trim() + " ] 还未在[楼盘字典]中登录,请按[确定]按钮后进入[楼盘字典]先把这个楼盘登录好。", "登录楼盘", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AddEstate();
        }
        #endregion

        #region 修改楼盘
        /// <summary>
        /// 房源层数获得焦点事件
        /// </summary>
        private void txtFloor_Enter(object sender, EventArgs e)
        {
            this.dgvEstateName.Visible = false;
            // The same estate registration check runs when the floor field is entered.
            if (txtEstateName.Text.Trim() == string.Empty)
            {
                return;
            }
            if (EstateID != string.Empty)
            {
                return;
            }
            MessageBox.Show("[ " + txtEstateName.Text.Trim() + " ] 还未在[楼盘字典]中登录,请按[确定]按钮后进入[楼盘字典]先把这个楼盘登录好。", "登录楼盘", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AddEstate();
        }


        /// <summary>
        /// 房源总体层数获得焦点事件
        /// </summary>
        private void txtFloorAll_Enter(object sender, EventArgs e)
        {
            this.dgvEstateName.Visible = false;
            // The same estate registration check runs when the total floors field is entered.
            if (txtEstateName.Text.Trim() == string.Empty)
            {
                return;
            }
            if (EstateID != string.Empty)
            {
                return;
            }
            MessageBox.Show("[ " + txtEstateName.Text.Trim() + " ] 还未在[楼盘字典]中登录,请按[确定]按钮后进入[楼盘字典]先把这个楼盘登录好。", "登录楼盘", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AddEstate();
        }
        #endregion

        /// <summary>
        /// ContextMenuStrip事件
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Delete, select and edit need a selected row. The add item is never changed here, so
            // it stays usable on an empty grid.
            if (this.dgvEstateName.SelectedRows.Count == 0)
            {
                mDelete.Enabled = false;
                mSelect.Enabled = false;
                mEdit.Enabled = false;
            }
            else
            {
                mDelete.Enabled = true;
                mSelect.Enabled = true;
                mEdit.Enabled = true;
            }
        }

        /// <summary>
        /// 添加楼盘事件
        /// </summary>
        private void mAdd_Click(object sender, EventArgs e)
        {
            AddEstate();
        }

        /// <summary>
        /// 修改楼盘事件
        /// </summary>
        private void mEdit_Click(object sender, EventArgs e)
        {
            // A wait cursor shows while the edit dialog is set up. It is reset once the modal
            // dialog returns.
            Cursor = Cursors.WaitCursor;
            fmEstateEdit fmEstateEdit = new fmEstateEdit();
            fmEstateEdit.OperateType = "修改";
            // The dialog receives the area ID from GetCmbID on the area text, plus the district,
            // the current estate name and the EstateID1 of the grid's current row.
            fmEstateEdit.AreaID = GetCmbID(this.cmbArea.Text.Trim());
            fmEstateEdit.DistrictName = this.cmbDistrictName.Text;
            fmEstateEdit.strEstateName = this.txtEstateName.Text;
            fmEstateEdit.EstateID = dgvEstateName.Rows[dgvEstateName.CurrentCell.RowIndex].Cells["EstateID1"].Value.ToString().Trim();
            fmEstateEdit.ShowDialog();
            Cursor = Cursors.Default;
            // Only a dialog that reports Updateed changes this form. The held estate data is
            // dropped, and the completion year and property type are copied from the dialog.
            if (fmEstateEdit.Updateed)
            {
                dtEstateName = null;
                this.txtCompleteYear.Text = fmEstateEdit.CompleteYear;
                this.cmbPropertyType.Text = fmEstateEdit.PropertyType;
                // The estate name is replaced only when the dialog returns a different name.
                if (txtEstateName.Text.Trim() != fmEstateEdit.strEstateName)
                {
                    txtEstateName.Text = fmEstateEdit.strEstateName;
                }
                // The estate field is refocused and the drop-down reopened, unless the save button
                // has focus.
                if (!btnSave.Focused)
                {
                    txtEstateName.Focus();
                    txtEstateName_Enter(null, null);
                }
                // EstateID is set last, so the Enter checks on address, room and floor see a
                // registered estate.
                EstateID = fmEstateEdit.EstateID;
            }
        }
        #endregion


        /// <summary>
        /// 房源产证楼层改变时
        /// </summary>
        private void cmbPropertyFloor_TextChanged(object sender, EventArgs e)
        {
            // A typed floor value, not only a list pick, marks the record changed.
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源家私更改时
        /// </summary>
        private void cmbPropertyFurniture_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 房源产证楼层获得焦点时
        /// </summary>
        private void cmbPropertyFloor_Enter(object sender, EventArgs e)
        {
            this.dgvEstateName.Visible = false;
        }

        /// <summary>
        /// 房源家私获得焦点时
        /// </summary>
        private void cmbPropertyFurniture_Enter(object sender, EventArgs e)
        {
            this.dgvEstateName.Visible = false;
        }

        private void cmbPropertyFurniture_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 是否独卫改变更改时
        /// </summary>
        private void chkDuWeiFlag_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// 地址更改时
        /// </summary>
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is passed through ChangeNumber, and the first character of the
            // result replaces the key.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }

        /// <summary>
        /// 房客姓名更改时
        /// </summary>
        private void txtOwnerMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same character conversion as the address field.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }

        /// <summary>
        /// 房客姓名更改时
        /// </summary>
        private void txtOwnerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same character conversion as the address field.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }


        /// <summary>
        /// 房客电话更改时
        /// </summary>
        private void txtOwnerTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same character conversion as the address field.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }

        /// <summary>
        /// 房客备注更改时
        /// </summary>
        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same character conversion as the address field.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }
        #endregion

        #region 室内图片选项卡相关事件
        /// <summary>
        /// 选择图片事件
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // An estate name is required first. The name is also part of the caption text
                // passed to ChangeImage below.
                if (txtEstateName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请先选择好此房源所在的小区/楼盘后再添加图片!","清除",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    tabControl1.SelectedTab = tabProperty;
                    this.txtEstateName.Focus();
                    return;
                }
                #region 打开图片
                if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string[] strFileNames = openFileDialog1.FileNames;
                if (strFileNames == null || strFileNames.Length == 0)
                {
                    return;
                }
                #endregion
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                // Converted images go into a TempImage folder under My Documents, which is created
                // when missing.
                string strTempPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\ZennoDorSoft\TempImage";
                if (!Directory.Exists(strTempPath))
                {
                    Directory.CreateDirectory(strTempPath);
                }
                string strFileNotAddList = string.Empty;
                int iCount = 0;
                // Chosen files go only into empty slots, where Tag is null or empty, in file
                // order. iCount counts the files used. Example: with slots 0 and 2 filled and
                // three files chosen, the files land in slots 1, 3 and 4. Files left over after
                // slot 5 are ignored.
                for (int i = 0; i < 6; i++)
                {
                    if (iCount > (strFileNames.Length - 1))
                    {
                        break;
                    }
                    Application.DoEvents();
                    if (this.PictureBoxs[i].Tag == null || this.PictureBoxs[i].Tag.ToString() == "")
                    {
                        this.Cursor = Cursors.WaitCursor;
                        string strFileName = Path.GetFileName(strFileNames[iCount]);
                        // A new GUID prefix keeps each temp name distinct. Any file already at
                        // that path is deleted first.
                        string strTempFile1 = strTempPath + "\\" + Guid.NewGuid().ToString() + "_" + strFileName;
                        if (File.Exists(strTempFile1))
                        {
                            File.Delete(strTempFile1);
                        }
                        // The target path is relative and built from city, district, user name, a
                        // timestamp down to ten-thousandths of a second and the slot index. For
                        // slot 3 it ends in "-3.jpg".
                        NewIMG[i] = @"\Images\室内图片\个人出租\" + CurrentSysInfo.CityName + @"\" + CurrentSysInfo.DistrictName + @"\" + CurrentUserInfo.UserName + @"\" + DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + "-" + i.ToString() + ".jpg";                        this.PictureBoxs[i].Enabled = true;
                        this.ComboBoxs[i].Enabled = true;
                        this.ComboBoxs[i].Text = "";
                        this.CheckBoxs[i].Enabled = true;
                        this.ImageChange[i] = true;
                        try
                        {
                            // ChangeImage gets the original file, the temp path, 600 and 600, and
                            // a caption built from the estate name and user name. On success, the
                            // slot shows the temp file, not the original.
                            this.ChangeImage(strFileNames[iCount].ToString(), strTempFile1, 600, 600, txtEstateName.Text + " " + CurrentUserInfo.UserName + " 提供");
                            picImage.Visible = true;
                            this.PictureBoxs[i].ImageLocation = strTempFile1;
                            this.PictureBoxs[i].Tag = strTempFile1;
                        }
                        catch (Exception)
                        {
                            // A file that fails is listed for the message below, and its slot is
                            // reset to empty. iCount still advances, so that file is skipped, not
                            // retried. ImageChange for the slot stays true.
                            strFileNotAddList += strFileName + "  ";
                            NewIMG[i] = string.Empty;
                            this.ComboBoxs[i].Enabled = false;
                            this.ComboBoxs[i].Text = "";
                            this.CheckBoxs[i].Enabled = false;
                            this.CheckBoxs[i].Checked = false;
                            PictureBoxs[i].ImageLocation = string.Empty;
                            PictureBoxs[i].Image = Resources.NoImage1;
                            PictureBoxs[i].Tag = "";
                            PictureBoxs[i].ImageLocation = string.Empty;
                        }
                        iCount++;
                    }
                }
                // The record is marked changed even when every chosen file failed.
                DataIsChange = true;
                btnSave.Enabled = true;
                SetDelBtnState();
                this.Cursor = Cursors.Default;
                if (strFileNotAddList != string.Empty)
                {
                    MessageBox.Show("下列图片无法载入：" + strFileNotAddList, "载入图片", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                // An exception outside the per-file try resets pictureBox1 before the error is
                // shown.
                this.pictureBox1.ImageLocation = string.Empty;
                this.pictureBox1.Image = Resources.NoImage1;
                this.pictureBox1.Tag = "";
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// 放大图片事件
        /// </summary>
        private void btnMaxImage0_Click(object sender, EventArgs e)
        {
            // The slot to enlarge is the first one with a Fixed3D border. If no slot has one, slot
            // 0 gets that border and is shown.
            int iIndex = -1;
            for (int i = 0; i < 6; i++)
            {
                if (this.PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D)
                {
                    iIndex = i;
                    break;
                }
            }
            if (iIndex == -1)
            {
                iIndex = 0;
                this.PictureBoxs[0].BorderStyle = BorderStyle.Fixed3D;
            }
            ShowImageForm(iIndex);
        }

        /// <summary>
        ///显示全部图片
        /// </summary>
        private void chkSelAll1_CheckedChanged(object sender, EventArgs e)
        {
            // Only slots with a non-empty Tag follow the select-all box. That includes a slot
            // whose download failed, since its Tag keeps the path.
            for (int i = 0; i < 6; i++)
            {
                if (this.PictureBoxs[i].Tag != null && this.PictureBoxs[i].Tag.ToString() != string.Empty)
                {
                    this.CheckBoxs[i].Checked = this.chkSelAll1.Checked;
                }
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // At least one ticked slot is required before anything is cleared.
                bool blSelect = false;
                for (int i = 0; i < 6; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        blSelect = true;
                        break;
                    }
                }
                if (!blSelect)
                {
                    MessageBox.Show("请选择要清除的图片!","清除",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return;
                }
                // Each ticked slot gets its placeholder image back, has its title reset to the
                // first list item and is flagged changed. NewIMG is emptied while OldIMG keeps the
                // stored path.
                for (int i = 0; i < 6; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        PictureBoxs[i].Image = Resources.NoImage1;
                        PictureBoxs[i].ImageLocation = string.Empty;
                        PictureBoxs[i].Tag = "";
                        this.CheckBoxs[i].Checked = false;
                        this.CheckBoxs[i].Enabled = false;
                        this.ComboBoxs[i].SelectedIndex = 0;
                        this.ComboBoxs[i].Enabled = false;
                        this.ImageChange[i] = true;
                        this.NewIMG[i] = string.Empty;
                        DataIsChange = true;
                        btnSave.Enabled = true;
                    }
                }
                // picImage stays visible only while some slot still has an ImageLocation.
                this.picImage.Visible = false;
                for (int j = 0; j < 6; j++)
                {
                    if (this.PictureBoxs[j].ImageLocation != string.Empty)
                    {
                        picImage.Visible = true;
                        break;
                    }
                }
                SetDelBtnState();
                // The select-all box is unticked after the slots are cleared.
                this.chkSelAll1.Checked = false;
            }
            catch (Exception err)
            {
                ShowErrorMsg(err);
            }
        }

        /// <summary>
        /// 另存图片事件
        /// </summary>
        private void btnImageSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // At least one ticked slot is required before the folder dialog opens.
                bool blSelect = false;
                for (int i = 0; i < 6; i++)
                {
                    if (CheckBoxs[i].Checked)
                    {
                        blSelect = true;
                        break;
                    }
                }
                if (!blSelect)
                {
                    MessageBox.Show("请选择要另存为的室内图片!","另存为",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return;
                }
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    string strSelectedPath = folderBrowserDialog1.SelectedPath;
                    if (Directory.Exists(strSelectedPath))
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            if (CheckBoxs[i].Checked)
                            {
                                // Each exported name ends in the slot index, so two ticked photos
                                // never share a name. The title part comes from the slot's own
                                // title, or from today's date if that title is empty. An
                                // existing file with the same name is overwritten.
                                string strFileName = strSelectedPath + "\\室内图片__" + txtEstateName.Text + "_" + (ComboBoxs[i].Text.Trim() == string.Empty ? DateTime.Now.ToString("yyyy_MM_dd") + "_" + i.ToString() : ComboBoxs[i].Text.Trim() + "_" + i.ToString()) + ".jpg";
                                // Each ticked slot is copied from its ImageLocation, which is
                                // either the local copy of a stored photo or the temp file of a
                                // newly chosen one.
                                File.Copy(PictureBoxs[i].ImageLocation, strFileName, true);
                            }
                        }
                    }
                    // The completion message is shown even when the chosen folder did not exist
                    // and nothing was copied.
                    MessageBox.Show("另存室内图片完成!", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The cursor is reset here whether the folder dialog was confirmed or cancelled.
                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                ShowErrorMsg(err);
            }
        }


        #endregion
    }
}
