namespace BrivaTor.Forms
{
    partial class fmMetroForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmMetroForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Line = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetroNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetroName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetroID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLine = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.gridMenuStrip.SuspendLayout();
            this.gbCondition.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgvData);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.gbCondition);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.dgvData, "dgvData");
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.City,
            this.Line,
            this.MetroNo,
            this.MetroName,
            this.MetroID});
            this.dgvData.ContextMenuStrip = this.gridMenuStrip;
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowTemplate.Height = 22;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.DoubleClick += new System.EventHandler(this.dgvData_DoubleClick);
            // 
            // City
            // 
            this.City.DataPropertyName = "City";
            resources.ApplyResources(this.City, "City");
            this.City.Name = "City";
            this.City.ReadOnly = true;
            // 
            // Line
            // 
            this.Line.DataPropertyName = "Line";
            resources.ApplyResources(this.Line, "Line");
            this.Line.Name = "Line";
            this.Line.ReadOnly = true;
            // 
            // MetroNo
            // 
            this.MetroNo.DataPropertyName = "MetroNo";
            resources.ApplyResources(this.MetroNo, "MetroNo");
            this.MetroNo.Name = "MetroNo";
            this.MetroNo.ReadOnly = true;
            // 
            // MetroName
            // 
            this.MetroName.DataPropertyName = "MetroName";
            resources.ApplyResources(this.MetroName, "MetroName");
            this.MetroName.Name = "MetroName";
            this.MetroName.ReadOnly = true;
            // 
            // MetroID
            // 
            this.MetroID.DataPropertyName = "MetroID";
            resources.ApplyResources(this.MetroID, "MetroID");
            this.MetroID.Name = "MetroID";
            this.MetroID.ReadOnly = true;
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
            this.gbCondition.Controls.Add(this.label2);
            this.gbCondition.Controls.Add(this.cmbCity);
            this.gbCondition.Controls.Add(this.label1);
            this.gbCondition.Controls.Add(this.cmbLine);
            this.gbCondition.Controls.Add(this.btnSearch);
            this.gbCondition.Controls.Add(this.lblRecordCount);
            resources.ApplyResources(this.gbCondition, "gbCondition");
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbCity
            // 
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCity, "cmbCity");
            this.cmbCity.Name = "cmbCity";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbLine
            // 
            this.cmbLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLine.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLine, "cmbLine");
            this.cmbLine.Name = "cmbLine";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblRecordCount, "lblRecordCount");
            this.lblRecordCount.Name = "lblRecordCount";
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.toolStripSeparator2,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator5,
            this.btnExit});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::BrivaTor.Properties.Resources.NewIcon;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnEdit
            // 
            this.btnEdit.Image = global::BrivaTor.Properties.Resources.EditIcon;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::BrivaTor.Properties.Resources.Delete;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // btnExit
            // 
            this.btnExit.Image = global::BrivaTor.Properties.Resources.End;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // fmMetroForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.MaximizeBox = false;
            this.Name = "fmMetroForm";
            this.Load += new System.EventHandler(this.fmMetroForm_Load);
            this.Shown += new System.EventHandler(this.fmMetroForm_Shown);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.gridMenuStrip.ResumeLayout(false);
            this.gbCondition.ResumeLayout(false);
            this.gbCondition.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn Line;
        private System.Windows.Forms.DataGridViewTextBoxColumn MetroNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MetroName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MetroID;
        private System.Windows.Forms.ContextMenuStrip gridMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mAdd;
        private System.Windows.Forms.ToolStripMenuItem mEdit;
        private System.Windows.Forms.ToolStripMenuItem mDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLine;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblRecordCount;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnExit;
    }
}
