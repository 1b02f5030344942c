/*
 * Validates and saves the property-and-room listing being edited, then keeps the published copy in
 * step with it. Save runs its checks in a fixed order, makes sure an estate record exists, and
 * rejects duplicates. It then writes the property and room rows, the image rows and the image
 * files, and for edits calls SaveNetUpdate. SaveNetUpdate either withdraws the listing through
 * daNet or pushes the room, property and image records built by GetNetRoomData, GetNetPropertyData
 * and UpdateNetImages, then resets the local sync flags. The six-slot arrays ImageChange, OldIMG,
 * NewIMG and ImageID are shared by GetImageChangeCount, SaveImagesData and SaveImage. The leave
 * handlers at the end tidy the address and room number text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace BrivaTor.Forms
{
    public partial class fmHZFangYuanEditData : fmBaseForm
    {
        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        private bool Save()
        {
            // Any exception raised by the checks, the writes or the image work lands in the catch
            // at the bottom, which restores the cursor, shows the error and returns false. For
            // example, a non-numeric or empty floor makes Convert.ToInt16 throw FormatException.
            try
            {
                // Hides the estate-name grid and clears error marks left by an earlier attempt
                // before validating again.
                this.dgvEstateName.Visible = false;
                this.errProvider.Clear();
                // The wait cursor is set here, so every early return below must put the cursor
                // back to Default, or it stays busy after the message.
                this.Cursor = Cursors.WaitCursor;
                //必须数据
                if (CheckBlank() == false)
                {
                    // On missing required data, switches to the property tab so the user can see
                    // the highlighted fields.
                    this.Cursor = Cursors.Default;
                    this.tabControl1.SelectedTab = this.tabProperty;

                    MessageBox.Show("数据输入不完整(底色为黄底色的是必须输入项)!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Compares floor with total floors as 16-bit integers. A floor of 12 with a total
                // of 10 is rejected, while equal values pass. Text outside the Int16 range throws
                // and is reported by the catch.
                if (Convert.ToInt16(this.txtFloor.Text) > Convert.ToInt16(this.txtFloorAll.Text))
                {
                    MessageBox.Show("楼层不能高于总楼层数!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabControl1.SelectedTab = this.tabProperty;
                    this.txtFloor.Focus();
                    this.Cursor = Cursors.Default;
                    return false;
                }
                // Only the two tenant-occupied choices trigger the tenancy and rent-collection
                // date checks; every other occupancy state skips this whole block.
                if (this.cmbPropertyOccupy.Text == "租客住" || this.cmbPropertyOccupy.Text == "租客续租")
                {
                    // A tenant-occupied home must have a check-out date, because that date marks
                    // when the home becomes free.
                    if (this.dtCheckOutDate.Checked == false)
                    {
                        MessageBox.Show("请填写好租客的入住结束时间(房子空出来的时间)!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabControl1.SelectedTab = this.tabProperty;
                        this.dtCheckOutDate.Focus();
                        this.Cursor = Cursors.Default;
                        return false;
                    }

                    if (this.dtCheckInDate.Checked == true)
                    {
                        // Both dates are turned into yyyyMMdd integers, so the time of day is
                        // ignored. Two picks on the same day compare equal whatever their times,
                        // and only an earlier day fails.
                        if (Convert.ToInt32(this.dtCheckOutDate.Value.ToString("yyyyMMdd")) < Convert.ToInt32(this.dtCheckInDate.Value.ToString("yyyyMMdd")))
                        {
                            MessageBox.Show("租客的入住结束时间不能小于开始时间!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.tabControl1.SelectedTab = this.tabProperty;
                            this.dtCheckOutDate.Focus();
                            this.Cursor = Cursors.Default;
                            return false;
                        }
                    }

                    // The check-out day may be today but not earlier, compared by whole days
                    // against the clock at save time.
                    if (Convert.ToInt32(this.dtCheckOutDate.Value.ToString("yyyyMMdd")) < Convert.ToInt32(System.DateTime.Now.ToString("yyyyMMdd")))
                    {
                        MessageBox.Show("租客的入住结束时间(房子空出来的时间)不能小于当前时间!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabControl1.SelectedTab = this.tabProperty;
                        this.dtCheckOutDate.Focus();
                        this.Cursor = Cursors.Default;
                        return false;
                    }

                    // A start date for rent collection requires the next collection date as well.
                    // Without a start date, the end date is optional.
                    if (this.dtCollectRents_S.Checked == true && this.dtCollectRents_E.Checked == false)
                    {
                        MessageBox.Show("请填写好下次收租时间!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabControl1.SelectedTab = this.tabProperty;
                        this.dtCollectRents_E.Focus();
                        this.Cursor = Cursors.Default;
                        return false;
                    }
                    if (this.dtCollectRents_E.Checked == true)
                    {
                        // The next collection date may be today but not any earlier day.
                        if (Convert.ToInt32(this.dtCollectRents_E.Value.ToString("yyyyMMdd")) < Convert.ToInt32(System.DateTime.Now.ToString("yyyyMMdd")))
                        {
                            MessageBox.Show("下次的收租时间不能小于当前时间!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.tabControl1.SelectedTab = this.tabProperty;
                            this.dtCollectRents_E.Focus();
                            this.Cursor = Cursors.Default;
                            return false;
                        }
                    }
                    if (this.dtCollectRents_S.Checked == true && this.dtCollectRents_E.Checked == true)
                    {
                        // Unlike the checks above, this compares full DateTime values including
                        // time, so an end on the same day but at an earlier time is rejected.
                        if (this.dtCollectRents_E.Value < this.dtCollectRents_S.Value)
                        {
                            MessageBox.Show("租客的收租结束时间不能小于开始时间!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.tabControl1.SelectedTab = this.tabProperty;
                            this.dtCollectRents_S.Focus();
                            this.Cursor = Cursors.Default;
                            return false;
                        }
                    }
                }

                // An empty EstateID means the estate name has no record yet. The user is told, and
                // AddEstate must succeed before the save continues; a false result stops the save.
                if (this.EstateID == "")
                {
                    MessageBox.Show("[ " + this.txtEstateName.Text.Trim() + " ] 还未在[楼盘字典]中登录,请按[确定]按钮后进入[楼盘字典]先把这个楼盘登录好。", "登录楼盘", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (!AddEstate())
                    {
                        this.Cursor = Cursors.Default;
                        return false;
                    }
                    // Recorded only after AddEstate succeeded.
                    this.UpdateedEstateName = true;
                }

                // The property-level duplicate check runs only when FY is true, and a true result
                // from CheckSameProperty stops the save.
                if (this.FY == true)
                {
                    if (CheckSameProperty())
                    {
                        this.Cursor = Cursors.Default;
                        return false;
                    }
                }

                // The room duplicate check runs for every save, and a true result stops it.
                if (CheckSameRoom())
                {
                    this.Cursor = Cursors.Default;
                    return false;
                }

                //保存或者修改
                if (this.OperateType == "新增")
                {
                    // OperateType picks the write. With any value other than the two tested
                    // strings, neither row is written, but the image steps below still run.
                    SaveInsert();
                }
                if (this.OperateType == "修改")
                {
                    SaveUpdate();
                }
                // Called for its side effect: it clears ImageChange for slots whose old and new
                // paths match, so the two image passes act only on real changes. The count it
                // returns is not used here.
                GetImageChangeCount();
                // Image rows are written before the files are transferred. If SaveImage throws,
                // the rows are already changed and the catch reports the error.
                SaveImagesData();
                SaveImage();
                // The form's changed flag is cleared once all local writes and image transfers
                // have finished, before the success message.
                this.DataIsChange = false;
                MessageBox.Show("保存成功!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (this.OperateType == "修改")
                {
                    // Sync happens only for edits, and after the success message has been shown.
                    // Any exception from it is discarded, so a failed sync cannot turn a completed
                    // save into a failure.
                    try { SaveNetUpdate(); }
                    catch (Exception) { }
                }
                // Disables Save until something changes again, and sets Updateed to record that
                // this form wrote data.
                this.btnSave.Enabled = false;
                this.Updateed = true;
                this.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                // The shared exit for any thrown error: restore the cursor, report, and return
                // false.
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);

                return false;
            }
        }
        #endregion

        #region 同步刷新发布的房源
        /// <summary>
        /// Does nothing unless blnNetShare is set. Otherwise it chooses between withdrawing the
        /// published listing and pushing fresh data.
        /// </summary>
        private void SaveNetUpdate()
        {
            if (this.blnNetShare)
            {
                //FlagDeleted 为0时，复制联机，为1时，只删除联机
                if (this.cmbPropertyOccupy.Text != "空房")
                {
                    // A home that is not vacant and frees up more than one month from now is
                    // withdrawn instead of synced. For example, a check-out 40 days away leads to
                    // withdrawal, while 20 days away falls through to the sync below. The picker
                    // value is read even when its checkbox is off.
                    if (Convert.ToDateTime(this.dtCheckOutDate.Value.ToString().Trim()) > System.DateTime.Now.AddMonths(1))
                    {
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            // Three statements are joined by NUL separators and sent in one daNet
                            // call. The property row is flagged deleted only when no other room of
                            // the same property is still live (FlagDeleted = 0). This room is
                            // flagged deleted, and its image rows are removed.
                            string sSQLNet = "UPDATE 业主挂牌房源表 SET";
                            sSQLNet += "       ModPersonal = '" + CurrentUserInfo.UserName + "' ,";
                            sSQLNet += "       ModDate = getdate() ,";
                            sSQLNet += "       FlagDeleted = 1";
                            sSQLNet += " WHERE PropertyID = '" + this.PropertyID + "'";
                            //房源下还有别的发布的房间时，房源不删除
                            sSQLNet += "   AND NOT EXISTS (SELECT RoomID FROM 业主挂牌单间表 WHERE PropertyID = '" + this.PropertyID + "' AND RoomID <> '" + this.RoomID + "' AND FlagDeleted = 0)";
                            sSQLNet += "\0UPDATE 业主挂牌单间表 SET";
                            sSQLNet += "       ModPersonal = '" + CurrentUserInfo.UserName + "' ,";
                            sSQLNet += "       ModDate = getdate() ,";
                            sSQLNet += "       FlagDeleted = 1";
                            sSQLNet += " WHERE RoomID = '" + this.RoomID + "'";
                            sSQLNet += "\0DELETE 业主挂牌室内图片";
                            // Image rows keep the room id in their PropertyID column; the same
                            // convention is used when images are inserted and synced.
                            sSQLNet += " WHERE PropertyID =  '" + this.RoomID + "'";
                            daNet.ExecuteUpdate(sSQLNet);

                            // After the remote withdrawal, the local property and room rows are
                            // marked as neither shared nor awaiting an update.
                            string sSQL = " UPDATE 业主挂牌房源表 SET ModDate = now(),NetUpdated=false,NetShared=0,ModPersonal='" + CurrentUserInfo.UserName + "'";
                            sSQL += " WHERE";
                            sSQL += "      PropertyID = '" + this.PropertyID + "'";
                            da.ExecuteSQL(sSQL);

                            sSQL = " UPDATE 业主挂牌单间表 SET ModDate = now(),NetUpdated=false,NetShared=0,ModPersonal='" + CurrentUserInfo.UserName + "'";
                            sSQL += " WHERE";
                            sSQL += "      RoomID = '" + this.RoomID + "'";
                            da.ExecuteSQL(sSQL);

                            // Live image rows return to ImageStates '0'. UpdateNetImages only
                            // picks rows in state '1', so these are not pushed again.
                            sSQL = "UPDATE 业主挂牌室内图片 SET";
                            sSQL += "       ImageStates = '0',";
                            sSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                            sSQL += "       ModDate = now()";
                            sSQL += "  WHERE PropertyID = '" + this.RoomID + "'";
                            // Matches the flag whether it is stored as a number or as a boolean.
                            sSQL += "    AND (FlagDeleted =0 OR FlagDeleted=False)";
                            da.ExecuteSQL(sSQL);
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("系统提示：该房子因为不是一个月内空出来，系统已自动取消了该房源的发布!", "房源取消", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception)
                        {
                            // A withdrawal failure only restores the cursor. No message is shown,
                            // and the return below still skips the sync.
                            this.Cursor = Cursors.Default;
                        }
                        return;
                    }
                }

                // The loading window shows text only. DoEvents lets it paint before the blocking
                // network calls start.
                LoadingForm fm1 = new LoadingForm();
                try
                {
                    fm1.progressBar1.Visible = false;
                    fm1.ChangeLabel("正在联网同步刷新发布的房源，请稍后．．．");
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
                    UpdateNetData();
                    // The room id is passed because the image table's PropertyID column holds the
                    // room id.
                    this.UpdateNetImages(this.RoomID);
                    fm1.Close();
                }
                catch (Exception)
                {
                    // On failure the window is closed and the error is dropped, so the caller sees
                    // a normal return.
                    fm1.Close();
                }
            }
        }

        /// <summary>
        /// Builds one payload of the room record(s) followed by the property record. Each record
        /// starts with its target table name, has tab-separated fields and ends with a NUL
        /// character. The payload is sent in a single daNet.ExecuteUpdate call, and then the local
        /// NetUpdated flags are reset.
        /// </summary>
        private void UpdateNetData()
        {
            string sSQL = " SELECT TB1.*";
            sSQL += " FROM";
            sSQL += "      业主挂牌单间表 AS TB1";
            sSQL += "  WHERE TB1.PropertyID = '" + this.PropertyID + "'";
            sSQL += "  AND TB1.RoomID = '" + this.RoomID + "'";
            DataTable netdt = this.da.GetData(sSQL);
            string sSQLNET = "";
            for (int i = 0; i < netdt.Rows.Count; i++)
            {
                // Every matching room row adds one record. Normally that is one row, since both
                // PropertyID and RoomID are matched.
                sSQLNET += GetNetRoomData(netdt.Rows[i]) + ((char)0);
            }
            sSQL = " SELECT *";
            sSQL += " FROM";
            sSQL += "      业主挂牌房源表 AS TB1";
            sSQL += "  WHERE TB1.PropertyID = '" + this.PropertyID + "'";
            netdt = this.da.GetData(sSQL);
            for (int i = 0; i < netdt.Rows.Count; i++)
            {
                sSQLNET += GetNetPropertyData(netdt.Rows[i]) + ((char)0);
            }
            // When neither query returns a row, nothing is sent and the local NetUpdated flags are
            // left as they are.
            if (sSQLNET != "")
            {
                this.daNet.ExecuteUpdate(sSQLNET);
                // The local flags are reset only after ExecuteUpdate returned without throwing.
                sSQL = " UPDATE 业主挂牌单间表 SET NetUpdated=false";
                sSQL += " WHERE RoomID = '" + this.RoomID + "'";
                this.da.ExecuteUpdate(sSQL);
                sSQL = " UPDATE 业主挂牌房源表 SET NetUpdated=false";
                sSQL += " WHERE PropertyID = '" + this.PropertyID + "'";
                this.da.ExecuteUpdate(sSQL);
            }
        }

        /// <summary>
        /// Builds one positional room record. The fields carry no names, so position is their
        /// meaning, and adding or moving a field shifts every later one. Both ids come from the
        /// form rather than the row.
        /// </summary>
        private string GetNetRoomData(DataRow dr)
        {
            string sSQLNet = "业主挂牌单间表" + "\t";
            sSQLNet += "       '" + this.RoomID + "'" + "\t";
            sSQLNet += "       '" + this.PropertyID + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["PropertyNo"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["RoomName"].ToString().Trim()) + "'" + "\t";
            // The leading "0" keeps the numeric slot filled when the column is empty: "" becomes
            // "0" and "25.5" becomes "025.5". RentUnitPrice below has no such prefix, so an empty
            // value leaves its slot blank.
            sSQLNet += "       0" + dr["RoomSquare"].ToString().Trim() + "" + "\t";
            sSQLNet += "       0" + dr["RentPrice"].ToString().Trim() + "" + "\t";
            sSQLNet += "      '" + QuoteStr(dr["RentType"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "        " + dr["RentUnitPrice"].ToString().Trim() + " " + "\t";
            // A boolean column prints as "True" or "False", so the upper-case comparison maps it
            // to 1 or 0. A DBNull value prints as empty and maps to 0.
            sSQLNet += "       " + (dr["DuWeiFlag"].ToString().Trim().ToUpper() == "TRUE" ? "1" : "0") + "\t";
            sSQLNet += "       0 " + "\t";
            sSQLNet += "       " + (dr["Balcony"].ToString().Trim().ToUpper() == "TRUE" ? "1" : "0") + "\t";
            sSQLNet += "       '" + QuoteStr(dr["RoomFloor"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["RoomAppliances"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["RoomFurniture"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["RoomDirection"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["PropertyBuy"].ToString().Trim()) + "'" + "\t";
            //此处是入住时间，因为租客合同期格式太多，合同期到期日不是一个时间，故使用null
            sSQLNet += "     null " + "\t";
            // The check-out date is written in the current culture's default text form. A DBNull
            // value becomes an empty quoted string.
            sSQLNet += "   '" + dr["CheckOutDate"].ToString().Trim() + "'" + "\t";
            sSQLNet += "      '" + QuoteStr(dr["PropertyOccupy"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "      '" + QuoteStr(dr["OccupyRemark"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "      '" + QuoteStr(dr["Remark"].ToString().Trim()) + "'" + "\t";
            // Eleven empty quoted placeholders hold positions the receiving side expects between
            // the remark and the user id.
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       '" + CurrentUserInfo.UserID + "'" + "\t";
            sSQLNet += "       '" + CurrentUserInfo.UserName + "'" + "\t";
            // Eight fixed trailing values, including getdate() written unquoted so it stays an
            // expression rather than text.
            sSQLNet += "      0" + "\t" + "0" + "\t" + "0" + "\t" + "1" + "\t" + "getdate()" + "\t" + "0" + "\t" + "null" + "\t" + "null";
            return sSQLNet;
        }

        /// <summary>
        /// Builds the positional property record in the same tab-separated format. The city name
        /// comes from CurrentSysInfo and the id from the form, not from the row.
        /// </summary>
        private string GetNetPropertyData(DataRow dr)
        {
            string sSQLNet = "业主挂牌房源表" + "\t";
            sSQLNet += "      '" + this.PropertyID + "'" + "\t";
            sSQLNet += "       '" + CurrentSysInfo.CityName + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["DistrictName"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["AreaName"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["EstateName"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["EstateAddress"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["EstateID"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["PropertyType"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["CompleteYear"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["Address"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["RoomNo"].ToString().Trim()) + "'" + "\t";

            // Unlike the boolean slots in the room record, this flag is sent quoted as '1' or '0'.
            sSQLNet += "       '" + (dr["RoomNoVisible"].ToString().Trim().ToUpper() == "TRUE" ? "1" : "0") + "'" + "\t";
            // Floor, FloorAll and CountF go in unquoted and without the "0" prefix, so an empty
            // column leaves a blank slot.
            sSQLNet += "       " + dr["Floor"].ToString().Trim() + "" + "\t";
            sSQLNet += "       " + dr["FloorAll"].ToString().Trim() + "" + "\t";
            sSQLNet += "       " + dr["CountF"].ToString().Trim() + "" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["CountT"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["CountW"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       '" + QuoteStr(dr["CountY"].ToString().Trim()) + "'" + "\t";
            sSQLNet += "       0" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       ''" + "\t";
            sSQLNet += "       '" + CurrentUserInfo.UserID + "'" + "\t";
            sSQLNet += "       '" + CurrentUserInfo.UserName + "'" + "\t";
            sSQLNet += "       0" + "\t" + "1" + "\t" + "getdate()" + "\t" + "0";
            return sSQLNet;
        }

        /// <summary>
        /// The parameter receives the room id, matching how image rows are keyed. Only rows in
        /// ImageStates '1', taken in ImageNo order, are considered. Deleted rows become remote
        /// UPDATE statements, and the rest become tab-separated records with a file upload.
        /// </summary>
        private void UpdateNetImages(string PropertyID)
        {
            string sSQLInsert = "";
            string sSQLDelete = "";
            string sSQL = "SELECT";
            sSQL += "        *";
            sSQL += "   FROM 业主挂牌室内图片";
            sSQL += "  WHERE PropertyID = '" + PropertyID + "'";
            sSQL += "    AND (ImageStates ='1' )";
            sSQL += "  ORDER BY ImageNo ASC";
            DataTable dt = da.GetData(sSQL);
            for (int i = 0, j = dt.Rows.Count; i < j; i++)
            {
                DataRow dr = dt.Rows[i];
                // Accepts the deleted flag in numeric form ("1") or boolean form ("True").
                if (dr["FlagDeleted"].ToString().Trim() == "1" || dr["FlagDeleted"].ToString().Trim().ToUpper() == "TRUE")
                {
                    sSQL = "UPDATE 业主挂牌室内图片 SET";
                    sSQL += "       FlagDeleted = 1,";
                    sSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                    sSQL += "       ModDate = getdate()";
                    sSQL += "  WHERE ImageID = '" + dr["ImageID"].ToString().Trim() + "'";
                    sSQLDelete += sSQL + "\0";
                }
                else
                {
                    sSQL = "业主挂牌室内图片" + "\t";
                    sSQL += "      '" + dr["ImageID"].ToString().Trim() + "'" + "\t";
                    sSQL += "      '" + PropertyID + "'" + "\t";
                    sSQL += "      '" + QuoteStr(dr["ImageTitle"].ToString().Trim()) + "'" + "\t";
                    sSQL += "      '" + QuoteStr(dr["ImagePath"].ToString().Trim()) + "'" + "\t";
                    sSQL += "      '1'" + "\t";
                    sSQL += "      '1'" + "\t";
                    sSQL += "      '" + CurrentUserInfo.UserID + "'" + "\t";
                    sSQL += "      '" + CurrentUserInfo.UserName + "'" + "\t";
                    sSQL += "      0" + "\t" + "getdate()" + "\t" + "0";
                    // The file path is the startup folder joined directly to ImagePath, so the
                    // stored path must start with a separator. The record is queued even when the
                    // file is missing and no upload happens.
                    if (File.Exists(Application.StartupPath + dr["ImagePath"].ToString().Trim()))
                    {
                        daNet.ImageUpload("A", dr["ImagePath"].ToString().Trim());
                    }
                    sSQLInsert += sSQL + "\0";
                }
            }
            // When no row produced a statement, nothing is sent and no local state changes.
            if (sSQLInsert.Trim() != "" || sSQLDelete != "")
            {
                if (sSQLInsert != "")
                {
                    // Inserts are sent before deletes, in separate calls. The local reset below
                    // runs only if both calls finish without throwing.
                    daNet.ExecuteSQL(sSQLInsert);
                }
                if (sSQLDelete != "")
                {
                    daNet.ExecuteSQL(sSQLDelete);
                }
                // Only rows still in state '1' are reset to '0', which marks them as already
                // pushed for the next UpdateNetImages call.
                sSQL = "UPDATE 业主挂牌室内图片 SET";
                sSQL += "       ImageStates = '0',";
                sSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                sSQL += "       ModDate = now()";
                sSQL += "  WHERE PropertyID = '" + PropertyID + "'";
                sSQL += "    AND (ImageStates ='1' )";
                da.ExecuteUpdate(sSQL);
            }
        }
        #endregion

        #region 保存修改数据
        /// <summary>
        /// 保存修改数据
        /// </summary>
        private void SaveUpdate()
        {
            // The property row is updated only when FY is true, while the room row below is
            // updated on every call. Both carry the user name and a now() timestamp.
            string sSQL = "";
            if (this.FY == true)
            {
                sSQL = " UPDATE 业主挂牌房源表 SET";
                sSQL += "      CityName = '" + CurrentSysInfo.CityName + "' ,";
                sSQL += "      DistrictName = '" + QuoteStr(this.cmbDistrictName.Text.Trim()) + "' ,";
                sSQL += "      AreaName = '" + QuoteStr(GetCmbName(this.cmbArea.Text)) + "' ,";
                sSQL += "      EstateName = '" + QuoteStr(this.txtEstateName.Text.Trim()) + "' ,";
                sSQL += "      EstateAddress = '" + QuoteStr(getEstateAddress(this.EstateID)) + "' ,";
                sSQL += "      EstateID = '" + this.EstateID + "' ,";
                sSQL += "      PropertyType = '" + QuoteStr(this.cmbPropertyType.Text.Trim()) + "' ,";
                sSQL += "      CompleteYear = '" + QuoteStr(this.txtCompleteYear.Text.Trim()) + "' ,";
                sSQL += "      Address = '" + QuoteStr(this.txtAddress.Text.Trim()) + "' ,";

                sSQL += "      RoomNo = '" + QuoteStr(this.txtRoomNo.Text.Trim()) + "' ,";
                // Floor values are parsed again (Save has already compared them) and formatted
                // with the invariant culture, so the unquoted SQL number has no culture-specific
                // characters.
                sSQL += "      Floor = " + Convert.ToInt16(this.txtFloor.Text.Trim()).ToString(CultureInfo.InvariantCulture) + " ,";
                sSQL += "      FloorAll = " + Convert.ToInt16(this.txtFloorAll.Text.Trim()).ToString(CultureInfo.InvariantCulture) + " ,";
                sSQL += "      CountF = '" + QuoteStr(this.cmbCountF.Text.Trim()) + "' ,";
                sSQL += "      CountT = '" + QuoteStr(this.cmbCountT.Text.Trim()) + "' ,";
                sSQL += "      CountW = '" + QuoteStr(this.cmbCountW.Text.Trim()) + "' ,";
                sSQL += "      CountY = '" + QuoteStr(this.cmbCountY.Text.Trim()) + "' ,";
                sSQL += "      Square = " + NumberText(this.txtSquare.Text) + " ,";
                // NetUpdated is set to true only while blnNetShare is on; otherwise the column
                // keeps its stored value. UpdateNetData sets it back to false after a push.
                if (this.blnNetShare)
                {
                    sSQL += "      NetUpdated = true ,";
                }
                sSQL += "      PropertyDecoration = '" + QuoteStr(this.cmbPropertyDecoration.Text.Trim()) + "' ,";
                sSQL += "      PropertyDirection = '" + QuoteStr(this.cmbPropertyDirection.Text) + "' ,";
                sSQL += "      UserID = '" + CurrentUserInfo.UserID + "' ,";
                sSQL += "      ModPersonal = '" + CurrentUserInfo.UserName + "' ,";
                sSQL += "      ModDate = now()";
                sSQL += " WHERE";
                sSQL += "      PropertyID = '" + this.PropertyID + "'";
                this.da.ExecuteSQL(sSQL);
            }

            sSQL = " UPDATE 业主挂牌单间表 SET";
            sSQL += "      RoomName = '" + QuoteStr(this.cmbRoomName.Text.Trim()) + "' ,";
            sSQL += "      RoomSquare = " + NumberText(this.txtRoomSquare.Text) + " ,";
            sSQL += "      RentPrice = " + NumberText(this.txtRentPrice.Text) + " ,";
            sSQL += "      DuWeiFlag = " + (this.chkDuWeiFlag.Checked ? "1" : "0") + " ,";
            sSQL += "      CutRoom = " + (this.chkCutRoom.Checked ? "1" : "0") + " ,";
            sSQL += "      Balcony = " + (this.chkBalcony.Checked ? "1" : "0") + " ,";
            sSQL += "      RoomFloor = '" + QuoteStr(this.cmbRoomFloor.ItemText.Trim()) + "' ,";
            sSQL += "      RoomAppliances = '" + QuoteStr(this.cmbdgvRoomAppliances.ItemText.Trim()) + "' ,";
            sSQL += "      RoomFurniture = '" + QuoteStr(this.cmbdgvRoomFurniture.Text) + "' ,";
            sSQL += "      RoomDirection = '" + QuoteStr(this.cmbRoomDirection.Text) + "' ,";
            sSQL += "      PropertyBuy = '" + QuoteStr(this.cmbPropertyBuy.Text) + "' ,";
            // Each date picker writes its value as yyyy/MM/dd HH:mm:ss text when checked, or null
            // when unchecked. Clearing a checkbox therefore erases the stored date.
            if (this.dtCheckInDate.Checked == true)
            {
                sSQL += "   CheckInDate = '" + this.dtCheckInDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
            } 
            else
	        {
                sSQL += "   CheckInDate =  null ,";
	        }   
            if (this.dtCheckOutDate.Checked == true)
            {
                sSQL += "  CheckOutDate = '" + this.dtCheckOutDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
            } 
            else
	        {
                sSQL += "  CheckOutDate = null ,";
	        }
            if (this.dtCollectRents_S.Checked == true)
            {
                sSQL += "       CollectRentsStart = '" + this.dtCollectRents_S.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
            } 
            else
	        {
                sSQL += "       CollectRentsStart = null ,";
	        }
            if (this.dtCollectRents_E.Checked == true)
            {
                sSQL += "       CollectRentsEnd =  '" + this.dtCollectRents_E.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
            } 
            else
	        {
                sSQL += "        CollectRentsEnd = null ,";
	        }
            sSQL += "      PropertyOccupy = '" + QuoteStr(this.cmbPropertyOccupy.Text) + "' ,";
            sSQL += "      RentType =   '" + QuoteStr(this.cmbType.Text) + "' ,";
            // SelectedIndex 1 stores 1. Any other index, including -1 for no selection, stores 0.
            if (this.cmbMoney.SelectedIndex == 1)
            {
                sSQL += "      RentUnitPrice = 1 ,";
            }
            else
            {
                sSQL += "      RentUnitPrice = 0 ,";
            }
            sSQL += "      Remark = '" + QuoteStr(this.txtRemark.Text.Trim()) + "' ,";
            sSQL += "      ModPersonal = '" + CurrentUserInfo.UserName + "' ,";
            sSQL += "      ModDate = now() ,";
            sSQL += "      UserName1 = '" + QuoteStr(this.txtUserName1.Text.Trim()) + "' ,";
            sSQL += "      UserSex1 = '" + QuoteStr(this.cmbSex1.Text.Trim()) + "' ,";
            sSQL += "      UserJiYe1 = '" + QuoteStr(this.txtUserJiYe1.Text.Trim()) + "' ,";
            sSQL += "      UserTel1 = '" + QuoteStr(this.txtUserTel1.Text.Trim()) + "' ,";
            sSQL += "      UserID1 = '" + QuoteStr(this.txtUserID1.Text.Trim()) + "' ,";
            sSQL += "      UserName2 = '" + QuoteStr(this.txtUserName2.Text.Trim()) + "' ,";
            sSQL += "      UserSex2 = '" + QuoteStr(this.cmbSex2.Text.Trim()) + "' ,";
            sSQL += "      UserJiYe2 = '" + QuoteStr(this.txtUserJiYe2.Text.Trim()) + "' ,";
            sSQL += "      UserTel2 = '" + QuoteStr(this.txtUserTel2.Text.Trim()) + "' ,";
            sSQL += "      UserID2 = '" + QuoteStr(this.txtUserID2.Text.Trim()) + "' ,";
            if (this.blnNetShare)
            {
                sSQL += "      NetUpdated = true ,";
            }
            // UserRemark is kept last because it has no trailing comma. The optional NetUpdated
            // clause above must stay before it for the SET list to remain valid.
            sSQL += "      UserRemark = '" + QuoteStr(this.txtUserRemark.Text.Trim()) + "' ";
            sSQL += " WHERE";
            sSQL += "      RoomID = '" + this.RoomID + "'";
            // Both ids must match, so a room id stored under a different property updates nothing.
            sSQL += "  AND PropertyID = '" + this.PropertyID + "'";
            this.da.ExecuteSQL(sSQL);

        }

        /// <summary>
        /// Turns a text box value into an SQL number literal. Blank or whitespace text gives "0".
        /// Other text is parsed as a decimal with the invariant culture, allowing signs, a decimal
        /// point and comma group separators: " 1,234.50 " becomes "1234.50", and "12,5" becomes
        /// 125. Text that does not parse throws FormatException, which Save's catch reports.
        /// </summary>
        private static string NumberText(string text)
        {
            string s = text.Trim();
            if (s == "")
            {
                return "0";
            }
            return decimal.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region 获取图片改变的数量
        /// <summary>
        /// 获取图片改变的数量
        /// </summary>
        private int GetImageChangeCount()
        {
            // Walks the six image slots. Each flagged slot whose old and new paths are equal has
            // its flag cleared; the rest are counted. With flags on slots 0, 2 and 3 and slot 2
            // unchanged, it returns 2 and clears slot 2. Running it again returns the same count.
            int iCount = 0;
            for (int i = 0; i < 6; i++)
            {
                if (this.ImageChange[i] == true)
                {
                    if (this.OldIMG[i] == this.NewIMG[i])
                    {
                        this.ImageChange[i] = false;
                    }
                    else
                    {
                        iCount += 1;
                    }
                }
            }
            return iCount;
        }

        #endregion

        #region 保存图片
        /// <summary>
        /// 保存图片
        /// </summary>
        private void SaveImage()
        {
            // Transfers image files for each flagged slot and shows progress. Any failure closes
            // the window and is thrown on to Save's catch.
            LoadingForm fm1 = new LoadingForm();
            try
            {
                // Recounting here clears unchanged slots, so the number of loop steps equals
                // Maximum and the progress Value never exceeds it.
                int iCount = GetImageChangeCount();
                fm1.progressBar1.Maximum = iCount;
                fm1.progressBar1.Value = 0;

                for (int i = 0; i < 6; i++)
                {
                    if (this.ImageChange[i] == true)
                    {
                        fm1.progressBar1.Visible = true;
                        fm1.ChangeLabel("正在保存[室内图片 " + (fm1.progressBar1.Value + 1).ToString() + "/" + fm1.progressBar1.Maximum.ToString() + " ]，请稍后．．．");
                        // The action comes from the two paths. Old only is "D" (remove), new only
                        // is "A" (add), and both present but different is "U" (replace). Add and
                        // replace read the picture box Tag, which must not be null.
                        if (this.OldIMG[i] != "" && this.NewIMG[i] == "")
                        {
                            da.ImageUpload("D", this.OldIMG[i], this.NewIMG[i], "");
                        }
                        else if (this.OldIMG[i] == "" && this.NewIMG[i] != "")
                        {
                            da.ImageUpload("A", this.OldIMG[i], this.NewIMG[i], this.PictureBoxs[i].Tag.ToString());
                        }
                        else if (this.OldIMG[i] != this.NewIMG[i])
                        {
                            da.ImageUpload("U", this.OldIMG[i], this.NewIMG[i], this.PictureBoxs[i].Tag.ToString());
                        }
                        // Advances once per flagged slot. After the recount every flagged slot
                        // differs, so exactly one branch above has run.
                        fm1.progressBar1.Value += 1;
                    }
                }
                fm1.Close();
            }
            catch (Exception ex)
            {
                fm1.Close();
                throw ex;
            }
        }
        #endregion

        #region 保存图片属性
        /// <summary>
        /// 保存图片属性
        /// </summary>
        private void SaveImagesData()
        {
            // Mirrors SaveImage's three cases on the image rows. Each changed row is put in
            // ImageStates '1', so UpdateNetImages will push it later. Adds and removals also
            // recount the room's live images into ImageCount.
            string sSQL = "";
            for (int i = 0; i < 6; i++)
            {
                if (this.ImageChange[i] == true)
                {
                    // A removed image is flagged deleted rather than removed, so UpdateNetImages
                    // can still send the deletion.
                    if (this.OldIMG[i] != "" && this.NewIMG[i] == "")
                    {
                        sSQL = "UPDATE 业主挂牌室内图片 SET";
                        sSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                        sSQL += "       ModDate = now() ,";
                        sSQL += "       ImageStates = '1' ,";
                        sSQL += "       FlagDeleted = 1";
                        sSQL += " WHERE ImageID = '" + this.ImageID[i] + "'";
                        da.ExecuteSQL(sSQL);
                        // Recounts live rows after the change. For example, 4 live images with one
                        // removed writes an ImageCount of 3.
                        sSQL = "SELECT count(*)";
                        sSQL+= "  FROM 业主挂牌室内图片";
                        sSQL+= " WHERE PropertyID = '" + this.RoomID + "'";
                        sSQL+= "   AND FlagDeleted = 0";
                        DataTable dt = da.GetData(sSQL);
                        sSQL = "update 业主挂牌单间表 set";
                        sSQL += "       ImageCount = " + dt.Rows[0][0].ToString();
                        sSQL += "          WHERE RoomID = '" + this.RoomID + "'";
                        da.ExecuteSQL(sSQL);
                    }
                    else if (this.OldIMG[i] == "" && this.NewIMG[i] != "")
                    {
                        sSQL = "INSERT INTO 业主挂牌室内图片 (";
                        sSQL += "        ImageID ,";
                        sSQL += "        PropertyID ,UserID,";
                        sSQL += "        ImageTitle ,";
                        sSQL += "        ImagePath ,ImageStates,NetUpdated,";
                        sSQL += "        ModPerson ,";
                        sSQL += "        ModDate ,";
                        sSQL += "        FlagDeleted";
                        sSQL += ") VALUES (";
                        sSQL += "        ? ,";
                        sSQL += "        ? ,";
                        sSQL += "        ? ,";
                        sSQL += "        ? ,";
                        sSQL += "        ?,'1' ,false,";
                        sSQL += "        ? ,";
                        sSQL += "        now() ,";
                        sSQL += "        0";
                        sSQL += ")";
                        // The six ? placeholders are filled by position: a new GUID, the room id
                        // (stored as PropertyID), the user id, the slot's title, the new path, and
                        // the user name.
                        da.ExecuteUpdate(sSQL, GetGUID(), this.RoomID, CurrentUserInfo.UserID, this.ComboBoxs[i].Text, this.NewIMG[i], CurrentUserInfo.UserName);
                        sSQL = "SELECT count(*)";
                        sSQL += "  FROM 业主挂牌室内图片";
                        sSQL += " WHERE PropertyID = '" + this.RoomID + "'";
                        sSQL += "   AND FlagDeleted = 0";
                        DataTable dt = da.GetData(sSQL);
                        sSQL = "update 业主挂牌单间表 set";
                        sSQL += "       ImageCount = " + dt.Rows[0][0].ToString() ;
                        sSQL += "          WHERE RoomID = '" + this.RoomID + "'";
                        da.ExecuteSQL(sSQL);
                    }
                    else if (this.OldIMG[i] != this.NewIMG[i])
                    {
                        // A replaced image keeps its ImageID and takes the new title and path. The
                        // live count does not change, so ImageCount is not rewritten.
                        sSQL = "UPDATE 业主挂牌室内图片 SET";
                        sSQL += "       ImageTitle = '" + QuoteStr(this.ComboBoxs[i].Text) + "' ,";
                        sSQL += "       ImagePath = '" + QuoteStr(this.NewIMG[i]) + "' ,";
                        sSQL += "       ImageStates = '1' ,";
                        sSQL += "       ModPerson = '" + CurrentUserInfo.UserName + "' ,";
                        sSQL += "       ModDate = now()";
                        sSQL += " WHERE ImageID = '" + this.ImageID[i] + "'";
                        da.ExecuteUpdate(sSQL);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs ChangeNumber on the address and removes every "号". Then, unless the text is empty
        /// or ends in "栋", a single-character result gets a leading "0" and "号" is appended. For
        /// example, "5" becomes "05号", "12" becomes "12号", and text ending in "栋" is left alone.
        /// </summary>
        private void txtAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                this.txtAddress.Text = ChangeNumber(this.txtAddress.Text).Replace("号", "");
                if (this.txtAddress.Text.Trim() != "" && this.txtAddress.Text.Trim().EndsWith("号") == false && this.txtAddress.Text.Trim().EndsWith("栋") == false)
                {
                    if (this.txtAddress.Text.Length == 1)
                    {
                        this.txtAddress.Text = "0" + this.txtAddress.Text;
                    }
                    this.txtAddress.Text = this.txtAddress.Text + "号";
                }
            }
            catch (Exception ex) { ShowErrorMsg(ex); }
        }

        /// <summary>
        /// Restores the normal cursor once the form is first shown.
        /// </summary>
        private void fmEditData_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs ChangeNumber on the room number and pads a three-character result with a leading
        /// zero, so "305" becomes "0305". While the field is editable, it runs CheckSameProperty
        /// for its immediate feedback; Save repeats that check when FY is true.
        /// </summary>
        private void txtRoomNo_Leave(object sender, EventArgs e)
        {
            try
            {
                this.txtRoomNo.Text =ChangeNumber(this.txtRoomNo.Text);
                if (this.txtRoomNo.Text.Length == 3)
                {
                    this.txtRoomNo.Text = "0" + this.txtRoomNo.Text;
                }
                if (this.txtRoomNo.ReadOnly == false)
                {
                    CheckSameProperty();
                }
            }
            catch (Exception ex) { ShowErrorMsg(ex); }
        }
    }
}
