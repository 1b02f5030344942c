/*
 * Shows a dialog that displays this machine's code, collects the owner's name, city, district and
 * area, and accepts a registration key that is checked against that machine code. On load the city
 * list is filled, and a single stored owner row is restored into the controls, which cascades
 * through the city, district and area lists; with no such row the user may be offered a database
 * restore. When shown, a blank or undecodable key is replaced by a trial key that carries the
 * machine code and a date 40 days ahead. Registering validates the inputs, decodes the key and
 * rejects expired trials. It then writes the owner row, stores the key, reports it through
 * NetDataAccess, and closes the dialog asking for a restart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using BrivaTor.Database;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 关于/注册界面
    /// </summary>
    internal class fmAboutBox : fmBaseForm
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.PictureBox picBoxLogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtKeyCD;
        private System.Windows.Forms.TextBox txtRegKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.ComboBox cmbDistrictName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.ComboBox cmbArea;
        /// <summary>
        /// Set by IsBackupRestore when the user agrees to start the restore tool, and read in
        /// fmAboutBox_Shown, which then closes the dialog at once.
        /// </summary>
        private bool osShutDown;

        /// <summary>ViewType=""REG"" 是直接弹出注册码对话框</summary>
        private string ViewType = string.Empty;
        /// <summary>
        /// Key loaded from the stored owner row in fmAboutBox_Load. It is sent as the last field to
        /// FirstRegist and replaced by the new key once that call returns.
        /// </summary>
        private string OldKeyID = string.Empty;

        /// <summary>构造函数</summary>
        public fmAboutBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 指定显示类型的构造函数
        /// </summary>
        /// <param name="type">显示类型</param>
        public fmAboutBox(string type)
        {
            InitializeComponent();
            // Only "REG" and the empty string are tested later. "REG" lets some upload errors pass
            // silently, and empty makes a successful registration also set fmMainForm.osShutDown.
            ViewType = type;
        }

        /// <summary>
        /// Releases the container when disposing, then lets the base form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk is both the Cancel result and the form's CancelButton, so Esc acts like a click on
        /// it. The three combos are DropDownList, so their Text can only be one of their items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmAboutBox));
            this.btnOk = new System.Windows.Forms.Button();
            this.picBoxLogin = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKeyCD = new System.Windows.Forms.TextBox();
            this.txtRegKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnReg = new System.Windows.Forms.Button();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.cmbDistrictName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picBoxLogin
            // 
            this.picBoxLogin.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.picBoxLogin.ErrorImage = null;
            resources.ApplyResources(this.picBoxLogin, "picBoxLogin");
            this.picBoxLogin.InitialImage = null;
            this.picBoxLogin.Name = "picBoxLogin";
            this.picBoxLogin.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtKeyCD
            // 
            resources.ApplyResources(this.txtKeyCD, "txtKeyCD");
            this.txtKeyCD.Name = "txtKeyCD";
            this.txtKeyCD.ReadOnly = true;
            // 
            // txtRegKey
            // 
            resources.ApplyResources(this.txtRegKey, "txtRegKey");
            this.txtRegKey.Name = "txtRegKey";
            this.txtRegKey.TextChanged += new System.EventHandler(this.txtRegKey_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnReg
            // 
            resources.ApplyResources(this.btnReg, "btnReg");
            this.btnReg.ForeColor = System.Drawing.Color.Red;
            this.btnReg.Name = "btnReg";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            this.txtUserName.Enter += new System.EventHandler(this.txtUserName_Enter);
            // 
            // cmbDistrictName
            // 
            this.cmbDistrictName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDistrictName.ForeColor = System.Drawing.Color.Black;
            this.cmbDistrictName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDistrictName, "cmbDistrictName");
            this.cmbDistrictName.Name = "cmbDistrictName";
            this.cmbDistrictName.SelectedIndexChanged += new System.EventHandler(this.cmbDistrictName_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // cmbCity
            // 
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.ForeColor = System.Drawing.Color.Black;
            this.cmbCity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCity, "cmbCity");
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.SelectedIndexChanged += new System.EventHandler(this.cmbCity_SelectedIndexChanged);
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.ForeColor = System.Drawing.Color.Black;
            this.cmbArea.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArea, "cmbArea");
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // fmAboutBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.Controls.Add(this.cmbDistrictName);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.cmbCity);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRegKey);
            this.Controls.Add(this.txtKeyCD);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.picBoxLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmAboutBox";
            this.Load += new System.EventHandler(this.fmAboutBox_Load);
            this.Shown += new System.EventHandler(this.fmAboutBox_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>加载背景图片</summary>
        private void PaintImage()
        {
            // The banner is painted into a bitmap the size of picBoxLogin's client area. It uses
            // pictureBox1's image, scaled to that size, as the canvas, so it relies on that image
            // having been loaded from the resources.
            RectangleF rect = picBoxLogin.ClientRectangle;

            Image image = new Bitmap(pictureBox1.Image, (int)rect.Width, (int)rect.Height);
            Graphics g = Graphics.FromImage(image);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            Brush brush = new SolidBrush(Color.FromArgb(47, 67, 115));
            // The whole area is first filled with the dark frame colour. The gradient drawn next
            // is inset, so a 2-pixel frame of this colour stays visible.
            g.FillRectangle(brush, rect);
            brush.Dispose();

            // Shrinks the rectangle by 2 pixels on each side: a 400x80 box gives a gradient
            // rectangle at (2,2) of 396x76.
            rect.Offset(2, 2);
            rect.Height = rect.Height - 4;
            rect.Width = rect.Width - 4;
            Color color1 = Color.FromArgb(255, 255, 255);
            Color color2 = Color.FromArgb(163, 184, 226);
            try
            {
                brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(brush, rect);
            }
            finally
            {
                brush.Dispose();
            }

            //画图形(大标题)
            Font font = new Font("隶书", 28, FontStyle.Bold);
            // The title starts 10 pixels from the left and is centred vertically in the inset
            // height, plus 2 for the inset offset.
            SizeF sizetem = g.MeasureString(FLProductName, font);
            System.Drawing.PointF pointf = new PointF(10, (rect.Height - sizetem.Height) / 2 + 2);

            g.DrawString(FLProductName, font, System.Drawing.Brushes.White, pointf);
            // The green copy is drawn one pixel up and left of the white one, which leaves the
            // white showing as a highlight along the lower right edges.
            pointf.X -= 1; pointf.Y -= 1;
            g.DrawString(FLProductName, font, System.Drawing.Brushes.Green, pointf);

            //画图形(小标题)
            string NameEn = " 版权所有(C) 2008 - 2009 Example Co. ";
            font.Dispose(); font = new Font("宋体", 9, FontStyle.Bold | FontStyle.Italic);
            sizetem = g.MeasureString(FLProductName, font);
            pointf.X = 15;
            pointf.Y = rect.Height - sizetem.Height;
            g.DrawString("" + NameEn, font, System.Drawing.Brushes.Black, pointf);

            // The bitmap is handed to picBoxLogin, so only the Graphics and the font are disposed
            // here.
            picBoxLogin.Image = image;

            g.Dispose(); font.Dispose();
        }

        /// <summary>获取注册表项的值</summary>
        public static string GetRegistValue1(string key)
        {
            // A missing subkey, a missing value or any exception yields an empty string. The cast
            // gives null for a missing value, and prefixing "" turns that into empty; a non-string
            // value throws on the cast and lands in the catch.
            try
            {
                RegistryKey hkml = Registry.LocalMachine;
                // Opened read-only, since the second argument is false.
                RegistryKey software = hkml.OpenSubKey("Software\\MicrosoftWin32", false);
                if (software == null) return string.Empty;
                return "" + (string)software.GetValue(key);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>填充城市</summary>
        private void InitCity()
        {
            string Sql = "SELECT";
            Sql += "        CityName";
            Sql += "   FROM 城市";
            Sql += "  WHERE FlagDeleted = 0";
            Sql += "  order by CityNo";

            cmbCity.Items.AddRange(da.GetComboData(Sql, 1));

            // The blank first entry is selected straight away, which leaves the city unset, so
            // btnReg_Click refuses to register until one is chosen. Selecting it also fires
            // cmbCity_SelectedIndexChanged for an empty city.
            cmbCity.Items.Insert(0, "");
            cmbCity.SelectedIndex = 0;
        }

        /// <summary>获取字符串每个字符的汉语拼音首字母</summary>
        private string GetSpell(string lp)
        {
            // Builds one letter per character. Every occurrence of the selected city name is first
            // removed, digits map through the fixed table below, and other characters are looked
            // up in 拼音字典 for their PYFirst value. With city "北京" and input "北京5路", the text
            // becomes "5路", '5' gives "w", and '路' adds its dictionary entry.
            if (lp == string.Empty)
                return string.Empty;

            if (cmbCity.Text != string.Empty)
                lp = lp.Replace(cmbCity.Text, "");

            string _Result = string.Empty;

            // The input may have been only the city name, which leaves nothing to convert.
            if (lp == string.Empty)
                return _Result;

            string Sql = string.Empty;
            for (int i = 0; i < lp.Length; i++)
            {
                string _char = lp.Substring(i, 1);
                if (IsNumber(_char))
                {
                    // Each digit becomes one lowercase letter, so "12" yields "ye".
                    if (_char == "1") { _char = "y"; }
                    if (_char == "2") { _char = "e"; }
                    if (_char == "3") { _char = "s"; }
                    if (_char == "4") { _char = "s"; }
                    if (_char == "5") { _char = "w"; }
                    if (_char == "6") { _char = "l"; }
                    if (_char == "7") { _char = "q"; }
                    if (_char == "8") { _char = "b"; }
                    if (_char == "9") { _char = "j"; }
                    if (_char == "0") { _char = "l"; }

                    _Result += _char;
                }
                else
                {
                    Sql = "SELECT";
                    Sql += "        PYFirst";
                    Sql += "   FROM 拼音字典";
                    // Single quotes are doubled so the character stays inside the SQL string
                    // literal.
                    Sql += "  WHERE Word = '" + _char.Replace("'", "''") + "'";

                    System.Data.DataTable Dr = da.GetData(Sql);
                    // Only the first matching row is used. With no match the character itself is
                    // kept, because a one-character substring always has exactly one char.
                    if (Dr.Rows.Count > 0)
                    {
                        _Result += Dr.Rows[0][0].ToString();
                    }
                    else if (_char.ToCharArray().Length == 1)
                    {
                        _Result += _char;
                    }
                }
            }

            return _Result;
        }

        private void fmAboutBox_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception in this block skips the remaining steps. btnOk and the cursor are
                // still restored after the catch.
                Cursor = Cursors.WaitCursor;

                //显示地区信息
                InitCity();

                this.Text = FLProductName;
                this.PaintImage();

                // This machine code is what btnReg_Click compares against the decoded key.
                txtKeyCD.Text = CpuID;

                System.Data.DataTable Dr = da.GetData("select * from 业主挂牌用户");
                // Only exactly one stored row is treated as registration data. Zero rows, or more
                // than one, lead to the restore prompt instead.
                if (Dr.Rows.Count == 1)
                {
                    this.txtUserName.Text = Dr.Rows[0]["UserName"].ToString();
                    // Order matters. Setting the city selects that item, and
                    // cmbCity_SelectedIndexChanged reloads the districts; setting the district
                    // then reloads the areas. Each level must therefore be set after its parent.
                    this.cmbCity.Text = Dr.Rows[0]["CityName"].ToString();

                    this.txtRegKey.Text = Dr.Rows[0]["UserID"].ToString();
                    // Kept so that a later registration can send the previous key along with the
                    // new one.
                    this.OldKeyID = txtRegKey.Text;

                    this.cmbDistrictName.Text = Dr.Rows[0]["DistrictName"].ToString();
                    this.cmbArea.Text = Dr.Rows[0]["AreaName"].ToString();
                }
                else
                {
                    IsBackupRestore();
                }
            }
            catch (Exception)
            {
            }

            btnOk.Enabled = true;

            Cursor = Cursors.Default;
        }

        /// <summary>如果有数据库备份，提示用户恢复。</summary>
        private void IsBackupRestore()
        {
            // Looks for the backup folder on drive D first, then on C. Backslashes are swapped for
            // the platform's directory separator before the existence checks.
            string BakPath = "D:\\房联个人出租管理系统数据库备份".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            if (!System.IO.Directory.Exists(BakPath))
            {
                BakPath = "C:\\房联个人出租管理系统数据库备份".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }

            if (System.IO.Directory.Exists(BakPath))
            {
                // Only .bak files count, and the prompt appears only when at least one exists.
                string[] Files = System.IO.Directory.GetFiles(BakPath, "*.bak");
                if (Files.Length > 0)
                {
                    if (System.Windows.Forms.MessageBox.Show("这台电脑有房联数据库备份,是否执行恢复数据库？。", "数据库恢复",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The restore tool is started from the application folder. The flag set
                        // next makes fmAboutBox_Shown close this dialog.
                        System.Diagnostics.Process.Start(Application.StartupPath + @"\DBRestore.exe");
                        osShutDown = true;
                    }
                }
            }
        }

        /// <summary>确定</summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Hiding first and pumping pending messages takes the window off screen before Close
            // runs.
            Hide(); Application.DoEvents();
            Close();
        }

        /// <summary>以新的注册码注册，同“注册”按钮（试用期满时由个人信息窗体调用）</summary>
        public void Regist(string regKey)
        {
            // Runs the load steps again to restore stored data, then puts the given key in place.
            // It then calls the Register button's handler, so all its checks and messages apply.
            fmAboutBox_Load(this, EventArgs.Empty);
            txtRegKey.Text = regKey;
            btnReg_Click(btnReg, EventArgs.Empty);
        }

        /// <summary>注册</summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            try
            {
                // Each required field is checked in turn. The first empty one gets a message and
                // focus, and the attempt ends there.
                if (txtUserName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入用户姓名!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtUserName.Focus(); return;
                }

                if (cmbCity.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("所在城市不能为空!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbCity.Focus(); return;
                }

                if (cmbDistrictName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("所在城区不能为空!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbDistrictName.Focus(); return;
                }

                if (cmbArea.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("所在片区不能为空!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbArea.Focus(); return;
                }

                if (txtRegKey.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入注册码!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRegKey.Focus(); return;
                }

                Cursor = Cursors.WaitCursor;
                DataAccess DA = new DataAccess();

                //截取注册码
                string SourceStr = Decode2(txtRegKey.Text.Trim());
                // _Code becomes the part compared with the machine code: the whole decoded text
                // for an ordinary key, or its first 19 characters for a trial key.
                string _Code = SourceStr; string Code = SourceStr;

                // A trial key decodes to the machine code, a dash and a date written as
                // "0yy-0MM-0dd" by fmAboutBox_Shown. Eight dash-separated parts is what that
                // layout gives for a 19-character machine code with four dashes.
                if ((Code.Split('-').Length == 8))
                {
                    _Code = SourceStr.Substring(0, 19);
                    // Index 19 is the separating dash, so the date text starts at 20.
                    SourceStr = SourceStr.Substring(20);
                    // From "0yy-0MM-0dd", the two-character substrings at offsets 1, 5 and 9 pick
                    // out yy, MM and dd, giving "yy-MM-dd" for Convert.ToDateTime.
                    SourceStr = SourceStr.Substring(1, 2) + "-" + SourceStr.Substring(5, 2) + "-" + SourceStr.Substring(9, 2);

                    // Today's date comes from DA.GetSystemDate rather than DateTime.Now.
                    DateTime _Date = DA.GetSystemDate();
                    // Only the folder's existence is tested; its contents are never read.
                    string FilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FLGRSOFT";

                    // 如果系统当前日期大于注册码中的日期，或已有试用登记，则试用过期
                    if ((_Date > Convert.ToDateTime(SourceStr))
                       || (Program.GetRegistValue1("REGKEY") == "1")
                       || System.IO.Directory.Exists(FilePath)
                        )
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("该注册码已无效(试用期已过)，请重新获取正式版的注册码!",
                                        "注册", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // SourceStr is cleared on both branches, so the check below comes down to
                    // comparing _Code with the machine code.
                    SourceStr = string.Empty;
                }
                else
                {
                    SourceStr = string.Empty;
                }

                //注册码中的机器码与本机机器码一致

                if ((_Code == txtKeyCD.Text.Trim())
                       && (SourceStr == string.Empty))
                {
                    string Sql = string.Empty;

                    // With no owner row a new one is inserted. Otherwise the existing rows are
                    // overwritten with the new values, which fmAboutBox_Load later restores.
                    if (DA.GetData("select * from 业主挂牌用户").Rows.Count == 0)
                    {
                        Sql = " INSERT INTO 业主挂牌用户 (";
                        Sql += "      UserID ,";
                        Sql += "      CityName ,";
                        Sql += "      DistrictName ,";
                        Sql += "      AreaName ,";
                        Sql += "      UserName ,";
                        Sql += "      ModDate ,";
                        Sql += "      FlagDeleted";
                        Sql += " ) VALUES (";
                        Sql += "      '" + txtRegKey.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "       '" + cmbCity.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "       '" + cmbDistrictName.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "       '" + cmbArea.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "      '" + txtUserName.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "      now() ,";
                        Sql += "      0";
                        Sql += " )";

                        DA.ExecuteSQL(Sql);
                    }
                    else
                    {
                        Sql = " UPDATE 业主挂牌用户 SET";
                        Sql += "      UserID = '" + txtRegKey.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "      CityName = '" + cmbCity.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "      DistrictName = '" + cmbDistrictName.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "      AreaName = '" + cmbArea.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "      UserName = '" + txtUserName.Text.Trim().Replace("'", "''") + "' ,";
                        Sql += "      ModDate = now() ,";
                        Sql += "      FlagDeleted = 0";

                        DA.ExecuteSQL(Sql);
                    }

                    // The key is also stored under the name REGKEY through SetRegistValue.
                    SetRegistValue("REGKEY", txtRegKey.Text.Trim());

                    try
                    {
                        // Sql here holds a tab-separated record: the table name, key, user name,
                        // city, district, area and the previous key from OldKeyID.
                        Sql = "业主挂牌用户\t";
                        Sql += "      " + txtRegKey.Text + "\t";
                        Sql += "      " + txtUserName.Text.Trim() + "\t";
                        Sql += "      " + cmbCity.Text + "\t";
                        Sql += "      " + cmbDistrictName.Text.Trim() + "\t";
                        Sql += "      " + cmbArea.Text.Trim() + "\t";
                        Sql += "      " + OldKeyID.Trim() + "";

                        // NetDataAccess is created with the new key and FirstRegist receives the
                        // record. OldKeyID advances only if that call returns.
                        BrivaTor.Database.NetDataAccess DA1 = new NetDataAccess(txtRegKey.Text.Trim());
                        DA1.FirstRegist(Sql);
                        OldKeyID = txtRegKey.Text;

                    }
                    catch (Exception ex)
                    {
                        // Errors whose message contains one of these three codes are rethrown
                        // unless ViewType is "REG", and they reach the outer catch with no success
                        // message. By then the local row and the stored key are already written.
                        // Any other error is ignored, and registration still reports success.
                        if (ex.Message.IndexOf("(-3)") > -1
                            || ex.Message.IndexOf("(-4)") > -1
                            || ex.Message.IndexOf("(-5)") > -1)
                        {
                            if (this.ViewType != "REG")
                                throw ex;
                        }
                    }
                    Cursor = Cursors.Default;

                    // With ViewType empty, the main form is also flagged to shut down after the
                    // dialog closes. For other view types the dialog only closes.
                    if (ViewType == string.Empty)
                    {
                        MessageBox.Show("注册成功,请重新运行房联个人出租管理系统!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        fmMainForm.osShutDown = true;
                        // 在对话框的模态循环里 Application.Exit 结束不了程序的消息循环（Mono）：关闭对话框，由打开它的主窗体退出
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("注册成功,请重新运行房联个人出租管理系统!", "注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                }
                else
                {
                    // Reached when the decoded key does not match the machine code shown in
                    // txtKeyCD.
                    Cursor = Cursors.Default;
                    MessageBox.Show("无效的注册码，请重新输入注册码", "注册", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtRegKey.Focus();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Failures from decoding, substring offsets, date parsing or database access all
                // end here, for example a trial date that Convert.ToDateTime cannot parse.
                ShowErrorMsg(ex);
            }
        }

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the inputs re-enables btnReg, and the combo and key handlers follow the
            // same pattern.
            this.btnReg.Enabled = true;
            ChangeControlIme(sender);
        }

        private void fmAboutBox_Shown(object sender, EventArgs e)
        {
            // Set by IsBackupRestore once the restore tool has started. The program exits so the
            // tool can work on the database: the dialog closes, and fmMainForm_Load, whose
            // CheckLicense opened it, then exits (Application.Exit inside this modal loop would
            // dispose the main form while it is still loading).
            if (osShutDown)
            {
                fmMainForm.osShutDown = true;
                this.Hide(); this.Close(); return;
            }

            // Flag marks a key that is present but decodes to an empty string.
            bool Flag = (txtRegKey.Text != string.Empty && Decode2(txtRegKey.Text) == string.Empty)
                        ? true : false;

            this.txtUserName.Focus();

            if (txtRegKey.Text.Trim() == string.Empty || Flag)
            {
                // The format "0yy-0MM-0dd" puts a literal 0 before each two-digit field, which is
                // why btnReg_Click reads the date from offsets 1, 5 and 9.
                txtRegKey.Text = Encode2(txtKeyCD.Text + "-" + DateTime.Now.Date.AddDays(40).ToString("0yy-0MM-0dd"));

                // An undecodable key is replaced and registration runs at once. An empty key is
                // only filled in and waits for the user.
                if (Flag) btnReg.PerformClick();
            }
        }

        /// <summary>“姓名”文本框住进时修改输入法</summary>
        private void txtUserName_Enter(object sender, EventArgs e)
        {
            // Applies the same input-method switch as each text change, so it takes effect as soon
            // as the field gets focus.
            ChangeControlIme(sender);
        }

        private void cmbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnReg.Enabled = true;
            // Reloads the districts for the chosen city. Selecting the first district fires
            // cmbDistrictName_SelectedIndexChanged, which in turn reloads the areas.
            cmbDistrictName.Items.Clear();

            string Sql = "SELECT";
            Sql += "        DistrictName";
            Sql += "   FROM 城区";
            // rtrim lets a stored CityName with trailing spaces still match the trimmed combo
            // text.
            Sql += " WHERE rtrim(CityName)='" + cmbCity.Text.Trim().Replace("'", "''") + "' AND FlagDeleted = 0";
            Sql += "         order by DistrictNo ASC";

            cmbDistrictName.Items.AddRange(da.GetComboData(Sql, 1));
            if (cmbDistrictName.Items.Count > 0) cmbDistrictName.SelectedIndex = 0;

        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            this.btnReg.Enabled = true;
        }

        private void cmbDistrictName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnReg.Enabled = true;
            try
            {
                //获取片区
                if (cmbDistrictName.Text.Trim() != string.Empty)
                {
                    string Sql = "SELECT";
                    Sql += "        AreaName";
                    Sql += "   FROM 区域表";
                    Sql += "  WHERE CityName = '" + cmbCity.Text.Replace("'", "''") + "'";
                    // The district text goes through GetCmbName before it is used in the query,
                    // while the city text is used untrimmed.
                    Sql += "  AND DistrictName = '" + GetCmbName(cmbDistrictName.Text.Trim()).Replace("'", "''") + "'";
                    Sql += "  ORDER BY AreaNo ASC";

                    cmbArea.Items.Clear();
                    cmbArea.Items.AddRange(da.GetComboData(Sql, 1));
                    if (cmbArea.Items.Count > 0) cmbArea.SelectedIndex = 0;

                    Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex);
            }
        }

        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnReg.Enabled = true;
        }

        private void txtRegKey_TextChanged(object sender, EventArgs e)
        {
            this.btnReg.Enabled = true;
        }
    }
}
