namespace BrivaTor.Forms
{
    partial class fmZennoDorBrowser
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmZennoDorBrowser));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.status = new System.Windows.Forms.StatusStrip();
            this.addressState = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressState = new System.Windows.Forms.ToolStripProgressBar();
            this.privacyState = new System.Windows.Forms.ToolStripStatusLabel();
            this.regionState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tab = new System.Windows.Forms.TabControl();
            this.popupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mCloseThis = new System.Windows.Forms.ToolStripMenuItem();
            this.mCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbAddress = new System.Windows.Forms.ToolStripComboBox();
            this.btnGo = new System.Windows.Forms.ToolStripSplitButton();
            this.清除历史记录CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnPrev = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.favoritesMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.添加到收藏夹AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.整理收藏夹OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cmbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripSplitButton();
            this.googleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.百度BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.清除历史记录CToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mClose = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清除历史记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.status.SuspendLayout();
            this.popupMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.status);
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tab);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1049, 513);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(1049, 566);
            this.toolStripContainer1.TabIndex = 7;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // status
            // 
            this.status.Dock = System.Windows.Forms.DockStyle.None;
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addressState,
            this.progressState,
            this.privacyState,
            this.regionState});
            this.status.Location = new System.Drawing.Point(0, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(1049, 22);
            this.status.TabIndex = 3;
            this.status.Text = "statusStrip1";
            // 
            // addressState
            // 
            this.addressState.Image = ((System.Drawing.Image)(resources.GetObject("addressState.Image")));
            this.addressState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addressState.Name = "addressState";
            this.addressState.Size = new System.Drawing.Size(934, 17);
            this.addressState.Spring = true;
            this.addressState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressState
            // 
            this.progressState.Name = "progressState";
            this.progressState.Size = new System.Drawing.Size(100, 16);
            this.progressState.Visible = false;
            // 
            // privacyState
            // 
            this.privacyState.AutoSize = false;
            this.privacyState.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.privacyState.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.privacyState.Name = "privacyState";
            this.privacyState.Size = new System.Drawing.Size(50, 17);
            // 
            // regionState
            // 
            this.regionState.AutoSize = false;
            this.regionState.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.regionState.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.regionState.Name = "regionState";
            this.regionState.Size = new System.Drawing.Size(50, 17);
            // 
            // tab
            // 
            this.tab.ContextMenuStrip = this.popupMenu;
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.ImageList = this.imageList;
            this.tab.ItemSize = new System.Drawing.Size(0, 24);
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.ShowToolTips = true;
            this.tab.Size = new System.Drawing.Size(1049, 513);
            this.tab.TabIndex = 1;
            this.tab.DoubleClick += new System.EventHandler(this.tab_DoubleClick);
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // popupMenu
            // 
            this.popupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCloseThis,
            this.mCloseAll,
            this.刷新RToolStripMenuItem});
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Size = new System.Drawing.Size(137, 70);
            this.popupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.popupMenu_Opening);
            // 
            // mCloseThis
            // 
            this.mCloseThis.Name = "mCloseThis";
            this.mCloseThis.Size = new System.Drawing.Size(136, 22);
            this.mCloseThis.Text = "关闭(&C)";
            this.mCloseThis.Click += new System.EventHandler(this.mCloseThis_Click);
            // 
            // mCloseAll
            // 
            this.mCloseAll.Name = "mCloseAll";
            this.mCloseAll.Size = new System.Drawing.Size(136, 22);
            this.mCloseAll.Text = "关闭全部(&A)";
            this.mCloseAll.Click += new System.EventHandler(this.关闭所有窗口ToolStripMenuItem_Click);
            // 
            // 刷新RToolStripMenuItem
            // 
            this.刷新RToolStripMenuItem.Name = "刷新RToolStripMenuItem";
            this.刷新RToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.刷新RToolStripMenuItem.Text = "刷新(&R)";
            this.刷新RToolStripMenuItem.Click += new System.EventHandler(this.刷新RToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "XPfolder_closed.bmp");
            this.imageList.Images.SetKeyName(1, "Applications InternetExplorer.ico");
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowDrop = true;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.cmbAddress,
            this.btnGo,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripSeparator5,
            this.btnRefresh,
            this.btnPrev,
            this.btnNext,
            this.toolStripSeparator2,
            this.favoritesMenu,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.cmbSearch,
            this.btnSearch,
            this.toolStripSeparator6,
            this.mClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1049, 31);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DragOver += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragOver);
            this.toolStrip1.DragDrop += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragDrop);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton2.ForeColor = System.Drawing.Color.Navy;
            this.toolStripButton2.Image = global::BrivaTor.Properties.Resources.run;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(79, 28);
            this.toolStripButton2.Text = "房联网 ";
            this.toolStripButton2.ToolTipText = " 房联网主页 ";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(35, 28);
            this.toolStripLabel1.Text = "地址:";
            // 
            // cmbAddress
            // 
            this.cmbAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAddress.AutoSize = false;
            this.cmbAddress.AutoToolTip = true;
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(380, 20);
            this.cmbAddress.Text = "about:blank";
            this.cmbAddress.SelectedIndexChanged += new System.EventHandler(this.cmbAddress_SelectedIndexChanged);
            this.cmbAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddress_KeyDown);
            // 
            // btnGo
            // 
            this.btnGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGo.DropDownButtonWidth = 15;
            this.btnGo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清除历史记录CToolStripMenuItem});
            this.btnGo.Image = global::BrivaTor.Properties.Resources.Refresh3;
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(44, 28);
            this.btnGo.Text = "转到";
            this.btnGo.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnGo.ButtonClick += new System.EventHandler(this.btnGo_Click);
            this.btnGo.DropDownOpening += new System.EventHandler(this.btnGo_DropDownOpening);
            // 
            // 清除历史记录CToolStripMenuItem
            // 
            this.清除历史记录CToolStripMenuItem.Name = "清除历史记录CToolStripMenuItem";
            this.清除历史记录CToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.清除历史记录CToolStripMenuItem.Text = "清除历史记录(&C)";
            this.清除历史记录CToolStripMenuItem.Click += new System.EventHandler(this.清除历史记录CToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::BrivaTor.Properties.Resources.stop;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "停止";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 28);
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
            this.btnPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(28, 28);
            this.btnPrev.Text = "后退";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(28, 28);
            this.btnNext.Text = "前进";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // favoritesMenu
            // 
            this.favoritesMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.favoritesMenu.DropDownButtonWidth = 18;
            this.favoritesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加到收藏夹AToolStripMenuItem,
            this.整理收藏夹OToolStripMenuItem});
            this.favoritesMenu.Image = global::BrivaTor.Properties.Resources.My_Favourites__F_;
            this.favoritesMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.favoritesMenu.Name = "favoritesMenu";
            this.favoritesMenu.Size = new System.Drawing.Size(47, 28);
            this.favoritesMenu.Text = "收藏";
            this.favoritesMenu.ButtonClick += new System.EventHandler(this.btnClose_Click);
            this.favoritesMenu.DropDownOpening += new System.EventHandler(this.favoritesMenu_DropDownOpening);
            this.favoritesMenu.EnabledChanged += new System.EventHandler(this.btnClose_EnabledChanged);
            // 
            // 添加到收藏夹AToolStripMenuItem
            // 
            this.添加到收藏夹AToolStripMenuItem.Name = "添加到收藏夹AToolStripMenuItem";
            this.添加到收藏夹AToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.添加到收藏夹AToolStripMenuItem.Text = "添加到收藏夹(&A)";
            this.添加到收藏夹AToolStripMenuItem.Click += new System.EventHandler(this.添加到收藏夹AToolStripMenuItem_Click_1);
            // 
            // 整理收藏夹OToolStripMenuItem
            // 
            this.整理收藏夹OToolStripMenuItem.Name = "整理收藏夹OToolStripMenuItem";
            this.整理收藏夹OToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.整理收藏夹OToolStripMenuItem.Text = "整理收藏夹(&O)";
            this.整理收藏夹OToolStripMenuItem.Click += new System.EventHandler(this.整理收藏夹OToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(35, 28);
            this.toolStripLabel2.Text = "搜索:";
            // 
            // cmbSearch
            // 
            this.cmbSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch.AutoToolTip = true;
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(130, 31);
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            this.cmbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.googleToolStripMenuItem,
            this.百度BToolStripMenuItem,
            this.toolStripMenuItem2,
            this.清除历史记录CToolStripMenuItem1});
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 28);
            this.btnSearch.Text = "搜索Google";
            this.btnSearch.ButtonClick += new System.EventHandler(this.btnSearch_ButtonClick);
            // 
            // googleToolStripMenuItem
            // 
            this.googleToolStripMenuItem.Name = "googleToolStripMenuItem";
            this.googleToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.googleToolStripMenuItem.Text = "&Google";
            this.googleToolStripMenuItem.Click += new System.EventHandler(this.googleToolStripMenuItem_Click);
            // 
            // 百度BToolStripMenuItem
            // 
            this.百度BToolStripMenuItem.Name = "百度BToolStripMenuItem";
            this.百度BToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.百度BToolStripMenuItem.Text = "百度(&B)";
            this.百度BToolStripMenuItem.Click += new System.EventHandler(this.百度BToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // 清除历史记录CToolStripMenuItem1
            // 
            this.清除历史记录CToolStripMenuItem1.Name = "清除历史记录CToolStripMenuItem1";
            this.清除历史记录CToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.清除历史记录CToolStripMenuItem1.Text = "清除历史记录(&C)";
            this.清除历史记录CToolStripMenuItem1.Click += new System.EventHandler(this.清除历史记录CToolStripMenuItem1_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 31);
            // 
            // mClose
            // 
            this.mClose.Image = global::BrivaTor.Properties.Resources.End;
            this.mClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mClose.Name = "mClose";
            this.mClose.Size = new System.Drawing.Size(75, 28);
            this.mClose.Text = " 关 闭 ";
            this.mClose.Click += new System.EventHandler(this.mClose_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清除历史记录ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 26);
            // 
            // 清除历史记录ToolStripMenuItem
            // 
            this.清除历史记录ToolStripMenuItem.Name = "清除历史记录ToolStripMenuItem";
            this.清除历史记录ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.清除历史记录ToolStripMenuItem.Text = "清除历史记录(&C)";
            // 
            // fmZennoDorBrowser
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 566);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmZennoDorBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "房联网-浏览器";
            this.Load += new System.EventHandler(this.fmZennoDorBrowser_Load);
            this.SizeChanged += new System.EventHandler(this.fmZennoDorBrowser_SizeChanged);
            this.Shown += new System.EventHandler(this.fmZennoDorBrowser_Shown);
            this.Activated += new System.EventHandler(this.fmZennoDorBrowser_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmZennoDorBrowser_FormClosing);
            this.Resize += new System.EventHandler(this.fmZennoDorBrowser_SizeChanged);
            this.ResizeEnd += new System.EventHandler(this.fmZennoDorBrowser_SizeChanged);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.popupMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox cmbAddress;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnPrev;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripStatusLabel addressState;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip popupMenu;
        private System.Windows.Forms.ToolStripMenuItem mCloseThis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox cmbSearch;
        private System.Windows.Forms.ToolStripSplitButton btnSearch;
        private System.Windows.Forms.ToolStripMenuItem googleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 百度BToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 清除历史记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSplitButton btnGo;
        private System.Windows.Forms.ToolStripMenuItem 清除历史记录CToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 清除历史记录CToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSplitButton favoritesMenu;
        private System.Windows.Forms.ToolStripMenuItem 刷新RToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripProgressBar progressState;
        private System.Windows.Forms.ToolStripStatusLabel privacyState;
        private System.Windows.Forms.ToolStripStatusLabel regionState;
        private System.Windows.Forms.ToolStripButton mClose;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mCloseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 添加到收藏夹AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 整理收藏夹OToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
