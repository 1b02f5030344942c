namespace BrivaTor.Forms
{
    partial class fmHZFangYuanShareManage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip gridMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripDropDownButton tbExport;
        private ComboBoxDataGridView cmbArea;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridView dgvEstateName;
        private System.Windows.Forms.Label lblRecordCount;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mDeleteEstate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ListEstateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstateID1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.TextBox txtEstateName;
        private System.Windows.Forms.Label label6;
        private ComboBoxDataGridView cmbDistrictName;
        public System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.CheckBox chkImageCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.RadioButton rdoAnyTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoHolfMonth;
        private System.Windows.Forms.RadioButton rdoOneWeek;
        private System.Windows.Forms.RadioButton rdoOneMonth;
        private System.Windows.Forms.RadioButton rdoAny;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem mHuoZuoShare;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton btnMsg;
        private System.Windows.Forms.ToolStripMenuItem 房源总套数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单套信息ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.ToolStripButton mNetSend;
        private System.Windows.Forms.ToolStripButton mCancelNet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tmNetSend;
        private System.Windows.Forms.ToolStripMenuItem tmCancelNet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyNo;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn OccupyRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DistrictName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AreaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoomNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn FloorDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyDirection1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Square;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoomNo1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DuWeiFlag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Balcony;
        private System.Windows.Forms.DataGridViewTextBoxColumn Square1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyOccupy;
        private System.Windows.Forms.DataGridViewTextBoxColumn RentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckOutDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClickCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoomID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RentUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoomNoVisible;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmHZFangYuanShareManage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dgvEstateName = new System.Windows.Forms.DataGridView();
            this.ListEstateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstateID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.PropertyNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.OccupyRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DistrictName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FloorDGV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyDirection1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Square = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DuWeiFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Balcony = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Square1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyOccupy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckOutDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClickCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RentUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomNoVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmNetSend = new System.Windows.Forms.ToolStripMenuItem();
            this.tmCancelNet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkImageCount = new System.Windows.Forms.CheckBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoAny = new System.Windows.Forms.RadioButton();
            this.rdoOneMonth = new System.Windows.Forms.RadioButton();
            this.rdoHolfMonth = new System.Windows.Forms.RadioButton();
            this.rdoOneWeek = new System.Windows.Forms.RadioButton();
            this.rdoAnyTime = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbDistrictName = new BrivaTor.ComboBoxDataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.cmbArea = new BrivaTor.ComboBoxDataGridView();
            this.txtEstateName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mNetSend = new System.Windows.Forms.ToolStripButton();
            this.mCancelNet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMsg = new System.Windows.Forms.ToolStripDropDownButton();
            this.房源总套数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单套信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tbExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mDeleteEstate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.mHuoZuoShare = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.gridMenuStrip.SuspendLayout();
            this.gbCondition.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.WindowText;
            this.dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvData, "dgvData");
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PropertyNo,
            this.Image,
            this.OccupyRemark,
            this.DistrictName,
            this.AreaName,
            this.EstateName,
            this.Address,
            this.RoomNo,
            this.Count,
            this.FloorDGV,
            this.PropertyDirection1,
            this.Square,
            this.RoomNo1,
            this.DuWeiFlag,
            this.Balcony,
            this.Square1,
            this.RentPrice,
            this.PropertyOccupy,
            this.RentType,
            this.CheckOutDate,
            this.ClickCount,
            this.UserName,
            this.ImageCount,
            this.RoomID,
            this.PropertyID,
            this.RentUnitPrice,
            this.RoomNoVisible});
            this.dgvData.ContextMenuStrip = this.gridMenuStrip;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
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
            this.dgvData.RowTemplate.Height = 35;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Sorted += new System.EventHandler(this.dgvData_Sorted);
            this.dgvData.Enter += new System.EventHandler(this.dgvData_Enter);
            this.dgvData.DoubleClick += new System.EventHandler(this.dgvData_DoubleClick);
            this.dgvData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvData_CellPainting);
            this.dgvData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvData_DataError);
            this.dgvData.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellEnter);
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            // 
            // PropertyNo
            // 
            this.PropertyNo.DataPropertyName = "PropertyNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PropertyNo.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.PropertyNo, "PropertyNo");
            this.PropertyNo.Name = "PropertyNo";
            this.PropertyNo.ReadOnly = true;
            // 
            // Image
            // 
            resources.ApplyResources(this.Image, "Image");
            this.Image.Image = global::BrivaTor.Properties.Resources.Empty;
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            // 
            // OccupyRemark
            // 
            this.OccupyRemark.DataPropertyName = "OccupyRemark";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Navy;
            this.OccupyRemark.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.OccupyRemark, "OccupyRemark");
            this.OccupyRemark.Name = "OccupyRemark";
            this.OccupyRemark.ReadOnly = true;
            // 
            // DistrictName
            // 
            this.DistrictName.DataPropertyName = "DistrictName";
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
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EstateName.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.EstateName, "EstateName");
            this.EstateName.Name = "EstateName";
            this.EstateName.ReadOnly = true;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Address.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.Address, "Address");
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // RoomNo
            // 
            this.RoomNo.DataPropertyName = "RoomNo";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RoomNo.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.RoomNo, "RoomNo");
            this.RoomNo.Name = "RoomNo";
            this.RoomNo.ReadOnly = true;
            // 
            // Count
            // 
            this.Count.DataPropertyName = "Count";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Count.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.Count, "Count");
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FloorDGV
            // 
            this.FloorDGV.DataPropertyName = "FloorDGV";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FloorDGV.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.FloorDGV, "FloorDGV");
            this.FloorDGV.Name = "FloorDGV";
            this.FloorDGV.ReadOnly = true;
            this.FloorDGV.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PropertyDirection1
            // 
            this.PropertyDirection1.DataPropertyName = "PropertyDecoration";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Format = "000㎡";
            dataGridViewCellStyle12.NullValue = null;
            this.PropertyDirection1.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.PropertyDirection1, "PropertyDirection1");
            this.PropertyDirection1.Name = "PropertyDirection1";
            this.PropertyDirection1.ReadOnly = true;
            // 
            // Square
            // 
            this.Square.DataPropertyName = "Square";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "### ㎡";
            dataGridViewCellStyle13.NullValue = null;
            this.Square.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.Square, "Square");
            this.Square.Name = "Square";
            this.Square.ReadOnly = true;
            this.Square.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // RoomNo1
            // 
            this.RoomNo1.DataPropertyName = "RoomName";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RoomNo1.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.RoomNo1, "RoomNo1");
            this.RoomNo1.Name = "RoomNo1";
            this.RoomNo1.ReadOnly = true;
            // 
            // DuWeiFlag
            // 
            this.DuWeiFlag.DataPropertyName = "DuWeiFlag";
            this.DuWeiFlag.FalseValue = "";
            resources.ApplyResources(this.DuWeiFlag, "DuWeiFlag");
            this.DuWeiFlag.Name = "DuWeiFlag";
            this.DuWeiFlag.ReadOnly = true;
            this.DuWeiFlag.TrueValue = "";
            // 
            // Balcony
            // 
            this.Balcony.DataPropertyName = "Balcony";
            resources.ApplyResources(this.Balcony, "Balcony");
            this.Balcony.Name = "Balcony";
            this.Balcony.ReadOnly = true;
            // 
            // Square1
            // 
            this.Square1.DataPropertyName = "RoomSquare";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "### ㎡";
            this.Square1.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.Square1, "Square1");
            this.Square1.Name = "Square1";
            this.Square1.ReadOnly = true;
            // 
            // RentPrice
            // 
            this.RentPrice.DataPropertyName = "RentPrice";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.NullValue = null;
            this.RentPrice.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.RentPrice, "RentPrice");
            this.RentPrice.Name = "RentPrice";
            this.RentPrice.ReadOnly = true;
            // 
            // PropertyOccupy
            // 
            this.PropertyOccupy.DataPropertyName = "PropertyOccupy";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PropertyOccupy.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.PropertyOccupy, "PropertyOccupy");
            this.PropertyOccupy.Name = "PropertyOccupy";
            this.PropertyOccupy.ReadOnly = true;
            // 
            // RentType
            // 
            this.RentType.DataPropertyName = "RentType";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RentType.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.RentType, "RentType");
            this.RentType.Name = "RentType";
            this.RentType.ReadOnly = true;
            // 
            // CheckOutDate
            // 
            this.CheckOutDate.DataPropertyName = "CheckOutDate1";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CheckOutDate.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.CheckOutDate, "CheckOutDate");
            this.CheckOutDate.Name = "CheckOutDate";
            this.CheckOutDate.ReadOnly = true;
            // 
            // ClickCount
            // 
            this.ClickCount.DataPropertyName = "ClickCount";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClickCount.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.ClickCount, "ClickCount");
            this.ClickCount.Name = "ClickCount";
            this.ClickCount.ReadOnly = true;
            this.ClickCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UserName.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.UserName, "UserName");
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            // 
            // ImageCount
            // 
            this.ImageCount.DataPropertyName = "ImageCount";
            resources.ApplyResources(this.ImageCount, "ImageCount");
            this.ImageCount.Name = "ImageCount";
            this.ImageCount.ReadOnly = true;
            // 
            // RoomID
            // 
            this.RoomID.DataPropertyName = "RoomID";
            resources.ApplyResources(this.RoomID, "RoomID");
            this.RoomID.Name = "RoomID";
            this.RoomID.ReadOnly = true;
            // 
            // PropertyID
            // 
            this.PropertyID.DataPropertyName = "PropertyID1";
            resources.ApplyResources(this.PropertyID, "PropertyID");
            this.PropertyID.Name = "PropertyID";
            this.PropertyID.ReadOnly = true;
            // 
            // RentUnitPrice
            // 
            this.RentUnitPrice.DataPropertyName = "RentUnitPrice";
            resources.ApplyResources(this.RentUnitPrice, "RentUnitPrice");
            this.RentUnitPrice.Name = "RentUnitPrice";
            this.RentUnitPrice.ReadOnly = true;
            // 
            // RoomNoVisible
            // 
            this.RoomNoVisible.DataPropertyName = "RoomNoVisible";
            resources.ApplyResources(this.RoomNoVisible, "RoomNoVisible");
            this.RoomNoVisible.Name = "RoomNoVisible";
            this.RoomNoVisible.ReadOnly = true;
            // 
            // gridMenuStrip
            // 
            this.gridMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmNetSend,
            this.tmCancelNet,
            this.toolStripMenuItem3,
            this.refreshMenuItem});
            this.gridMenuStrip.Name = "gridMenuStrip";
            resources.ApplyResources(this.gridMenuStrip, "gridMenuStrip");
            // 
            // tmNetSend
            // 
            this.tmNetSend.Image = global::BrivaTor.Properties.Resources.Download;
            this.tmNetSend.Name = "tmNetSend";
            resources.ApplyResources(this.tmNetSend, "tmNetSend");
            this.tmNetSend.Click += new System.EventHandler(this.mNetSend_Click);
            // 
            // tmCancelNet
            // 
            this.tmCancelNet.Image = global::BrivaTor.Properties.Resources.Delete;
            this.tmCancelNet.Name = "tmCancelNet";
            resources.ApplyResources(this.tmCancelNet, "tmCancelNet");
            this.tmCancelNet.Click += new System.EventHandler(this.mCancelNet_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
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
            this.gbCondition.BackColor = System.Drawing.Color.PowderBlue;
            this.gbCondition.Controls.Add(this.label4);
            this.gbCondition.Controls.Add(this.chkImageCount);
            this.gbCondition.Controls.Add(this.txtAddress);
            this.gbCondition.Controls.Add(this.label2);
            this.gbCondition.Controls.Add(this.groupBox1);
            this.gbCondition.Controls.Add(this.btnSearch);
            this.gbCondition.Controls.Add(this.cmbDistrictName);
            this.gbCondition.Controls.Add(this.label6);
            this.gbCondition.Controls.Add(this.lblRecordCount);
            this.gbCondition.Controls.Add(this.cmbArea);
            this.gbCondition.Controls.Add(this.txtEstateName);
            this.gbCondition.Controls.Add(this.label3);
            this.gbCondition.Controls.Add(this.label1);
            resources.ApplyResources(this.gbCondition, "gbCondition");
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // chkImageCount
            // 
            resources.ApplyResources(this.chkImageCount, "chkImageCount");
            this.chkImageCount.ForeColor = System.Drawing.Color.Black;
            this.chkImageCount.Name = "chkImageCount";
            this.chkImageCount.UseVisualStyleBackColor = true;
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            this.toolTip1.SetToolTip(this.txtAddress, resources.GetString("txtAddress.ToolTip"));
            this.txtAddress.Leave += new System.EventHandler(this.txtAddress_Leave);
            this.txtAddress.Enter += new System.EventHandler(this.txtAddress_Enter_1);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoAny);
            this.groupBox1.Controls.Add(this.rdoOneMonth);
            this.groupBox1.Controls.Add(this.rdoHolfMonth);
            this.groupBox1.Controls.Add(this.rdoOneWeek);
            this.groupBox1.Controls.Add(this.rdoAnyTime);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoAny
            // 
            resources.ApplyResources(this.rdoAny, "rdoAny");
            this.rdoAny.Checked = true;
            this.rdoAny.ForeColor = System.Drawing.Color.Black;
            this.rdoAny.Name = "rdoAny";
            this.rdoAny.TabStop = true;
            this.rdoAny.UseVisualStyleBackColor = true;
            this.rdoAny.CheckedChanged += new System.EventHandler(this.rdoAny_CheckedChanged);
            // 
            // rdoOneMonth
            // 
            resources.ApplyResources(this.rdoOneMonth, "rdoOneMonth");
            this.rdoOneMonth.ForeColor = System.Drawing.Color.Black;
            this.rdoOneMonth.Name = "rdoOneMonth";
            this.rdoOneMonth.UseVisualStyleBackColor = true;
            this.rdoOneMonth.CheckedChanged += new System.EventHandler(this.rdoOneMonth_CheckedChanged);
            // 
            // rdoHolfMonth
            // 
            resources.ApplyResources(this.rdoHolfMonth, "rdoHolfMonth");
            this.rdoHolfMonth.ForeColor = System.Drawing.Color.Black;
            this.rdoHolfMonth.Name = "rdoHolfMonth";
            this.rdoHolfMonth.UseVisualStyleBackColor = true;
            this.rdoHolfMonth.CheckedChanged += new System.EventHandler(this.rdoHolfMonth_CheckedChanged);
            // 
            // rdoOneWeek
            // 
            resources.ApplyResources(this.rdoOneWeek, "rdoOneWeek");
            this.rdoOneWeek.ForeColor = System.Drawing.Color.Black;
            this.rdoOneWeek.Name = "rdoOneWeek";
            this.rdoOneWeek.UseVisualStyleBackColor = true;
            this.rdoOneWeek.CheckedChanged += new System.EventHandler(this.rdoOneWeek_CheckedChanged);
            // 
            // rdoAnyTime
            // 
            resources.ApplyResources(this.rdoAnyTime, "rdoAnyTime");
            this.rdoAnyTime.ForeColor = System.Drawing.Color.Black;
            this.rdoAnyTime.Name = "rdoAnyTime";
            this.rdoAnyTime.UseVisualStyleBackColor = true;
            this.rdoAnyTime.CheckedChanged += new System.EventHandler(this.rdoAnyTime_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbDistrictName
            // 
            this.cmbDistrictName.DataGridViewDataSource = null;
            this.cmbDistrictName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDistrictName.FormattingEnabled = true;
            this.cmbDistrictName.HeaderText = "区域";
            this.cmbDistrictName.IsCheckBox = false;
            this.cmbDistrictName.IsReadOnly = true;
            this.cmbDistrictName.Items.AddRange(new object[] {
            resources.GetString("cmbDistrictName.Items")});
            this.cmbDistrictName.ItemText = "";
            this.cmbDistrictName.ItemValue = "";
            resources.ApplyResources(this.cmbDistrictName, "cmbDistrictName");
            this.cmbDistrictName.Name = "cmbDistrictName";
            this.cmbDistrictName.Tag = "";
            this.cmbDistrictName.Enter += new System.EventHandler(this.cmbDistrictName_Enter);
            this.cmbDistrictName.AfterSelector += new System.EventHandler(this.cmbDistrictName_AfterSelector);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRecordCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.lblRecordCount, "lblRecordCount");
            this.lblRecordCount.Name = "lblRecordCount";
            // 
            // cmbArea
            // 
            this.cmbArea.DataGridViewDataSource = null;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.HeaderText = "片区";
            this.cmbArea.IsCheckBox = true;
            this.cmbArea.IsReadOnly = true;
            this.cmbArea.ItemText = "不限";
            this.cmbArea.ItemValue = "";
            resources.ApplyResources(this.cmbArea, "cmbArea");
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Tag = "";
            this.cmbArea.Enter += new System.EventHandler(this.cmbArea_Enter);
            this.cmbArea.TextChanged += new System.EventHandler(this.cmbArea_TextChanged);
            this.cmbArea.Click += new System.EventHandler(this.cmbArea_Click);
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
            this.toolStripSeparator4,
            this.mNetSend,
            this.mCancelNet,
            this.toolStripSeparator6,
            this.btnMsg,
            this.toolStripSeparator1,
            this.btnExit});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // mNetSend
            // 
            resources.ApplyResources(this.mNetSend, "mNetSend");
            this.mNetSend.ForeColor = System.Drawing.Color.Black;
            this.mNetSend.Image = global::BrivaTor.Properties.Resources.Download;
            this.mNetSend.Name = "mNetSend";
            this.mNetSend.Click += new System.EventHandler(this.mNetSend_Click);
            // 
            // mCancelNet
            // 
            resources.ApplyResources(this.mCancelNet, "mCancelNet");
            this.mCancelNet.Name = "mCancelNet";
            this.mCancelNet.Click += new System.EventHandler(this.mCancelNet_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // btnMsg
            // 
            this.btnMsg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.房源总套数ToolStripMenuItem,
            this.单套信息ToolStripMenuItem});
            resources.ApplyResources(this.btnMsg, "btnMsg");
            this.btnMsg.ForeColor = System.Drawing.Color.Black;
            this.btnMsg.Name = "btnMsg";
            this.btnMsg.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnMsg.Click += new System.EventHandler(this.btnMsg_Click);
            // 
            // 房源总套数ToolStripMenuItem
            // 
            this.房源总套数ToolStripMenuItem.Name = "房源总套数ToolStripMenuItem";
            resources.ApplyResources(this.房源总套数ToolStripMenuItem, "房源总套数ToolStripMenuItem");
            // 
            // 单套信息ToolStripMenuItem
            // 
            this.单套信息ToolStripMenuItem.Name = "单套信息ToolStripMenuItem";
            resources.ApplyResources(this.单套信息ToolStripMenuItem, "单套信息ToolStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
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
            // tbExport
            // 
            resources.ApplyResources(this.tbExport, "tbExport");
            this.tbExport.Name = "tbExport";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSelect,
            this.toolStripSeparator3,
            this.mDeleteEstate});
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mDeleteEstate
            // 
            this.mDeleteEstate.Image = global::BrivaTor.Properties.Resources.Delete;
            this.mDeleteEstate.Name = "mDeleteEstate";
            resources.ApplyResources(this.mDeleteEstate, "mDeleteEstate");
            this.mDeleteEstate.Click += new System.EventHandler(this.mDeleteEstate_Click);
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = global::BrivaTor.Properties.Resources.Empty;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // mHuoZuoShare
            // 
            this.mHuoZuoShare.Image = global::BrivaTor.Properties.Resources.Share;
            this.mHuoZuoShare.Name = "mHuoZuoShare";
            resources.ApplyResources(this.mHuoZuoShare, "mHuoZuoShare");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "fmHZFangYuanShareManage";
            this.Load += new System.EventHandler(this.fmHZFangYuanShareManage_Load);
            this.Shown += new System.EventHandler(this.fmHZFangYuanShareManage_Shown);
            this.Activated += new System.EventHandler(this.fmHZFangYuanShareManage_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fmHZFangYuanShareManage_FormClosed);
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
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
