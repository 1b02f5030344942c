/*
 * Dialog for adding or editing one metro station row in the 地铁信息 table for the current city. Load
 * reads the public fields OperateType, MetroID and Line. It fills the city and line lists, then in
 * edit mode loads the stored row into the fields. In add mode, picking or typing a line fills in
 * the next free station number. Save checks, in order, that a line is given, that a station name
 * is given and that the name is not a duplicate. It then runs an UPDATE or an INSERT, sets
 * Updateed and closes the form.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace BrivaTor.Forms
{
    public partial class fmMetroEdit : fmBaseForm
    {
        /// <summary>
        /// Only the values "新增" (add) and "修改" (edit) are compared against, in SetDefaultValue,
        /// btnSave_Click, CheckSameProperty and the line handler.
        /// </summary>
        public string OperateType = "";
        /// <summary>
        /// Used in edit mode to load and update the row, and in CheckSameProperty to exclude the
        /// edited row from the duplicate check.
        /// </summary>
        public string MetroID = string.Empty;
        /// <summary>
        /// When this is not empty, InitComboLine puts it into cmbLine after the list is filled.
        /// </summary>
        public string Line = string.Empty;
        public fmMetroEdit()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// InitComboData runs before SetDefaultValue, so the line list is filled before edit mode
        /// writes into cmbLine. Any exception is shown and the form stays open.
        /// </summary>
        private void fmEditData_Load(object sender, EventArgs e)
        {
            try
            {
                InitComboData();
                SetDefaultValue();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }
        
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears error marks left by an earlier failed save before the checks run again.
                errProvider.Clear();
                this.Cursor = Cursors.WaitCursor;
                if (CheckLineBlank() == false)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("请输入号线!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (CheckBlank() == false)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("请输入站点名称!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // CheckSameProperty shows its own message box. This branch then also marks the
                // name box.
                if (CheckSameProperty())
                {
                    this.Cursor = Cursors.Default;                    
                    errProvider.SetError(txtMetroName, "此站点已存在");
                    return;
                }

                if (OperateType == "修改")
                {
                    SaveUpdate();
                }
                if (OperateType == "新增")
                {
                    SaveInsert();
                }
                MessageBox.Show("保存成功!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Updateed becomes true only here, after a write, so it stays false on cancel, on
                // a failed check or on any exception.
                btnSave.Enabled = false;
                Updateed = true;
                this.Cursor = Cursors.Default;
                this.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(ex);
            }
        }

        private void InitComboData()
        {
            InitComboLine();
        }
        private void InitComboLine()
        {
            // The city list holds only the current city, so new stations always go to
            // CurrentSysInfo.CityName.
            this.cmbCity.Items.Clear();
            this.cmbCity.Items.Add(CurrentSysInfo.CityName);
            this.cmbCity.SelectedIndex = 0;
            string cmdText = "SELECT";
            cmdText = cmdText + "       Distinct Line ";
            cmdText = cmdText + "   FROM 地铁信息";
            cmdText = cmdText + "  WHERE City = '" + QuoteStr(CurrentSysInfo.CityName) + "'";
            cmdText = cmdText + "  order by Line";
            object[] Rowdata = da.GetComboData(cmdText, 1);
            this.cmbLine.Items.Clear();
            // The blank first item lets the line be empty, which CheckLineBlank then rejects on
            // save.
            this.cmbLine.Items.Add("");
            for (int i = 0; i < Rowdata.Length; i++)
            {
                this.cmbLine.Items.Add(Rowdata[i].ToString());
            }
            if (Line != string.Empty)
            {
                // Setting Text raises TextChanged, which runs cmbLine_SelectedIndexChanged. In add
                // mode with a preset line, this fills txtMetroNo at once.
                cmbLine.Text = Line;
            }
        }

        private  void SetDefaultValue()
        {
            if (OperateType == "新增")
            {
                this.Text = "站点-[新增]";
                // In add mode the number cannot be typed and comes only from
                // cmbLine_SelectedIndexChanged.
                this.txtMetroNo.Enabled = false;
                return;
            }
            if (OperateType == "修改")
            {
                string cmdText = " SELECT ";
                cmdText = cmdText + "      * ";
                cmdText = cmdText + " FROM";
                cmdText = cmdText + "      地铁信息 ";
                cmdText = cmdText + " WHERE MetroID = '" + QuoteStr(MetroID) + "'";
                DataTable dt = da.GetData(cmdText);
                this.Text = "站点-[" + OperateType + "]";
                // The city cannot change while editing. SaveUpdate does not write City.
                cmbCity.Enabled = false;
                // dt.Rows[0] throws if no row has this MetroID. The Load handler catches the
                // exception and shows it.
                cmbCity.Text = dt.Rows[0]["City"].ToString().Trim();
                cmbLine.Text = dt.Rows[0]["Line"].ToString().Trim();
                // A blank MetroNo reads as 0 because of the leading "0", and the value is shown
                // with at least two digits and its fraction, so 7 becomes "07", 7.5 "07.5" and
                // blank "00".
                txtMetroNo.Text = Convert.ToSingle("0" + dt.Rows[0]["MetroNo"].ToString().Trim()).ToString("00.#####", CultureInfo.InvariantCulture);
                txtMetroName.Text = dt.Rows[0]["MetroName"].ToString().Trim();              
            }
        }

        /// <summary>
        /// MetroNo and Line are written unquoted through NumberLiteral. Text such as "2a" makes it
        /// throw before ExecuteSQL, so nothing is written and btnSave_Click shows the error.
        /// </summary>
        private void SaveUpdate()
        {
            string cmdText = " UPDATE 地铁信息 SET";
            cmdText = cmdText + "      MetroName = '" + QuoteStr(txtMetroName.Text.Trim()) + "' ,";
            cmdText = cmdText + "      MetroNo = " + NumberLiteral(txtMetroNo.Text)  + " ,";          
            cmdText = cmdText + "      Line = " + NumberLiteral(cmbLine.Text) + " ,";
            cmdText = cmdText + "      ModDate = now()";
            cmdText = cmdText + " WHERE";
            cmdText = cmdText + "      MetroID = '" + QuoteStr(MetroID) + "'";
            da.ExecuteSQL(cmdText);
        }

        private void SaveInsert()
        {
            string cmdText = " INSERT INTO 地铁信息 (";
            cmdText = cmdText + "      MetroID ,";
            cmdText = cmdText + "      City ,";
            cmdText = cmdText + "      Line ,";
            cmdText = cmdText + "      MetroNo ,";
            cmdText = cmdText + "      MetroName ,";
            cmdText = cmdText + "      ModDate ,";
            cmdText = cmdText + "      FlagDeleted";
            cmdText = cmdText + " ) VALUES (";
            // Each insert gets a new MetroID from GetGUID. FlagDeleted 0 makes the row count in
            // the duplicate and next-number queries.
            cmdText = cmdText + "      '" + GetGUID() + "' ,";
            cmdText = cmdText + "      '" + QuoteStr(cmbCity.Text.Trim()) + "' ,";
            cmdText = cmdText + "      '" + QuoteStr(cmbLine.Text.Trim()) + "' ,";
            cmdText = cmdText + "     '" + QuoteStr(txtMetroNo.Text.Trim()) + "' ,";
            cmdText = cmdText + "      '" + QuoteStr(txtMetroName.Text.Trim()) + "' ,";
            cmdText = cmdText + "      now() ,";
            cmdText = cmdText + "      0";
            cmdText = cmdText + " )";
            da.ExecuteSQL(cmdText);
        }

        private bool CheckBlank()
        {
            return !EditIsBlank(this.txtMetroName, "站点名称", this.errProvider);
        }
        private bool CheckLineBlank()
        {
            return !EditIsBlank(this.cmbLine, "号线", this.errProvider);
        }
        /// <summary>
        /// 检查站点是否存在
        /// </summary>
        private bool CheckSameProperty()
        {
            // An empty name cannot be a duplicate. CheckBlank has already rejected it by this
            // point.
            if (txtMetroName.Text.Trim() == string.Empty)
            {
                return false;
            }
            string cmdText = " SELECT";
            cmdText = cmdText + "      MetroID";
            cmdText = cmdText + " FROM";
            cmdText = cmdText + "      地铁信息";
            cmdText = cmdText + " WHERE";
            cmdText = cmdText + "      City = '" + QuoteStr(cmbCity.Text) + "'";
            // Matches on city, numeric line and trimmed name among rows with FlagDeleted = 0. A
            // line text that is not a plain decimal makes NumberLiteral throw here.
            cmdText = cmdText + "  AND Line = " + NumberLiteral(cmbLine.Text) +" AND FlagDeleted = 0";
            cmdText = cmdText + "   AND   MetroName = '" + QuoteStr(txtMetroName.Text.Trim()) + "' AND FlagDeleted = 0";
            DataTable dt = da.GetData(cmdText);
            // Only exactly one match counts. In edit mode a match is a duplicate only when its
            // MetroID differs from the edited row, so saving a station under its own unchanged
            // name passes.
            if (OperateType == "新增" && dt.Rows.Count == 1)
            {
                MessageBox.Show("此站点已存在!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            if (OperateType == "修改" && dt.Rows.Count == 1 && dt.Rows[0]["MetroID"].ToString() != MetroID)
            {

                MessageBox.Show("此站点已存在!", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        #region 防止抢焦点
        private void fmEditData_Shown(object sender, EventArgs e)
        {
            // Resets the cursor and puts focus on the name box once the form is visible.
            this.Cursor = Cursors.Default;
            txtMetroName.Focus();
        }
        #endregion

        private void txtMetroNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is first passed through ChangeNumber. Then only '.' (character 46),
            // backspace and '0' to '9' are let through, and every other key is swallowed.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
            if (e.KeyChar != Convert.ToChar(46) && e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        //加载站点序号
        private void cmbLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal lineNo;
            // Runs only in add mode and only when the line text parses as an invariant decimal.
            // Otherwise txtMetroNo is left unchanged.
            if (OperateType == "新增" && cmbLine.Text.Trim() != string.Empty
                && decimal.TryParse(cmbLine.Text.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out lineNo))
            {
                string cmdText = " SELECT";
                cmdText = cmdText + "      MAX(MetroNo) + 1";
                cmdText = cmdText + " FROM";
                cmdText = cmdText + "      地铁信息";
                cmdText = cmdText + " WHERE";
                cmdText = cmdText + "      City = '" + QuoteStr(cmbCity.Text) + "'";
                cmdText = cmdText + "  AND Line = " + lineNo.ToString(CultureInfo.InvariantCulture) + " AND FlagDeleted = 0";
              
                // With stations numbered 1 to 5 on the line, MAX(MetroNo) + 1 gives 6. With no
                // rows the result is DBNull, whose text is empty, so 1 is used instead.
                string strValue = da.GetData(cmdText).Rows[0][0].ToString();
                if (strValue == string.Empty)
                {
                    strValue = "1";
                }
                // The leading "0" keeps Convert.ToSingle from failing on empty text; "06" becomes
                // 6 and is shown as "6".
                txtMetroNo.Text= Convert.ToSingle("0" + strValue).ToString("0");
             }
        }

        private static string NumberLiteral(string text)
        {
            // Takes only digits with at most one decimal point, read with the invariant culture
            // after trimming. " 1.50 " gives "1.50", while "", "-1" or "1..2" throw
            // FormatException.
            decimal value = decimal.Parse(text.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private void txtMetroName_Leave(object sender, EventArgs e)
        {
            // Re-applies ChangeNumber to the whole text, covering text that did not pass through
            // KeyPress, such as pasted text.
            txtMetroName.Text = ChangeNumber(txtMetroName.Text);
        }

        private void txtMetroName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
        }

        private void cmbLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same filter as txtMetroNo, so only digits, '.' and backspace reach the line
            // box by keyboard.
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
            if (e.KeyChar != Convert.ToChar(46) && e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

    }
}
