namespace GridCtrlDev
{
    partial class PSTableVer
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSTableVer));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCollpase = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_AllSelection = new System.Windows.Forms.Button();
            this.button_NotAllSelection = new System.Windows.Forms.Button();
            this.button_ReverseSelection = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_Casing = new System.Windows.Forms.Button();
            this.button_Basemap = new System.Windows.Forms.Button();
            this.splitButton1 = new GridCtrlDev.LclCtrl.SplitButton();
            this.textBoxInfos = new System.Windows.Forms.TextBox();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPart = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPart = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridViewPart = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvPartImage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEditPartImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvPartName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEditPartName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAdvPartSize = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvPartNum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSpinEditPartNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colAdvPartSplit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvPartSum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSpinEditPartSum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colAdvPartRange = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemRatingControlPartRange = new DevExpress.XtraEditors.Repository.RepositoryItemRatingControl();
            this.colAdvPartCE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEditPartCE = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAdvPartGF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEditPartFT = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemCheckEditPartSele = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tabEmptySheet = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlEmpty = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridViewEmpty = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvEmptyImage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemEmptyImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvEmptyName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvEmptySize = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvEmptyNum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemEmptyNum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colAdvEmptySplit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvEmptySum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemEmptySum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colAdvEmptyRange = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemEmptyGrade = new DevExpress.XtraEditors.Repository.RepositoryItemRatingControl();
            this.repositoryItemEmptySele = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tabSheet = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSheet = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridViewSheet = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvSheetImage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSheetImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvSheetName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvSheetSize = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvSheetProcess = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSheetProcess = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colAdvSheetSplit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvSheetTotal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSheetTotal = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colAdvSheetPartCnt1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvSheetUtil = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSheetUtilization = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemSheetSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditPartImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPartName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRatingControlPartRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPartCE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPartFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPartSele)).BeginInit();
            this.tabEmptySheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptyImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptyNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptySum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptyGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptySele)).BeginInit();
            this.tabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetUtilization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.MaximumSize = new System.Drawing.Size(235, 0);
            this.splitContainer.MinimumSize = new System.Drawing.Size(235, 215);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splitContainer.Panel1MinSize = 42;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer.Size = new System.Drawing.Size(235, 517);
            this.splitContainer.SplitterDistance = 45;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCollpase);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.textBoxInfos);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 42);
            this.panel1.TabIndex = 0;
            // 
            // btnCollpase
            // 
            this.btnCollpase.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCollpase.FlatAppearance.BorderSize = 0;
            this.btnCollpase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollpase.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCollpase.ForeColor = System.Drawing.Color.Black;
            this.btnCollpase.Location = new System.Drawing.Point(194, -3);
            this.btnCollpase.Margin = new System.Windows.Forms.Padding(0);
            this.btnCollpase.Name = "btnCollpase";
            this.btnCollpase.Size = new System.Drawing.Size(18, 20);
            this.btnCollpase.TabIndex = 2;
            this.btnCollpase.Text = "X";
            this.btnCollpase.UseVisualStyleBackColor = false;
            this.btnCollpase.Click += new System.EventHandler(this.btnCollpase_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.button_AllSelection);
            this.flowLayoutPanel1.Controls.Add(this.button_NotAllSelection);
            this.flowLayoutPanel1.Controls.Add(this.button_ReverseSelection);
            this.flowLayoutPanel1.Controls.Add(this.button_Delete);
            this.flowLayoutPanel1.Controls.Add(this.button_Casing);
            this.flowLayoutPanel1.Controls.Add(this.button_Basemap);
            this.flowLayoutPanel1.Controls.Add(this.splitButton1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 14);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(235, 27);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // button_AllSelection
            // 
            this.button_AllSelection.BackColor = System.Drawing.Color.Transparent;
            this.button_AllSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_AllSelection.BackgroundImage")));
            this.button_AllSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_AllSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_AllSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_AllSelection.FlatAppearance.BorderSize = 0;
            this.button_AllSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_AllSelection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.button_AllSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AllSelection.Location = new System.Drawing.Point(0, 0);
            this.button_AllSelection.Margin = new System.Windows.Forms.Padding(0);
            this.button_AllSelection.Name = "button_AllSelection";
            this.button_AllSelection.Size = new System.Drawing.Size(26, 26);
            this.button_AllSelection.TabIndex = 1;
            this.button_AllSelection.TabStop = false;
            this.button_AllSelection.UseVisualStyleBackColor = false;
            // 
            // button_NotAllSelection
            // 
            this.button_NotAllSelection.BackColor = System.Drawing.Color.Transparent;
            this.button_NotAllSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_NotAllSelection.BackgroundImage")));
            this.button_NotAllSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_NotAllSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_NotAllSelection.FlatAppearance.BorderSize = 0;
            this.button_NotAllSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_NotAllSelection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.button_NotAllSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_NotAllSelection.Location = new System.Drawing.Point(26, 0);
            this.button_NotAllSelection.Margin = new System.Windows.Forms.Padding(0);
            this.button_NotAllSelection.Name = "button_NotAllSelection";
            this.button_NotAllSelection.Size = new System.Drawing.Size(26, 26);
            this.button_NotAllSelection.TabIndex = 2;
            this.button_NotAllSelection.TabStop = false;
            this.button_NotAllSelection.UseVisualStyleBackColor = false;
            // 
            // button_ReverseSelection
            // 
            this.button_ReverseSelection.BackColor = System.Drawing.Color.Transparent;
            this.button_ReverseSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_ReverseSelection.BackgroundImage")));
            this.button_ReverseSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ReverseSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_ReverseSelection.FlatAppearance.BorderSize = 0;
            this.button_ReverseSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_ReverseSelection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.button_ReverseSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ReverseSelection.Location = new System.Drawing.Point(52, 0);
            this.button_ReverseSelection.Margin = new System.Windows.Forms.Padding(0);
            this.button_ReverseSelection.Name = "button_ReverseSelection";
            this.button_ReverseSelection.Size = new System.Drawing.Size(26, 26);
            this.button_ReverseSelection.TabIndex = 3;
            this.button_ReverseSelection.TabStop = false;
            this.button_ReverseSelection.UseVisualStyleBackColor = false;
            // 
            // button_Delete
            // 
            this.button_Delete.BackColor = System.Drawing.Color.Transparent;
            this.button_Delete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Delete.BackgroundImage")));
            this.button_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Delete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_Delete.FlatAppearance.BorderSize = 0;
            this.button_Delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.button_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Delete.Location = new System.Drawing.Point(78, 0);
            this.button_Delete.Margin = new System.Windows.Forms.Padding(0);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(26, 26);
            this.button_Delete.TabIndex = 4;
            this.button_Delete.TabStop = false;
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Casing
            // 
            this.button_Casing.BackColor = System.Drawing.Color.Transparent;
            this.button_Casing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Casing.BackgroundImage")));
            this.button_Casing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Casing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_Casing.FlatAppearance.BorderSize = 0;
            this.button_Casing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Casing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.button_Casing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Casing.Location = new System.Drawing.Point(104, 0);
            this.button_Casing.Margin = new System.Windows.Forms.Padding(0);
            this.button_Casing.Name = "button_Casing";
            this.button_Casing.Size = new System.Drawing.Size(26, 26);
            this.button_Casing.TabIndex = 5;
            this.button_Casing.TabStop = false;
            this.button_Casing.UseVisualStyleBackColor = false;
            this.button_Casing.Click += new System.EventHandler(this.button_Casing_Click);
            // 
            // button_Basemap
            // 
            this.button_Basemap.BackColor = System.Drawing.Color.Transparent;
            this.button_Basemap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Basemap.BackgroundImage")));
            this.button_Basemap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Basemap.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.button_Basemap.FlatAppearance.BorderSize = 0;
            this.button_Basemap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Basemap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.button_Basemap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Basemap.Location = new System.Drawing.Point(130, 0);
            this.button_Basemap.Margin = new System.Windows.Forms.Padding(0);
            this.button_Basemap.Name = "button_Basemap";
            this.button_Basemap.Padding = new System.Windows.Forms.Padding(2);
            this.button_Basemap.Size = new System.Drawing.Size(26, 26);
            this.button_Basemap.TabIndex = 6;
            this.button_Basemap.TabStop = false;
            this.button_Basemap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Basemap.UseVisualStyleBackColor = false;
            // 
            // splitButton1
            // 
            this.splitButton1.AutoSize = true;
            this.splitButton1.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.splitButton1.Location = new System.Drawing.Point(159, 3);
            this.splitButton1.Name = "splitButton1";
            this.splitButton1.Size = new System.Drawing.Size(38, 26);
            this.splitButton1.TabIndex = 9;
            this.splitButton1.Text = "升序";
            this.splitButton1.UseVisualStyleBackColor = true;
            this.splitButton1.Visible = false;
            // 
            // textBoxInfos
            // 
            this.textBoxInfos.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBoxInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInfos.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxInfos.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxInfos.Location = new System.Drawing.Point(0, 0);
            this.textBoxInfos.Name = "textBoxInfos";
            this.textBoxInfos.ReadOnly = true;
            this.textBoxInfos.Size = new System.Drawing.Size(235, 14);
            this.textBoxInfos.TabIndex = 1;
            this.textBoxInfos.Text = "排样：零件(0)    ";
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.tabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.MaximumSize = new System.Drawing.Size(234, 0);
            this.tabControl1.MinimumSize = new System.Drawing.Size(234, 200);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tabPart;
            this.tabControl1.Size = new System.Drawing.Size(234, 471);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPart,
            this.tabEmptySheet,
            this.tabSheet});
            this.tabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl1_SelectedPageChanged);
            // 
            // tabPart
            // 
            this.tabPart.Controls.Add(this.gridControlPart);
            this.tabPart.Margin = new System.Windows.Forms.Padding(0);
            this.tabPart.Name = "tabPart";
            this.tabPart.Size = new System.Drawing.Size(232, 445);
            this.tabPart.Text = "零件";
            // 
            // gridControlPart
            // 
            this.gridControlPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPart.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1);
            this.gridControlPart.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControlPart.Location = new System.Drawing.Point(0, 0);
            this.gridControlPart.MainView = this.advBandedGridViewPart;
            this.gridControlPart.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlPart.MaximumSize = new System.Drawing.Size(208, 4000);
            this.gridControlPart.MinimumSize = new System.Drawing.Size(208, 180);
            this.gridControlPart.Name = "gridControlPart";
            this.gridControlPart.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEditPartNo,
            this.repositoryItemSpinEditPartSum,
            this.repositoryItemPictureEditPartImage,
            this.repositoryItemRatingControlPartRange,
            this.repositoryItemCheckEditPartSele,
            this.repositoryItemTextEditPartName,
            this.repositoryItemLookUpEditPartCE,
            this.repositoryItemLookUpEditPartFT});
            this.gridControlPart.Size = new System.Drawing.Size(208, 445);
            this.gridControlPart.TabIndex = 1;
            this.gridControlPart.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridViewPart});
            // 
            // advBandedGridViewPart
            // 
            this.advBandedGridViewPart.Appearance.Row.BorderColor = System.Drawing.Color.Transparent;
            this.advBandedGridViewPart.Appearance.Row.Options.UseBorderColor = true;
            this.advBandedGridViewPart.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2});
            this.advBandedGridViewPart.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colAdvPartName,
            this.colAdvPartImage,
            this.colAdvPartSize,
            this.colAdvPartNum,
            this.colAdvPartSplit,
            this.colAdvPartSum,
            this.colAdvPartRange,
            this.colAdvPartCE,
            this.colAdvPartGF});
            this.advBandedGridViewPart.GridControl = this.gridControlPart;
            this.advBandedGridViewPart.Name = "advBandedGridViewPart";
            this.advBandedGridViewPart.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.advBandedGridViewPart.OptionsSelection.CheckBoxSelectorColumnWidth = 15;
            this.advBandedGridViewPart.OptionsSelection.CheckBoxSelectorField = "Selected";
            this.advBandedGridViewPart.OptionsSelection.MultiSelect = true;
            this.advBandedGridViewPart.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.advBandedGridViewPart.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridViewPart.OptionsView.ShowBands = false;
            this.advBandedGridViewPart.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridViewPart.OptionsView.ShowGroupPanel = false;
            this.advBandedGridViewPart.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedGridViewPart.OptionsView.ShowIndicator = false;
            this.advBandedGridViewPart.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.colAdvPartImage);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 408;
            // 
            // colAdvPartImage
            // 
            this.colAdvPartImage.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPartImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvPartImage.Caption = "图片";
            this.colAdvPartImage.ColumnEdit = this.repositoryItemPictureEditPartImage;
            this.colAdvPartImage.Name = "colAdvPartImage";
            this.colAdvPartImage.OptionsColumn.AllowEdit = false;
            this.colAdvPartImage.OptionsColumn.AllowSize = false;
            this.colAdvPartImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartImage.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartImage.OptionsFilter.AllowFilter = false;
            this.colAdvPartImage.RowCount = 6;
            this.colAdvPartImage.Visible = true;
            this.colAdvPartImage.Width = 408;
            // 
            // repositoryItemPictureEditPartImage
            // 
            this.repositoryItemPictureEditPartImage.ContextButtonOptions.BottomPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemPictureEditPartImage.ContextButtonOptions.CenterPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemPictureEditPartImage.ContextButtonOptions.FarPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemPictureEditPartImage.ContextButtonOptions.NearPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemPictureEditPartImage.ContextButtonOptions.TopPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemPictureEditPartImage.Name = "repositoryItemPictureEditPartImage";
            this.repositoryItemPictureEditPartImage.ReadOnly = true;
            this.repositoryItemPictureEditPartImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemPictureEditPartImage.ZoomPercent = 85D;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.colAdvPartName);
            this.gridBand2.Columns.Add(this.colAdvPartSize);
            this.gridBand2.Columns.Add(this.colAdvPartNum);
            this.gridBand2.Columns.Add(this.colAdvPartSplit);
            this.gridBand2.Columns.Add(this.colAdvPartSum);
            this.gridBand2.Columns.Add(this.colAdvPartRange);
            this.gridBand2.Columns.Add(this.colAdvPartCE);
            this.gridBand2.Columns.Add(this.colAdvPartGF);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 482;
            // 
            // colAdvPartName
            // 
            this.colAdvPartName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colAdvPartName.AppearanceCell.Options.UseFont = true;
            this.colAdvPartName.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPartName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvPartName.Caption = "名称";
            this.colAdvPartName.ColumnEdit = this.repositoryItemTextEditPartName;
            this.colAdvPartName.Name = "colAdvPartName";
            this.colAdvPartName.OptionsColumn.AllowSize = false;
            this.colAdvPartName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartName.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartName.OptionsFilter.AllowFilter = false;
            this.colAdvPartName.Visible = true;
            this.colAdvPartName.Width = 482;
            // 
            // repositoryItemTextEditPartName
            // 
            this.repositoryItemTextEditPartName.AutoHeight = false;
            this.repositoryItemTextEditPartName.Name = "repositoryItemTextEditPartName";
            // 
            // colAdvPartSize
            // 
            this.colAdvPartSize.AppearanceCell.Options.UseFont = true;
            this.colAdvPartSize.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPartSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvPartSize.Caption = "尺寸";
            this.colAdvPartSize.Name = "colAdvPartSize";
            this.colAdvPartSize.OptionsColumn.AllowEdit = false;
            this.colAdvPartSize.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartSize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartSize.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartSize.OptionsFilter.AllowFilter = false;
            this.colAdvPartSize.RowIndex = 1;
            this.colAdvPartSize.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colAdvPartSize.Visible = true;
            this.colAdvPartSize.Width = 482;
            // 
            // colAdvPartNum
            // 
            this.colAdvPartNum.AppearanceCell.Options.UseFont = true;
            this.colAdvPartNum.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPartNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAdvPartNum.Caption = "剩余";
            this.colAdvPartNum.ColumnEdit = this.repositoryItemSpinEditPartNo;
            this.colAdvPartNum.Name = "colAdvPartNum";
            this.colAdvPartNum.OptionsColumn.AllowEdit = false;
            this.colAdvPartNum.OptionsColumn.AllowFocus = false;
            this.colAdvPartNum.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartNum.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvPartNum.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartNum.OptionsColumn.AllowMove = false;
            this.colAdvPartNum.OptionsColumn.AllowShowHide = false;
            this.colAdvPartNum.OptionsColumn.AllowSize = false;
            this.colAdvPartNum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartNum.OptionsColumn.ImmediateUpdateRowPosition = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartNum.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartNum.OptionsColumn.ShowInCustomizationForm = false;
            this.colAdvPartNum.OptionsColumn.ShowInExpressionEditor = false;
            this.colAdvPartNum.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartNum.OptionsFilter.AllowFilter = false;
            this.colAdvPartNum.RowIndex = 2;
            this.colAdvPartNum.Visible = true;
            this.colAdvPartNum.Width = 195;
            // 
            // repositoryItemSpinEditPartNo
            // 
            this.repositoryItemSpinEditPartNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditPartNo.Mask.EditMask = "f0";
            this.repositoryItemSpinEditPartNo.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSpinEditPartNo.Name = "repositoryItemSpinEditPartNo";
            this.repositoryItemSpinEditPartNo.NullText = "0";
            // 
            // colAdvPartSplit
            // 
            this.colAdvPartSplit.Caption = "/";
            this.colAdvPartSplit.FieldName = "colAdvPartSplit";
            this.colAdvPartSplit.MinWidth = 10;
            this.colAdvPartSplit.Name = "colAdvPartSplit";
            this.colAdvPartSplit.RowIndex = 2;
            this.colAdvPartSplit.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colAdvPartSplit.Visible = true;
            this.colAdvPartSplit.Width = 20;
            // 
            // colAdvPartSum
            // 
            this.colAdvPartSum.AppearanceCell.Options.UseFont = true;
            this.colAdvPartSum.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPartSum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAdvPartSum.Caption = "总数";
            this.colAdvPartSum.ColumnEdit = this.repositoryItemSpinEditPartSum;
            this.colAdvPartSum.Name = "colAdvPartSum";
            this.colAdvPartSum.OptionsColumn.AllowSize = false;
            this.colAdvPartSum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartSum.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartSum.OptionsFilter.AllowFilter = false;
            this.colAdvPartSum.RowIndex = 2;
            this.colAdvPartSum.Visible = true;
            this.colAdvPartSum.Width = 267;
            // 
            // repositoryItemSpinEditPartSum
            // 
            this.repositoryItemSpinEditPartSum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditPartSum.Mask.EditMask = "f0";
            this.repositoryItemSpinEditPartSum.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSpinEditPartSum.Name = "repositoryItemSpinEditPartSum";
            this.repositoryItemSpinEditPartSum.NullText = "0";
            // 
            // colAdvPartRange
            // 
            this.colAdvPartRange.AppearanceCell.Options.UseFont = true;
            this.colAdvPartRange.Caption = "等级";
            this.colAdvPartRange.ColumnEdit = this.repositoryItemRatingControlPartRange;
            this.colAdvPartRange.Name = "colAdvPartRange";
            this.colAdvPartRange.OptionsColumn.AllowSize = false;
            this.colAdvPartRange.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartRange.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartRange.OptionsFilter.AllowFilter = false;
            this.colAdvPartRange.RowIndex = 3;
            this.colAdvPartRange.Visible = true;
            this.colAdvPartRange.Width = 482;
            // 
            // repositoryItemRatingControlPartRange
            // 
            this.repositoryItemRatingControlPartRange.AutoHeight = false;
            this.repositoryItemRatingControlPartRange.ItemIndent = 1;
            this.repositoryItemRatingControlPartRange.Name = "repositoryItemRatingControlPartRange";
            this.repositoryItemRatingControlPartRange.NullText = "0";
            // 
            // colAdvPartCE
            // 
            this.colAdvPartCE.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPartCE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvPartCE.Caption = "共边";
            this.colAdvPartCE.ColumnEdit = this.repositoryItemLookUpEditPartCE;
            this.colAdvPartCE.Name = "colAdvPartCE";
            this.colAdvPartCE.OptionsColumn.AllowSize = false;
            this.colAdvPartCE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartCE.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartCE.OptionsFilter.AllowFilter = false;
            this.colAdvPartCE.RowIndex = 4;
            this.colAdvPartCE.Visible = true;
            this.colAdvPartCE.Width = 482;
            // 
            // repositoryItemLookUpEditPartCE
            // 
            this.repositoryItemLookUpEditPartCE.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemLookUpEditPartCE.AutoHeight = false;
            this.repositoryItemLookUpEditPartCE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditPartCE.DropDownRows = 2;
            this.repositoryItemLookUpEditPartCE.Name = "repositoryItemLookUpEditPartCE";
            this.repositoryItemLookUpEditPartCE.PopupWidthMode = DevExpress.XtraEditors.PopupWidthMode.ContentWidth;
            this.repositoryItemLookUpEditPartCE.UseDropDownRowsAsMaxCount = true;
            // 
            // colAdvPartGF
            // 
            this.colAdvPartGF.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPartGF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvPartGF.Caption = "网格";
            this.colAdvPartGF.ColumnEdit = this.repositoryItemLookUpEditPartFT;
            this.colAdvPartGF.Name = "colAdvPartGF";
            this.colAdvPartGF.OptionsColumn.AllowSize = false;
            this.colAdvPartGF.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPartGF.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPartGF.OptionsFilter.AllowFilter = false;
            this.colAdvPartGF.RowIndex = 5;
            this.colAdvPartGF.Visible = true;
            this.colAdvPartGF.Width = 482;
            // 
            // repositoryItemLookUpEditPartFT
            // 
            this.repositoryItemLookUpEditPartFT.AutoHeight = false;
            this.repositoryItemLookUpEditPartFT.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditPartFT.Name = "repositoryItemLookUpEditPartFT";
            // 
            // repositoryItemCheckEditPartSele
            // 
            this.repositoryItemCheckEditPartSele.AutoHeight = false;
            this.repositoryItemCheckEditPartSele.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEditPartSele.Name = "repositoryItemCheckEditPartSele";
            // 
            // tabEmptySheet
            // 
            this.tabEmptySheet.Controls.Add(this.gridControlEmpty);
            this.tabEmptySheet.Margin = new System.Windows.Forms.Padding(0);
            this.tabEmptySheet.Name = "tabEmptySheet";
            this.tabEmptySheet.Size = new System.Drawing.Size(232, 174);
            this.tabEmptySheet.Text = "板材";
            // 
            // gridControlEmpty
            // 
            this.gridControlEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlEmpty.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1);
            this.gridControlEmpty.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControlEmpty.Location = new System.Drawing.Point(0, 0);
            this.gridControlEmpty.MainView = this.advBandedGridViewEmpty;
            this.gridControlEmpty.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlEmpty.MaximumSize = new System.Drawing.Size(208, 0);
            this.gridControlEmpty.MinimumSize = new System.Drawing.Size(208, 180);
            this.gridControlEmpty.Name = "gridControlEmpty";
            this.gridControlEmpty.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemEmptyImage,
            this.repositoryItemEmptySele,
            this.repositoryItemEmptySum,
            this.repositoryItemEmptyNum,
            this.repositoryItemEmptyGrade});
            this.gridControlEmpty.Size = new System.Drawing.Size(208, 180);
            this.gridControlEmpty.TabIndex = 3;
            this.gridControlEmpty.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridViewEmpty});
            // 
            // advBandedGridViewEmpty
            // 
            this.advBandedGridViewEmpty.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand3,
            this.gridBand4});
            this.advBandedGridViewEmpty.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colAdvEmptyImage,
            this.colAdvEmptyName,
            this.colAdvEmptySize,
            this.colAdvEmptyNum,
            this.colAdvEmptySplit,
            this.colAdvEmptySum,
            this.colAdvEmptyRange});
            this.advBandedGridViewEmpty.GridControl = this.gridControlEmpty;
            this.advBandedGridViewEmpty.Name = "advBandedGridViewEmpty";
            this.advBandedGridViewEmpty.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.advBandedGridViewEmpty.OptionsCustomization.AllowSort = false;
            this.advBandedGridViewEmpty.OptionsSelection.CheckBoxSelectorColumnWidth = 15;
            this.advBandedGridViewEmpty.OptionsSelection.CheckBoxSelectorField = "Selected";
            this.advBandedGridViewEmpty.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridViewEmpty.OptionsSelection.MultiSelect = true;
            this.advBandedGridViewEmpty.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.advBandedGridViewEmpty.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridViewEmpty.OptionsView.ShowBands = false;
            this.advBandedGridViewEmpty.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridViewEmpty.OptionsView.ShowGroupPanel = false;
            this.advBandedGridViewEmpty.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedGridViewEmpty.OptionsView.ShowIndicator = false;
            this.advBandedGridViewEmpty.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3";
            this.gridBand3.Columns.Add(this.colAdvEmptyImage);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 0;
            this.gridBand3.Width = 360;
            // 
            // colAdvEmptyImage
            // 
            this.colAdvEmptyImage.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvEmptyImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvEmptyImage.Caption = "图片";
            this.colAdvEmptyImage.ColumnEdit = this.repositoryItemEmptyImage;
            this.colAdvEmptyImage.Name = "colAdvEmptyImage";
            this.colAdvEmptyImage.OptionsColumn.AllowEdit = false;
            this.colAdvEmptyImage.OptionsColumn.AllowSize = false;
            this.colAdvEmptyImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptyImage.OptionsFilter.AllowAutoFilter = false;
            this.colAdvEmptyImage.OptionsFilter.AllowFilter = false;
            this.colAdvEmptyImage.RowCount = 4;
            this.colAdvEmptyImage.Visible = true;
            this.colAdvEmptyImage.Width = 360;
            // 
            // repositoryItemEmptyImage
            // 
            this.repositoryItemEmptyImage.ContextButtonOptions.BottomPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemEmptyImage.ContextButtonOptions.CenterPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemEmptyImage.ContextButtonOptions.FarPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemEmptyImage.ContextButtonOptions.NearPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemEmptyImage.ContextButtonOptions.TopPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemEmptyImage.Name = "repositoryItemEmptyImage";
            this.repositoryItemEmptyImage.ReadOnly = true;
            this.repositoryItemEmptyImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemEmptyImage.ZoomPercent = 85D;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand4";
            this.gridBand4.Columns.Add(this.colAdvEmptyName);
            this.gridBand4.Columns.Add(this.colAdvEmptySize);
            this.gridBand4.Columns.Add(this.colAdvEmptyNum);
            this.gridBand4.Columns.Add(this.colAdvEmptySplit);
            this.gridBand4.Columns.Add(this.colAdvEmptySum);
            this.gridBand4.Columns.Add(this.colAdvEmptyRange);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 1;
            this.gridBand4.Width = 530;
            // 
            // colAdvEmptyName
            // 
            this.colAdvEmptyName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colAdvEmptyName.AppearanceCell.Options.UseFont = true;
            this.colAdvEmptyName.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvEmptyName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvEmptyName.Caption = "名称";
            this.colAdvEmptyName.Name = "colAdvEmptyName";
            this.colAdvEmptyName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptyName.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvEmptyName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptyName.OptionsColumn.AllowMove = false;
            this.colAdvEmptyName.OptionsColumn.AllowShowHide = false;
            this.colAdvEmptyName.OptionsColumn.AllowSize = false;
            this.colAdvEmptyName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptyName.OptionsFilter.AllowAutoFilter = false;
            this.colAdvEmptyName.OptionsFilter.AllowFilter = false;
            this.colAdvEmptyName.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptyName.Visible = true;
            this.colAdvEmptyName.Width = 355;
            // 
            // colAdvEmptySize
            // 
            this.colAdvEmptySize.AppearanceCell.Options.UseFont = true;
            this.colAdvEmptySize.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvEmptySize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvEmptySize.Caption = "尺寸";
            this.colAdvEmptySize.Name = "colAdvEmptySize";
            this.colAdvEmptySize.OptionsColumn.AllowEdit = false;
            this.colAdvEmptySize.OptionsColumn.AllowFocus = false;
            this.colAdvEmptySize.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptySize.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvEmptySize.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptySize.OptionsColumn.AllowMove = false;
            this.colAdvEmptySize.OptionsColumn.AllowShowHide = false;
            this.colAdvEmptySize.OptionsColumn.AllowSize = false;
            this.colAdvEmptySize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptySize.OptionsFilter.AllowAutoFilter = false;
            this.colAdvEmptySize.OptionsFilter.AllowFilter = false;
            this.colAdvEmptySize.RowIndex = 1;
            this.colAdvEmptySize.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colAdvEmptySize.Visible = true;
            this.colAdvEmptySize.Width = 355;
            // 
            // colAdvEmptyNum
            // 
            this.colAdvEmptyNum.AppearanceCell.Options.UseFont = true;
            this.colAdvEmptyNum.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvEmptyNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAdvEmptyNum.Caption = "剩余";
            this.colAdvEmptyNum.ColumnEdit = this.repositoryItemEmptyNum;
            this.colAdvEmptyNum.Name = "colAdvEmptyNum";
            this.colAdvEmptyNum.OptionsColumn.AllowEdit = false;
            this.colAdvEmptyNum.OptionsColumn.AllowSize = false;
            this.colAdvEmptyNum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptyNum.OptionsFilter.AllowAutoFilter = false;
            this.colAdvEmptyNum.OptionsFilter.AllowFilter = false;
            this.colAdvEmptyNum.RowIndex = 2;
            this.colAdvEmptyNum.Visible = true;
            this.colAdvEmptyNum.Width = 217;
            // 
            // repositoryItemEmptyNum
            // 
            this.repositoryItemEmptyNum.Appearance.Options.UseTextOptions = true;
            this.repositoryItemEmptyNum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemEmptyNum.AutoHeight = false;
            this.repositoryItemEmptyNum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemEmptyNum.IsFloatValue = false;
            this.repositoryItemEmptyNum.Mask.EditMask = "N00";
            this.repositoryItemEmptyNum.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemEmptyNum.Name = "repositoryItemEmptyNum";
            // 
            // colAdvEmptySplit
            // 
            this.colAdvEmptySplit.Caption = "/";
            this.colAdvEmptySplit.MinWidth = 10;
            this.colAdvEmptySplit.Name = "colAdvEmptySplit";
            this.colAdvEmptySplit.OptionsColumn.AllowEdit = false;
            this.colAdvEmptySplit.OptionsColumn.AllowFocus = false;
            this.colAdvEmptySplit.OptionsColumn.ReadOnly = true;
            this.colAdvEmptySplit.RowIndex = 2;
            this.colAdvEmptySplit.Visible = true;
            this.colAdvEmptySplit.Width = 13;
            // 
            // colAdvEmptySum
            // 
            this.colAdvEmptySum.AppearanceCell.Options.UseFont = true;
            this.colAdvEmptySum.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvEmptySum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAdvEmptySum.Caption = "总数";
            this.colAdvEmptySum.ColumnEdit = this.repositoryItemEmptySum;
            this.colAdvEmptySum.Name = "colAdvEmptySum";
            this.colAdvEmptySum.OptionsColumn.AllowSize = false;
            this.colAdvEmptySum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptySum.OptionsFilter.AllowAutoFilter = false;
            this.colAdvEmptySum.OptionsFilter.AllowFilter = false;
            this.colAdvEmptySum.RowIndex = 2;
            this.colAdvEmptySum.Visible = true;
            this.colAdvEmptySum.Width = 295;
            // 
            // repositoryItemEmptySum
            // 
            this.repositoryItemEmptySum.Appearance.Options.UseTextOptions = true;
            this.repositoryItemEmptySum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemEmptySum.AutoHeight = false;
            this.repositoryItemEmptySum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemEmptySum.IsFloatValue = false;
            this.repositoryItemEmptySum.Mask.EditMask = "N00";
            this.repositoryItemEmptySum.Name = "repositoryItemEmptySum";
            // 
            // colAdvEmptyRange
            // 
            this.colAdvEmptyRange.Caption = "等级";
            this.colAdvEmptyRange.ColumnEdit = this.repositoryItemEmptyGrade;
            this.colAdvEmptyRange.Name = "colAdvEmptyRange";
            this.colAdvEmptyRange.OptionsColumn.AllowSize = false;
            this.colAdvEmptyRange.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvEmptyRange.OptionsFilter.AllowAutoFilter = false;
            this.colAdvEmptyRange.OptionsFilter.AllowFilter = false;
            this.colAdvEmptyRange.RowIndex = 3;
            this.colAdvEmptyRange.Visible = true;
            this.colAdvEmptyRange.Width = 530;
            // 
            // repositoryItemEmptyGrade
            // 
            this.repositoryItemEmptyGrade.AutoHeight = false;
            this.repositoryItemEmptyGrade.Name = "repositoryItemEmptyGrade";
            // 
            // repositoryItemEmptySele
            // 
            this.repositoryItemEmptySele.AutoHeight = false;
            this.repositoryItemEmptySele.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemEmptySele.Name = "repositoryItemEmptySele";
            // 
            // tabSheet
            // 
            this.tabSheet.Controls.Add(this.gridControlSheet);
            this.tabSheet.Margin = new System.Windows.Forms.Padding(0);
            this.tabSheet.Name = "tabSheet";
            this.tabSheet.Size = new System.Drawing.Size(232, 174);
            this.tabSheet.Text = "已排板材";
            // 
            // gridControlSheet
            // 
            this.gridControlSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSheet.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1);
            this.gridControlSheet.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControlSheet.Location = new System.Drawing.Point(0, 0);
            this.gridControlSheet.MainView = this.advBandedGridViewSheet;
            this.gridControlSheet.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlSheet.MaximumSize = new System.Drawing.Size(208, 0);
            this.gridControlSheet.MinimumSize = new System.Drawing.Size(208, 180);
            this.gridControlSheet.Name = "gridControlSheet";
            this.gridControlSheet.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSheetProcess,
            this.repositoryItemSheetTotal,
            this.repositoryItemSheetImage,
            this.repositoryItemSheetSelected,
            this.repositoryItemSheetUtilization});
            this.gridControlSheet.Size = new System.Drawing.Size(208, 180);
            this.gridControlSheet.TabIndex = 2;
            this.gridControlSheet.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridViewSheet});
            // 
            // advBandedGridViewSheet
            // 
            this.advBandedGridViewSheet.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand5,
            this.gridBand6});
            this.advBandedGridViewSheet.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colAdvSheetImage,
            this.colAdvSheetName,
            this.colAdvSheetProcess,
            this.colAdvSheetSplit,
            this.colAdvSheetTotal,
            this.colAdvSheetSize,
            this.colAdvSheetPartCnt1,
            this.colAdvSheetUtil});
            this.advBandedGridViewSheet.GridControl = this.gridControlSheet;
            this.advBandedGridViewSheet.Name = "advBandedGridViewSheet";
            this.advBandedGridViewSheet.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.advBandedGridViewSheet.OptionsSelection.CheckBoxSelectorColumnWidth = 15;
            this.advBandedGridViewSheet.OptionsSelection.CheckBoxSelectorField = "Selected";
            this.advBandedGridViewSheet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridViewSheet.OptionsSelection.MultiSelect = true;
            this.advBandedGridViewSheet.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.advBandedGridViewSheet.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridViewSheet.OptionsView.ShowBands = false;
            this.advBandedGridViewSheet.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridViewSheet.OptionsView.ShowGroupPanel = false;
            this.advBandedGridViewSheet.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedGridViewSheet.OptionsView.ShowIndicator = false;
            this.advBandedGridViewSheet.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBand5";
            this.gridBand5.Columns.Add(this.colAdvSheetImage);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 0;
            this.gridBand5.Width = 370;
            // 
            // colAdvSheetImage
            // 
            this.colAdvSheetImage.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvSheetImage.Caption = "图片";
            this.colAdvSheetImage.ColumnEdit = this.repositoryItemSheetImage;
            this.colAdvSheetImage.Name = "colAdvSheetImage";
            this.colAdvSheetImage.OptionsColumn.AllowEdit = false;
            this.colAdvSheetImage.OptionsColumn.AllowSize = false;
            this.colAdvSheetImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetImage.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetImage.OptionsFilter.AllowFilter = false;
            this.colAdvSheetImage.RowCount = 5;
            this.colAdvSheetImage.Visible = true;
            this.colAdvSheetImage.Width = 370;
            // 
            // repositoryItemSheetImage
            // 
            this.repositoryItemSheetImage.ContextButtonOptions.BottomPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.CenterPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.FarPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.NearPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.TopPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.Name = "repositoryItemSheetImage";
            this.repositoryItemSheetImage.ReadOnly = true;
            this.repositoryItemSheetImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemSheetImage.ZoomPercent = 85D;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "gridBand6";
            this.gridBand6.Columns.Add(this.colAdvSheetName);
            this.gridBand6.Columns.Add(this.colAdvSheetSize);
            this.gridBand6.Columns.Add(this.colAdvSheetProcess);
            this.gridBand6.Columns.Add(this.colAdvSheetSplit);
            this.gridBand6.Columns.Add(this.colAdvSheetTotal);
            this.gridBand6.Columns.Add(this.colAdvSheetPartCnt1);
            this.gridBand6.Columns.Add(this.colAdvSheetUtil);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 1;
            this.gridBand6.Width = 525;
            // 
            // colAdvSheetName
            // 
            this.colAdvSheetName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colAdvSheetName.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetName.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvSheetName.Caption = "名称";
            this.colAdvSheetName.Name = "colAdvSheetName";
            this.colAdvSheetName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetName.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetName.OptionsColumn.AllowMove = false;
            this.colAdvSheetName.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetName.OptionsColumn.AllowSize = false;
            this.colAdvSheetName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetName.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetName.OptionsFilter.AllowFilter = false;
            this.colAdvSheetName.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetName.Visible = true;
            this.colAdvSheetName.Width = 450;
            // 
            // colAdvSheetSize
            // 
            this.colAdvSheetSize.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetSize.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvSheetSize.Caption = "尺寸";
            this.colAdvSheetSize.Name = "colAdvSheetSize";
            this.colAdvSheetSize.OptionsColumn.AllowEdit = false;
            this.colAdvSheetSize.OptionsColumn.AllowFocus = false;
            this.colAdvSheetSize.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetSize.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetSize.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetSize.OptionsColumn.AllowMove = false;
            this.colAdvSheetSize.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetSize.OptionsColumn.AllowSize = false;
            this.colAdvSheetSize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetSize.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetSize.OptionsFilter.AllowFilter = false;
            this.colAdvSheetSize.RowIndex = 1;
            this.colAdvSheetSize.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colAdvSheetSize.Visible = true;
            this.colAdvSheetSize.Width = 450;
            // 
            // colAdvSheetProcess
            // 
            this.colAdvSheetProcess.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetProcess.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetProcess.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAdvSheetProcess.Caption = "剩余";
            this.colAdvSheetProcess.ColumnEdit = this.repositoryItemSheetProcess;
            this.colAdvSheetProcess.Name = "colAdvSheetProcess";
            this.colAdvSheetProcess.OptionsColumn.AllowEdit = false;
            this.colAdvSheetProcess.OptionsColumn.AllowFocus = false;
            this.colAdvSheetProcess.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetProcess.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetProcess.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetProcess.OptionsColumn.AllowMove = false;
            this.colAdvSheetProcess.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetProcess.OptionsColumn.AllowSize = false;
            this.colAdvSheetProcess.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetProcess.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetProcess.OptionsFilter.AllowFilter = false;
            this.colAdvSheetProcess.RowIndex = 2;
            this.colAdvSheetProcess.Visible = true;
            this.colAdvSheetProcess.Width = 234;
            // 
            // repositoryItemSheetProcess
            // 
            this.repositoryItemSheetProcess.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSheetProcess.Mask.EditMask = "f0";
            this.repositoryItemSheetProcess.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSheetProcess.Name = "repositoryItemSheetProcess";
            this.repositoryItemSheetProcess.NullText = "0";
            // 
            // colAdvSheetSplit
            // 
            this.colAdvSheetSplit.Caption = "/";
            this.colAdvSheetSplit.MinWidth = 10;
            this.colAdvSheetSplit.Name = "colAdvSheetSplit";
            this.colAdvSheetSplit.RowIndex = 2;
            this.colAdvSheetSplit.Visible = true;
            this.colAdvSheetSplit.Width = 15;
            // 
            // colAdvSheetTotal
            // 
            this.colAdvSheetTotal.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetTotal.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAdvSheetTotal.Caption = "总数";
            this.colAdvSheetTotal.ColumnEdit = this.repositoryItemSheetTotal;
            this.colAdvSheetTotal.Name = "colAdvSheetTotal";
            this.colAdvSheetTotal.OptionsColumn.AllowEdit = false;
            this.colAdvSheetTotal.OptionsColumn.AllowFocus = false;
            this.colAdvSheetTotal.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetTotal.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetTotal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetTotal.OptionsColumn.AllowMove = false;
            this.colAdvSheetTotal.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetTotal.OptionsColumn.AllowSize = false;
            this.colAdvSheetTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetTotal.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetTotal.OptionsFilter.AllowFilter = false;
            this.colAdvSheetTotal.RowIndex = 2;
            this.colAdvSheetTotal.Visible = true;
            this.colAdvSheetTotal.Width = 276;
            // 
            // repositoryItemSheetTotal
            // 
            this.repositoryItemSheetTotal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSheetTotal.Mask.EditMask = "f0";
            this.repositoryItemSheetTotal.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSheetTotal.Name = "repositoryItemSheetTotal";
            this.repositoryItemSheetTotal.NullText = "0";
            // 
            // colAdvSheetPartCnt1
            // 
            this.colAdvSheetPartCnt1.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetPartCnt1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvSheetPartCnt1.Caption = "零件数";
            this.colAdvSheetPartCnt1.DisplayFormat.FormatString = "{0:D}个零件";
            this.colAdvSheetPartCnt1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAdvSheetPartCnt1.Name = "colAdvSheetPartCnt1";
            this.colAdvSheetPartCnt1.OptionsColumn.AllowEdit = false;
            this.colAdvSheetPartCnt1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetPartCnt1.OptionsColumn.ReadOnly = true;
            this.colAdvSheetPartCnt1.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetPartCnt1.OptionsFilter.AllowFilter = false;
            this.colAdvSheetPartCnt1.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetPartCnt1.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetPartCnt1.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colAdvSheetPartCnt1.OptionsFilter.ShowEmptyDateFilter = false;
            this.colAdvSheetPartCnt1.RowIndex = 3;
            this.colAdvSheetPartCnt1.Visible = true;
            this.colAdvSheetPartCnt1.Width = 188;
            // 
            // colAdvSheetUtil
            // 
            this.colAdvSheetUtil.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetUtil.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetUtil.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvSheetUtil.Caption = "利用率";
            this.colAdvSheetUtil.ColumnEdit = this.repositoryItemSheetUtilization;
            this.colAdvSheetUtil.DisplayFormat.FormatString = "利用率{0:0.00%}";
            this.colAdvSheetUtil.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAdvSheetUtil.Name = "colAdvSheetUtil";
            this.colAdvSheetUtil.OptionsColumn.AllowEdit = false;
            this.colAdvSheetUtil.OptionsColumn.AllowFocus = false;
            this.colAdvSheetUtil.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetUtil.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetUtil.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetUtil.OptionsColumn.AllowMove = false;
            this.colAdvSheetUtil.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetUtil.OptionsColumn.AllowSize = false;
            this.colAdvSheetUtil.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetUtil.OptionsColumn.ReadOnly = true;
            this.colAdvSheetUtil.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetUtil.OptionsFilter.AllowFilter = false;
            this.colAdvSheetUtil.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvSheetUtil.RowIndex = 4;
            this.colAdvSheetUtil.Visible = true;
            this.colAdvSheetUtil.Width = 520;
            // 
            // repositoryItemSheetUtilization
            // 
            this.repositoryItemSheetUtilization.AutoHeight = false;
            this.repositoryItemSheetUtilization.Name = "repositoryItemSheetUtilization";
            // 
            // repositoryItemSheetSelected
            // 
            this.repositoryItemSheetSelected.AutoHeight = false;
            this.repositoryItemSheetSelected.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemSheetSelected.Name = "repositoryItemSheetSelected";
            // 
            // PSTableVer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(240, 5140);
            this.MinimumSize = new System.Drawing.Size(240, 220);
            this.Name = "PSTableVer";
            this.Size = new System.Drawing.Size(240, 517);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditPartImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPartName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRatingControlPartRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPartCE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPartFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPartSele)).EndInit();
            this.tabEmptySheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptyImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptyNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptySum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptyGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmptySele)).EndInit();
            this.tabSheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetUtilization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSheetSelected)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button_AllSelection;
        private System.Windows.Forms.Button button_NotAllSelection;
        private System.Windows.Forms.Button button_ReverseSelection;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_Casing;
        private System.Windows.Forms.Button button_Basemap;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPart;
        private DevExpress.XtraTab.XtraTabPage tabEmptySheet;
        private DevExpress.XtraTab.XtraTabPage tabSheet;
        private System.Windows.Forms.ToolTip toolTip;
        private DevExpress.XtraGrid.GridControl gridControlPart;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditPartSele;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditPartName;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditPartImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditPartNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditPartSum;
        private DevExpress.XtraEditors.Repository.RepositoryItemRatingControl repositoryItemRatingControlPartRange;
        private DevExpress.XtraGrid.GridControl gridControlSheet;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemSheetSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemSheetImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSheetProcess;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSheetTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemSheetUtilization;
        private System.Windows.Forms.TextBox textBoxInfos;
        private DevExpress.XtraGrid.GridControl gridControlEmpty;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemEmptySele;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemEmptyImage;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemEmptyNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemEmptySum;
        private System.Windows.Forms.Button btnCollpase;
        private DevExpress.XtraEditors.Repository.RepositoryItemRatingControl repositoryItemEmptyGrade;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPartCE;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPartFT;
        private GridCtrlDev.LclCtrl.SplitButton splitButton1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridViewPart;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartImage;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartSize;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartRange;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartGF;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartSplit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartSum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartCE;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridViewEmpty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvEmptyImage;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvEmptyName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvEmptySize;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvEmptyNum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvEmptySum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvEmptyRange;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvEmptySplit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridViewSheet;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetImage;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetSize;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetSplit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetTotal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetProcess;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetPartCnt1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvSheetUtil;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPartNum;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
    }
}
