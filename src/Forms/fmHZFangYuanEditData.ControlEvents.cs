/*
 * Handles the control events of the listing edit form. Most handlers only set DataIsChange and
 * enable btnSave, which marks the form as having unsaved edits. Six picture slots, indexed 0 to 5,
 * share parallel arrays: PictureBoxs, ComboBoxs, CheckBoxs, ImageChange and NewIMG. The slot whose
 * picture box has a Fixed3D border counts as selected; the mouse-move handlers set that border,
 * and the context-menu handlers look it up. Double-clicking a picture hands the image state to a
 * viewer dialog and reads it back afterwards, while the estate icon looks up the estate by name
 * and area and opens an add or edit dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrivaTor.Properties;

namespace BrivaTor.Forms
{
    public partial class fmHZFangYuanEditData : fmBaseForm
    {
        #region Control事件
        //图片浏览
        private void ShowImageForm(int CurrIndex)
        {

            // The wait cursor stays on while the viewer is open and is restored only after the
            // dialog closes and is disposed.
            this.Cursor = Cursors.WaitCursor;
            fmImage f = new fmImage();
            // The viewer starts at the clicked slot (0 to 5) and receives this form's image arrays
            // and change flags.
            f.currIndex = CurrIndex;
            f.OldIMG = this.OldIMG;
            f.NewIMG = this.NewIMG;
            f.PictureBoxs = this.PictureBoxs;
            f.ComboBoxs = this.ComboBoxs;
            f.ImageChange = this.ImageChange;
            f.DataIsChange = this.DataIsChange;
            f.EstateName = this.txtEstateName.Text;
            f.ShowDialog();
            // The viewer's fields are read back after ShowDialog returns, so deletions or title
            // edits made in the viewer replace this form's image state and flags.
            this.OldIMG = f.OldIMG;
            this.NewIMG = f.NewIMG;
            this.PictureBoxs = f.PictureBoxs;
            this.ComboBoxs = f.ComboBoxs;
            this.ImageChange = f.ImageChange;
            this.DataIsChange = f.DataIsChange;
            // This line only ever enables btnSave. If it was already enabled, it stays enabled
            // even when the viewer reports no change.
            if (this.DataIsChange) this.btnSave.Enabled = true;     //图片浏览中删除或改标题后可以保存
            // The viewer is disposed only after all its fields have been copied back.
            f.Dispose();
            this.Cursor = Cursors.Default;
        }
        //图片标题改变
        private void cmbTitle1_TextChanged(object sender, EventArgs e)
        {
            // This acts only while IsLoadImage is true. Otherwise a title change neither flags an
            // image slot nor enables saving.
            if (this.IsLoadImage)
            {
                for (int i = 0; i < ComboBoxs.Length; i++)
                {
                    // The slot is found by the name of the form's focused control, not by sender.
                    // If focus is on some other control, no ImageChange entry is set, but the form
                    // is still marked changed.
                    if (ComboBoxs[i].Name == this.ActiveControl.Name)
                    {
                        ImageChange[i] = true;
                    }
                }
                this.DataIsChange = true;
                btnSave.Enabled = true;
            }
        }
        #region 房间改变事件
        #region 图片显示复选框事件(得到焦点)
        /// <summary>
        /// All six checkbox handlers do the same thing: they recompute the delete button state
        /// through SetDelBtnState.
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
        //图片被选中
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // The five other picture boxes are reset to FixedSingle and this one gets Fixed3D, so
            // at most one slot looks selected after each move. The bound of 6 requires PictureBoxs
            // to hold at least six entries.
            for (int i = 0; i < 6; i++)
            {
                if (i != 0)
                {
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[0].BorderStyle = BorderStyle.Fixed3D;
        }
        //图片被选中
        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            // Same pattern as the first picture box, for slot index 1.
            for (int i = 0; i < 6; i++)
            {
                if (i != 1)
                {
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[1].BorderStyle = BorderStyle.Fixed3D;
        }
        //图片被选中
        private void pictureBox3_MouseMove(object sender, MouseEventArgs e)
        {
            // Same pattern, for slot index 2.
            for (int i = 0; i < 6; i++)
            {
                if (i != 2)
                {
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[2].BorderStyle = BorderStyle.Fixed3D;
        }
        //图片被选中
        private void pictureBox4_MouseMove(object sender, MouseEventArgs e)
        {
            // Same pattern, for slot index 3.
            for (int i = 0; i < 6; i++)
            {
                if (i != 3)
                {
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[3].BorderStyle = BorderStyle.Fixed3D;
        }
        //图片被选中
        private void pictureBox5_MouseMove(object sender, MouseEventArgs e)
        {
            // Same pattern, for slot index 4.
            for (int i = 0; i < 6; i++)
            {
                if (i != 4)
                {
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[4].BorderStyle = BorderStyle.Fixed3D;
        }
        //图片被选中
        private void pictureBox6_MouseMove(object sender, MouseEventArgs e)
        {
            // Same pattern, for slot index 5.
            for (int i = 0; i < 6; i++)
            {
                if (i != 5)
                {
                    PictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            this.PictureBoxs[5].BorderStyle = BorderStyle.Fixed3D;
        }
        //图片双击
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a picture opens the viewer at its zero-based slot. The handlers for
            // pictures 2 to 6 pass 1 to 5.
            ShowImageForm(0);
        }
        //图片双击
        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(1);
        }
        //图片双击
        private void pictureBox3_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(2);
        }
        //图片双击
        private void pictureBox4_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(3);
        }
        //图片双击
        private void pictureBox5_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(4);
        }
        //图片双击
        private void pictureBox6_DoubleClick(object sender, EventArgs e)
        {
            ShowImageForm(5);
        }
        //备注文本
        private void pictureBox13_DoubleClick(object sender, EventArgs e)
        {

        }
        //备注文本
        private void txtRemark_TextChanged_1(object sender, EventArgs e)
        {
            // Editing the remark marks the form changed, then ChangeControlIme switches the input
            // method for the sender.
            DataIsChange = true;
            btnSave.Enabled = true;
            //判断切换输入法
            ChangeControlIme(sender);
        }

        //小区详细
        private void picEstateName_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a query for the estate ID, matching the trimmed estate name and the area
                // ID and skipping rows whose FlagDeleted is not 0.
                string cmdText = "SELECT";
                cmdText += "        EstateID";
                cmdText += "   FROM 楼盘字典";
                // Single quotes in the name are doubled so they stay inside the SQL string
                // literal, e.g. O'Hara becomes O''Hara.
                cmdText += "  WHERE EstateName = '" + this.txtEstateName.Text.Trim().Replace("'", "''") + "' AND FlagDeleted = 0";
                // The area ID comes from GetCmbID applied to the area combo text, and its quotes
                // are doubled the same way.
                cmdText += "    AND AreaID = '" + GetCmbID(this.cmbArea.Text.Trim()).Replace("'", "''") + "'";
                DataTable dt = da.GetData(cmdText);
                // Only the first matching row is used. No match leaves EstateID empty, which
                // selects the add path below.
                if (dt.Rows.Count > 0)
                {
                    this.EstateID = dt.Rows[0][0].ToString();
                }
                else
                {
                    this.EstateID = string.Empty;
                }
                this.Cursor = Cursors.WaitCursor;
                // An empty EstateID opens the dialog to add a new estate; otherwise the existing
                // estate is edited. Both methods return a bool, which is ignored here.
                if (this.EstateID == string.Empty)
                {
                    this.AddEstate();
                }
                else
                {
                    this.EditEstate();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is restored here because an exception skips the normal restore.
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }
        /// <summary>
        /// 新增小区信息
        /// </summary>
        /// <returns></returns>
        private bool AddEstate()
        {
            // Opens fmEstateEdit in add mode ("新增"), prefilled with the area ID, district and the
            // estate name as typed. Returns true only if the dialog reports Updateed.
            this.Cursor = Cursors.WaitCursor;
            fmEstateEdit fm1 = new fmEstateEdit();
            fm1.OperateType = "新增";
            fm1.AreaID = GetCmbID(this.cmbArea.Text.Trim());
            fm1.DistrictName = this.cmbDistrictName.Text;
            fm1.strEstateName = this.txtEstateName.Text;
            fm1.ShowDialog();
            fm1.Dispose();          //以下只读它的字段
            // DoEvents lets pending window messages run after the modal dialog closes, before the
            // form reads the results.
            Application.DoEvents();
            this.Cursor = Cursors.Default;

            // On a successful save, dtEstateName is dropped, and the completion year and property
            // type are taken from the dialog.
            if (fm1.Updateed)
            {
                this.dtEstateName = null;
                this.txtCompleteYear.Text = fm1.CompleteYear;
                this.cmbPropertyType.Text = fm1.PropertyType;
                // Only the current text is trimmed before the comparison. So "A " against "A"
                // still counts as different, and the box is overwritten with the dialog's name.
                if (this.txtEstateName.Text.Trim() != fm1.strEstateName)
                {
                    this.txtEstateName.Text = fm1.strEstateName;
                }
                // Unless the save button has focus, focus returns to the estate name box and its
                // Enter handler runs directly with null sender and args. That handler therefore
                // has to accept nulls.
                if (!this.btnSave.Focused)
                {
                    txtEstateName.Focus();
                    txtEstateName_Enter(null, null);
                }
                this.EstateID = fm1.EstateID;
                // UpdateedEstateName is set only on this add path; EditEstate leaves it unchanged.
                this.UpdateedEstateName = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 修改小区信息
        /// </summary>
        /// <returns></returns>
        private bool EditEstate()
        {
            // Works like AddEstate, but also passes the current EstateID. It opens the dialog in
            // "详细" mode when this form's OperateType is "详细", and in "修改" mode otherwise. Returns
            // true only if the dialog reports Updateed.
            this.Cursor = Cursors.WaitCursor;
            fmEstateEdit fm1 = new fmEstateEdit();
            if (OperateType == "详细")
            {
                fm1.OperateType = "详细";
            }
            else
            {
                fm1.OperateType = "修改";
            }
            fm1.AreaID = GetCmbID(this.cmbArea.Text.Trim());
            fm1.DistrictName = this.cmbDistrictName.Text;
            fm1.EstateID = this.EstateID;
            fm1.strEstateName = this.txtEstateName.Text;
            fm1.ShowDialog();
            fm1.Dispose();          //以下只读它的字段
            Application.DoEvents();
            this.Cursor = Cursors.Default;

            // The same copy-back as the add path: the dialog's year, property type, name and
            // EstateID replace this form's values. UpdateedEstateName is not touched.
            if (fm1.Updateed)
            {
                this.dtEstateName = null;
                this.txtCompleteYear.Text = fm1.CompleteYear;
                this.cmbPropertyType.Text = fm1.PropertyType;
                if (this.txtEstateName.Text.Trim() != fm1.strEstateName)
                {
                    this.txtEstateName.Text = fm1.strEstateName;
                }
                if (!this.btnSave.Focused)
                {
                    txtEstateName.Focus();
                    txtEstateName_Enter(null, null);
                }
                this.EstateID = fm1.EstateID;
                return true;
            }
            return false;
        }
        //备注文本1
        private void txtRemark_Enter(object sender, EventArgs e)
        {
            // Entering the remark box hides the estate name grid, then applies the input method
            // switch.
            dgvEstateName.Visible = false;
            ChangeControlIme(sender);
        }
        private void cmbPropertyFurniture_SelectedIndexChanged_2(object sender, EventArgs e)
        {

        }
        //租住情况改变
        private void cmbPropertyOccupy_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The form is marked changed before the occupancy value is checked, so even clearing
            // the combo enables saving.
            DataIsChange = true;
            btnSave.Enabled = true;

            // When the combo is empty or "空房", the check-in, check-out and heating-fee date
            // pickers are unchecked and disabled. Any other value re-enables them but leaves their
            // checked state as it was.
            if ((cmbPropertyOccupy.Text == "空房") || (cmbPropertyOccupy.Text == ""))
            {
                dtCheckInDate.Checked = false;
                dtCheckOutDate.Checked = false;
                dtCheckInDate.Enabled = false;
                dtCheckOutDate.Enabled = false;
                //供暖收费 空置为未收 清空
                dtCollectRents_S.Checked = false;
                dtCollectRents_E.Checked = false;
                dtCollectRents_S.Enabled = false;
                dtCollectRents_E.Enabled = false;
                return;
            }
            else
            {
                dtCheckInDate.Enabled = true;
                dtCheckOutDate.Enabled = true;
                dtCollectRents_S.Enabled = true;
                dtCollectRents_E.Enabled = true;
            }
        }
        //租住情况备注
        private void txtOccupyRemark_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
            //判断切换输入法
            ChangeControlIme(sender);
        }

        //楼层
        private void cmbRoomFloor_AfterSelector(object sender, EventArgs e)
        {
            // The floor combo marks the form changed from three events: AfterSelector, TextChanged
            // and SelectedIndexChanged.
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //家电选择改变
        private void cmbdgvRoomAppliances_AfterSelector(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //家具选择改变
        private void cmbdgvRoomFurniture_AfterSelector(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租住日期
        private void dtCheckInDate_MouseDown(object sender, MouseEventArgs e)
        {
            // This fires on any mouse press on the picker, even one that leaves the date
            // unchanged.
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租住日期
        private void dtCheckOutDate_MouseDown(object sender, MouseEventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        //隔断
        private void chkCutRoom_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //阳台
        private void chkBalcony_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //称谓
        private void cmbRoomName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //建筑面积
        private void txtRoomSquare_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租金
        private void txtRentPrice_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //朝向
        private void cmbRoomDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //楼层
        private void cmbRoomFloor_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        #endregion
        #region 面积
        //面积
        private void txtSquare_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Nothing is filtered when the box is read-only. Otherwise the only keys allowed are
            // '.', backspace, ASCII digits and full-width digits U+FF10 to U+FF19; every other
            // key, such as 'a', is swallowed.
            if (this.txtSquare.ReadOnly)
            {
                return;
            }
            // Dots are not counted, so "1.2.3" can still be typed. The key is only filtered here,
            // not validated as a number.
            if ((e.KeyChar != 46) && (e.KeyChar != 8) && ((e.KeyChar < '0') || (e.KeyChar > '9')) && ((e.KeyChar < 65296) || (e.KeyChar > 65305)))
            {
                e.Handled = true;
            }
        }
        //面积
        private void txtSquare_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //建筑面积
        private void txtRoomSquare_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtRoomSquare.ReadOnly)
            {
                return;
            }
            // The same key filter as the square box, applied to the room square box.
            if ((e.KeyChar != 46) && (e.KeyChar != 8) && ((e.KeyChar < '0') || (e.KeyChar > '9')) && ((e.KeyChar < 65296) || (e.KeyChar > 65305)))
            {
                e.Handled = true;
            }
        }
        #endregion
        //称谓
        private void cmbRoomName_Leave(object sender, EventArgs e)
        {
            try
            {
                //检查相同称谓
                CheckSameRoom();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
                return;
            }
        }
        //家电选择改变
        private void cmbdgvRoomAppliances_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //家具选择改变
        private void cmbdgvRoomFurniture_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //备注文本
        private void txtUserName1_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
            //判断切换输入法
            ChangeControlIme(sender);
        }
        #region 房间被选择改变
        //楼层
        private void cmbCountF_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //厅数
        private void cmbCountT_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //卫数
        private void cmbCountW_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //厨数
        private void cmbCountY_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租处搬出
        private void dtCheckOutDate_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租处搬入
        private void dtCheckInDate_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //门牌图片
        private void picImage_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabImages1;
        }
        //没有门牌号
        private void chkRoomNoVisible_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //楼层选择
        private void cmbRoomFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租外标志 类别
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
            // Choosing "短租" selects the second entry in cmbMoney; any other type selects the
            // first. cmbMoney must therefore hold at least two items.
            if (cmbType.Text == "短租")
            {
                cmbMoney.SelectedIndex = 1;
            }
            else
            {
                cmbMoney.SelectedIndex = 0;
            }
        }
        //租金
        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler checks the read-only state of txtRentPrice.
            if (this.txtRentPrice.ReadOnly)
            {
                return;
            }
            // The key is replaced by the first character of what ChangeNumber returns. After that,
            // only backspace and ASCII digits pass, so rent cannot contain a decimal point.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
            if ((e.KeyChar != 8) && ((e.KeyChar < '0') || (e.KeyChar > '9')))
            {
                e.Handled = true;
            }
        }
        //租金
        private void txtMoney_TextChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租金 月/日
        private void cmbMoney_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        #endregion
        //图片另存为
        private void mSaveAs_Click(object sender, EventArgs e)
        {
            // Looks for the first slot that is selected (Fixed3D border) and whose image file
            // exists on disk.
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    if (this.PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D && File.Exists(PictureBoxs[i].ImageLocation))
                    {
                        // The suggested name is 室内图片_, the estate name, then the slot title or,
                        // when the title is blank, the current date as yyyy_MM_dd, then the
                        // 1-based slot number. For example, title 客厅 in slot index 2 gives
                        // 室内图片_<estate>_客厅_3.jpg.
                        string filename = "室内图片_" + txtEstateName.Text + "_" +
                            (ComboBoxs[i].Text.Trim() == string.Empty ? DateTime.Now.ToString("yyyy_MM_dd") + "_" + (i + 1).ToString() : ComboBoxs[i].Text.Trim() + "_" + (i + 1).ToString()) +
                            ".jpg";
                        this.saveFileDialog1.FileName = filename;
                        if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            // The copy overwrites any existing file at the chosen path.
                            File.Copy(PictureBoxs[i].ImageLocation, this.saveFileDialog1.FileName, true);
                            MessageBox.Show("另存室内图片完成!", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The loop stops after the first selected slot whether the dialog was
                        // confirmed or cancelled, so at most one image is saved per click.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        //图片编辑
        private void contextMenuStrip3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The menu items are set from the selected slot's file: Add is visible only when
                // no file exists, while show, save-as and clear are enabled only when it does.
                for (int i = 0; i < 6; i++)
                {
                    if (this.PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D)
                    {
                        bool b = File.Exists(PictureBoxs[i].ImageLocation);
                        this.mAddImage.Visible = !b;
                        this.mShowImage.Enabled = b;
                        this.mSaveAs.Enabled = b;
                        this.mClearImage.Enabled = b;
                        // If no slot is selected, the menu items keep whatever state they had from
                        // the last opening.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        //图片清除
        private void mClearImage_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    // Every slot with a Fixed3D border is reset: placeholder image, empty location
                    // and tag, checkbox unchecked and disabled, title set to index 0 and disabled.
                    if (this.PictureBoxs[i].BorderStyle == BorderStyle.Fixed3D)
                    {
                        PictureBoxs[i].Image = Resources.NoImage1;
                        PictureBoxs[i].ImageLocation = string.Empty;
                        PictureBoxs[i].Tag = "";
                        CheckBoxs[i].Checked = false;
                        CheckBoxs[i].Enabled = false;
                        ComboBoxs[i].SelectedIndex = 0;
                        ComboBoxs[i].Enabled = false;
                        // ImageChange is set and NewIMG is emptied so the cleared slot can be told
                        // apart from an untouched one when the form is saved.
                        ImageChange[i] = true;
                        NewIMG[i] = string.Empty;
                        this.DataIsChange = true;
                        btnSave.Enabled = true;
                    }
                }
                // picImage is hidden first and then shown again if any slot still has a non-empty
                // ImageLocation after the clear.
                this.picImage.Visible = false;
                for (int i = 0; i < 6; i++)
                {
                    if (PictureBoxs[i].ImageLocation != string.Empty)
                    {
                        this.picImage.Visible = true;
                        break;
                    }
                }
                // The delete button state is recomputed because the cleared slot's checkbox is now
                // unchecked and disabled.
                SetDelBtnState();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        //合用
        private void chkShare_CheckedChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //租住情况
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            // Marks the form changed when this date picker's value changes.
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //供暖期 开始日期
        private void dtCollectRents_S_MouseDown(object sender, MouseEventArgs e)
        {
            // As with the rental dates, any mouse press on the heating-period pickers marks the
            // form changed.
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //供暖期 结束日期
        private void dtCollectRents_E_MouseDown(object sender, MouseEventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        //供暖期 开始日期
        private void dtCollectRents_S_ValueChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Changing either sex combo marks the form changed.
        /// </summary>
        private void cmbSex1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }

        private void cmbSex2_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataIsChange = true;
            btnSave.Enabled = true;
        }
        #endregion

        private void cmbTitle1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, and
            // only when it exists; the base class then runs its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
