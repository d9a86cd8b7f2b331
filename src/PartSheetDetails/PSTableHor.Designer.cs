namespace PartSheetDetails
{
    partial class PSTableHor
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSTableHor));
            this.gridControlPart = new DevExpress.XtraGrid.GridControl();
            this.layoutViewPart = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colPartName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemTextEditPartName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.layoutViewField_colPartName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPartSele = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemCheckEditPartSele = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutViewField_colPartSele = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPartLength = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colPartLength = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPartWidth = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colPartWidth = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPartNum = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemSpinEditPartNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.layoutViewField_colPartNum = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPartSum = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemSpinEditPartSum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.layoutViewField_colPartSum = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPartRange = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemRatingControlPartRange = new DevExpress.XtraEditors.Repository.RepositoryItemRatingControl();
            this.layoutViewField_colPartRange = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colPartImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemPictureEditPartImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.layoutViewField_colPartImage = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.contex_Right_Part = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.right_Casing_Editlk = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_EditNest = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_SaveThe = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_DeleteThe = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_DeleteChecked = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_DeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_SaveBasemap = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Casing_SaveUpPart = new System.Windows.Forms.ToolStripMenuItem();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageSheet = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSheet = new DevExpress.XtraGrid.GridControl();
            this.layoutViewSheet = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colSheetName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colSheetName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSheetSele = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemCheckEditSheetSele = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutViewField_colSheetSele = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSheetHeight = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colSheetHeight = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSheetWidth = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colSheetWidth = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSheetSurplusNum = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemSpinEditSheetSurplusNum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSheetTotalNum = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemSpinEditSheetTotalNum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSheetImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemPictureEditSheetImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.layoutViewField_colSheetImage = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCardSheet = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.xtraTabPagePart = new DevExpress.XtraTab.XtraTabPage();
            this.contex_Right_Sheet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.right_Board_DeleteThe = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Board_DeleteChecked = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Board_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Board_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Board_Generate = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Board_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.right_Board_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_AllSelection = new System.Windows.Forms.Button();
            this.button_NotAllSelection = new System.Windows.Forms.Button();
            this.button_ReverseSelection = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_Casing = new System.Windows.Forms.Button();
            this.button_Basemap = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPartName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPartSele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartSele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRatingControlPartRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditPartImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            this.contex_Right_Part.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditSheetSele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetSele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditSheetSurplusNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditSheetTotalNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditSheetImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCardSheet)).BeginInit();
            this.xtraTabPagePart.SuspendLayout();
            this.contex_Right_Sheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlPart
            // 
            this.gridControlPart.AllowDrop = true;
            this.gridControlPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPart.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControlPart.Location = new System.Drawing.Point(0, 0);
            this.gridControlPart.MainView = this.layoutViewPart;
            this.gridControlPart.Name = "gridControlPart";
            this.gridControlPart.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEditPartNo,
            this.repositoryItemSpinEditPartSum,
            this.repositoryItemPictureEditPartImage,
            this.repositoryItemRatingControlPartRange,
            this.repositoryItemCheckEditPartSele,
            this.repositoryItemTextEditPartName});
            this.gridControlPart.Size = new System.Drawing.Size(1022, 304);
            this.gridControlPart.TabIndex = 0;
            this.gridControlPart.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutViewPart});
            this.gridControlPart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseDown);
            this.gridControlPart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseMove);
            // 
            // layoutViewPart
            // 
            this.layoutViewPart.Appearance.SelectionFrame.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.layoutViewPart.Appearance.SelectionFrame.BorderColor = System.Drawing.Color.Red;
            this.layoutViewPart.Appearance.SelectionFrame.Options.UseBackColor = true;
            this.layoutViewPart.Appearance.SelectionFrame.Options.UseBorderColor = true;
            this.layoutViewPart.CardMinSize = new System.Drawing.Size(202, 240);
            this.layoutViewPart.CardVertInterval = 0;
            this.layoutViewPart.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colPartName,
            this.colPartSele,
            this.colPartLength,
            this.colPartWidth,
            this.colPartNum,
            this.colPartSum,
            this.colPartRange,
            this.colPartImage});
            this.layoutViewPart.GridControl = this.gridControlPart;
            this.layoutViewPart.Name = "layoutViewPart";
            this.layoutViewPart.OptionsBehavior.AllowExpandCollapse = false;
            this.layoutViewPart.OptionsBehavior.AllowRuntimeCustomization = false;
            this.layoutViewPart.OptionsBehavior.AllowSwitchViewModes = false;
            this.layoutViewPart.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.layoutViewPart.OptionsItemText.AlignMode = DevExpress.XtraGrid.Views.Layout.FieldTextAlignMode.AlignGlobal;
            this.layoutViewPart.OptionsItemText.TextToControlDistance = 0;
            this.layoutViewPart.OptionsMultiRecordMode.MaxCardRows = 1;
            this.layoutViewPart.OptionsMultiRecordMode.StretchCardToViewHeight = true;
            this.layoutViewPart.OptionsSingleRecordMode.CardAlignment = DevExpress.XtraGrid.Views.Layout.CardsAlignment.Near;
            this.layoutViewPart.OptionsSingleRecordMode.StretchCardToViewHeight = true;
            this.layoutViewPart.OptionsView.AllowHotTrackFields = false;
            this.layoutViewPart.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.layoutViewPart.OptionsView.CardsAlignment = DevExpress.XtraGrid.Views.Layout.CardsAlignment.Near;
            this.layoutViewPart.OptionsView.PartialCardsSimpleScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.layoutViewPart.OptionsView.PartialCardWrapThreshold = 1;
            this.layoutViewPart.OptionsView.ShowCardBorderIfCaptionHidden = false;
            this.layoutViewPart.OptionsView.ShowCardCaption = false;
            this.layoutViewPart.OptionsView.ShowCardExpandButton = false;
            this.layoutViewPart.OptionsView.ShowCardLines = false;
            this.layoutViewPart.OptionsView.ShowFieldHints = false;
            this.layoutViewPart.OptionsView.ShowHeaderPanel = false;
            this.layoutViewPart.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Row;
            this.layoutViewPart.TemplateCard = this.layoutViewCard1;
            this.layoutViewPart.CardClick += new DevExpress.XtraGrid.Views.Layout.Events.CardClickEventHandler(this.layoutViewPart_CardClick);
            // 
            // colPartName
            // 
            this.colPartName.AppearanceCell.Options.UseTextOptions = true;
            this.colPartName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPartName.Caption = "名称";
            this.colPartName.ColumnEdit = this.repositoryItemTextEditPartName;
            this.colPartName.LayoutViewField = this.layoutViewField_colPartName;
            this.colPartName.Name = "colPartName";
            this.colPartName.OptionsColumn.AllowEdit = false;
            this.colPartName.OptionsColumn.AllowSize = false;
            this.colPartName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartName.OptionsColumn.ReadOnly = true;
            this.colPartName.OptionsFilter.AllowAutoFilter = false;
            this.colPartName.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemTextEditPartName
            // 
            this.repositoryItemTextEditPartName.AutoHeight = false;
            this.repositoryItemTextEditPartName.Name = "repositoryItemTextEditPartName";
            // 
            // layoutViewField_colPartName
            // 
            this.layoutViewField_colPartName.EditorPreferredWidth = 118;
            this.layoutViewField_colPartName.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colPartName.Name = "layoutViewField_colPartName";
            this.layoutViewField_colPartName.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colPartName.Size = new System.Drawing.Size(146, 20);
            this.layoutViewField_colPartName.TextSize = new System.Drawing.Size(28, 14);
            // 
            // colPartSele
            // 
            this.colPartSele.Caption = "选中";
            this.colPartSele.ColumnEdit = this.repositoryItemCheckEditPartSele;
            this.colPartSele.LayoutViewField = this.layoutViewField_colPartSele;
            this.colPartSele.Name = "colPartSele";
            this.colPartSele.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartSele.OptionsFilter.AllowAutoFilter = false;
            this.colPartSele.OptionsFilter.AllowFilter = false;
            this.colPartSele.Tag = "checkbox";
            // 
            // repositoryItemCheckEditPartSele
            // 
            this.repositoryItemCheckEditPartSele.AutoHeight = false;
            this.repositoryItemCheckEditPartSele.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEditPartSele.Name = "repositoryItemCheckEditPartSele";
            // 
            // layoutViewField_colPartSele
            // 
            this.layoutViewField_colPartSele.EditorPreferredWidth = 20;
            this.layoutViewField_colPartSele.Location = new System.Drawing.Point(146, 0);
            this.layoutViewField_colPartSele.Name = "layoutViewField_colPartSele";
            this.layoutViewField_colPartSele.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutViewField_colPartSele.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colPartSele.Size = new System.Drawing.Size(48, 20);
            this.layoutViewField_colPartSele.TextSize = new System.Drawing.Size(28, 14);
            // 
            // colPartLength
            // 
            this.colPartLength.Caption = "长度";
            this.colPartLength.DisplayFormat.FormatString = "n2";
            this.colPartLength.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPartLength.LayoutViewField = this.layoutViewField_colPartLength;
            this.colPartLength.Name = "colPartLength";
            this.colPartLength.OptionsColumn.AllowEdit = false;
            this.colPartLength.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colPartLength.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartLength.OptionsFilter.AllowAutoFilter = false;
            this.colPartLength.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colPartLength
            // 
            this.layoutViewField_colPartLength.EditorPreferredWidth = 69;
            this.layoutViewField_colPartLength.Location = new System.Drawing.Point(0, 40);
            this.layoutViewField_colPartLength.Name = "layoutViewField_colPartLength";
            this.layoutViewField_colPartLength.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colPartLength.Size = new System.Drawing.Size(97, 20);
            this.layoutViewField_colPartLength.TextSize = new System.Drawing.Size(28, 14);
            // 
            // colPartWidth
            // 
            this.colPartWidth.Caption = "宽度";
            this.colPartWidth.DisplayFormat.FormatString = "n2";
            this.colPartWidth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPartWidth.GroupFormat.FormatString = "00";
            this.colPartWidth.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPartWidth.LayoutViewField = this.layoutViewField_colPartWidth;
            this.colPartWidth.Name = "colPartWidth";
            this.colPartWidth.OptionsColumn.AllowEdit = false;
            this.colPartWidth.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartWidth.OptionsFilter.AllowAutoFilter = false;
            this.colPartWidth.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colPartWidth
            // 
            this.layoutViewField_colPartWidth.EditorPreferredWidth = 69;
            this.layoutViewField_colPartWidth.Location = new System.Drawing.Point(97, 40);
            this.layoutViewField_colPartWidth.Name = "layoutViewField_colPartWidth";
            this.layoutViewField_colPartWidth.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colPartWidth.Size = new System.Drawing.Size(97, 20);
            this.layoutViewField_colPartWidth.TextSize = new System.Drawing.Size(28, 14);
            // 
            // colPartNum
            // 
            this.colPartNum.Caption = "剩余";
            this.colPartNum.ColumnEdit = this.repositoryItemSpinEditPartNo;
            this.colPartNum.LayoutViewField = this.layoutViewField_colPartNum;
            this.colPartNum.Name = "colPartNum";
            this.colPartNum.OptionsColumn.AllowSize = false;
            this.colPartNum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartNum.OptionsFilter.AllowAutoFilter = false;
            this.colPartNum.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemSpinEditPartNo
            // 
            this.repositoryItemSpinEditPartNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditPartNo.Mask.EditMask = "N00";
            this.repositoryItemSpinEditPartNo.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSpinEditPartNo.Name = "repositoryItemSpinEditPartNo";
            this.repositoryItemSpinEditPartNo.NullText = "0";
            // 
            // layoutViewField_colPartNum
            // 
            this.layoutViewField_colPartNum.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutViewField_colPartNum.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutViewField_colPartNum.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutViewField_colPartNum.EditorPreferredWidth = 69;
            this.layoutViewField_colPartNum.Location = new System.Drawing.Point(0, 20);
            this.layoutViewField_colPartNum.Name = "layoutViewField_colPartNum";
            this.layoutViewField_colPartNum.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutViewField_colPartNum.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colPartNum.Size = new System.Drawing.Size(97, 20);
            this.layoutViewField_colPartNum.TextSize = new System.Drawing.Size(28, 14);
            // 
            // colPartSum
            // 
            this.colPartSum.Caption = "总数";
            this.colPartSum.ColumnEdit = this.repositoryItemSpinEditPartSum;
            this.colPartSum.LayoutViewField = this.layoutViewField_colPartSum;
            this.colPartSum.Name = "colPartSum";
            this.colPartSum.OptionsColumn.AllowSize = false;
            this.colPartSum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartSum.OptionsFilter.AllowAutoFilter = false;
            this.colPartSum.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemSpinEditPartSum
            // 
            this.repositoryItemSpinEditPartSum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditPartSum.Mask.EditMask = "N00";
            this.repositoryItemSpinEditPartSum.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSpinEditPartSum.Name = "repositoryItemSpinEditPartSum";
            this.repositoryItemSpinEditPartSum.NullText = "0";
            // 
            // layoutViewField_colPartSum
            // 
            this.layoutViewField_colPartSum.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutViewField_colPartSum.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutViewField_colPartSum.EditorPreferredWidth = 69;
            this.layoutViewField_colPartSum.Location = new System.Drawing.Point(97, 20);
            this.layoutViewField_colPartSum.Name = "layoutViewField_colPartSum";
            this.layoutViewField_colPartSum.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutViewField_colPartSum.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutViewField_colPartSum.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colPartSum.Size = new System.Drawing.Size(97, 20);
            this.layoutViewField_colPartSum.TextSize = new System.Drawing.Size(28, 14);
            // 
            // colPartRange
            // 
            this.colPartRange.Caption = "等级";
            this.colPartRange.ColumnEdit = this.repositoryItemRatingControlPartRange;
            this.colPartRange.LayoutViewField = this.layoutViewField_colPartRange;
            this.colPartRange.Name = "colPartRange";
            this.colPartRange.OptionsColumn.AllowSize = false;
            this.colPartRange.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartRange.OptionsFilter.AllowAutoFilter = false;
            this.colPartRange.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemRatingControlPartRange
            // 
            this.repositoryItemRatingControlPartRange.AutoHeight = false;
            this.repositoryItemRatingControlPartRange.ItemIndent = 1;
            this.repositoryItemRatingControlPartRange.Name = "repositoryItemRatingControlPartRange";
            this.repositoryItemRatingControlPartRange.NullText = "0";
            // 
            // layoutViewField_colPartRange
            // 
            this.layoutViewField_colPartRange.EditorPreferredWidth = 166;
            this.layoutViewField_colPartRange.Location = new System.Drawing.Point(0, 60);
            this.layoutViewField_colPartRange.Name = "layoutViewField_colPartRange";
            this.layoutViewField_colPartRange.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutViewField_colPartRange.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colPartRange.Size = new System.Drawing.Size(194, 16);
            this.layoutViewField_colPartRange.StartNewLine = true;
            this.layoutViewField_colPartRange.TextSize = new System.Drawing.Size(28, 14);
            // 
            // colPartImage
            // 
            this.colPartImage.AppearanceCell.Options.UseTextOptions = true;
            this.colPartImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPartImage.Caption = "图片";
            this.colPartImage.ColumnEdit = this.repositoryItemPictureEditPartImage;
            this.colPartImage.LayoutViewField = this.layoutViewField_colPartImage;
            this.colPartImage.Name = "colPartImage";
            this.colPartImage.OptionsColumn.AllowEdit = false;
            this.colPartImage.OptionsColumn.AllowSize = false;
            this.colPartImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartImage.OptionsFilter.AllowAutoFilter = false;
            this.colPartImage.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEditPartImage
            // 
            this.repositoryItemPictureEditPartImage.Name = "repositoryItemPictureEditPartImage";
            this.repositoryItemPictureEditPartImage.ReadOnly = true;
            this.repositoryItemPictureEditPartImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.repositoryItemPictureEditPartImage.ZoomPercent = 85D;
            // 
            // layoutViewField_colPartImage
            // 
            this.layoutViewField_colPartImage.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewField_colPartImage.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutViewField_colPartImage.EditorPreferredWidth = 182;
            this.layoutViewField_colPartImage.Location = new System.Drawing.Point(0, 76);
            this.layoutViewField_colPartImage.Name = "layoutViewField_colPartImage";
            this.layoutViewField_colPartImage.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutViewField_colPartImage.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutViewField_colPartImage.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_colPartImage.Size = new System.Drawing.Size(194, 34);
            this.layoutViewField_colPartImage.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_colPartImage.StartNewLine = true;
            this.layoutViewField_colPartImage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colPartImage.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.GroupBordersVisible = false;
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colPartName,
            this.layoutViewField_colPartNum,
            this.layoutViewField_colPartRange,
            this.layoutViewField_colPartImage,
            this.layoutViewField_colPartSele,
            this.layoutViewField_colPartSum,
            this.layoutViewField_colPartLength,
            this.layoutViewField_colPartWidth});
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 0;
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutViewCard1.Text = "TemplateCard";
            this.layoutViewCard1.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // contex_Right_Part
            // 
            this.contex_Right_Part.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contex_Right_Part.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contex_Right_Part.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.right_Casing_Editlk,
            this.right_Casing_EditNest,
            this.right_Casing_SaveThe,
            this.right_Casing_DeleteThe,
            this.right_Casing_DeleteChecked,
            this.right_Casing_DeleteAll,
            this.right_Casing_Import,
            this.right_Casing_SaveBasemap,
            this.right_Casing_SaveUpPart});
            this.contex_Right_Part.Name = "contex_Right_Menu";
            this.contex_Right_Part.Size = new System.Drawing.Size(179, 202);
            // 
            // right_Casing_Editlk
            // 
            this.right_Casing_Editlk.Name = "right_Casing_Editlk";
            this.right_Casing_Editlk.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_Editlk.Text = "编辑零件轮廓信息";
            this.right_Casing_Editlk.Visible = false;
            this.right_Casing_Editlk.Click += new System.EventHandler(this.right_Casing_Editlk_Click);
            // 
            // right_Casing_EditNest
            // 
            this.right_Casing_EditNest.Name = "right_Casing_EditNest";
            this.right_Casing_EditNest.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_EditNest.Text = "编辑零件套料信息";
            this.right_Casing_EditNest.Visible = false;
            // 
            // right_Casing_SaveThe
            // 
            this.right_Casing_SaveThe.Name = "right_Casing_SaveThe";
            this.right_Casing_SaveThe.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_SaveThe.Text = "仅保存此零件";
            this.right_Casing_SaveThe.Click += new System.EventHandler(this.right_Casing_SaveThe_Click);
            // 
            // right_Casing_DeleteThe
            // 
            this.right_Casing_DeleteThe.Name = "right_Casing_DeleteThe";
            this.right_Casing_DeleteThe.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_DeleteThe.Text = "仅删除此零件";
            this.right_Casing_DeleteThe.Click += new System.EventHandler(this.right_Casing_DeleteThe_Click);
            // 
            // right_Casing_DeleteChecked
            // 
            this.right_Casing_DeleteChecked.Name = "right_Casing_DeleteChecked";
            this.right_Casing_DeleteChecked.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_DeleteChecked.Text = "删除勾选零件";
            this.right_Casing_DeleteChecked.Click += new System.EventHandler(this.right_Casing_DeleteChecked_Click);
            // 
            // right_Casing_DeleteAll
            // 
            this.right_Casing_DeleteAll.Name = "right_Casing_DeleteAll";
            this.right_Casing_DeleteAll.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_DeleteAll.Text = "删除所有零件";
            this.right_Casing_DeleteAll.Click += new System.EventHandler(this.right_Casing_DeleteAll_Click);
            // 
            // right_Casing_Import
            // 
            this.right_Casing_Import.Name = "right_Casing_Import";
            this.right_Casing_Import.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_Import.Text = "导入零件";
            this.right_Casing_Import.Click += new System.EventHandler(this.right_Casing_Import_Click);
            // 
            // right_Casing_SaveBasemap
            // 
            this.right_Casing_SaveBasemap.Name = "right_Casing_SaveBasemap";
            this.right_Casing_SaveBasemap.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_SaveBasemap.Text = "保存底图";
            this.right_Casing_SaveBasemap.Click += new System.EventHandler(this.right_Casing_SaveBasemap_Click);
            // 
            // right_Casing_SaveUpPart
            // 
            this.right_Casing_SaveUpPart.Name = "right_Casing_SaveUpPart";
            this.right_Casing_SaveUpPart.Size = new System.Drawing.Size(178, 22);
            this.right_Casing_SaveUpPart.Text = "保存未排样零件";
            this.right_Casing_SaveUpPart.Click += new System.EventHandler(this.right_Casing_SaveUpPart_Click);
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageSheet;
            this.xtraTabControl.Size = new System.Drawing.Size(1049, 306);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPagePart,
            this.xtraTabPageSheet});
            // 
            // xtraTabPageSheet
            // 
            this.xtraTabPageSheet.Controls.Add(this.gridControlSheet);
            this.xtraTabPageSheet.Name = "xtraTabPageSheet";
            this.xtraTabPageSheet.Size = new System.Drawing.Size(1022, 304);
            this.xtraTabPageSheet.Text = "板材";
            // 
            // gridControlSheet
            // 
            this.gridControlSheet.AllowDrop = true;
            this.gridControlSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSheet.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControlSheet.Location = new System.Drawing.Point(0, 0);
            this.gridControlSheet.MainView = this.layoutViewSheet;
            this.gridControlSheet.Name = "gridControlSheet";
            this.gridControlSheet.Padding = new System.Windows.Forms.Padding(2);
            this.gridControlSheet.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEditSheetImage,
            this.repositoryItemCheckEditSheetSele,
            this.repositoryItemSpinEditSheetSurplusNum,
            this.repositoryItemSpinEditSheetTotalNum});
            this.gridControlSheet.Size = new System.Drawing.Size(1022, 304);
            this.gridControlSheet.TabIndex = 0;
            this.gridControlSheet.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutViewSheet});
            this.gridControlSheet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseDown);
            this.gridControlSheet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseMove);
            // 
            // layoutViewSheet
            // 
            this.layoutViewSheet.Appearance.SelectedCardCaption.BackColor = System.Drawing.Color.Lime;
            this.layoutViewSheet.Appearance.SelectedCardCaption.BackColor2 = System.Drawing.Color.Lime;
            this.layoutViewSheet.Appearance.SelectedCardCaption.Options.UseBackColor = true;
            this.layoutViewSheet.CardMinSize = new System.Drawing.Size(195, 214);
            this.layoutViewSheet.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colSheetName,
            this.colSheetSele,
            this.colSheetHeight,
            this.colSheetWidth,
            this.colSheetSurplusNum,
            this.colSheetTotalNum,
            this.colSheetImage});
            this.layoutViewSheet.GridControl = this.gridControlSheet;
            this.layoutViewSheet.Name = "layoutViewSheet";
            this.layoutViewSheet.OptionsBehavior.AllowExpandCollapse = false;
            this.layoutViewSheet.OptionsBehavior.AllowRuntimeCustomization = false;
            this.layoutViewSheet.OptionsBehavior.AllowSwitchViewModes = false;
            this.layoutViewSheet.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.layoutViewSheet.OptionsCustomization.AllowFilter = false;
            this.layoutViewSheet.OptionsCustomization.AllowSort = false;
            this.layoutViewSheet.OptionsItemText.TextToControlDistance = 0;
            this.layoutViewSheet.OptionsMultiRecordMode.MaxCardRows = 1;
            this.layoutViewSheet.OptionsMultiRecordMode.StretchCardToViewHeight = true;
            this.layoutViewSheet.OptionsSingleRecordMode.CardAlignment = DevExpress.XtraGrid.Views.Layout.CardsAlignment.Near;
            this.layoutViewSheet.OptionsSingleRecordMode.StretchCardToViewHeight = true;
            this.layoutViewSheet.OptionsView.AllowHotTrackFields = false;
            this.layoutViewSheet.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.layoutViewSheet.OptionsView.CardsAlignment = DevExpress.XtraGrid.Views.Layout.CardsAlignment.Near;
            this.layoutViewSheet.OptionsView.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutViewSheet.OptionsView.PartialCardsSimpleScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.layoutViewSheet.OptionsView.PartialCardWrapThreshold = 1;
            this.layoutViewSheet.OptionsView.ShowCardBorderIfCaptionHidden = false;
            this.layoutViewSheet.OptionsView.ShowCardCaption = false;
            this.layoutViewSheet.OptionsView.ShowCardExpandButton = false;
            this.layoutViewSheet.OptionsView.ShowCardLines = false;
            this.layoutViewSheet.OptionsView.ShowFieldHints = false;
            this.layoutViewSheet.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.layoutViewSheet.OptionsView.ShowHeaderPanel = false;
            this.layoutViewSheet.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Row;
            this.layoutViewSheet.TemplateCard = this.layoutViewCardSheet;
            this.layoutViewSheet.CardClick += new DevExpress.XtraGrid.Views.Layout.Events.CardClickEventHandler(this.layoutViewSheet_CardClick);
            // 
            // colSheetName
            // 
            this.colSheetName.AppearanceCell.Options.UseTextOptions = true;
            this.colSheetName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSheetName.Caption = "名称";
            this.colSheetName.CustomizationCaption = "名称";
            this.colSheetName.LayoutViewField = this.layoutViewField_colSheetName;
            this.colSheetName.Name = "colSheetName";
            this.colSheetName.OptionsColumn.AllowSize = false;
            this.colSheetName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSheetName.OptionsColumn.ReadOnly = true;
            this.colSheetName.OptionsFilter.AllowAutoFilter = false;
            this.colSheetName.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colSheetName
            // 
            this.layoutViewField_colSheetName.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutViewField_colSheetName.EditorPreferredWidth = 115;
            this.layoutViewField_colSheetName.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colSheetName.Name = "layoutViewField_colSheetName";
            this.layoutViewField_colSheetName.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colSheetName.Size = new System.Drawing.Size(155, 24);
            this.layoutViewField_colSheetName.TextSize = new System.Drawing.Size(40, 14);
            // 
            // colSheetSele
            // 
            this.colSheetSele.Caption = "选中";
            this.colSheetSele.ColumnEdit = this.repositoryItemCheckEditSheetSele;
            this.colSheetSele.CustomizationCaption = "选中";
            this.colSheetSele.LayoutViewField = this.layoutViewField_colSheetSele;
            this.colSheetSele.Name = "colSheetSele";
            this.colSheetSele.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSheetSele.OptionsColumn.ShowCaption = false;
            this.colSheetSele.OptionsFilter.AllowAutoFilter = false;
            this.colSheetSele.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemCheckEditSheetSele
            // 
            this.repositoryItemCheckEditSheetSele.AutoHeight = false;
            this.repositoryItemCheckEditSheetSele.FullFocusRect = true;
            this.repositoryItemCheckEditSheetSele.Name = "repositoryItemCheckEditSheetSele";
            // 
            // layoutViewField_colSheetSele
            // 
            this.layoutViewField_colSheetSele.EditorPreferredWidth = 20;
            this.layoutViewField_colSheetSele.Location = new System.Drawing.Point(155, 0);
            this.layoutViewField_colSheetSele.Name = "layoutViewField_colSheetSele";
            this.layoutViewField_colSheetSele.Size = new System.Drawing.Size(64, 24);
            this.layoutViewField_colSheetSele.TextSize = new System.Drawing.Size(40, 14);
            // 
            // colSheetHeight
            // 
            this.colSheetHeight.AppearanceCell.Options.UseTextOptions = true;
            this.colSheetHeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSheetHeight.Caption = "长度";
            this.colSheetHeight.CustomizationCaption = "长度";
            this.colSheetHeight.LayoutViewField = this.layoutViewField_colSheetHeight;
            this.colSheetHeight.Name = "colSheetHeight";
            this.colSheetHeight.OptionsColumn.AllowEdit = false;
            this.colSheetHeight.OptionsColumn.AllowFocus = false;
            this.colSheetHeight.OptionsColumn.AllowSize = false;
            this.colSheetHeight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSheetHeight.OptionsColumn.ReadOnly = true;
            this.colSheetHeight.OptionsFilter.AllowAutoFilter = false;
            this.colSheetHeight.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colSheetHeight
            // 
            this.layoutViewField_colSheetHeight.EditorPreferredWidth = 64;
            this.layoutViewField_colSheetHeight.Location = new System.Drawing.Point(0, 24);
            this.layoutViewField_colSheetHeight.Name = "layoutViewField_colSheetHeight";
            this.layoutViewField_colSheetHeight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colSheetHeight.Size = new System.Drawing.Size(104, 20);
            this.layoutViewField_colSheetHeight.TextSize = new System.Drawing.Size(40, 14);
            // 
            // colSheetWidth
            // 
            this.colSheetWidth.AppearanceCell.Options.UseTextOptions = true;
            this.colSheetWidth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSheetWidth.Caption = "宽度";
            this.colSheetWidth.CustomizationCaption = "宽度";
            this.colSheetWidth.LayoutViewField = this.layoutViewField_colSheetWidth;
            this.colSheetWidth.Name = "colSheetWidth";
            this.colSheetWidth.OptionsColumn.AllowEdit = false;
            this.colSheetWidth.OptionsColumn.AllowSize = false;
            this.colSheetWidth.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSheetWidth.OptionsColumn.ReadOnly = true;
            this.colSheetWidth.OptionsFilter.AllowAutoFilter = false;
            this.colSheetWidth.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_colSheetWidth
            // 
            this.layoutViewField_colSheetWidth.EditorPreferredWidth = 75;
            this.layoutViewField_colSheetWidth.Location = new System.Drawing.Point(104, 24);
            this.layoutViewField_colSheetWidth.Name = "layoutViewField_colSheetWidth";
            this.layoutViewField_colSheetWidth.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colSheetWidth.Size = new System.Drawing.Size(115, 20);
            this.layoutViewField_colSheetWidth.TextSize = new System.Drawing.Size(40, 14);
            // 
            // colSheetSurplusNum
            // 
            this.colSheetSurplusNum.Caption = "已加工";
            this.colSheetSurplusNum.ColumnEdit = this.repositoryItemSpinEditSheetSurplusNum;
            this.colSheetSurplusNum.CustomizationCaption = "已加工";
            this.colSheetSurplusNum.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.colSheetSurplusNum.Name = "colSheetSurplusNum";
            // 
            // repositoryItemSpinEditSheetSurplusNum
            // 
            this.repositoryItemSpinEditSheetSurplusNum.AutoHeight = false;
            this.repositoryItemSpinEditSheetSurplusNum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEditSheetSurplusNum.Name = "repositoryItemSpinEditSheetSurplusNum";
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 60;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 44);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(104, 24);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(40, 14);
            // 
            // colSheetTotalNum
            // 
            this.colSheetTotalNum.Caption = "总数";
            this.colSheetTotalNum.ColumnEdit = this.repositoryItemSpinEditSheetTotalNum;
            this.colSheetTotalNum.CustomizationCaption = "总数";
            this.colSheetTotalNum.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
            this.colSheetTotalNum.Name = "colSheetTotalNum";
            // 
            // repositoryItemSpinEditSheetTotalNum
            // 
            this.repositoryItemSpinEditSheetTotalNum.AutoHeight = false;
            this.repositoryItemSpinEditSheetTotalNum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEditSheetTotalNum.Name = "repositoryItemSpinEditSheetTotalNum";
            // 
            // layoutViewField_layoutViewColumn1_1
            // 
            this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 71;
            this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(104, 44);
            this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
            this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(115, 24);
            this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(40, 14);
            // 
            // colSheetImage
            // 
            this.colSheetImage.AppearanceCell.Options.UseTextOptions = true;
            this.colSheetImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSheetImage.Caption = "图片";
            this.colSheetImage.ColumnEdit = this.repositoryItemPictureEditSheetImage;
            this.colSheetImage.CustomizationCaption = "图片";
            this.colSheetImage.LayoutViewField = this.layoutViewField_colSheetImage;
            this.colSheetImage.Name = "colSheetImage";
            this.colSheetImage.OptionsColumn.AllowEdit = false;
            this.colSheetImage.OptionsColumn.AllowSize = false;
            this.colSheetImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSheetImage.OptionsFilter.AllowAutoFilter = false;
            this.colSheetImage.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEditSheetImage
            // 
            this.repositoryItemPictureEditSheetImage.AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemPictureEditSheetImage.Name = "repositoryItemPictureEditSheetImage";
            this.repositoryItemPictureEditSheetImage.ReadOnly = true;
            this.repositoryItemPictureEditSheetImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // layoutViewField_colSheetImage
            // 
            this.layoutViewField_colSheetImage.EditorPreferredWidth = 195;
            this.layoutViewField_colSheetImage.Location = new System.Drawing.Point(0, 68);
            this.layoutViewField_colSheetImage.Name = "layoutViewField_colSheetImage";
            this.layoutViewField_colSheetImage.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_colSheetImage.Size = new System.Drawing.Size(219, 22);
            this.layoutViewField_colSheetImage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colSheetImage.TextVisible = false;
            // 
            // layoutViewCardSheet
            // 
            this.layoutViewCardSheet.CustomizationFormText = "TemplateCard";
            this.layoutViewCardSheet.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.layoutViewCardSheet.GroupBordersVisible = false;
            this.layoutViewCardSheet.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCardSheet.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colSheetName,
            this.layoutViewField_colSheetHeight,
            this.layoutViewField_colSheetImage,
            this.layoutViewField_colSheetSele,
            this.layoutViewField_colSheetWidth,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn1_1});
            this.layoutViewCardSheet.Name = "layoutViewTemplateCard";
            this.layoutViewCardSheet.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.layoutViewCardSheet.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.layoutViewCardSheet.OptionsItemText.TextToControlDistance = 0;
            this.layoutViewCardSheet.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutViewCardSheet.Text = "TemplateCard";
            this.layoutViewCardSheet.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // xtraTabPagePart
            // 
            this.xtraTabPagePart.Controls.Add(this.gridControlPart);
            this.xtraTabPagePart.Name = "xtraTabPagePart";
            this.xtraTabPagePart.Size = new System.Drawing.Size(1022, 304);
            this.xtraTabPagePart.Text = "零件";
            // 
            // contex_Right_Sheet
            // 
            this.contex_Right_Sheet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contex_Right_Sheet.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contex_Right_Sheet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.right_Board_DeleteThe,
            this.right_Board_DeleteChecked,
            this.right_Board_Delete,
            this.right_Board_Save,
            this.right_Board_Generate,
            this.right_Board_Update,
            this.right_Board_Import});
            this.contex_Right_Sheet.Name = "contextMenuStrip1";
            this.contex_Right_Sheet.Size = new System.Drawing.Size(153, 158);
            // 
            // right_Board_DeleteThe
            // 
            this.right_Board_DeleteThe.Name = "right_Board_DeleteThe";
            this.right_Board_DeleteThe.Size = new System.Drawing.Size(152, 22);
            this.right_Board_DeleteThe.Text = "删除";
            this.right_Board_DeleteThe.Click += new System.EventHandler(this.right_Board_DeleteThe_Click);
            // 
            // right_Board_DeleteChecked
            // 
            this.right_Board_DeleteChecked.Name = "right_Board_DeleteChecked";
            this.right_Board_DeleteChecked.Size = new System.Drawing.Size(152, 22);
            this.right_Board_DeleteChecked.Text = "删除勾选结果";
            this.right_Board_DeleteChecked.Click += new System.EventHandler(this.right_Board_DeleteChecked_Click);
            // 
            // right_Board_Delete
            // 
            this.right_Board_Delete.Name = "right_Board_Delete";
            this.right_Board_Delete.Size = new System.Drawing.Size(152, 22);
            this.right_Board_Delete.Text = "清除全部结果";
            this.right_Board_Delete.Click += new System.EventHandler(this.right_Board_Delete_Click);
            // 
            // right_Board_Save
            // 
            this.right_Board_Save.Name = "right_Board_Save";
            this.right_Board_Save.Size = new System.Drawing.Size(152, 22);
            this.right_Board_Save.Text = "另存为文件";
            this.right_Board_Save.Click += new System.EventHandler(this.right_Board_Save_Click);
            // 
            // right_Board_Generate
            // 
            this.right_Board_Generate.Name = "right_Board_Generate";
            this.right_Board_Generate.Size = new System.Drawing.Size(152, 22);
            this.right_Board_Generate.Text = "生成报告";
            this.right_Board_Generate.Visible = false;
            this.right_Board_Generate.Click += new System.EventHandler(this.right_Board_Generate_Click);
            // 
            // right_Board_Update
            // 
            this.right_Board_Update.Name = "right_Board_Update";
            this.right_Board_Update.Size = new System.Drawing.Size(152, 22);
            this.right_Board_Update.Text = "更新拖拽零件";
            this.right_Board_Update.Visible = false;
            // 
            // right_Board_Import
            // 
            this.right_Board_Import.Name = "right_Board_Import";
            this.right_Board_Import.Size = new System.Drawing.Size(152, 22);
            this.right_Board_Import.Text = "导入板材";
            this.right_Board_Import.Click += new System.EventHandler(this.right_Board_Import_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.flowLayoutPanel1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.xtraTabControl);
            this.splitContainer.Size = new System.Drawing.Size(1090, 306);
            this.splitContainer.SplitterDistance = 37;
            this.splitContainer.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.button_AllSelection);
            this.flowLayoutPanel1.Controls.Add(this.button_NotAllSelection);
            this.flowLayoutPanel1.Controls.Add(this.button_ReverseSelection);
            this.flowLayoutPanel1.Controls.Add(this.button_Delete);
            this.flowLayoutPanel1.Controls.Add(this.button_Casing);
            this.flowLayoutPanel1.Controls.Add(this.button_Basemap);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(37, 306);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // button_AllSelection
            // 
            this.button_AllSelection.BackColor = System.Drawing.Color.Transparent;
            this.button_AllSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_AllSelection.BackgroundImage")));
            this.button_AllSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_AllSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_AllSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_AllSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_AllSelection.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button_AllSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AllSelection.Location = new System.Drawing.Point(3, 5);
            this.button_AllSelection.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_AllSelection.Name = "button_AllSelection";
            this.button_AllSelection.Size = new System.Drawing.Size(28, 25);
            this.button_AllSelection.TabIndex = 0;
            this.button_AllSelection.TabStop = false;
            this.button_AllSelection.UseVisualStyleBackColor = false;
            this.button_AllSelection.Click += new System.EventHandler(this.button_AllSelection_Click);
            // 
            // button_NotAllSelection
            // 
            this.button_NotAllSelection.BackColor = System.Drawing.Color.Transparent;
            this.button_NotAllSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_NotAllSelection.BackgroundImage")));
            this.button_NotAllSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_NotAllSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_NotAllSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_NotAllSelection.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button_NotAllSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_NotAllSelection.Location = new System.Drawing.Point(3, 38);
            this.button_NotAllSelection.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_NotAllSelection.Name = "button_NotAllSelection";
            this.button_NotAllSelection.Size = new System.Drawing.Size(28, 25);
            this.button_NotAllSelection.TabIndex = 0;
            this.button_NotAllSelection.TabStop = false;
            this.button_NotAllSelection.UseVisualStyleBackColor = false;
            this.button_NotAllSelection.Click += new System.EventHandler(this.button_NotAllSelection_Click);
            // 
            // button_ReverseSelection
            // 
            this.button_ReverseSelection.BackColor = System.Drawing.Color.Transparent;
            this.button_ReverseSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_ReverseSelection.BackgroundImage")));
            this.button_ReverseSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ReverseSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_ReverseSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_ReverseSelection.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button_ReverseSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ReverseSelection.Location = new System.Drawing.Point(3, 71);
            this.button_ReverseSelection.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_ReverseSelection.Name = "button_ReverseSelection";
            this.button_ReverseSelection.Size = new System.Drawing.Size(28, 25);
            this.button_ReverseSelection.TabIndex = 0;
            this.button_ReverseSelection.TabStop = false;
            this.button_ReverseSelection.UseVisualStyleBackColor = false;
            this.button_ReverseSelection.Click += new System.EventHandler(this.button_ReverseSelection_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.BackColor = System.Drawing.Color.Transparent;
            this.button_Delete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Delete.BackgroundImage")));
            this.button_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Delete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_Delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Delete.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Delete.Location = new System.Drawing.Point(3, 104);
            this.button_Delete.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(28, 25);
            this.button_Delete.TabIndex = 0;
            this.button_Delete.TabStop = false;
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Casing
            // 
            this.button_Casing.BackColor = System.Drawing.Color.Transparent;
            this.button_Casing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Casing.BackgroundImage")));
            this.button_Casing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Casing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_Casing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Casing.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button_Casing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Casing.Location = new System.Drawing.Point(3, 137);
            this.button_Casing.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_Casing.Name = "button_Casing";
            this.button_Casing.Size = new System.Drawing.Size(28, 25);
            this.button_Casing.TabIndex = 0;
            this.button_Casing.TabStop = false;
            this.button_Casing.UseVisualStyleBackColor = false;
            this.button_Casing.Visible = false;
            this.button_Casing.Click += new System.EventHandler(this.button_Casing_Click);
            // 
            // button_Basemap
            // 
            this.button_Basemap.BackColor = System.Drawing.Color.Transparent;
            this.button_Basemap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Basemap.BackgroundImage")));
            this.button_Basemap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Basemap.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_Basemap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Basemap.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button_Basemap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Basemap.Location = new System.Drawing.Point(3, 170);
            this.button_Basemap.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_Basemap.Name = "button_Basemap";
            this.button_Basemap.Size = new System.Drawing.Size(28, 25);
            this.button_Basemap.TabIndex = 0;
            this.button_Basemap.TabStop = false;
            this.button_Basemap.UseVisualStyleBackColor = false;
            this.button_Basemap.Click += new System.EventHandler(this.button_Basemap_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PSTableHor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "PSTableHor";
            this.Size = new System.Drawing.Size(1090, 306);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPartName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPartSele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartSele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPartSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRatingControlPartRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditPartImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPartImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            this.contex_Right_Part.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageSheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditSheetSele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetSele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditSheetSurplusNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditSheetTotalNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditSheetImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSheetImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCardSheet)).EndInit();
            this.xtraTabPagePart.ResumeLayout(false);
            this.contex_Right_Sheet.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal DevExpress.XtraGrid.GridControl gridControlPart;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditPartNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditPartSum;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditPartImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemRatingControl repositoryItemRatingControlPartRange;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePart;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSheet;
        private DevExpress.XtraGrid.GridControl gridControlSheet;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutViewSheet;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSheetName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSheetHeight;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSheetWidth;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSheetImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditSheetImage;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ContextMenuStrip contex_Right_Part;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_Editlk;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_EditNest;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_SaveThe;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_DeleteThe;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_DeleteChecked;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_DeleteAll;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_Import;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_SaveBasemap;
        private System.Windows.Forms.ToolStripMenuItem right_Casing_SaveUpPart;
        private System.Windows.Forms.ContextMenuStrip contex_Right_Sheet;
        private System.Windows.Forms.ToolStripMenuItem right_Board_DeleteThe;
        private System.Windows.Forms.ToolStripMenuItem right_Board_DeleteChecked;
        private System.Windows.Forms.ToolStripMenuItem right_Board_Delete;
        private System.Windows.Forms.ToolStripMenuItem right_Board_Save;
        private System.Windows.Forms.ToolStripMenuItem right_Board_Generate;
        private System.Windows.Forms.ToolStripMenuItem right_Board_Update;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button_AllSelection;
        private System.Windows.Forms.Button button_NotAllSelection;
        private System.Windows.Forms.Button button_ReverseSelection;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_Casing;
        private System.Windows.Forms.Button button_Basemap;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditPartSele;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSheetSele;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditSheetSele;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolTip toolTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditPartName;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutViewPart;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartSele;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartNum;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartSum;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartRange;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartImage;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartWidth;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPartLength;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSheetSurplusNum;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSheetTotalNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditSheetSurplusNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditSheetTotalNum;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSheetName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSheetSele;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSheetHeight;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSheetWidth;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSheetImage;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCardSheet;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartSele;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartLength;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartWidth;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartNum;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartSum;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartRange;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPartImage;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private System.Windows.Forms.ToolStripMenuItem right_Board_Import;
    }
}
