namespace BrivaTor.Forms
{
    partial class fmEstateForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmEstateForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dgvEstateName = new System.Windows.Forms.DataGridView();
            this.ListEstateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstateID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.CityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DistrictName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.PropertyUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompleteYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstateID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkMoreImage = new System.Windows.Forms.CheckBox();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.cmbDistrictName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEstateName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnArea = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mMetro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.timerTrack = new System.Windows.Forms.Timer(this.components);
            this.tbExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.gridMenuStrip.SuspendLayout();
            this.gbCondition.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgvEstateName);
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
            this.EstateID1});
            resources.ApplyResources(this.dgvEstateName, "dgvEstateName");
            this.dgvEstateName.Name = "dgvEstateName";
            this.dgvEstateName.ReadOnly = true;
            this.dgvEstateName.RowHeadersVisible = false;
            this.dgvEstateName.RowTemplate.Height = 23;
            this.dgvEstateName.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEstateName_CellContentClick);
            this.dgvEstateName.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvEstateName_CellMouseDown);
            this.dgvEstateName.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEstateName_CellContentClick);
            this.dgvEstateName.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEstateName_CellContentClick);
            this.dgvEstateName.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEstateName_CellEnter);
            this.dgvEstateName.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEstateName_CellContentClick);
            // 
            // ListEstateName
            // 
            this.ListEstateName.DataPropertyName = "EstateName";
            resources.ApplyResources(this.ListEstateName, "ListEstateName");
            this.ListEstateName.Name = "ListEstateName";
            this.ListEstateName.ReadOnly = true;
            // 
            // EstateID1
            // 
            this.EstateID1.DataPropertyName = "EstateID1";
            resources.ApplyResources(this.EstateID1, "EstateID1");
            this.EstateID1.Name = "EstateID1";
            this.EstateID1.ReadOnly = true;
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
            this.EstateName,
            this.Image,
            this.PropertyUsage,
            this.PropertyType,
            this.CompleteYear,
            this.Address,
            this.EstateID,
            this.ImageCount});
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
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Enter += new System.EventHandler(this.dgvData_Enter);
            this.dgvData.DoubleClick += new System.EventHandler(this.dgvData_DoubleClick);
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
            // EstateName
            // 
            this.EstateName.DataPropertyName = "EstateName";
            resources.ApplyResources(this.EstateName, "EstateName");
            this.EstateName.Name = "EstateName";
            this.EstateName.ReadOnly = true;
            // 
            // Image
            // 
            resources.ApplyResources(this.Image, "Image");
            this.Image.Image = global::BrivaTor.Properties.Resources.Empty;
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Image.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // PropertyUsage
            // 
            this.PropertyUsage.DataPropertyName = "PropertyUsage";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PropertyUsage.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.PropertyUsage, "PropertyUsage");
            this.PropertyUsage.Name = "PropertyUsage";
            this.PropertyUsage.ReadOnly = true;
            // 
            // PropertyType
            // 
            this.PropertyType.DataPropertyName = "PropertyType";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PropertyType.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.PropertyType, "PropertyType");
            this.PropertyType.Name = "PropertyType";
            this.PropertyType.ReadOnly = true;
            // 
            // CompleteYear
            // 
            this.CompleteYear.DataPropertyName = "CompleteYear";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CompleteYear.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.CompleteYear, "CompleteYear");
            this.CompleteYear.Name = "CompleteYear";
            this.CompleteYear.ReadOnly = true;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            resources.ApplyResources(this.Address, "Address");
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // EstateID
            // 
            this.EstateID.DataPropertyName = "EstateID";
            resources.ApplyResources(this.EstateID, "EstateID");
            this.EstateID.Name = "EstateID";
            this.EstateID.ReadOnly = true;
            // 
            // ImageCount
            // 
            this.ImageCount.DataPropertyName = "ImageCount";
            resources.ApplyResources(this.ImageCount, "ImageCount");
            this.ImageCount.Name = "ImageCount";
            this.ImageCount.ReadOnly = true;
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
            this.gbCondition.Controls.Add(this.btnSearch);
            this.gbCondition.Controls.Add(this.chkMoreImage);
            this.gbCondition.Controls.Add(this.lblRecordCount);
            this.gbCondition.Controls.Add(this.cmbCity);
            this.gbCondition.Controls.Add(this.cmbArea);
            this.gbCondition.Controls.Add(this.cmbDistrictName);
            this.gbCondition.Controls.Add(this.label2);
            this.gbCondition.Controls.Add(this.txtEstateName);
            this.gbCondition.Controls.Add(this.label3);
            this.gbCondition.Controls.Add(this.label1);
            resources.ApplyResources(this.gbCondition, "gbCondition");
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkMoreImage
            // 
            resources.ApplyResources(this.chkMoreImage, "chkMoreImage");
            this.chkMoreImage.ForeColor = System.Drawing.Color.Black;
            this.chkMoreImage.Name = "chkMoreImage";
            this.chkMoreImage.UseVisualStyleBackColor = true;
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblRecordCount, "lblRecordCount");
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Click += new System.EventHandler(this.lblRecordCount_Click);
            // 
            // cmbCity
            // 
            this.cmbCity.BackColor = System.Drawing.Color.White;
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.ForeColor = System.Drawing.Color.Black;
            this.cmbCity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCity, "cmbCity");
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Enter += new System.EventHandler(this.cmbCity_Enter);
            // 
            // cmbArea
            // 
            this.cmbArea.BackColor = System.Drawing.Color.White;
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.ForeColor = System.Drawing.Color.Black;
            this.cmbArea.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArea, "cmbArea");
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            this.cmbArea.Enter += new System.EventHandler(this.cmbArea_Enter_1);
            // 
            // cmbDistrictName
            // 
            this.cmbDistrictName.BackColor = System.Drawing.Color.White;
            this.cmbDistrictName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDistrictName.ForeColor = System.Drawing.Color.Black;
            this.cmbDistrictName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDistrictName, "cmbDistrictName");
            this.cmbDistrictName.Name = "cmbDistrictName";
            this.cmbDistrictName.SelectedIndexChanged += new System.EventHandler(this.cmbDistrictName_SelectedIndexChanged);
            this.cmbDistrictName.Enter += new System.EventHandler(this.cmbDistrictName_Enter);
            this.cmbDistrictName.TextChanged += new System.EventHandler(this.cmbDistrictName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txtEstateName
            // 
            resources.ApplyResources(this.txtEstateName, "txtEstateName");
            this.txtEstateName.Name = "txtEstateName";
            this.txtEstateName.DoubleClick += new System.EventHandler(this.txtEstateName_DoubleClick);
            this.txtEstateName.TextChanged += new System.EventHandler(this.txtEstateName_TextChanged);
            this.txtEstateName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEstateName_KeyDown);
            this.txtEstateName.Leave += new System.EventHandler(this.txtEstateName_Leave);
            this.txtEstateName.Enter += new System.EventHandler(this.txtEstateName_Enter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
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
            this.btnArea,
            this.toolStripSeparator4,
            this.mMetro,
            this.toolStripSeparator3,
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
            this.btnAdd.Image = global::BrivaTor.Properties.Resources.NewIcon;
            resources.ApplyResources(this.btnAdd, "btnAdd");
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
            // btnArea
            // 
            this.btnArea.Image = global::BrivaTor.Properties.Resources.ToolsManage;
            resources.ApplyResources(this.btnArea, "btnArea");
            this.btnArea.Name = "btnArea";
            this.btnArea.Click += new System.EventHandler(this.btnArea_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // mMetro
            // 
            this.mMetro.Image = global::BrivaTor.Properties.Resources.Metro;
            resources.ApplyResources(this.mMetro, "mMetro");
            this.mMetro.Name = "mMetro";
            this.mMetro.Click += new System.EventHandler(this.mMetro_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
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
            this.mSelect.Click += new System.EventHandler(this.mSelect_Click);
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = global::BrivaTor.Properties.Resources.Empty;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // fmEstateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.MaximizeBox = false;
            this.Name = "fmEstateForm";
            this.Load += new System.EventHandler(this.fmEstateForm_Load);
            this.Shown += new System.EventHandler(this.fmEstateForm_Shown);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.gridMenuStrip.ResumeLayout(false);
            this.gbCondition.ResumeLayout(false);
            this.gbCondition.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.TextBox txtEstateName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tbExport;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridView dgvEstateName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ListEstateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstateID1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.ComboBox cmbDistrictName;
        private System.Windows.Forms.Label lblRecordCount;
        private System.Windows.Forms.ToolStripButton btnArea;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DistrictName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AreaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstateName;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompleteYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstateID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton mMetro;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        public System.Windows.Forms.CheckBox chkMoreImage;
    }
}
