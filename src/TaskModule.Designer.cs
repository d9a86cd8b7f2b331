namespace GridCtrlDev
{
    partial class TaskModule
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlProcessTask = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridViewProcessTask = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColIndex = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvThumbnail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit_ThumbNail = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdvPlateName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColMaterial = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvPlateMaterial = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColThickness = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvPlateThickness = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColSize = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvPlateSize = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColProcessedNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvProcessedNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSpinEdit_ProcessedNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.bandedGridColTotalNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdvTaskNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSpinEdit_taskno = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewProcessTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_ThumbNail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_ProcessedNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_taskno)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlProcessTask
            // 
            this.gridControlProcessTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlProcessTask.Location = new System.Drawing.Point(0, 0);
            this.gridControlProcessTask.MainView = this.advBandedGridViewProcessTask;
            this.gridControlProcessTask.Name = "gridControlProcessTask";
            this.gridControlProcessTask.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit_ThumbNail,
            this.repositoryItemSpinEdit_ProcessedNo,
            this.repositoryItemSpinEdit_taskno});
            this.gridControlProcessTask.Size = new System.Drawing.Size(384, 450);
            this.gridControlProcessTask.TabIndex = 0;
            this.gridControlProcessTask.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridViewProcessTask});
            // 
            // advBandedGridViewProcessTask
            // 
            this.advBandedGridViewProcessTask.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand3,
            this.gridBand1,
            this.gridBand2,
            this.gridBand4});
            this.advBandedGridViewProcessTask.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colAdvThumbnail,
            this.colAdvPlateName,
            this.colAdvPlateMaterial,
            this.colAdvPlateThickness,
            this.colAdvPlateSize,
            this.colAdvProcessedNo,
            this.colAdvTaskNo,
            this.bandedGridColMaterial,
            this.bandedGridColThickness,
            this.bandedGridColSize,
            this.bandedGridColProcessedNo,
            this.bandedGridColTotalNo,
            this.bandedGridColIndex});
            this.advBandedGridViewProcessTask.GridControl = this.gridControlProcessTask;
            this.advBandedGridViewProcessTask.Name = "advBandedGridViewProcessTask";
            this.advBandedGridViewProcessTask.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridViewProcessTask.OptionsView.ShowBands = false;
            this.advBandedGridViewProcessTask.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridViewProcessTask.OptionsView.ShowGroupPanel = false;
            this.advBandedGridViewProcessTask.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedGridViewProcessTask.OptionsView.ShowIndicator = false;
            this.advBandedGridViewProcessTask.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3";
            this.gridBand3.Columns.Add(this.bandedGridColIndex);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 0;
            this.gridBand3.Width = 35;
            // 
            // bandedGridColIndex
            // 
            this.bandedGridColIndex.AutoFillDown = true;
            this.bandedGridColIndex.Caption = "索引号";
            this.bandedGridColIndex.Name = "bandedGridColIndex";
            this.bandedGridColIndex.OptionsColumn.AllowEdit = false;
            this.bandedGridColIndex.Visible = true;
            this.bandedGridColIndex.Width = 35;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.colAdvThumbnail);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 1;
            this.gridBand1.Width = 390;
            // 
            // colAdvThumbnail
            // 
            this.colAdvThumbnail.AutoFillDown = true;
            this.colAdvThumbnail.Caption = "缩略图";
            this.colAdvThumbnail.ColumnEdit = this.repositoryItemPictureEdit_ThumbNail;
            this.colAdvThumbnail.Name = "colAdvThumbnail";
            this.colAdvThumbnail.OptionsColumn.AllowEdit = false;
            this.colAdvThumbnail.OptionsColumn.AllowSize = false;
            this.colAdvThumbnail.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvThumbnail.OptionsColumn.ReadOnly = true;
            this.colAdvThumbnail.OptionsFilter.AllowAutoFilter = false;
            this.colAdvThumbnail.OptionsFilter.AllowFilter = false;
            this.colAdvThumbnail.Visible = true;
            this.colAdvThumbnail.Width = 390;
            // 
            // repositoryItemPictureEdit_ThumbNail
            // 
            this.repositoryItemPictureEdit_ThumbNail.Name = "repositoryItemPictureEdit_ThumbNail";
            this.repositoryItemPictureEdit_ThumbNail.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.colAdvPlateName);
            this.gridBand2.Columns.Add(this.bandedGridColMaterial);
            this.gridBand2.Columns.Add(this.colAdvPlateMaterial);
            this.gridBand2.Columns.Add(this.bandedGridColThickness);
            this.gridBand2.Columns.Add(this.colAdvPlateThickness);
            this.gridBand2.Columns.Add(this.bandedGridColSize);
            this.gridBand2.Columns.Add(this.colAdvPlateSize);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 2;
            this.gridBand2.Width = 705;
            // 
            // colAdvPlateName
            // 
            this.colAdvPlateName.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPlateName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAdvPlateName.Caption = "板材名称";
            this.colAdvPlateName.Name = "colAdvPlateName";
            this.colAdvPlateName.OptionsColumn.AllowSize = false;
            this.colAdvPlateName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPlateName.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPlateName.OptionsFilter.AllowFilter = false;
            this.colAdvPlateName.Visible = true;
            this.colAdvPlateName.Width = 705;
            // 
            // bandedGridColMaterial
            // 
            this.bandedGridColMaterial.Caption = "材料";
            this.bandedGridColMaterial.Name = "bandedGridColMaterial";
            this.bandedGridColMaterial.OptionsColumn.AllowEdit = false;
            this.bandedGridColMaterial.RowIndex = 1;
            this.bandedGridColMaterial.Visible = true;
            this.bandedGridColMaterial.Width = 401;
            // 
            // colAdvPlateMaterial
            // 
            this.colAdvPlateMaterial.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPlateMaterial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAdvPlateMaterial.Caption = "板材材质";
            this.colAdvPlateMaterial.Name = "colAdvPlateMaterial";
            this.colAdvPlateMaterial.OptionsColumn.AllowEdit = false;
            this.colAdvPlateMaterial.OptionsColumn.AllowFocus = false;
            this.colAdvPlateMaterial.OptionsColumn.AllowSize = false;
            this.colAdvPlateMaterial.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPlateMaterial.OptionsColumn.ReadOnly = true;
            this.colAdvPlateMaterial.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPlateMaterial.OptionsFilter.AllowFilter = false;
            this.colAdvPlateMaterial.RowIndex = 1;
            this.colAdvPlateMaterial.Visible = true;
            this.colAdvPlateMaterial.Width = 304;
            // 
            // bandedGridColThickness
            // 
            this.bandedGridColThickness.Caption = "厚度";
            this.bandedGridColThickness.Name = "bandedGridColThickness";
            this.bandedGridColThickness.OptionsColumn.AllowEdit = false;
            this.bandedGridColThickness.RowIndex = 2;
            this.bandedGridColThickness.Visible = true;
            this.bandedGridColThickness.Width = 398;
            // 
            // colAdvPlateThickness
            // 
            this.colAdvPlateThickness.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPlateThickness.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAdvPlateThickness.Caption = "板材厚度";
            this.colAdvPlateThickness.Name = "colAdvPlateThickness";
            this.colAdvPlateThickness.OptionsColumn.AllowEdit = false;
            this.colAdvPlateThickness.OptionsColumn.AllowFocus = false;
            this.colAdvPlateThickness.OptionsColumn.AllowSize = false;
            this.colAdvPlateThickness.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPlateThickness.OptionsColumn.ReadOnly = true;
            this.colAdvPlateThickness.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPlateThickness.OptionsFilter.AllowFilter = false;
            this.colAdvPlateThickness.RowIndex = 2;
            this.colAdvPlateThickness.Visible = true;
            this.colAdvPlateThickness.Width = 307;
            // 
            // bandedGridColSize
            // 
            this.bandedGridColSize.Caption = "尺寸";
            this.bandedGridColSize.Name = "bandedGridColSize";
            this.bandedGridColSize.OptionsColumn.AllowEdit = false;
            this.bandedGridColSize.RowIndex = 3;
            this.bandedGridColSize.Visible = true;
            this.bandedGridColSize.Width = 223;
            // 
            // colAdvPlateSize
            // 
            this.colAdvPlateSize.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvPlateSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAdvPlateSize.Caption = "板材尺寸";
            this.colAdvPlateSize.DisplayFormat.FormatString = "{0:0.##}";
            this.colAdvPlateSize.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdvPlateSize.FieldName = "colPlateSize";
            this.colAdvPlateSize.Name = "colAdvPlateSize";
            this.colAdvPlateSize.OptionsColumn.AllowEdit = false;
            this.colAdvPlateSize.OptionsColumn.AllowFocus = false;
            this.colAdvPlateSize.OptionsColumn.AllowSize = false;
            this.colAdvPlateSize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvPlateSize.OptionsColumn.ReadOnly = true;
            this.colAdvPlateSize.OptionsFilter.AllowAutoFilter = false;
            this.colAdvPlateSize.OptionsFilter.AllowFilter = false;
            this.colAdvPlateSize.RowIndex = 3;
            this.colAdvPlateSize.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colAdvPlateSize.Visible = true;
            this.colAdvPlateSize.Width = 482;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand4";
            this.gridBand4.Columns.Add(this.bandedGridColProcessedNo);
            this.gridBand4.Columns.Add(this.colAdvProcessedNo);
            this.gridBand4.Columns.Add(this.bandedGridColTotalNo);
            this.gridBand4.Columns.Add(this.colAdvTaskNo);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 3;
            this.gridBand4.Width = 540;
            // 
            // bandedGridColProcessedNo
            // 
            this.bandedGridColProcessedNo.Caption = "已加工";
            this.bandedGridColProcessedNo.Name = "bandedGridColProcessedNo";
            this.bandedGridColProcessedNo.OptionsColumn.AllowEdit = false;
            this.bandedGridColProcessedNo.Visible = true;
            this.bandedGridColProcessedNo.Width = 330;
            // 
            // colAdvProcessedNo
            // 
            this.colAdvProcessedNo.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvProcessedNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvProcessedNo.Caption = "已加工数";
            this.colAdvProcessedNo.ColumnEdit = this.repositoryItemSpinEdit_ProcessedNo;
            this.colAdvProcessedNo.MinWidth = 40;
            this.colAdvProcessedNo.Name = "colAdvProcessedNo";
            this.colAdvProcessedNo.OptionsColumn.AllowSize = false;
            this.colAdvProcessedNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvProcessedNo.OptionsFilter.AllowAutoFilter = false;
            this.colAdvProcessedNo.OptionsFilter.AllowFilter = false;
            this.colAdvProcessedNo.Visible = true;
            this.colAdvProcessedNo.Width = 210;
            // 
            // repositoryItemSpinEdit_ProcessedNo
            // 
            this.repositoryItemSpinEdit_ProcessedNo.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit_ProcessedNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit_ProcessedNo.AutoHeight = false;
            this.repositoryItemSpinEdit_ProcessedNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit_ProcessedNo.IsFloatValue = false;
            this.repositoryItemSpinEdit_ProcessedNo.Mask.EditMask = "f0";
            this.repositoryItemSpinEdit_ProcessedNo.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_ProcessedNo.Name = "repositoryItemSpinEdit_ProcessedNo";
            // 
            // bandedGridColTotalNo
            // 
            this.bandedGridColTotalNo.Caption = "计划加工";
            this.bandedGridColTotalNo.Name = "bandedGridColTotalNo";
            this.bandedGridColTotalNo.OptionsColumn.AllowEdit = false;
            this.bandedGridColTotalNo.RowIndex = 1;
            this.bandedGridColTotalNo.Visible = true;
            this.bandedGridColTotalNo.Width = 328;
            // 
            // colAdvTaskNo
            // 
            this.colAdvTaskNo.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvTaskNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdvTaskNo.Caption = "计划加工";
            this.colAdvTaskNo.ColumnEdit = this.repositoryItemSpinEdit_taskno;
            this.colAdvTaskNo.MinWidth = 40;
            this.colAdvTaskNo.Name = "colAdvTaskNo";
            this.colAdvTaskNo.OptionsColumn.AllowSize = false;
            this.colAdvTaskNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdvTaskNo.OptionsFilter.AllowAutoFilter = false;
            this.colAdvTaskNo.OptionsFilter.AllowFilter = false;
            this.colAdvTaskNo.RowIndex = 1;
            this.colAdvTaskNo.Visible = true;
            this.colAdvTaskNo.Width = 212;
            // 
            // repositoryItemSpinEdit_taskno
            // 
            this.repositoryItemSpinEdit_taskno.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit_taskno.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit_taskno.AutoHeight = false;
            this.repositoryItemSpinEdit_taskno.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit_taskno.IsFloatValue = false;
            this.repositoryItemSpinEdit_taskno.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit_taskno.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_taskno.Name = "repositoryItemSpinEdit_taskno";
            // 
            // TaskModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlProcessTask);
            this.Name = "TaskModule";
            this.Size = new System.Drawing.Size(384, 450);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewProcessTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_ThumbNail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_ProcessedNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_taskno)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraGrid.GridControl gridControlProcessTask;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridViewProcessTask;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvThumbnail;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_ThumbNail;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPlateName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPlateMaterial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPlateThickness;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvPlateSize;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvProcessedNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdvTaskNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_ProcessedNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_taskno;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColMaterial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColThickness;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColSize;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColProcessedNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColTotalNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColIndex;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
    }
}
