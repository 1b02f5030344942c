namespace BrivaTor.Forms
{
    partial class fmEstateEdit
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmEstateEdit));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.ttTip = new System.Windows.Forms.ToolTip(this.components);
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMgtPrice = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtCompleteYear = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbPropertyType = new System.Windows.Forms.ComboBox();
            this.cmbPropertyUsage = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtSpell = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEstateName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.cmbDistrictName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabProperty = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.txtEstateName2 = new System.Windows.Forms.TextBox();
            this.txtEnt = new System.Windows.Forms.TextBox();
            this.txtEstateName1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtShopping = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBus = new System.Windows.Forms.TextBox();
            this.txtHotel = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtScholl = new System.Windows.Forms.TextBox();
            this.txtBank = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHospital = new System.Windows.Forms.TextBox();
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
            this.tabImages2 = new System.Windows.Forms.TabPage();
            this.btnMaxImage1 = new System.Windows.Forms.Button();
            this.btnSelAll1 = new System.Windows.Forms.CheckBox();
            this.btnImageSaveAs1 = new System.Windows.Forms.Button();
            this.btnClear1 = new System.Windows.Forms.Button();
            this.btnSelect1 = new System.Windows.Forms.Button();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.cmbTitle11 = new System.Windows.Forms.ComboBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.cmbTitle12 = new System.Windows.Forms.ComboBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.cmbTitle10 = new System.Windows.Forms.ComboBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.cmbTitle8 = new System.Windows.Forms.ComboBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.cmbTitle9 = new System.Windows.Forms.ComboBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.cmbTitle7 = new System.Windows.Forms.ComboBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.tabDitie = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.rdo30_3 = new System.Windows.Forms.RadioButton();
            this.rdo20_3 = new System.Windows.Forms.RadioButton();
            this.rdo10_3 = new System.Windows.Forms.RadioButton();
            this.cmbLine3 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbStation3 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.rdo30_2 = new System.Windows.Forms.RadioButton();
            this.rdo20_2 = new System.Windows.Forms.RadioButton();
            this.rdo10_2 = new System.Windows.Forms.RadioButton();
            this.cmbLine2 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbStation2 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.rdo30_1 = new System.Windows.Forms.RadioButton();
            this.rdo20_1 = new System.Windows.Forms.RadioButton();
            this.rdo10_1 = new System.Windows.Forms.RadioButton();
            this.cmbLine1 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbStation1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabRemark = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabProperty.SuspendLayout();
            this.tabImages1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabImages2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.tabDitie.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabRemark.SuspendLayout();
            this.SuspendLayout();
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
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Leave += new System.EventHandler(this.txtAddress_Leave);
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            this.txtAddress.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtMgtPrice
            // 
            this.txtMgtPrice.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMgtPrice, "txtMgtPrice");
            this.txtMgtPrice.Name = "txtMgtPrice";
            this.txtMgtPrice.Leave += new System.EventHandler(this.txtMgtPrice_Leave);
            this.txtMgtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMgtPrice_KeyPress);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // txtCompleteYear
            // 
            this.txtCompleteYear.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.txtCompleteYear, "txtCompleteYear");
            this.txtCompleteYear.Name = "txtCompleteYear";
            this.txtCompleteYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCompleteYear_KeyPress);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // cmbPropertyType
            // 
            this.cmbPropertyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPropertyType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPropertyType, "cmbPropertyType");
            this.cmbPropertyType.Name = "cmbPropertyType";
            // 
            // cmbPropertyUsage
            // 
            this.cmbPropertyUsage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPropertyUsage.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPropertyUsage, "cmbPropertyUsage");
            this.cmbPropertyUsage.Name = "cmbPropertyUsage";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // txtSpell
            // 
            resources.ApplyResources(this.txtSpell, "txtSpell");
            this.txtSpell.Name = "txtSpell";
            this.txtSpell.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // txtEstateName
            // 
            this.txtEstateName.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            resources.ApplyResources(this.txtEstateName, "txtEstateName");
            this.txtEstateName.Name = "txtEstateName";
            this.txtEstateName.Leave += new System.EventHandler(this.txtEstateName_Leave);
            this.txtEstateName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEstateName_KeyPress);
            this.txtEstateName.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // cmbCity
            // 
            this.cmbCity.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.ForeColor = System.Drawing.Color.Black;
            this.cmbCity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCity, "cmbCity");
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.SelectedIndexChanged += new System.EventHandler(this.cmbCity_SelectedIndexChanged);
            // 
            // cmbArea
            // 
            this.cmbArea.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.ForeColor = System.Drawing.Color.Black;
            this.cmbArea.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArea, "cmbArea");
            this.cmbArea.Name = "cmbArea";
            // 
            // cmbDistrictName
            // 
            this.cmbDistrictName.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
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
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.Multiselect = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.SystemColors.WindowText;
            this.imageList.Images.SetKeyName(0, "Tableshcema.ico");
            this.imageList.Images.SetKeyName(1, "Property.ico");
            this.imageList.Images.SetKeyName(2, "Table1.ico");
            this.imageList.Images.SetKeyName(3, "ZhongJie.ico");
            this.imageList.Images.SetKeyName(4, "Delete.PNG");
            this.imageList.Images.SetKeyName(5, "Follow.ico");
            this.imageList.Images.SetKeyName(6, "TuPian.ico");
            this.imageList.Images.SetKeyName(7, "JieShao.ico");
            this.imageList.Images.SetKeyName(8, "ditei.gif");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabProperty);
            this.tabControl1.Controls.Add(this.tabImages1);
            this.tabControl1.Controls.Add(this.tabImages2);
            this.tabControl1.Controls.Add(this.tabDitie);
            this.tabControl1.Controls.Add(this.tabRemark);
            this.tabControl1.ImageList = this.imageList;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabProperty
            // 
            this.tabProperty.Controls.Add(this.label17);
            this.tabProperty.Controls.Add(this.txtEstateName2);
            this.tabProperty.Controls.Add(this.txtEnt);
            this.tabProperty.Controls.Add(this.txtEstateName1);
            this.tabProperty.Controls.Add(this.label14);
            this.tabProperty.Controls.Add(this.label8);
            this.tabProperty.Controls.Add(this.txtShopping);
            this.tabProperty.Controls.Add(this.label9);
            this.tabProperty.Controls.Add(this.label15);
            this.tabProperty.Controls.Add(this.txtBus);
            this.tabProperty.Controls.Add(this.txtHotel);
            this.tabProperty.Controls.Add(this.label11);
            this.tabProperty.Controls.Add(this.label12);
            this.tabProperty.Controls.Add(this.txtScholl);
            this.tabProperty.Controls.Add(this.txtBank);
            this.tabProperty.Controls.Add(this.label10);
            this.tabProperty.Controls.Add(this.label13);
            this.tabProperty.Controls.Add(this.txtHospital);
            this.tabProperty.Controls.Add(this.cmbCity);
            this.tabProperty.Controls.Add(this.label1);
            this.tabProperty.Controls.Add(this.label2);
            this.tabProperty.Controls.Add(this.cmbDistrictName);
            this.tabProperty.Controls.Add(this.cmbArea);
            this.tabProperty.Controls.Add(this.label3);
            this.tabProperty.Controls.Add(this.txtEstateName);
            this.tabProperty.Controls.Add(this.label4);
            this.tabProperty.Controls.Add(this.txtSpell);
            this.tabProperty.Controls.Add(this.label34);
            this.tabProperty.Controls.Add(this.label36);
            this.tabProperty.Controls.Add(this.cmbPropertyUsage);
            this.tabProperty.Controls.Add(this.cmbPropertyType);
            this.tabProperty.Controls.Add(this.label37);
            this.tabProperty.Controls.Add(this.txtCompleteYear);
            this.tabProperty.Controls.Add(this.txtPrice);
            this.tabProperty.Controls.Add(this.label16);
            this.tabProperty.Controls.Add(this.txtMgtPrice);
            this.tabProperty.Controls.Add(this.txtAddress);
            this.tabProperty.Controls.Add(this.label5);
            this.tabProperty.Controls.Add(this.label6);
            resources.ApplyResources(this.tabProperty, "tabProperty");
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // txtEstateName2
            // 
            resources.ApplyResources(this.txtEstateName2, "txtEstateName2");
            this.txtEstateName2.Name = "txtEstateName2";
            this.txtEstateName2.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // txtEnt
            // 
            resources.ApplyResources(this.txtEnt, "txtEnt");
            this.txtEnt.Name = "txtEnt";
            this.txtEnt.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // txtEstateName1
            // 
            resources.ApplyResources(this.txtEstateName1, "txtEstateName1");
            this.txtEstateName1.Name = "txtEstateName1";
            this.txtEstateName1.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // txtShopping
            // 
            resources.ApplyResources(this.txtShopping, "txtShopping");
            this.txtShopping.Name = "txtShopping";
            this.txtShopping.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // txtBus
            // 
            resources.ApplyResources(this.txtBus, "txtBus");
            this.txtBus.Name = "txtBus";
            this.txtBus.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // txtHotel
            // 
            resources.ApplyResources(this.txtHotel, "txtHotel");
            this.txtHotel.Name = "txtHotel";
            this.txtHotel.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // txtScholl
            // 
            resources.ApplyResources(this.txtScholl, "txtScholl");
            this.txtScholl.Name = "txtScholl";
            this.txtScholl.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // txtBank
            // 
            resources.ApplyResources(this.txtBank, "txtBank");
            this.txtBank.Name = "txtBank";
            this.txtBank.Enter += new System.EventHandler(this.txtEstateName1_Enter);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // txtHospital
            // 
            resources.ApplyResources(this.txtHospital, "txtHospital");
            this.txtHospital.Name = "txtHospital";
            this.txtHospital.Enter += new System.EventHandler(this.txtEstateName1_Enter);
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
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            this.pictureBox6.DoubleClick += new System.EventHandler(this.pictureBox6_DoubleClick);
            this.pictureBox6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox6_MouseMove);
            // 
            // cmbTitle6
            // 
            this.cmbTitle6.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle6, "cmbTitle6");
            this.cmbTitle6.Name = "cmbTitle6";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // tabImages2
            // 
            this.tabImages2.Controls.Add(this.btnMaxImage1);
            this.tabImages2.Controls.Add(this.btnSelAll1);
            this.tabImages2.Controls.Add(this.btnImageSaveAs1);
            this.tabImages2.Controls.Add(this.btnClear1);
            this.tabImages2.Controls.Add(this.btnSelect1);
            this.tabImages2.Controls.Add(this.checkBox12);
            this.tabImages2.Controls.Add(this.checkBox11);
            this.tabImages2.Controls.Add(this.checkBox10);
            this.tabImages2.Controls.Add(this.checkBox9);
            this.tabImages2.Controls.Add(this.checkBox8);
            this.tabImages2.Controls.Add(this.checkBox7);
            this.tabImages2.Controls.Add(this.cmbTitle11);
            this.tabImages2.Controls.Add(this.pictureBox12);
            this.tabImages2.Controls.Add(this.cmbTitle12);
            this.tabImages2.Controls.Add(this.pictureBox11);
            this.tabImages2.Controls.Add(this.cmbTitle10);
            this.tabImages2.Controls.Add(this.pictureBox10);
            this.tabImages2.Controls.Add(this.cmbTitle8);
            this.tabImages2.Controls.Add(this.pictureBox9);
            this.tabImages2.Controls.Add(this.cmbTitle9);
            this.tabImages2.Controls.Add(this.pictureBox8);
            this.tabImages2.Controls.Add(this.cmbTitle7);
            this.tabImages2.Controls.Add(this.pictureBox7);
            resources.ApplyResources(this.tabImages2, "tabImages2");
            this.tabImages2.Name = "tabImages2";
            this.tabImages2.UseVisualStyleBackColor = true;
            // 
            // btnMaxImage1
            // 
            resources.ApplyResources(this.btnMaxImage1, "btnMaxImage1");
            this.btnMaxImage1.Name = "btnMaxImage1";
            this.btnMaxImage1.UseVisualStyleBackColor = true;
            this.btnMaxImage1.Click += new System.EventHandler(this.btnMaxImage1_Click);
            // 
            // btnSelAll1
            // 
            resources.ApplyResources(this.btnSelAll1, "btnSelAll1");
            this.btnSelAll1.Name = "btnSelAll1";
            this.btnSelAll1.UseVisualStyleBackColor = true;
            this.btnSelAll1.CheckedChanged += new System.EventHandler(this.btnSelAll1_CheckedChanged);
            // 
            // btnImageSaveAs1
            // 
            resources.ApplyResources(this.btnImageSaveAs1, "btnImageSaveAs1");
            this.btnImageSaveAs1.Name = "btnImageSaveAs1";
            this.btnImageSaveAs1.UseVisualStyleBackColor = true;
            this.btnImageSaveAs1.Click += new System.EventHandler(this.btnImageSaveAs1_Click);
            // 
            // btnClear1
            // 
            resources.ApplyResources(this.btnClear1, "btnClear1");
            this.btnClear1.Name = "btnClear1";
            this.btnClear1.UseVisualStyleBackColor = true;
            this.btnClear1.Click += new System.EventHandler(this.btnClear1_Click);
            // 
            // btnSelect1
            // 
            resources.ApplyResources(this.btnSelect1, "btnSelect1");
            this.btnSelect1.Name = "btnSelect1";
            this.btnSelect1.UseVisualStyleBackColor = true;
            this.btnSelect1.Click += new System.EventHandler(this.btnSelect1_Click);
            // 
            // checkBox12
            // 
            resources.ApplyResources(this.checkBox12, "checkBox12");
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
            // 
            // checkBox11
            // 
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
            // 
            // checkBox9
            // 
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // checkBox8
            // 
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // cmbTitle11
            // 
            this.cmbTitle11.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle11, "cmbTitle11");
            this.cmbTitle11.Name = "cmbTitle11";
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabStop = false;
            this.pictureBox12.DoubleClick += new System.EventHandler(this.pictureBox12_DoubleClick);
            this.pictureBox12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox12_MouseMove);
            // 
            // cmbTitle12
            // 
            this.cmbTitle12.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle12, "cmbTitle12");
            this.cmbTitle12.Name = "cmbTitle12";
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            this.pictureBox11.DoubleClick += new System.EventHandler(this.pictureBox11_DoubleClick);
            this.pictureBox11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox11_MouseMove);
            // 
            // cmbTitle10
            // 
            this.cmbTitle10.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle10, "cmbTitle10");
            this.cmbTitle10.Name = "cmbTitle10";
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            this.pictureBox10.DoubleClick += new System.EventHandler(this.pictureBox10_DoubleClick);
            this.pictureBox10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox10_MouseMove);
            // 
            // cmbTitle8
            // 
            this.cmbTitle8.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle8, "cmbTitle8");
            this.cmbTitle8.Name = "cmbTitle8";
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            this.pictureBox9.DoubleClick += new System.EventHandler(this.pictureBox9_DoubleClick);
            this.pictureBox9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox9_MouseMove);
            // 
            // cmbTitle9
            // 
            this.cmbTitle9.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle9, "cmbTitle9");
            this.cmbTitle9.Name = "cmbTitle9";
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            this.pictureBox8.DoubleClick += new System.EventHandler(this.pictureBox8_DoubleClick);
            this.pictureBox8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox8_MouseMove);
            // 
            // cmbTitle7
            // 
            this.cmbTitle7.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTitle7, "cmbTitle7");
            this.cmbTitle7.Name = "cmbTitle7";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            this.pictureBox7.DoubleClick += new System.EventHandler(this.pictureBox7_DoubleClick);
            this.pictureBox7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox7_MouseMove);
            // 
            // tabDitie
            // 
            this.tabDitie.Controls.Add(this.groupBox3);
            this.tabDitie.Controls.Add(this.groupBox2);
            this.tabDitie.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabDitie, "tabDitie");
            this.tabDitie.Name = "tabDitie";
            this.tabDitie.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.rdo30_3);
            this.groupBox3.Controls.Add(this.rdo20_3);
            this.groupBox3.Controls.Add(this.rdo10_3);
            this.groupBox3.Controls.Add(this.cmbLine3);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.cmbStation3);
            this.groupBox3.Controls.Add(this.label26);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Name = "label24";
            // 
            // rdo30_3
            // 
            resources.ApplyResources(this.rdo30_3, "rdo30_3");
            this.rdo30_3.Name = "rdo30_3";
            this.rdo30_3.TabStop = true;
            this.rdo30_3.Tag = "25";
            this.rdo30_3.UseVisualStyleBackColor = true;
            // 
            // rdo20_3
            // 
            resources.ApplyResources(this.rdo20_3, "rdo20_3");
            this.rdo20_3.Name = "rdo20_3";
            this.rdo20_3.TabStop = true;
            this.rdo20_3.Tag = "15";
            this.rdo20_3.UseVisualStyleBackColor = true;
            // 
            // rdo10_3
            // 
            resources.ApplyResources(this.rdo10_3, "rdo10_3");
            this.rdo10_3.Name = "rdo10_3";
            this.rdo10_3.TabStop = true;
            this.rdo10_3.Tag = "5";
            this.rdo10_3.UseVisualStyleBackColor = true;
            // 
            // cmbLine3
            // 
            this.cmbLine3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLine3.ForeColor = System.Drawing.Color.Black;
            this.cmbLine3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLine3, "cmbLine3");
            this.cmbLine3.Name = "cmbLine3";
            this.cmbLine3.SelectedIndexChanged += new System.EventHandler(this.cmbLine3_SelectedIndexChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Name = "label25";
            // 
            // cmbStation3
            // 
            this.cmbStation3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbStation3, "cmbStation3");
            this.cmbStation3.ForeColor = System.Drawing.Color.Black;
            this.cmbStation3.FormattingEnabled = true;
            this.cmbStation3.Name = "cmbStation3";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Name = "label26";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.rdo30_2);
            this.groupBox2.Controls.Add(this.rdo20_2);
            this.groupBox2.Controls.Add(this.rdo10_2);
            this.groupBox2.Controls.Add(this.cmbLine2);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.cmbStation2);
            this.groupBox2.Controls.Add(this.label23);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Name = "label21";
            // 
            // rdo30_2
            // 
            resources.ApplyResources(this.rdo30_2, "rdo30_2");
            this.rdo30_2.Name = "rdo30_2";
            this.rdo30_2.TabStop = true;
            this.rdo30_2.Tag = "25";
            this.rdo30_2.UseVisualStyleBackColor = true;
            // 
            // rdo20_2
            // 
            resources.ApplyResources(this.rdo20_2, "rdo20_2");
            this.rdo20_2.Name = "rdo20_2";
            this.rdo20_2.TabStop = true;
            this.rdo20_2.Tag = "15";
            this.rdo20_2.UseVisualStyleBackColor = true;
            // 
            // rdo10_2
            // 
            resources.ApplyResources(this.rdo10_2, "rdo10_2");
            this.rdo10_2.Name = "rdo10_2";
            this.rdo10_2.TabStop = true;
            this.rdo10_2.Tag = "5";
            this.rdo10_2.UseVisualStyleBackColor = true;
            // 
            // cmbLine2
            // 
            this.cmbLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLine2.ForeColor = System.Drawing.Color.Black;
            this.cmbLine2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLine2, "cmbLine2");
            this.cmbLine2.Name = "cmbLine2";
            this.cmbLine2.SelectedIndexChanged += new System.EventHandler(this.cmbLine2_SelectedIndexChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Name = "label22";
            // 
            // cmbStation2
            // 
            this.cmbStation2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbStation2, "cmbStation2");
            this.cmbStation2.ForeColor = System.Drawing.Color.Black;
            this.cmbStation2.FormattingEnabled = true;
            this.cmbStation2.Name = "cmbStation2";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Name = "label23";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.rdo30_1);
            this.groupBox1.Controls.Add(this.rdo20_1);
            this.groupBox1.Controls.Add(this.rdo10_1);
            this.groupBox1.Controls.Add(this.cmbLine1);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.cmbStation1);
            this.groupBox1.Controls.Add(this.label18);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Name = "label20";
            // 
            // rdo30_1
            // 
            resources.ApplyResources(this.rdo30_1, "rdo30_1");
            this.rdo30_1.Name = "rdo30_1";
            this.rdo30_1.TabStop = true;
            this.rdo30_1.Tag = "25";
            this.rdo30_1.UseVisualStyleBackColor = true;
            // 
            // rdo20_1
            // 
            resources.ApplyResources(this.rdo20_1, "rdo20_1");
            this.rdo20_1.Name = "rdo20_1";
            this.rdo20_1.TabStop = true;
            this.rdo20_1.Tag = "15";
            this.rdo20_1.UseVisualStyleBackColor = true;
            // 
            // rdo10_1
            // 
            resources.ApplyResources(this.rdo10_1, "rdo10_1");
            this.rdo10_1.Name = "rdo10_1";
            this.rdo10_1.TabStop = true;
            this.rdo10_1.Tag = "5";
            this.rdo10_1.UseVisualStyleBackColor = true;
            // 
            // cmbLine1
            // 
            this.cmbLine1.DropDownHeight = 200;
            this.cmbLine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLine1.ForeColor = System.Drawing.Color.Black;
            this.cmbLine1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLine1, "cmbLine1");
            this.cmbLine1.Name = "cmbLine1";
            this.cmbLine1.SelectedIndexChanged += new System.EventHandler(this.cmbLine1_SelectedIndexChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Name = "label19";
            // 
            // cmbStation1
            // 
            this.cmbStation1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbStation1, "cmbStation1");
            this.cmbStation1.ForeColor = System.Drawing.Color.Black;
            this.cmbStation1.FormattingEnabled = true;
            this.cmbStation1.Name = "cmbStation1";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Name = "label18";
            // 
            // tabRemark
            // 
            this.tabRemark.Controls.Add(this.label7);
            this.tabRemark.Controls.Add(this.txtRemark);
            resources.ApplyResources(this.tabRemark, "tabRemark");
            this.tabRemark.Name = "tabRemark";
            this.tabRemark.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // txtRemark
            // 
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Enter += new System.EventHandler(this.txtRemark_Enter);
            // 
            // fmEstateEdit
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
            this.Name = "fmEstateEdit";
            this.Load += new System.EventHandler(this.fmEditData_Load);
            this.Shown += new System.EventHandler(this.fmEditData_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabProperty.ResumeLayout(false);
            this.tabProperty.PerformLayout();
            this.tabImages1.ResumeLayout(false);
            this.tabImages1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabImages2.ResumeLayout(false);
            this.tabImages2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.tabDitie.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabRemark.ResumeLayout(false);
            this.tabRemark.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ToolTip ttTip;
        private System.Windows.Forms.ErrorProvider errProvider;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.ComboBox cmbDistrictName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEstateName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSpell;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbPropertyType;
        private System.Windows.Forms.ComboBox cmbPropertyUsage;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtCompleteYear;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMgtPrice;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabProperty;
        private System.Windows.Forms.TabPage tabDitie;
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
        private System.Windows.Forms.TabPage tabImages2;
        private System.Windows.Forms.Button btnMaxImage1;
        private System.Windows.Forms.CheckBox btnSelAll1;
        private System.Windows.Forms.Button btnImageSaveAs1;
        private System.Windows.Forms.Button btnClear1;
        private System.Windows.Forms.Button btnSelect1;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.ComboBox cmbTitle11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.ComboBox cmbTitle12;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.ComboBox cmbTitle10;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.ComboBox cmbTitle8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.ComboBox cmbTitle9;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.ComboBox cmbTitle7;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.TextBox txtEnt;
        private System.Windows.Forms.TextBox txtEstateName1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtShopping;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBus;
        private System.Windows.Forms.TextBox txtHotel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtScholl;
        private System.Windows.Forms.TextBox txtBank;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtHospital;
        private System.Windows.Forms.TabPage tabRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.ComboBox cmbLine1;
        private System.Windows.Forms.ComboBox cmbStation1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdo10_1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rdo30_1;
        private System.Windows.Forms.RadioButton rdo20_1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.RadioButton rdo30_3;
        private System.Windows.Forms.RadioButton rdo20_3;
        private System.Windows.Forms.RadioButton rdo10_3;
        private System.Windows.Forms.ComboBox cmbLine3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmbStation3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton rdo30_2;
        private System.Windows.Forms.RadioButton rdo20_2;
        private System.Windows.Forms.RadioButton rdo10_2;
        private System.Windows.Forms.ComboBox cmbLine2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbStation2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtEstateName2;
        private System.Windows.Forms.Label label17;
    }
}
