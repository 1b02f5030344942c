using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrivaTor
{
    /// <summary>
    /// 下拉部分为数据表格的组合框（单选或复选）
    /// 数据源为 DataTable：Name 列为显示文字，ID 列为值（没有 ID 列时取 Name）
    /// 复选时：Text 为选中的名称，以 ',' 连接；Tag 为选中的 ID，形如 'ID1','ID2'，可直接放入 SQL 的 IN (...)
    /// </summary>
    public class ComboBoxDataGridView : ComboBox
    {
        //数据源
        private DataTable dtSource;
        //表格的列标题
        private string strHeaderText = string.Empty;
        //是否复选
        private bool bolCheckBox;
        //是否禁止输入文字
        private bool bolReadOnly;
        //选中项的值
        private string strItemValue = string.Empty;

        //下拉表格
        protected DataGridView dgv;
        //下拉窗口
        private ToolStripDropDown dropDown;

        /// <summary>
        /// 选择完成后事件
        /// </summary>
        public event EventHandler AfterSelector;

        public ComboBoxDataGridView()
        {
            dgv = new DataGridView();
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.RowHeadersVisible = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.BorderStyle = BorderStyle.None;
            dgv.CellClick += new DataGridViewCellEventHandler(dgv_CellClick);

            ToolStripControlHost host = new ToolStripControlHost(dgv);
            host.AutoSize = false;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;

            dropDown = new ToolStripDropDown();
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
        }

        /// <summary>
        /// 下拉表格的数据源（Name、ID 两列）
        /// </summary>
        public DataTable DataGridViewDataSource
        {
            get { return dtSource; }
            set { dtSource = value; }
        }

        /// <summary>
        /// 表格的列标题
        /// </summary>
        public string HeaderText
        {
            get { return strHeaderText; }
            set { strHeaderText = value ?? string.Empty; }
        }

        /// <summary>
        /// 是否复选
        /// </summary>
        public bool IsCheckBox
        {
            get { return bolCheckBox; }
            set { bolCheckBox = value; }
        }

        /// <summary>
        /// 是否禁止输入文字（只能从下拉表格中选择）
        /// </summary>
        public bool IsReadOnly
        {
            get { return bolReadOnly; }
            set { bolReadOnly = value; }
        }

        /// <summary>
        /// 显示的文字（即 Text）
        /// </summary>
        public string ItemText
        {
            get { return Text; }
            set { SetText(value ?? string.Empty); }
        }

        /// <summary>
        /// 选中项的值（单选为 ID，复选为以 ',' 连接的 ID）
        /// </summary>
        public string ItemValue
        {
            get { return strItemValue; }
            set { strItemValue = value ?? string.Empty; }
        }

        /// <summary>
        /// 按当前文字重新计算 Tag（选中名称对应的 ID，加引号以 ',' 连接）
        /// </summary>
        public void RefreshTag()
        {
            string strTag = string.Empty;
            if (dtSource != null) {
                List<string> names = SplitNames(Text);
                foreach (DataRow dr in dtSource.Rows) {
                    if (names.Contains(RowName(dr))) {
                        if (strTag != string.Empty) { strTag = strTag + ","; }
                        strTag = strTag + "'" + RowID(dr).Replace("'", "''") + "'";
                    }
                }
            }
            this.Tag = strTag;
        }

        //下拉时显示数据表格，代替原来的列表
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (IsHandleCreated) {
                BeginInvoke(new MethodInvoker(ShowGrid));
            } else {
                ShowGrid();
            }
        }

        //只读时不接受输入
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (bolReadOnly) {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        //显示下拉表格
        private void ShowGrid()
        {
            DroppedDown = false;
            if (dtSource == null) {
                return;
            }

            //按数据源重建表格：复选时第一列为复选框
            List<string> names = SplitNames(Text);
            dgv.Columns.Clear();
            if (bolCheckBox) {
                DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
                colCheck.Name = "Check";
                colCheck.HeaderText = "";
                colCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                colCheck.Width = 24;
                dgv.Columns.Add(colCheck);
            }
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.Name = "Name";
            colName.HeaderText = strHeaderText;
            dgv.Columns.Add(colName);

            foreach (DataRow dr in dtSource.Rows) {
                int i;
                if (bolCheckBox) {
                    i = dgv.Rows.Add(names.Contains(RowName(dr)), RowName(dr));
                } else {
                    i = dgv.Rows.Add(RowName(dr));
                }
                dgv.Rows[i].Tag = dr;
                if (!bolCheckBox && RowName(dr) == Text.Trim()) {
                    dgv.CurrentCell = dgv.Rows[i].Cells["Name"];
                }
            }

            int height = dgv.ColumnHeadersHeight + dgv.RowTemplate.Height * Math.Max(dgv.Rows.Count, 1) + 4;
            Size size = new Size(Math.Max(Width, 120), Math.Min(height, 300));
            dropDown.Items[0].Size = size;
            dropDown.Show(this, 0, Height);
            //Mono 下宿主会按旧尺寸居中摆放表格，显示后再放到左上角
            dgv.Bounds = new Rectangle(Point.Empty, size);
        }

        /// <summary>
        /// 单击表格行：单选时选中并关闭，复选时切换该行的勾选
        /// </summary>
        protected void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgv.Rows.Count) {
                return;
            }
            DataGridViewRow row = dgv.Rows[e.RowIndex];
            DataRow dr = (DataRow)row.Tag;

            if (!bolCheckBox) {
                dropDown.Close();
                SetText(RowName(dr));
                strItemValue = RowID(dr);
            } else {
                row.Cells["Check"].Value = !Convert.ToBoolean(row.Cells["Check"].Value);

                //取出所有勾选的行
                string strText = string.Empty;
                string strValue = string.Empty;
                foreach (DataGridViewRow r in dgv.Rows) {
                    if (Convert.ToBoolean(r.Cells["Check"].Value)) {
                        if (strText != string.Empty) { strText = strText + ","; strValue = strValue + ","; }
                        strText = strText + RowName((DataRow)r.Tag);
                        strValue = strValue + RowID((DataRow)r.Tag);
                    }
                }
                SetText(strText);
                strItemValue = strValue;
                RefreshTag();
            }

            if (AfterSelector != null) {
                AfterSelector(this, EventArgs.Empty);
            }
        }

        //显示文字：下拉列表样式只能显示列表中的项，故列表中只放当前文字一项
        private void SetText(string text)
        {
            Items.Clear();
            Items.Add(text);
            SelectedIndex = 0;
            if (DropDownStyle != ComboBoxStyle.DropDownList) {
                Text = text;
            }
        }

        //行的名称
        private static string RowName(DataRow dr)
        {
            return Convert.ToString(dr["Name"]).Trim();
        }

        //行的ID，没有ID列时取名称
        private static string RowID(DataRow dr)
        {
            if (dr.Table.Columns.Contains("ID")) {
                return Convert.ToString(dr["ID"]);
            }
            return RowName(dr);
        }

        //拆分以 ',' 连接的名称
        private static List<string> SplitNames(string text)
        {
            List<string> names = new List<string>();
            foreach (string s in (text ?? string.Empty).Split(',')) {
                if (s.Trim() != string.Empty) {
                    names.Add(s.Trim());
                }
            }
            return names;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
