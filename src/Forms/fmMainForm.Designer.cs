namespace BrivaTor.Forms
{
    partial class fmMainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmMainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitter = new System.Windows.Forms.Splitter();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsTips = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsTelteRen = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mOpen2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mClose2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.mPersonal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mEstateManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mLock = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mFanYuan = new System.Windows.Forms.ToolStripMenuItem();
            this.mZHFangYuanManage = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShare = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mDBBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.mDBRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLinkHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mAutoUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnHZFanYuan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFanYuanShare = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEstateManager = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mZennoDor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.SystemColors.WindowText;
            this.imageList1.Images.SetKeyName(0, "ZhongJie.ico");
            // 
            // splitter
            // 
            this.splitter.Cursor = System.Windows.Forms.Cursors.SizeWE;
            resources.ApplyResources(this.splitter, "splitter");
            this.splitter.Name = "splitter";
            this.splitter.TabStop = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.SystemColors.WindowText;
            this.imageList.Images.SetKeyName(0, "");
            // 
            // statusStrip
            // 
            this.statusStrip.GripMargin = new System.Windows.Forms.Padding(1);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTips,
            this.tsUser,
            this.tsTelteRen,
            this.tsServer});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.ShowItemToolTips = true;
            // 
            // tsTips
            // 
            this.tsTips.ActiveLinkColor = System.Drawing.Color.Black;
            this.tsTips.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsTips.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            resources.ApplyResources(this.tsTips, "tsTips");
            this.tsTips.ForeColor = System.Drawing.Color.Black;
            this.tsTips.Name = "tsTips";
            this.tsTips.Spring = true;
            // 
            // tsUser
            // 
            this.tsUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsUser.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            resources.ApplyResources(this.tsUser, "tsUser");
            this.tsUser.ForeColor = System.Drawing.Color.Navy;
            this.tsUser.LinkColor = System.Drawing.Color.DarkBlue;
            this.tsUser.Name = "tsUser";
            this.tsUser.Spring = true;
            // 
            // tsTelteRen
            // 
            this.tsTelteRen.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsTelteRen.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            resources.ApplyResources(this.tsTelteRen, "tsTelteRen");
            this.tsTelteRen.ForeColor = System.Drawing.Color.Red;
            this.tsTelteRen.Name = "tsTelteRen";
            this.tsTelteRen.Spring = true;
            // 
            // tsServer
            // 
            this.tsServer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            resources.ApplyResources(this.tsServer, "tsServer");
            this.tsServer.ForeColor = System.Drawing.Color.DarkGreen;
            this.tsServer.Name = "tsServer";
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mOpen2,
            this.toolStripMenuItem6,
            this.mAbout,
            this.toolStripMenuItem4,
            this.mClose2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // mOpen2
            // 
            this.mOpen2.Image = global::BrivaTor.Properties.Resources.ZennoDor;
            this.mOpen2.Name = "mOpen2";
            resources.ApplyResources(this.mOpen2, "mOpen2");
            this.mOpen2.Click += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // mAbout
            // 
            this.mAbout.Name = "mAbout";
            resources.ApplyResources(this.mAbout, "mAbout");
            this.mAbout.Click += new System.EventHandler(this.mAbout_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // mClose2
            // 
            resources.ApplyResources(this.mClose2, "mClose2");
            this.mClose2.Name = "mClose2";
            this.mClose2.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.mFanYuan,
            this.menuTools,
            this.menuHelp});
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.Name = "menuMain";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuChangePwd,
            this.mPersonal,
            this.toolStripSeparator6,
            this.mEstateManager,
            this.toolStripMenuItem7,
            this.mLock,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            // 
            // menuChangePwd
            // 
            resources.ApplyResources(this.menuChangePwd, "menuChangePwd");
            this.menuChangePwd.Name = "menuChangePwd";
            this.menuChangePwd.Click += new System.EventHandler(this.menuChangePwd_Click);
            // 
            // mPersonal
            // 
            resources.ApplyResources(this.mPersonal, "mPersonal");
            this.mPersonal.Name = "mPersonal";
            this.mPersonal.Click += new System.EventHandler(this.mPersonal_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // mEstateManager
            // 
            resources.ApplyResources(this.mEstateManager, "mEstateManager");
            this.mEstateManager.Name = "mEstateManager";
            this.mEstateManager.Click += new System.EventHandler(this.mEstateManager_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // mLock
            // 
            this.mLock.Image = global::BrivaTor.Properties.Resources.NetKeYuan;
            this.mLock.Name = "mLock";
            resources.ApplyResources(this.mLock, "mLock");
            this.mLock.Click += new System.EventHandler(this.mLock_Click);
            // 
            // menuExit
            // 
            resources.ApplyResources(this.menuExit, "menuExit");
            this.menuExit.Name = "menuExit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // mFanYuan
            // 
            this.mFanYuan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mZHFangYuanManage,
            this.btnShare});
            this.mFanYuan.Name = "mFanYuan";
            resources.ApplyResources(this.mFanYuan, "mFanYuan");
            // 
            // mZHFangYuanManage
            // 
            this.mZHFangYuanManage.Image = global::BrivaTor.Properties.Resources.KeYuan;
            this.mZHFangYuanManage.Name = "mZHFangYuanManage";
            resources.ApplyResources(this.mZHFangYuanManage, "mZHFangYuanManage");
            this.mZHFangYuanManage.Click += new System.EventHandler(this.btnHZFanYuan_Click);
            // 
            // btnShare
            // 
            this.btnShare.Image = global::BrivaTor.Properties.Resources.Share;
            this.btnShare.Name = "btnShare";
            resources.ApplyResources(this.btnShare, "btnShare");
            this.btnShare.Click += new System.EventHandler(this.btnShare_Click);
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCalc,
            this.toolStripMenuItem1,
            this.mDBBackup,
            this.mDBRestore});
            this.menuTools.Name = "menuTools";
            resources.ApplyResources(this.menuTools, "menuTools");
            // 
            // menuCalc
            // 
            this.menuCalc.Name = "menuCalc";
            resources.ApplyResources(this.menuCalc, "menuCalc");
            this.menuCalc.Click += new System.EventHandler(this.menuCalc_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mDBBackup
            // 
            this.mDBBackup.Name = "mDBBackup";
            resources.ApplyResources(this.mDBBackup, "mDBBackup");
            this.mDBBackup.Click += new System.EventHandler(this.mDBBackup_Click);
            // 
            // mDBRestore
            // 
            this.mDBRestore.Name = "mDBRestore";
            resources.ApplyResources(this.mDBRestore, "mDBRestore");
            this.mDBRestore.Click += new System.EventHandler(this.mDBRestore_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLinkHelp,
            this.toolStripMenuItem2,
            this.mAutoUpdate,
            this.toolStripMenuItem3,
            this.关于ToolStripMenuItem});
            this.menuHelp.Name = "menuHelp";
            resources.ApplyResources(this.menuHelp, "menuHelp");
            // 
            // menuLinkHelp
            // 
            resources.ApplyResources(this.menuLinkHelp, "menuLinkHelp");
            this.menuLinkHelp.Name = "menuLinkHelp";
            this.menuLinkHelp.Click += new System.EventHandler(this.menuLinkHelp_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mAutoUpdate
            // 
            this.mAutoUpdate.Image = global::BrivaTor.Properties.Resources.Download;
            this.mAutoUpdate.Name = "mAutoUpdate";
            resources.ApplyResources(this.mAutoUpdate, "mAutoUpdate");
            this.mAutoUpdate.Click += new System.EventHandler(this.mAutoUpdate_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Image = global::BrivaTor.Properties.Resources.ZennoDor;
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            resources.ApplyResources(this.关于ToolStripMenuItem, "关于ToolStripMenuItem");
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // tbExport
            // 
            resources.ApplyResources(this.tbExport, "tbExport");
            this.tbExport.Name = "tbExport";
            this.tbExport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHZFanYuan,
            this.toolStripSeparator1,
            this.btnFanYuanShare,
            this.toolStripSeparator5,
            this.btnEstateManager,
            this.toolStripSeparator12,
            this.mZennoDor,
            this.toolStripSeparator11,
            this.btnExit});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // btnHZFanYuan
            // 
            resources.ApplyResources(this.btnHZFanYuan, "btnHZFanYuan");
            this.btnHZFanYuan.ForeColor = System.Drawing.Color.Red;
            this.btnHZFanYuan.Image = global::BrivaTor.Properties.Resources.KeYuan;
            this.btnHZFanYuan.Name = "btnHZFanYuan";
            this.btnHZFanYuan.Click += new System.EventHandler(this.btnHZFanYuan_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnFanYuanShare
            // 
            resources.ApplyResources(this.btnFanYuanShare, "btnFanYuanShare");
            this.btnFanYuanShare.ForeColor = System.Drawing.Color.Navy;
            this.btnFanYuanShare.Image = global::BrivaTor.Properties.Resources.Share;
            this.btnFanYuanShare.Name = "btnFanYuanShare";
            this.btnFanYuanShare.Click += new System.EventHandler(this.btnFLWW_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // btnEstateManager
            // 
            this.btnEstateManager.Image = global::BrivaTor.Properties.Resources.ZhiDian;
            resources.ApplyResources(this.btnEstateManager, "btnEstateManager");
            this.btnEstateManager.Name = "btnEstateManager";
            this.btnEstateManager.Click += new System.EventHandler(this.btnEstateManager_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // mZennoDor
            // 
            resources.ApplyResources(this.mZennoDor, "mZennoDor");
            this.mZennoDor.ForeColor = System.Drawing.Color.DarkRed;
            this.mZennoDor.Image = global::BrivaTor.Properties.Resources.IE;
            this.mZennoDor.Name = "mZennoDor";
            this.mZennoDor.Click += new System.EventHandler(this.mZennoDor_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // fmMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuMain);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "fmMainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fmMainForm_Load);
            this.Shown += new System.EventHandler(this.fmMainForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.fmMainForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmMainForm_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsTips;
        private System.Windows.Forms.ToolStripStatusLabel tsUser;
        private System.Windows.Forms.ToolStripStatusLabel tsTelteRen;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem mFanYuan;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuLinkHelp;
        private System.Windows.Forms.ToolStripMenuItem menuCalc;
        private System.Windows.Forms.ToolStripMenuItem mZHFangYuanManage;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuChangePwd;
        private System.Windows.Forms.ToolStripDropDownButton tbExport;
        private System.Windows.Forms.ToolStripMenuItem mEstateManager;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip;
        public System.Windows.Forms.ToolStripButton btnEstateManager;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton btnHZFanYuan;
        private System.Windows.Forms.ToolStripMenuItem mLock;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mOpen2;
        private System.Windows.Forms.ToolStripMenuItem mClose2;
        private System.Windows.Forms.ToolStripStatusLabel tsServer;
        public System.Windows.Forms.ToolStripButton mZennoDor;
        private System.Windows.Forms.ToolStripMenuItem mPersonal;
        public System.Windows.Forms.ToolStripButton btnFanYuanShare;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mDBBackup;
        private System.Windows.Forms.ToolStripMenuItem mDBRestore;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mAutoUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem btnShare;
    }
}
