namespace BrivaTor.Forms
{
    partial class fmHZFangYuanShareData
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmHZFangYuanShareData));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabProperty = new System.Windows.Forms.TabPage();
            this.dtCheckOutDate = new System.Windows.Forms.TextBox();
            this.cmbType = new System.Windows.Forms.TextBox();
            this.cmbPropertyOccupy = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtOccupyRemark = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.gbDJ = new System.Windows.Forms.GroupBox();
            this.cmbdgvRoomFurniture = new System.Windows.Forms.TextBox();
            this.cmbdgvRoomAppliances = new System.Windows.Forms.TextBox();
            this.cmbRoomFloor = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbPropertyBuy = new System.Windows.Forms.TextBox();
            this.cmbRoomDirection = new System.Windows.Forms.TextBox();
            this.cmbRoomName = new System.Windows.Forms.TextBox();
            this.cmbMoney = new System.Windows.Forms.TextBox();
            this.chkBalcony = new System.Windows.Forms.CheckBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRoomSquare = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRentPrice = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.chkDuWeiFlag = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.gbFY = new System.Windows.Forms.GroupBox();
            this.cmbCountW = new System.Windows.Forms.TextBox();
            this.cmbCountY = new System.Windows.Forms.TextBox();
            this.cmbCountT = new System.Windows.Forms.TextBox();
            this.cmbCountF = new System.Windows.Forms.TextBox();
            this.cmbPropertyType = new System.Windows.Forms.TextBox();
            this.cmbDistrictName = new System.Windows.Forms.TextBox();
            this.cmbArea = new System.Windows.Forms.TextBox();
            this.chkRoomNoVisible = new System.Windows.Forms.CheckBox();
            this.txtCompleteYear = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtFloor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRoomNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtFloorAll = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtEstateName = new System.Windows.Forms.TextBox();
            this.dgvEstateName = new System.Windows.Forms.DataGridView();
            this.ListEstateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompleteYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstateID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tabImages1 = new System.Windows.Forms.TabPage();
            this.btnMaxImage0 = new System.Windows.Forms.Button();
            this.chkSelAll1 = new System.Windows.Forms.CheckBox();
            this.btnImageSaveAs = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cmbTitle5 = new System.Windows.Forms.ComboBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mAddImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mShowImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mClearImage = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbTitle6 = new System.Windows.Forms.ComboBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.cmbTitle4 = new System.Windows.Forms.ComboBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.cmbTitle2 = new System.Windows.Forms.ComboBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cmbTitle3 = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cmbTitle1 = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.ttTip = new System.Windows.Forms.ToolTip(this.components);
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.看大图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.图片另存为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabProperty.SuspendLayout();
            this.gbDJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.gbFY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstateName)).BeginInit();
            this.tabImages1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabProperty);
            this.tabControl1.Controls.Add(this.tabImages1);
            this.tabControl1.ImageList = this.imageList;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabProperty
            // 
            this.tabProperty.Controls.Add(this.dtCheckOutDate);
            this.tabProperty.Controls.Add(this.cmbType);
            this.tabProperty.Controls.Add(this.cmbPropertyOccupy);
            this.tabProperty.Controls.Add(this.label44);
            this.tabProperty.Controls.Add(this.label9);
            this.tabProperty.Controls.Add(this.txtOccupyRemark);
            this.tabProperty.Controls.Add(this.label25);
            this.tabProperty.Controls.Add(this.label10);
            this.tabProperty.Controls.Add(this.gbDJ);
            this.tabProperty.Controls.Add(this.gbFY);
            this.tabProperty.Controls.Add(this.dgvEstateName);
            this.tabProperty.Controls.Add(this.txtRemark);
            this.tabProperty.Controls.Add(this.label19);
            resources.ApplyResources(this.tabProperty, "tabProperty");
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.UseVisualStyleBackColor = true;
            // 
            // dtCheckOutDate
            // 
            resources.ApplyResources(this.dtCheckOutDate, "dtCheckOutDate");
            this.dtCheckOutDate.ForeColor = System.Drawing.Color.Red;
            this.dtCheckOutDate.Name = "dtCheckOutDate";
            this.dtCheckOutDate.ReadOnly = true;
            // 
            // cmbType
            // 
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.ForeColor = System.Drawing.Color.Red;
            this.cmbType.Name = "cmbType";
            this.cmbType.ReadOnly = true;
            // 
            // cmbPropertyOccupy
            // 
            resources.ApplyResources(this.cmbPropertyOccupy, "cmbPropertyOccupy");
            this.cmbPropertyOccupy.ForeColor = System.Drawing.Color.Red;
            this.cmbPropertyOccupy.Name = "cmbPropertyOccupy";
            this.cmbPropertyOccupy.ReadOnly = true;
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtOccupyRemark
            // 
            this.txtOccupyRemark.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.txtOccupyRemark, "txtOccupyRemark");
            this.txtOccupyRemark.Name = "txtOccupyRemark";
            this.txtOccupyRemark.TextChanged += new System.EventHandler(this.txtOccupyRemark_TextChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // gbDJ
            // 
            this.gbDJ.Controls.Add(this.cmbdgvRoomFurniture);
            this.gbDJ.Controls.Add(this.cmbdgvRoomAppliances);
            this.gbDJ.Controls.Add(this.cmbRoomFloor);
            this.gbDJ.Controls.Add(this.groupBox2);
            this.gbDJ.Controls.Add(this.cmbPropertyBuy);
            this.gbDJ.Controls.Add(this.cmbRoomDirection);
            this.gbDJ.Controls.Add(this.cmbRoomName);
            this.gbDJ.Controls.Add(this.cmbMoney);
            this.gbDJ.Controls.Add(this.chkBalcony);
            this.gbDJ.Controls.Add(this.picImage);
            this.gbDJ.Controls.Add(this.label13);
            this.gbDJ.Controls.Add(this.label12);
            this.gbDJ.Controls.Add(this.label11);
            this.gbDJ.Controls.Add(this.label8);
            this.gbDJ.Controls.Add(this.txtRoomSquare);
            this.gbDJ.Controls.Add(this.label3);
            this.gbDJ.Controls.Add(this.txtRentPrice);
            this.gbDJ.Controls.Add(this.label39);
            this.gbDJ.Controls.Add(this.label41);
            this.gbDJ.Controls.Add(this.chkDuWeiFlag);
            this.gbDJ.Controls.Add(this.label40);
            this.gbDJ.Controls.Add(this.label16);
            resources.ApplyResources(this.gbDJ, "gbDJ");
            this.gbDJ.Name = "gbDJ";
            this.gbDJ.TabStop = false;
            // 
            // cmbdgvRoomFurniture
            // 
            resources.ApplyResources(this.cmbdgvRoomFurniture, "cmbdgvRoomFurniture");
            this.cmbdgvRoomFurniture.Name = "cmbdgvRoomFurniture";
            this.cmbdgvRoomFurniture.ReadOnly = true;
            // 
            // cmbdgvRoomAppliances
            // 
            resources.ApplyResources(this.cmbdgvRoomAppliances, "cmbdgvRoomAppliances");
            this.cmbdgvRoomAppliances.Name = "cmbdgvRoomAppliances";
            this.cmbdgvRoomAppliances.ReadOnly = true;
            // 
            // cmbRoomFloor
            // 
            resources.ApplyResources(this.cmbRoomFloor, "cmbRoomFloor");
            this.cmbRoomFloor.Name = "cmbRoomFloor";
            this.cmbRoomFloor.ReadOnly = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbPropertyBuy
            // 
            resources.ApplyResources(this.cmbPropertyBuy, "cmbPropertyBuy");
            this.cmbPropertyBuy.Name = "cmbPropertyBuy";
            this.cmbPropertyBuy.ReadOnly = true;
            // 
            // cmbRoomDirection
            // 
            resources.ApplyResources(this.cmbRoomDirection, "cmbRoomDirection");
            this.cmbRoomDirection.Name = "cmbRoomDirection";
            this.cmbRoomDirection.ReadOnly = true;
            // 
            // cmbRoomName
            // 
            resources.ApplyResources(this.cmbRoomName, "cmbRoomName");
            this.cmbRoomName.Name = "cmbRoomName";
            this.cmbRoomName.ReadOnly = true;
            // 
            // cmbMoney
            // 
            resources.ApplyResources(this.cmbMoney, "cmbMoney");
            this.cmbMoney.Name = "cmbMoney";
            this.cmbMoney.ReadOnly = true;
            // 
            // chkBalcony
            // 
            resources.ApplyResources(this.chkBalcony, "chkBalcony");
            this.chkBalcony.Name = "chkBalcony";
            this.chkBalcony.UseVisualStyleBackColor = true;
            this.chkBalcony.CheckedChanged += new System.EventHandler(this.chkBalcony_CheckedChanged);
            // 
            // picImage
            // 
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Image = global::BrivaTor.Properties.Resources.icon_more;
            resources.ApplyResources(this.picImage, "picImage");
            this.picImage.Name = "picImage";
            this.picImage.TabStop = false;
            this.ttTip.SetToolTip(this.picImage, resources.GetString("picImage.ToolTip"));
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtRoomSquare
            // 
            resources.ApplyResources(this.txtRoomSquare, "txtRoomSquare");
            this.txtRoomSquare.Name = "txtRoomSquare";
            this.txtRoomSquare.ReadOnly = true;
            this.txtRoomSquare.TextChanged += new System.EventHandler(this.txtRoomSquare_TextChanged);
            this.txtRoomSquare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRoomSquare_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtRentPrice
            // 
            resources.ApplyResources(this.txtRentPrice, "txtRentPrice");
            this.txtRentPrice.Name = "txtRentPrice";
            this.txtRentPrice.ReadOnly = true;
            this.txtRentPrice.TextChanged += new System.EventHandler(this.txtRentPrice_TextChanged);
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // chkDuWeiFlag
            // 
            resources.ApplyResources(this.chkDuWeiFlag, "chkDuWeiFlag");
            this.chkDuWeiFlag.Name = "chkDuWeiFlag";
            this.chkDuWeiFlag.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // gbFY
            // 
            this.gbFY.Controls.Add(this.cmbCountW);
            this.gbFY.Controls.Add(this.cmbCountY);
            this.gbFY.Controls.Add(this.cmbCountT);
            this.gbFY.Controls.Add(this.cmbCountF);
            this.gbFY.Controls.Add(this.cmbPropertyType);
            this.gbFY.Controls.Add(this.cmbDistrictName);
            this.gbFY.Controls.Add(this.cmbArea);
            this.gbFY.Controls.Add(this.chkRoomNoVisible);
            this.gbFY.Controls.Add(this.txtCompleteYear);
            this.gbFY.Controls.Add(this.label5);
            this.gbFY.Controls.Add(this.labelNumber);
            this.gbFY.Controls.Add(this.label7);
            this.gbFY.Controls.Add(this.txtAddress);
            this.gbFY.Controls.Add(this.txtFloor);
            this.gbFY.Controls.Add(this.label1);
            this.gbFY.Controls.Add(this.label2);
            this.gbFY.Controls.Add(this.txtRoomNo);
            this.gbFY.Controls.Add(this.label4);
            this.gbFY.Controls.Add(this.label17);
            this.gbFY.Controls.Add(this.txtFloorAll);
            this.gbFY.Controls.Add(this.label6);
            this.gbFY.Controls.Add(this.label20);
            this.gbFY.Controls.Add(this.label22);
            this.gbFY.Controls.Add(this.label18);
            this.gbFY.Controls.Add(this.label21);
            this.gbFY.Controls.Add(this.label34);
            this.gbFY.Controls.Add(this.label37);
            this.gbFY.Controls.Add(this.label33);
            this.gbFY.Controls.Add(this.txtEstateName);
            resources.ApplyResources(this.gbFY, "gbFY");
            this.gbFY.Name = "gbFY";
            this.gbFY.TabStop = false;
            // 
            // cmbCountW
            // 
            this.cmbCountW.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.cmbCountW, "cmbCountW");
            this.cmbCountW.Name = "cmbCountW";
            this.cmbCountW.ReadOnly = true;
            // 
            // cmbCountY
            // 
            this.cmbCountY.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.cmbCountY, "cmbCountY");
            this.cmbCountY.Name = "cmbCountY";
            this.cmbCountY.ReadOnly = true;
            // 
            // cmbCountT
            // 
            this.cmbCountT.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.cmbCountT, "cmbCountT");
            this.cmbCountT.Name = "cmbCountT";
            this.cmbCountT.ReadOnly = true;
            // 
            // cmbCountF
            // 
            this.cmbCountF.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.cmbCountF, "cmbCountF");
            this.cmbCountF.Name = "cmbCountF";
            this.cmbCountF.ReadOnly = true;
            // 
            // cmbPropertyType
            // 
            this.cmbPropertyType.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.cmbPropertyType, "cmbPropertyType");
            this.cmbPropertyType.Name = "cmbPropertyType";
            this.cmbPropertyType.ReadOnly = true;
            // 
            // cmbDistrictName
            // 
            this.cmbDistrictName.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.cmbDistrictName, "cmbDistrictName");
            this.cmbDistrictName.Name = "cmbDistrictName";
            this.cmbDistrictName.ReadOnly = true;
            // 
            // cmbArea
            // 
            this.cmbArea.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.cmbArea, "cmbArea");
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.ReadOnly = true;
            // 
            // chkRoomNoVisible
            // 
            resources.ApplyResources(this.chkRoomNoVisible, "chkRoomNoVisible");
            this.chkRoomNoVisible.Checked = true;
            this.chkRoomNoVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRoomNoVisible.Name = "chkRoomNoVisible";
            this.chkRoomNoVisible.UseVisualStyleBackColor = true;
            this.chkRoomNoVisible.CheckedChanged += new System.EventHandler(this.chkRoomNoVisible_CheckedChanged);
            // 
            // txtCompleteYear
            // 
            this.txtCompleteYear.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.txtCompleteYear, "txtCompleteYear");
            this.txtCompleteYear.Name = "txtCompleteYear";
            this.txtCompleteYear.ReadOnly = true;
            this.txtCompleteYear.TextChanged += new System.EventHandler(this.txtCompleteYear_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label5.Name = "label5";
            // 
            // labelNumber
            // 
            resources.ApplyResources(this.labelNumber, "labelNumber");
            this.labelNumber.Name = "labelNumber";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtAddress
            // 
            this.txtAddress.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.TextChanged += new System.EventHandler(this.txtAddress_TextChanged);
            // 
            // txtFloor
            // 
            this.txtFloor.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.txtFloor, "txtFloor");
            this.txtFloor.Name = "txtFloor";
            this.txtFloor.ReadOnly = true;
            this.txtFloor.TextChanged += new System.EventHandler(this.txtFloor_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label2.Name = "label2";
            // 
            // txtRoomNo
            // 
            this.txtRoomNo.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.txtRoomNo, "txtRoomNo");
            this.txtRoomNo.Name = "txtRoomNo";
            this.txtRoomNo.ReadOnly = true;
            this.txtRoomNo.TextChanged += new System.EventHandler(this.txtRoomNo_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txtFloorAll
            // 
            this.txtFloorAll.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.txtFloorAll, "txtFloorAll");
            this.txtFloorAll.Name = "txtFloorAll";
            this.txtFloorAll.ReadOnly = true;
            this.txtFloorAll.TextChanged += new System.EventHandler(this.txtFloorAll_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txtEstateName
            // 
            this.txtEstateName.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.txtEstateName, "txtEstateName");
            this.txtEstateName.Name = "txtEstateName";
            this.txtEstateName.ReadOnly = true;
            this.txtEstateName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEstateName_KeyPress);
            // 
            // dgvEstateName
            // 
            this.dgvEstateName.AllowUserToAddRows = false;
            this.dgvEstateName.AllowUserToDeleteRows = false;
            this.dgvEstateName.AllowUserToResizeColumns = false;
            this.dgvEstateName.AllowUserToResizeRows = false;
            this.dgvEstateName.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgvEstateName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvEstateName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEstateName.ColumnHeadersVisible = false;
            this.dgvEstateName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ListEstateName,
            this.CompleteYear,
            this.PropertyUsage,
            this.PropertyType,
            this.EstateID1});
            resources.ApplyResources(this.dgvEstateName, "dgvEstateName");
            this.dgvEstateName.Name = "dgvEstateName";
            this.dgvEstateName.ReadOnly = true;
            this.dgvEstateName.RowHeadersVisible = false;
            this.dgvEstateName.RowTemplate.Height = 23;
            this.dgvEstateName.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvEstateName_CellMouseDown);
            // 
            // ListEstateName
            // 
            this.ListEstateName.DataPropertyName = "EstateName";
            resources.ApplyResources(this.ListEstateName, "ListEstateName");
            this.ListEstateName.Name = "ListEstateName";
            this.ListEstateName.ReadOnly = true;
            // 
            // CompleteYear
            // 
            this.CompleteYear.DataPropertyName = "CompleteYear";
            resources.ApplyResources(this.CompleteYear, "CompleteYear");
            this.CompleteYear.Name = "CompleteYear";
            this.CompleteYear.ReadOnly = true;
            // 
            // PropertyUsage
            // 
            this.PropertyUsage.DataPropertyName = "PropertyUsage";
            resources.ApplyResources(this.PropertyUsage, "PropertyUsage");
            this.PropertyUsage.Name = "PropertyUsage";
            this.PropertyUsage.ReadOnly = true;
            // 
            // PropertyType
            // 
            this.PropertyType.DataPropertyName = "PropertyType";
            resources.ApplyResources(this.PropertyType, "PropertyType");
            this.PropertyType.Name = "PropertyType";
            this.PropertyType.ReadOnly = true;
            // 
            // EstateID1
            // 
            this.EstateID1.DataPropertyName = "EstateID1";
            resources.ApplyResources(this.EstateID1, "EstateID1");
            this.EstateID1.Name = "EstateID1";
            this.EstateID1.ReadOnly = true;
            // 
            // txtRemark
            // 
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged_1);
            this.txtRemark.Enter += new System.EventHandler(this.txtRemark_Enter);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // tabImages1
            // 
            this.tabImages1.Controls.Add(this.btnMaxImage0);
            this.tabImages1.Controls.Add(this.chkSelAll1);
            this.tabImages1.Controls.Add(this.btnImageSaveAs);
            this.tabImages1.Controls.Add(this.btnClear);
            this.tabImages1.Controls.Add(this.btnSelect);
            this.tabImages1.Controls.Add(this.checkBox6);
            this.tabImages1.Controls.Add(this.checkBox5);
            this.tabImages1.Controls.Add(this.checkBox4);
            this.tabImages1.Controls.Add(this.checkBox3);
            this.tabImages1.Controls.Add(this.checkBox2);
            this.tabImages1.Controls.Add(this.checkBox1);
            this.tabImages1.Controls.Add(this.cmbTitle5);
            this.tabImages1.Controls.Add(this.pictureBox6);
            this.tabImages1.Controls.Add(this.cmbTitle6);
            this.tabImages1.Controls.Add(this.pictureBox5);
            this.tabImages1.Controls.Add(this.cmbTitle4);
            this.tabImages1.Controls.Add(this.pictureBox4);
            this.tabImages1.Controls.Add(this.cmbTitle2);
            this.tabImages1.Controls.Add(this.pictureBox3);
            this.tabImages1.Controls.Add(this.cmbTitle3);
            this.tabImages1.Controls.Add(this.pictureBox2);
            this.tabImages1.Controls.Add(this.cmbTitle1);
            this.tabImages1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.tabImages1, "tabImages1");
            this.tabImages1.Name = "tabImages1";
            this.tabImages1.UseVisualStyleBackColor = true;
            // 
            // btnMaxImage0
            // 
            resources.ApplyResources(this.btnMaxImage0, "btnMaxImage0");
            this.btnMaxImage0.Name = "btnMaxImage0";
            this.btnMaxImage0.UseVisualStyleBackColor = true;
            this.btnMaxImage0.Click += new System.EventHandler(this.btnMaxImage0_Click);
            // 
            // chkSelAll1
            // 
            resources.ApplyResources(this.chkSelAll1, "chkSelAll1");
            this.chkSelAll1.Name = "chkSelAll1";
            this.chkSelAll1.UseVisualStyleBackColor = true;
            this.chkSelAll1.CheckedChanged += new System.EventHandler(this.chkSelAll1_CheckedChanged);
            // 
            // btnImageSaveAs
            // 
            resources.ApplyResources(this.btnImageSaveAs, "btnImageSaveAs");
            this.btnImageSaveAs.Name = "btnImageSaveAs";
            this.btnImageSaveAs.UseVisualStyleBackColor = true;
            this.btnImageSaveAs.Click += new System.EventHandler(this.btnImageSaveAs_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cmbTitle5
            // 
            this.cmbTitle5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle5, "cmbTitle5");
            this.cmbTitle5.Name = "cmbTitle5";
            this.cmbTitle5.TextChanged += new System.EventHandler(this.cmbTitle1_TextChanged);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox6.ContextMenuStrip = this.contextMenuStrip3;
            this.pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            this.pictureBox6.DoubleClick += new System.EventHandler(this.pictureBox6_DoubleClick);
            this.pictureBox6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox6_MouseMove);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAddImage,
            this.mShowImage,
            this.toolStripSeparator1,
            this.mSaveAs,
            this.mClearImage});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            resources.ApplyResources(this.contextMenuStrip3, "contextMenuStrip3");
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // mAddImage
            // 
            this.mAddImage.Image = global::BrivaTor.Properties.Resources.TuPian;
            this.mAddImage.Name = "mAddImage";
            resources.ApplyResources(this.mAddImage, "mAddImage");
            this.mAddImage.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // mShowImage
            // 
            this.mShowImage.Image = global::BrivaTor.Properties.Resources.PrintPreviewHS;
            this.mShowImage.Name = "mShowImage";
            resources.ApplyResources(this.mShowImage, "mShowImage");
            this.mShowImage.Click += new System.EventHandler(this.btnMaxImage0_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mSaveAs
            // 
            this.mSaveAs.Image = global::BrivaTor.Properties.Resources.saveHS;
            this.mSaveAs.Name = "mSaveAs";
            resources.ApplyResources(this.mSaveAs, "mSaveAs");
            this.mSaveAs.Click += new System.EventHandler(this.mSaveAs_Click);
            // 
            // mClearImage
            // 
            this.mClearImage.Image = global::BrivaTor.Properties.Resources.Delete;
            this.mClearImage.Name = "mClearImage";
            resources.ApplyResources(this.mClearImage, "mClearImage");
            this.mClearImage.Click += new System.EventHandler(this.mClearImage_Click);
            // 
            // cmbTitle6
            // 
            this.cmbTitle6.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle6, "cmbTitle6");
            this.cmbTitle6.Name = "cmbTitle6";
            this.cmbTitle6.TextChanged += new System.EventHandler(this.cmbTitle1_TextChanged);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.ContextMenuStrip = this.contextMenuStrip3;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.pictureBox5.DoubleClick += new System.EventHandler(this.pictureBox5_DoubleClick);
            this.pictureBox5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseMove);
            // 
            // cmbTitle4
            // 
            this.cmbTitle4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle4, "cmbTitle4");
            this.cmbTitle4.Name = "cmbTitle4";
            this.cmbTitle4.TextChanged += new System.EventHandler(this.cmbTitle1_TextChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.ContextMenuStrip = this.contextMenuStrip3;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.DoubleClick += new System.EventHandler(this.pictureBox4_DoubleClick);
            this.pictureBox4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseMove);
            // 
            // cmbTitle2
            // 
            this.cmbTitle2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle2, "cmbTitle2");
            this.cmbTitle2.Name = "cmbTitle2";
            this.cmbTitle2.TextChanged += new System.EventHandler(this.cmbTitle1_TextChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.ContextMenuStrip = this.contextMenuStrip3;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.DoubleClick += new System.EventHandler(this.pictureBox3_DoubleClick);
            this.pictureBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseMove);
            // 
            // cmbTitle3
            // 
            this.cmbTitle3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle3, "cmbTitle3");
            this.cmbTitle3.Name = "cmbTitle3";
            this.cmbTitle3.TextChanged += new System.EventHandler(this.cmbTitle1_TextChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.ContextMenuStrip = this.contextMenuStrip3;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.DoubleClick += new System.EventHandler(this.pictureBox2_DoubleClick);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            // 
            // cmbTitle1
            // 
            this.cmbTitle1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle1, "cmbTitle1");
            this.cmbTitle1.Name = "cmbTitle1";
            this.cmbTitle1.TextChanged += new System.EventHandler(this.cmbTitle1_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip3;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.SystemColors.WindowText;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "TuPian.ico");
            this.imageList.Images.SetKeyName(5, "User.bmp");
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSelect,
            this.toolStripMenuItem2,
            this.mAdd,
            this.mEdit,
            this.mDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // mSelect
            // 
            this.mSelect.Image = global::BrivaTor.Properties.Resources.Options;
            this.mSelect.Name = "mSelect";
            resources.ApplyResources(this.mSelect, "mSelect");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mAdd
            // 
            this.mAdd.Image = global::BrivaTor.Properties.Resources.NewIcon;
            this.mAdd.Name = "mAdd";
            resources.ApplyResources(this.mAdd, "mAdd");
            // 
            // mEdit
            // 
            this.mEdit.Image = global::BrivaTor.Properties.Resources.EditIcon;
            this.mEdit.Name = "mEdit";
            resources.ApplyResources(this.mEdit, "mEdit");
            // 
            // mDelete
            // 
            this.mDelete.Image = global::BrivaTor.Properties.Resources.Delete;
            this.mDelete.Name = "mDelete";
            resources.ApplyResources(this.mDelete, "mDelete");
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.Multiselect = true;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.看大图ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.图片另存为ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // 看大图ToolStripMenuItem
            // 
            this.看大图ToolStripMenuItem.Image = global::BrivaTor.Properties.Resources.SendMail;
            this.看大图ToolStripMenuItem.Name = "看大图ToolStripMenuItem";
            resources.ApplyResources(this.看大图ToolStripMenuItem, "看大图ToolStripMenuItem");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // 图片另存为ToolStripMenuItem
            // 
            this.图片另存为ToolStripMenuItem.Name = "图片另存为ToolStripMenuItem";
            resources.ApplyResources(this.图片另存为ToolStripMenuItem, "图片另存为ToolStripMenuItem");
            // 
            // fmHZFangYuanShareData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "fmHZFangYuanShareData";
            this.Load += new System.EventHandler(this.fmEditData_Load);
            this.Shown += new System.EventHandler(this.fmEditData_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmEditData_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabProperty.ResumeLayout(false);
            this.tabProperty.PerformLayout();
            this.gbDJ.ResumeLayout(false);
            this.gbDJ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.gbFY.ResumeLayout(false);
            this.gbFY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstateName)).EndInit();
            this.tabImages1.ResumeLayout(false);
            this.tabImages1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabProperty;
        private System.Windows.Forms.TextBox txtRentPrice;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRoomNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtCompleteYear;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvEstateName;
        private System.Windows.Forms.TextBox txtEstateName;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ToolTip ttTip;
        private System.Windows.Forms.ErrorProvider errProvider;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mDelete;
        private System.Windows.Forms.ToolStripMenuItem mSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ListEstateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompleteYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstateID1;
        private System.Windows.Forms.ToolStripMenuItem mAdd;
        private System.Windows.Forms.ToolStripMenuItem mEdit;
        private System.Windows.Forms.CheckBox chkDuWeiFlag;
        private System.Windows.Forms.TabPage tabImages1;
        private System.Windows.Forms.Button btnMaxImage0;
        private System.Windows.Forms.CheckBox chkSelAll1;
        private System.Windows.Forms.Button btnImageSaveAs;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox cmbTitle5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.ComboBox cmbTitle6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.ComboBox cmbTitle4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ComboBox cmbTitle2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ComboBox cmbTitle3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox cmbTitle1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.GroupBox gbFY;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtRoomSquare;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox gbDJ;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkBalcony;
        private System.Windows.Forms.TextBox txtOccupyRemark;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkRoomNoVisible;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 看大图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 图片另存为ToolStripMenuItem;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem mAddImage;
        private System.Windows.Forms.ToolStripMenuItem mShowImage;
        private System.Windows.Forms.ToolStripMenuItem mSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mClearImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox txtFloor;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtFloorAll;
        private System.Windows.Forms.TextBox cmbRoomName;
        private System.Windows.Forms.TextBox cmbMoney;
        private System.Windows.Forms.TextBox cmbPropertyBuy;
        private System.Windows.Forms.TextBox cmbRoomDirection;
        private System.Windows.Forms.TextBox cmbdgvRoomFurniture;
        private System.Windows.Forms.TextBox cmbdgvRoomAppliances;
        private System.Windows.Forms.TextBox cmbRoomFloor;
        private System.Windows.Forms.TextBox cmbPropertyType;
        private System.Windows.Forms.TextBox cmbDistrictName;
        private System.Windows.Forms.TextBox cmbArea;
        private System.Windows.Forms.TextBox cmbPropertyOccupy;
        private System.Windows.Forms.TextBox cmbCountW;
        private System.Windows.Forms.TextBox cmbCountY;
        private System.Windows.Forms.TextBox cmbCountT;
        private System.Windows.Forms.TextBox cmbCountF;
        private System.Windows.Forms.TextBox dtCheckOutDate;
        private System.Windows.Forms.TextBox cmbType;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
