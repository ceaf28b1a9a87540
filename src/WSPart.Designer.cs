using VelleTix.Properties;
using System.Collections.Generic;

namespace VelleTix
{
    partial class WSPart
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPart));
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSelected = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.richkSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIndex = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPreviewImage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ripSucc = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDoSubscribe = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riBtnSubscribe = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colExecute = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ribtnExecute = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOpenLocalFile = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riBtnOpenLocalFile = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOwen = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rlinkUrl = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colUrl = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFileSizeStringText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFileSizeString = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUpdatedText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUpdated = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSubscriptionsText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSubscriptions = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colScore = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riRatingScore = new DevExpress.XtraEditors.Repository.RepositoryItemRatingControl();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTitleText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDescriptionText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTagsText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gBandDebug = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTitle = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTags = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colProgressBar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.riProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.riTxtEmpty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riBtnUnSubscribe = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ripLoading = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.pageControl1 = new VelleTix.PageControl();
            this.rdogrpType = new DevExpress.XtraEditors.RadioGroup();
            this.chklistTag = new VelleTix.EUPCheckedListBoxControl();
            this.bsTags = new System.Windows.Forms.BindingSource(this.components);
            this.plTop = new DevExpress.XtraEditors.PanelControl();
            this.btnSelectAllTag = new DevExpress.XtraEditors.SimpleButton();
            this.btxtSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barPreHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barFirstPage = new DevExpress.XtraBars.BarButtonItem();
            this.barPrePage = new DevExpress.XtraBars.BarButtonItem();
            this.barNextPage = new DevExpress.XtraBars.BarButtonItem();
            this.barLastPage = new DevExpress.XtraBars.BarButtonItem();
            this.barSubscribeSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barUnsubscribeSelection = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barInvertSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barUpload = new DevExpress.XtraBars.BarButtonItem();
            this.barDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barEdit = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barMove = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.splitPanelMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnDependency = new DevExpress.XtraEditors.SimpleButton();
            this.txtTitle = new DevExpress.XtraEditors.MemoEdit();
            this.linkComment = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.btnOpenLocalFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubscribe = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentSubscribers = new DevExpress.XtraEditors.LabelControl();
            this.lblUniqueVisitors = new DevExpress.XtraEditors.LabelControl();
            this.lblCreateby = new DevExpress.XtraEditors.LabelControl();
            this.btnVoteDown = new DevExpress.XtraEditors.SimpleButton();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.imgSmallAvatar = new DevExpress.XtraEditors.PictureEdit();
            this.lblVotesDown = new DevExpress.XtraEditors.LabelControl();
            this.lblVotesUp = new DevExpress.XtraEditors.LabelControl();
            this.btnVoteUp = new DevExpress.XtraEditors.SimpleButton();
            this.lklOwner = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripSucc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnSubscribe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnOpenLocalFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlinkUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riRatingScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTxtEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnUnSubscribe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdogrpType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklistTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plTop)).BeginInit();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btxtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanelMain)).BeginInit();
            this.splitPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSmallAvatar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(Steamworks.Ugc.Item);
            // 
            // gcMain
            // 
            this.gcMain.DataSource = this.bsData;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcMain.EmbeddedNavigator
            // 
            this.gcMain.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gcMain.Location = new System.Drawing.Point(0, 0);
            this.gcMain.MainView = this.gvMain;
            this.gcMain.Margin = new System.Windows.Forms.Padding(4);
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripSucc,
            this.riProgressBar,
            this.riBtnSubscribe,
            this.riBtnOpenLocalFile,
            this.riTxtEmpty,
            this.riBtnUnSubscribe,
            this.ripLoading,
            this.richkSelected,
            this.rlinkUrl,
            this.riRatingScore,
            this.ribtnExecute});
            this.gcMain.Size = new System.Drawing.Size(1076, 827);
            this.gcMain.TabIndex = 5;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand8,
            this.gridBand2,
            this.gridBand4,
            this.gridBand7,
            this.gridBand1,
            this.gridBand3,
            this.gridBand5,
            this.gBandDebug,
            this.gridBand9,
            this.gridBand6,
            this.gridBand10});
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colSelected,
            this.colIndex,
            this.colPreviewImage,
            this.colSubscriptionsText,
            this.colSubscriptions,
            this.colUpdatedText,
            this.colUpdated,
            this.colScore,
            this.colTitleText,
            this.colTitle,
            this.colDescriptionText,
            this.colDescription,
            this.colTagsText,
            this.colTags,
            this.colOwen,
            this.colUrl,
            this.colFileSizeStringText,
            this.colFileSizeString,
            this.colProgressBar,
            this.colOpenLocalFile,
            this.colDoSubscribe,
            this.colExecute});
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.IndicatorWidth = 30;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.AutoPopulateColumns = false;
            this.gvMain.OptionsBehavior.Editable = false;
            this.gvMain.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsHint.ShowCellHints = false;
            this.gvMain.OptionsMenu.EnableColumnMenu = false;
            this.gvMain.OptionsMenu.EnableFooterMenu = false;
            this.gvMain.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvMain.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvMain.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvMain.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvMain.OptionsMenu.ShowSplitItem = false;
            this.gvMain.OptionsNavigation.AutoMoveRowFocus = false;
            this.gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMain.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvMain.OptionsSelection.UseIndicatorForSelection = false;
            this.gvMain.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.gvMain.OptionsView.EnableAppearanceEvenRow = true;
            this.gvMain.OptionsView.ShowBands = false;
            this.gvMain.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvMain.OptionsView.ShowColumnHeaders = false;
            this.gvMain.OptionsView.ShowDetailButtons = false;
            this.gvMain.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "gridBandIndex";
            this.gridBand8.Columns.Add(this.colSelected);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.OptionsBand.FixedWidth = true;
            this.gridBand8.OptionsBand.ShowCaption = false;
            this.gridBand8.VisibleIndex = 0;
            this.gridBand8.Width = 35;
            // 
            // colSelected
            // 
            this.colSelected.Caption = "Selected";
            this.colSelected.ColumnEdit = this.richkSelected;
            this.colSelected.FieldName = "Selected";
            this.colSelected.Name = "colSelected";
            this.colSelected.OptionsColumn.AllowFocus = false;
            this.colSelected.OptionsColumn.AllowSize = false;
            this.colSelected.OptionsColumn.FixedWidth = true;
            this.colSelected.RowCount = 6;
            this.colSelected.Visible = true;
            this.colSelected.Width = 35;
            // 
            // richkSelected
            // 
            this.richkSelected.AutoHeight = false;
            this.richkSelected.Name = "richkSelected";
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.colIndex);
            this.gridBand2.Columns.Add(this.colPreviewImage);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.OptionsBand.ShowCaption = false;
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 165;
            // 
            // colIndex
            // 
            this.colIndex.Caption = "colIndex";
            this.colIndex.Name = "colIndex";
            this.colIndex.OptionsColumn.AllowFocus = false;
            this.colIndex.OptionsColumn.AllowSize = false;
            this.colIndex.OptionsColumn.FixedWidth = true;
            this.colIndex.RowCount = 6;
            this.colIndex.Visible = true;
            this.colIndex.Width = 37;
            // 
            // colPreviewImage
            // 
            this.colPreviewImage.ColumnEdit = this.ripSucc;
            this.colPreviewImage.FieldName = "PreviewImagData";
            this.colPreviewImage.Name = "colPreviewImage";
            this.colPreviewImage.OptionsColumn.AllowFocus = false;
            this.colPreviewImage.OptionsColumn.AllowSize = false;
            this.colPreviewImage.OptionsColumn.FixedWidth = true;
            this.colPreviewImage.OptionsColumn.ReadOnly = true;
            this.colPreviewImage.RowCount = 6;
            this.colPreviewImage.Visible = true;
            this.colPreviewImage.Width = 128;
            // 
            // ripSucc
            // 
            this.ripSucc.Name = "ripSucc";
            this.ripSucc.NullText = " ";
            this.ripSucc.ShowMenu = false;
            this.ripSucc.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand4";
            this.gridBand4.Columns.Add(this.colDoSubscribe);
            this.gridBand4.Columns.Add(this.colExecute);
            this.gridBand4.Columns.Add(this.colOpenLocalFile);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.OptionsBand.ShowCaption = false;
            this.gridBand4.VisibleIndex = 2;
            this.gridBand4.Width = 125;
            // 
            // colDoSubscribe
            // 
            this.colDoSubscribe.Caption = "colDoSubscribe";
            this.colDoSubscribe.ColumnEdit = this.riBtnSubscribe;
            this.colDoSubscribe.FieldName = "IsSubscribed";
            this.colDoSubscribe.Name = "colDoSubscribe";
            this.colDoSubscribe.OptionsColumn.AllowFocus = false;
            this.colDoSubscribe.OptionsColumn.AllowSize = false;
            this.colDoSubscribe.RowCount = 2;
            this.colDoSubscribe.Visible = true;
            this.colDoSubscribe.Width = 125;
            // 
            // riBtnSubscribe
            // 
            this.riBtnSubscribe.AutoHeight = false;
            this.riBtnSubscribe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { Image = global::VelleTix.Properties.Resources.apply_16x16 }, DevExpress.Utils.KeyShortcut.Empty, new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riBtnSubscribe.Name = "riBtnSubscribe";
            this.riBtnSubscribe.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colExecute
            // 
            this.colExecute.Caption = "Execute";
            this.colExecute.ColumnEdit = this.ribtnExecute;
            this.colExecute.Name = "colExecute";
            this.colExecute.OptionsColumn.AllowFocus = false;
            this.colExecute.OptionsColumn.AllowSize = false;
            this.colExecute.RowCount = 2;
            this.colExecute.RowIndex = 1;
            this.colExecute.Visible = true;
            this.colExecute.Width = 125;
            // 
            // ribtnExecute
            // 
            this.ribtnExecute.AutoHeight = false;
            this.ribtnExecute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { Image = global::VelleTix.Properties.Resources.next_16x161 }, DevExpress.Utils.KeyShortcut.Empty, new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.ribtnExecute.Name = "ribtnExecute";
            this.ribtnExecute.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colOpenLocalFile
            // 
            this.colOpenLocalFile.Caption = "OpenLocalFile";
            this.colOpenLocalFile.ColumnEdit = this.riBtnOpenLocalFile;
            this.colOpenLocalFile.Name = "colOpenLocalFile";
            this.colOpenLocalFile.OptionsColumn.AllowFocus = false;
            this.colOpenLocalFile.OptionsColumn.AllowSize = false;
            this.colOpenLocalFile.RowCount = 2;
            this.colOpenLocalFile.RowIndex = 2;
            this.colOpenLocalFile.Visible = true;
            this.colOpenLocalFile.Width = 125;
            // 
            // riBtnOpenLocalFile
            // 
            this.riBtnOpenLocalFile.AutoHeight = false;
            this.riBtnOpenLocalFile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { Image = global::VelleTix.Properties.Resources.opendoc_16x16 }, DevExpress.Utils.KeyShortcut.Empty, new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riBtnOpenLocalFile.Name = "riBtnOpenLocalFile";
            this.riBtnOpenLocalFile.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "gridBandText1";
            this.gridBand7.Columns.Add(this.colOwen);
            this.gridBand7.Columns.Add(this.colUrl);
            this.gridBand7.Columns.Add(this.colFileSizeStringText);
            this.gridBand7.Columns.Add(this.colFileSizeString);
            this.gridBand7.Columns.Add(this.colUpdatedText);
            this.gridBand7.Columns.Add(this.colUpdated);
            this.gridBand7.Columns.Add(this.colSubscriptionsText);
            this.gridBand7.Columns.Add(this.colSubscriptions);
            this.gridBand7.Columns.Add(this.colScore);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.OptionsBand.FixedWidth = true;
            this.gridBand7.OptionsBand.ShowCaption = false;
            this.gridBand7.VisibleIndex = 3;
            this.gridBand7.Width = 246;
            // 
            // colOwen
            // 
            this.colOwen.Caption = "Owner";
            this.colOwen.ColumnEdit = this.rlinkUrl;
            this.colOwen.FieldName = "Owner.DispalyName";
            this.colOwen.Name = "colOwen";
            this.colOwen.OptionsColumn.AllowFocus = false;
            this.colOwen.OptionsColumn.AllowSize = false;
            this.colOwen.Visible = true;
            this.colOwen.Width = 123;
            // 
            // rlinkUrl
            // 
            this.rlinkUrl.AutoHeight = false;
            this.rlinkUrl.Name = "rlinkUrl";
            // 
            // colUrl
            // 
            this.colUrl.Caption = "Url";
            this.colUrl.ColumnEdit = this.rlinkUrl;
            this.colUrl.FieldName = "Url";
            this.colUrl.Name = "colUrl";
            this.colUrl.OptionsColumn.AllowFocus = false;
            this.colUrl.OptionsColumn.AllowSize = false;
            this.colUrl.Visible = true;
            this.colUrl.Width = 123;
            // 
            // colFileSizeStringText
            // 
            this.colFileSizeStringText.Caption = "colFileSizeStringText";
            this.colFileSizeStringText.Name = "colFileSizeStringText";
            this.colFileSizeStringText.OptionsColumn.AllowFocus = false;
            this.colFileSizeStringText.OptionsColumn.AllowSize = false;
            this.colFileSizeStringText.RowIndex = 1;
            this.colFileSizeStringText.Visible = true;
            this.colFileSizeStringText.Width = 123;
            // 
            // colFileSizeString
            // 
            this.colFileSizeString.FieldName = "FileSizeString";
            this.colFileSizeString.Name = "colFileSizeString";
            this.colFileSizeString.OptionsColumn.AllowFocus = false;
            this.colFileSizeString.OptionsColumn.AllowSize = false;
            this.colFileSizeString.OptionsColumn.ReadOnly = true;
            this.colFileSizeString.RowIndex = 1;
            this.colFileSizeString.Visible = true;
            this.colFileSizeString.Width = 123;
            // 
            // colUpdatedText
            // 
            this.colUpdatedText.Caption = "colUpdatedText";
            this.colUpdatedText.Name = "colUpdatedText";
            this.colUpdatedText.OptionsColumn.AllowFocus = false;
            this.colUpdatedText.OptionsColumn.AllowSize = false;
            this.colUpdatedText.RowIndex = 2;
            this.colUpdatedText.Visible = true;
            this.colUpdatedText.Width = 123;
            // 
            // colUpdated
            // 
            this.colUpdated.FieldName = "Updated";
            this.colUpdated.Name = "colUpdated";
            this.colUpdated.OptionsColumn.AllowFocus = false;
            this.colUpdated.OptionsColumn.AllowSize = false;
            this.colUpdated.OptionsColumn.ReadOnly = true;
            this.colUpdated.RowIndex = 2;
            this.colUpdated.Visible = true;
            this.colUpdated.Width = 123;
            // 
            // colSubscriptionsText
            // 
            this.colSubscriptionsText.Caption = "colSubscriptionsText";
            this.colSubscriptionsText.Name = "colSubscriptionsText";
            this.colSubscriptionsText.OptionsColumn.AllowFocus = false;
            this.colSubscriptionsText.OptionsColumn.AllowSize = false;
            this.colSubscriptionsText.RowIndex = 3;
            this.colSubscriptionsText.Visible = true;
            this.colSubscriptionsText.Width = 123;
            // 
            // colSubscriptions
            // 
            this.colSubscriptions.AppearanceCell.Options.UseTextOptions = true;
            this.colSubscriptions.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSubscriptions.Caption = "colSubscriptions";
            this.colSubscriptions.FieldName = "NumSubscriptions";
            this.colSubscriptions.Name = "colSubscriptions";
            this.colSubscriptions.OptionsColumn.AllowFocus = false;
            this.colSubscriptions.OptionsColumn.AllowSize = false;
            this.colSubscriptions.RowIndex = 3;
            this.colSubscriptions.Visible = true;
            this.colSubscriptions.Width = 123;
            // 
            // colScore
            // 
            this.colScore.Caption = "Score";
            this.colScore.ColumnEdit = this.riRatingScore;
            this.colScore.FieldName = "ScoreFor5";
            this.colScore.Name = "colScore";
            this.colScore.OptionsColumn.AllowFocus = false;
            this.colScore.OptionsColumn.AllowSize = false;
            this.colScore.RowCount = 2;
            this.colScore.RowIndex = 4;
            this.colScore.Visible = true;
            this.colScore.Width = 246;
            // 
            // riRatingScore
            // 
            this.riRatingScore.AutoHeight = false;
            this.riRatingScore.Name = "riRatingScore";
            this.riRatingScore.ReadOnly = true;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.Visible = false;
            this.gridBand1.VisibleIndex = -1;
            this.gridBand1.Width = 89;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3Text";
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Visible = false;
            this.gridBand3.VisibleIndex = -1;
            this.gridBand3.Width = 93;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBandText2";
            this.gridBand5.Columns.Add(this.colTitleText);
            this.gridBand5.Columns.Add(this.colDescriptionText);
            this.gridBand5.Columns.Add(this.colTagsText);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.OptionsBand.AllowSize = false;
            this.gridBand5.OptionsBand.FixedWidth = true;
            this.gridBand5.Visible = false;
            this.gridBand5.VisibleIndex = -1;
            this.gridBand5.Width = 85;
            // 
            // colTitleText
            // 
            this.colTitleText.Caption = "colTitleText";
            this.colTitleText.Name = "colTitleText";
            this.colTitleText.OptionsColumn.AllowFocus = false;
            this.colTitleText.OptionsColumn.AllowSize = false;
            this.colTitleText.Visible = true;
            this.colTitleText.Width = 85;
            // 
            // colDescriptionText
            // 
            this.colDescriptionText.Caption = "colDescriptionText";
            this.colDescriptionText.Name = "colDescriptionText";
            this.colDescriptionText.OptionsColumn.AllowFocus = false;
            this.colDescriptionText.OptionsColumn.AllowSize = false;
            this.colDescriptionText.RowCount = 2;
            this.colDescriptionText.RowIndex = 1;
            this.colDescriptionText.Visible = true;
            this.colDescriptionText.Width = 85;
            // 
            // colTagsText
            // 
            this.colTagsText.Caption = "colTagsText";
            this.colTagsText.Name = "colTagsText";
            this.colTagsText.OptionsColumn.AllowFocus = false;
            this.colTagsText.OptionsColumn.AllowSize = false;
            this.colTagsText.RowIndex = 2;
            this.colTagsText.Visible = true;
            this.colTagsText.Width = 85;
            // 
            // gBandDebug
            // 
            this.gBandDebug.Caption = "gridBand3";
            this.gBandDebug.Name = "gBandDebug";
            this.gBandDebug.OptionsBand.FixedWidth = true;
            this.gBandDebug.Visible = false;
            this.gBandDebug.VisibleIndex = -1;
            this.gBandDebug.Width = 75;
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "gridBand9";
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Visible = false;
            this.gridBand9.VisibleIndex = -1;
            this.gridBand9.Width = 82;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "gridBandText3";
            this.gridBand6.Columns.Add(this.colTitle);
            this.gridBand6.Columns.Add(this.colDescription);
            this.gridBand6.Columns.Add(this.colTags);
            this.gridBand6.Columns.Add(this.colProgressBar);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.OptionsBand.ShowCaption = false;
            this.gridBand6.VisibleIndex = 4;
            this.gridBand6.Width = 438;
            // 
            // colTitle
            // 
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowFocus = false;
            this.colTitle.OptionsColumn.AllowSize = false;
            this.colTitle.OptionsColumn.ReadOnly = true;
            this.colTitle.Visible = true;
            this.colTitle.Width = 438;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.OptionsColumn.AllowSize = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.RowCount = 2;
            this.colDescription.RowIndex = 1;
            this.colDescription.Visible = true;
            this.colDescription.Width = 438;
            // 
            // colTags
            // 
            this.colTags.FieldName = "TagsString";
            this.colTags.Name = "colTags";
            this.colTags.OptionsColumn.AllowFocus = false;
            this.colTags.OptionsColumn.AllowSize = false;
            this.colTags.OptionsColumn.ReadOnly = true;
            this.colTags.RowIndex = 2;
            this.colTags.Visible = true;
            this.colTags.Width = 438;
            // 
            // colProgressBar
            // 
            this.colProgressBar.Caption = "ProgressBar";
            this.colProgressBar.ColumnEdit = this.riProgressBar;
            this.colProgressBar.FieldName = "DownloadAmount100";
            this.colProgressBar.Name = "colProgressBar";
            this.colProgressBar.OptionsColumn.AllowFocus = false;
            this.colProgressBar.OptionsColumn.AllowSize = false;
            this.colProgressBar.RowCount = 2;
            this.colProgressBar.RowIndex = 3;
            this.colProgressBar.Visible = true;
            this.colProgressBar.Width = 438;
            // 
            // riProgressBar
            // 
            this.riProgressBar.Name = "riProgressBar";
            this.riProgressBar.ShowTitle = true;
            // 
            // gridBand10
            // 
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.VisibleIndex = 5;
            this.gridBand10.Width = 24;
            // 
            // riTxtEmpty
            // 
            this.riTxtEmpty.AutoHeight = false;
            this.riTxtEmpty.Name = "riTxtEmpty";
            // 
            // riBtnUnSubscribe
            // 
            this.riBtnUnSubscribe.AutoHeight = false;
            this.riBtnUnSubscribe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { Image = global::VelleTix.Properties.Resources.delete_16x16 }, DevExpress.Utils.KeyShortcut.Empty, new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riBtnUnSubscribe.Name = "riBtnUnSubscribe";
            this.riBtnUnSubscribe.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ripLoading
            // 
            this.ripLoading.Name = "ripLoading";
            this.ripLoading.NullText = " ";
            this.ripLoading.ShowMenu = false;
            // 
            // pageControl1
            // 
            this.pageControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageControl1.Location = new System.Drawing.Point(0, 827);
            this.pageControl1.Margin = new System.Windows.Forms.Padding(5);
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Size = new System.Drawing.Size(1076, 35);
            this.pageControl1.TabIndex = 0;
            // 
            // rdogrpType
            // 
            this.rdogrpType.Location = new System.Drawing.Point(10, 12);
            this.rdogrpType.Margin = new System.Windows.Forms.Padding(4);
            this.rdogrpType.Name = "rdogrpType";
            this.rdogrpType.Properties.AllowFocused = false;
            this.rdogrpType.Properties.AllowMouseWheel = false;
            this.rdogrpType.Size = new System.Drawing.Size(260, 134);
            this.rdogrpType.TabIndex = 20;
            // 
            // chklistTag
            // 
            this.chklistTag.CheckMember = "Checked";
            this.chklistTag.CheckOnClick = true;
            this.chklistTag.Cursor = System.Windows.Forms.Cursors.Default;
            this.chklistTag.DataSource = this.bsTags;
            this.chklistTag.DisplayMember = "Text";
            this.chklistTag.Location = new System.Drawing.Point(10, 152);
            this.chklistTag.Margin = new System.Windows.Forms.Padding(4);
            this.chklistTag.Name = "chklistTag";
            this.chklistTag.Size = new System.Drawing.Size(260, 472);
            this.chklistTag.TabIndex = 36;
            this.chklistTag.Value = null;
            this.chklistTag.ValueMember = "TagValue";
            // 
            // bsTags
            // 
            this.bsTags.DataSource = typeof(SearchTags);
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.rdogrpType);
            this.plTop.Controls.Add(this.chklistTag);
            this.plTop.Controls.Add(this.btnSelectAllTag);
            this.plTop.Controls.Add(this.btxtSearch);
            this.plTop.Controls.Add(this.btnSearch);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Left;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Margin = new System.Windows.Forms.Padding(4);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(278, 960);
            this.plTop.TabIndex = 38;
            // 
            // btnSelectAllTag
            // 
            this.btnSelectAllTag.ImageOptions.Image = Resources.checkbox_16x16;
            this.btnSelectAllTag.Location = new System.Drawing.Point(10, 632);
            this.btnSelectAllTag.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectAllTag.Name = "btnSelectAllTag";
            this.btnSelectAllTag.Size = new System.Drawing.Size(260, 29);
            this.btnSelectAllTag.TabIndex = 38;
            this.btnSelectAllTag.Text = "Select All";
            // 
            // btxtSearch
            // 
            this.btxtSearch.Location = new System.Drawing.Point(10, 728);
            this.btxtSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btxtSearch.MenuManager = this.barManager1;
            this.btxtSearch.Name = "btxtSearch";
            this.btxtSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions5.Image"))) }, DevExpress.Utils.KeyShortcut.Empty, new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { Image = VelleTix.Properties.Resources.zoom_16x16 }, DevExpress.Utils.KeyShortcut.Empty, new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btxtSearch.Size = new System.Drawing.Size(260, 24);
            this.btxtSearch.TabIndex = 40;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowItemAnimatedHighlighting = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barRefresh,
            this.barSubscribeSelection,
            this.barUnsubscribeSelection,
            this.barNextPage,
            this.barPrePage,
            this.barMove,
            this.barFirstPage,
            this.barLastPage,
            this.barPreHistory,
            this.barButtonItem1,
            this.barUpload,
            this.barDelete,
            this.barEdit,
            this.barSelectAll,
            this.barInvertSelection});
            this.barManager1.MaxItemId = 15;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(294, 213);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barPreHistory),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barRefresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barFirstPage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barNextPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLastPage),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubscribeSelection, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barUnsubscribeSelection, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // barPreHistory
            // 
            this.barPreHistory.Enabled = false;
            this.barPreHistory.Id = 8;
            this.barPreHistory.ImageOptions.Image = global::VelleTix.Properties.Resources.resetchanges_32x32;
            this.barPreHistory.Name = "barPreHistory";
            // 
            // barRefresh
            // 
            this.barRefresh.Caption = "Refresh";
            this.barRefresh.Id = 0;
            this.barRefresh.ImageOptions.Image = global::VelleTix.Properties.Resources.refresh_32x32;
            this.barRefresh.Name = "barRefresh";
            // 
            // barFirstPage
            // 
            this.barFirstPage.Caption = "First";
            this.barFirstPage.Id = 6;
            this.barFirstPage.ImageOptions.Image = global::VelleTix.Properties.Resources.first_32x32;
            this.barFirstPage.Name = "barFirstPage";
            // 
            // barPrePage
            // 
            this.barPrePage.Caption = "Pre";
            this.barPrePage.Id = 4;
            this.barPrePage.ImageOptions.Image = global::VelleTix.Properties.Resources.prev_32x32;
            this.barPrePage.Name = "barPrePage";
            // 
            // barNextPage
            // 
            this.barNextPage.Caption = "Next";
            this.barNextPage.Id = 3;
            this.barNextPage.ImageOptions.Image = global::VelleTix.Properties.Resources.next_32x32;
            this.barNextPage.Name = "barNextPage";
            // 
            // barLastPage
            // 
            this.barLastPage.Caption = "Last";
            this.barLastPage.Id = 7;
            this.barLastPage.ImageOptions.Image = global::VelleTix.Properties.Resources.last_32x32;
            this.barLastPage.Name = "barLastPage";
            // 
            // barSubscribeSelection
            // 
            this.barSubscribeSelection.Caption = "Subscribe Selection";
            this.barSubscribeSelection.Id = 1;
            this.barSubscribeSelection.ImageOptions.Image = global::VelleTix.Properties.Resources.checkbox_32x32;
            this.barSubscribeSelection.Name = "barSubscribeSelection";
            // 
            // barUnsubscribeSelection
            // 
            this.barUnsubscribeSelection.Caption = "Unsubscribe Selection";
            this.barUnsubscribeSelection.Id = 2;
            this.barUnsubscribeSelection.ImageOptions.Image = global::VelleTix.Properties.Resources.uncheckbox_32x32;
            this.barUnsubscribeSelection.Name = "barUnsubscribeSelection";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(278, 0);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(4);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(1357, 59);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(288, 236);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSelectAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barInvertSelection, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barUpload, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barEdit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar2.Text = "Tools";
            // 
            // barSelectAll
            // 
            this.barSelectAll.Caption = "Select All";
            this.barSelectAll.Id = 13;
            this.barSelectAll.ImageOptions.Image = global::VelleTix.Properties.Resources.task_16x16;
            this.barSelectAll.ImageOptions.LargeImage = global::VelleTix.Properties.Resources.task_32x32;
            this.barSelectAll.Name = "barSelectAll";
            // 
            // barInvertSelection
            // 
            this.barInvertSelection.Caption = "Invert Selection";
            this.barInvertSelection.Id = 14;
            this.barInvertSelection.ImageOptions.Image = global::VelleTix.Properties.Resources.bubble_16x16;
            this.barInvertSelection.Name = "barInvertSelection";
            // 
            // barUpload
            // 
            this.barUpload.Caption = "Upload";
            this.barUpload.Id = 10;
            this.barUpload.ImageOptions.Image = global::VelleTix.Properties.Resources.publish_16x16;
            this.barUpload.ImageOptions.LargeImage = global::VelleTix.Properties.Resources.publish_32x322;
            this.barUpload.Name = "barUpload";
            // 
            // barDelete
            // 
            this.barDelete.Caption = "Delete";
            this.barDelete.Id = 11;
            this.barDelete.ImageOptions.Image = global::VelleTix.Properties.Resources.delete_16x16;
            this.barDelete.ImageOptions.LargeImage = global::VelleTix.Properties.Resources.delete_32x32;
            this.barDelete.Name = "barDelete";
            // 
            // barEdit
            // 
            this.barEdit.Caption = "Edit";
            this.barEdit.Id = 12;
            this.barEdit.ImageOptions.Image = global::VelleTix.Properties.Resources.edit_16x16;
            this.barEdit.ImageOptions.LargeImage = global::VelleTix.Properties.Resources.edit_32x32;
            this.barEdit.Name = "barEdit";
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(278, 59);
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Margin = new System.Windows.Forms.Padding(4);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(1357, 39);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlTop.Size = new System.Drawing.Size(1635, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 960);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1635, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 960);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1635, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 960);
            // 
            // barMove
            // 
            this.barMove.Caption = "Move";
            this.barMove.Id = 5;
            this.barMove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barMove.ImageOptions.Image")));
            this.barMove.Name = "barMove";
            this.barMove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 9;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // btnSearch
            // 
            this.btnSearch.ImageOptions.Image = global::VelleTix.Properties.Resources.zoom_16x16;
            this.btnSearch.Location = new System.Drawing.Point(10, 762);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(260, 28);
            this.btnSearch.TabIndex = 39;
            this.btnSearch.Text = "Search";
            // 
            // splitPanelMain
            // 
            this.splitPanelMain.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPanelMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitPanelMain.IsSplitterFixed = true;
            this.splitPanelMain.Location = new System.Drawing.Point(278, 98);
            this.splitPanelMain.Margin = new System.Windows.Forms.Padding(4);
            this.splitPanelMain.Name = "splitPanelMain";
            // 
            // splitPanelMain.Panel1
            // 
            this.splitPanelMain.Panel1.Controls.Add(this.gcMain);
            this.splitPanelMain.Panel1.Controls.Add(this.pageControl1);
            this.splitPanelMain.Panel1.Text = "Panel1";
            // 
            // splitPanelMain.Panel2
            // 
            this.splitPanelMain.Panel2.Controls.Add(this.btnDependency);
            this.splitPanelMain.Panel2.Controls.Add(this.txtTitle);
            this.splitPanelMain.Panel2.Controls.Add(this.linkComment);
            this.splitPanelMain.Panel2.Controls.Add(this.btnOpenLocalFile);
            this.splitPanelMain.Panel2.Controls.Add(this.btnSubscribe);
            this.splitPanelMain.Panel2.Controls.Add(this.labelControl6);
            this.splitPanelMain.Panel2.Controls.Add(this.labelControl2);
            this.splitPanelMain.Panel2.Controls.Add(this.lblCurrentSubscribers);
            this.splitPanelMain.Panel2.Controls.Add(this.lblUniqueVisitors);
            this.splitPanelMain.Panel2.Controls.Add(this.lblCreateby);
            this.splitPanelMain.Panel2.Controls.Add(this.btnVoteDown);
            this.splitPanelMain.Panel2.Controls.Add(this.txtDescription);
            this.splitPanelMain.Panel2.Controls.Add(this.imgSmallAvatar);
            this.splitPanelMain.Panel2.Controls.Add(this.lblVotesDown);
            this.splitPanelMain.Panel2.Controls.Add(this.lblVotesUp);
            this.splitPanelMain.Panel2.Controls.Add(this.btnVoteUp);
            this.splitPanelMain.Panel2.Controls.Add(this.lklOwner);
            this.splitPanelMain.Panel2.Padding = new System.Windows.Forms.Padding(6);
            this.splitPanelMain.Panel2.Text = "Panel2";
            this.splitPanelMain.Size = new System.Drawing.Size(1357, 862);
            this.splitPanelMain.SplitterPosition = 275;
            this.splitPanelMain.TabIndex = 48;
            this.splitPanelMain.Text = "splitContainerControl1";
            // 
            // btnDependency
            // 
            this.btnDependency.AllowFocus = false;
            this.btnDependency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDependency.ImageOptions.Image = global::VelleTix.Properties.Resources.documentmap_16x16;
            this.btnDependency.Location = new System.Drawing.Point(10, 794);
            this.btnDependency.Margin = new System.Windows.Forms.Padding(4);
            this.btnDependency.Name = "btnDependency";
            this.btnDependency.Size = new System.Drawing.Size(234, 34);
            this.btnDependency.TabIndex = 62;
            this.btnDependency.Text = "Dependency";
            this.btnDependency.Visible = false;
            // 
            // txtTitle
            // 
            this.txtTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsData, "Title", true));
            this.txtTitle.Location = new System.Drawing.Point(10, 235);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(4);
            this.txtTitle.MenuManager = this.barManager1;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtTitle.Properties.ReadOnly = true;
            this.txtTitle.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTitle.Size = new System.Drawing.Size(251, 49);
            this.txtTitle.TabIndex = 61;
            // 
            // linkComment
            // 
            this.linkComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkComment.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsData, "SteamUrl", true));
            this.linkComment.Location = new System.Drawing.Point(98, 82);
            this.linkComment.Margin = new System.Windows.Forms.Padding(4);
            this.linkComment.Name = "linkComment";
            this.linkComment.Size = new System.Drawing.Size(64, 18);
            this.linkComment.TabIndex = 60;
            this.linkComment.Text = "Comment";
            // 
            // btnOpenLocalFile
            // 
            this.btnOpenLocalFile.AllowFocus = false;
            this.btnOpenLocalFile.ImageOptions.Image = global::VelleTix.Properties.Resources.opendoc_16x16;
            this.btnOpenLocalFile.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnOpenLocalFile.Location = new System.Drawing.Point(134, 186);
            this.btnOpenLocalFile.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenLocalFile.Name = "btnOpenLocalFile";
            this.btnOpenLocalFile.Size = new System.Drawing.Size(110, 34);
            this.btnOpenLocalFile.TabIndex = 59;
            this.btnOpenLocalFile.Visible = false;
            // 
            // btnSubscribe
            // 
            this.btnSubscribe.AllowFocus = false;
            this.btnSubscribe.ImageOptions.Image = global::VelleTix.Properties.Resources.apply_16x16;
            this.btnSubscribe.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSubscribe.Location = new System.Drawing.Point(10, 186);
            this.btnSubscribe.Margin = new System.Windows.Forms.Padding(4);
            this.btnSubscribe.Name = "btnSubscribe";
            this.btnSubscribe.Size = new System.Drawing.Size(110, 34);
            this.btnSubscribe.TabIndex = 58;
            this.btnSubscribe.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsData, "NumSubscriptions", true));
            this.labelControl6.Location = new System.Drawing.Point(186, 56);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(8, 18);
            this.labelControl6.TabIndex = 57;
            this.labelControl6.Text = "0";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsData, "NumUniqueWebsiteViews", true));
            this.labelControl2.Location = new System.Drawing.Point(186, 31);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(8, 18);
            this.labelControl2.TabIndex = 57;
            this.labelControl2.Text = "0";
            // 
            // lblCurrentSubscribers
            // 
            this.lblCurrentSubscribers.Location = new System.Drawing.Point(98, 58);
            this.lblCurrentSubscribers.Margin = new System.Windows.Forms.Padding(4);
            this.lblCurrentSubscribers.Name = "lblCurrentSubscribers";
            this.lblCurrentSubscribers.Size = new System.Drawing.Size(78, 18);
            this.lblCurrentSubscribers.TabIndex = 56;
            this.lblCurrentSubscribers.Text = "Subscribers:";
            // 
            // lblUniqueVisitors
            // 
            this.lblUniqueVisitors.Location = new System.Drawing.Point(98, 32);
            this.lblUniqueVisitors.Margin = new System.Windows.Forms.Padding(4);
            this.lblUniqueVisitors.Name = "lblUniqueVisitors";
            this.lblUniqueVisitors.Size = new System.Drawing.Size(50, 18);
            this.lblUniqueVisitors.TabIndex = 56;
            this.lblUniqueVisitors.Text = "Visitors:";
            // 
            // lblCreateby
            // 
            this.lblCreateby.Location = new System.Drawing.Point(10, 8);
            this.lblCreateby.Margin = new System.Windows.Forms.Padding(4);
            this.lblCreateby.Name = "lblCreateby";
            this.lblCreateby.Size = new System.Drawing.Size(77, 18);
            this.lblCreateby.TabIndex = 42;
            this.lblCreateby.Text = "Created by:";
            // 
            // btnVoteDown
            // 
            this.btnVoteDown.AllowFocus = false;
            this.btnVoteDown.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            this.btnVoteDown.Appearance.Options.UseBackColor = true;
            this.btnVoteDown.ImageOptions.Image = Resources.VoteDown16;
            this.btnVoteDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnVoteDown.Location = new System.Drawing.Point(134, 120);
            this.btnVoteDown.Margin = new System.Windows.Forms.Padding(4);
            this.btnVoteDown.Name = "btnVoteDown";
            this.btnVoteDown.Size = new System.Drawing.Size(110, 34);
            this.btnVoteDown.TabIndex = 46;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsData, "Description", true));
            this.txtDescription.Location = new System.Drawing.Point(10, 291);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(4);
            this.txtDescription.MenuManager = this.barManager1;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDescription.Properties.ReadOnly = true;
            this.txtDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescription.Size = new System.Drawing.Size(251, 495);
            this.txtDescription.TabIndex = 55;
            // 
            // imgSmallAvatar
            // 
            this.imgSmallAvatar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgSmallAvatar.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsData, "Owner.Url", true));
            this.imgSmallAvatar.EditValue = global::VelleTix.Properties.Resources.SteamUnknow;
            this.imgSmallAvatar.Location = new System.Drawing.Point(10, 32);
            this.imgSmallAvatar.Margin = new System.Windows.Forms.Padding(4);
            this.imgSmallAvatar.MenuManager = this.barManager1;
            this.imgSmallAvatar.Name = "imgSmallAvatar";
            this.imgSmallAvatar.Properties.Appearance.Options.UseImage = true;
            this.imgSmallAvatar.Properties.NullText = " ";
            this.imgSmallAvatar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.imgSmallAvatar.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgSmallAvatar.Size = new System.Drawing.Size(80, 80);
            this.imgSmallAvatar.TabIndex = 47;
            this.imgSmallAvatar.ToolTip = "Give out a community awards";
            // 
            // lblVotesDown
            // 
            this.lblVotesDown.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblVotesDown.Appearance.Options.UseForeColor = true;
            this.lblVotesDown.Appearance.Options.UseTextOptions = true;
            this.lblVotesDown.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblVotesDown.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblVotesDown.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsData, "VotesDown", true));
            this.lblVotesDown.Location = new System.Drawing.Point(134, 161);
            this.lblVotesDown.Margin = new System.Windows.Forms.Padding(4);
            this.lblVotesDown.Name = "lblVotesDown";
            this.lblVotesDown.Size = new System.Drawing.Size(110, 18);
            this.lblVotesDown.TabIndex = 50;
            this.lblVotesDown.Text = "0";
            // 
            // lblVotesUp
            // 
            this.lblVotesUp.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblVotesUp.Appearance.Options.UseForeColor = true;
            this.lblVotesUp.Appearance.Options.UseTextOptions = true;
            this.lblVotesUp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblVotesUp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblVotesUp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsData, "VotesUp", true));
            this.lblVotesUp.Location = new System.Drawing.Point(10, 161);
            this.lblVotesUp.Margin = new System.Windows.Forms.Padding(4);
            this.lblVotesUp.Name = "lblVotesUp";
            this.lblVotesUp.Size = new System.Drawing.Size(110, 18);
            this.lblVotesUp.TabIndex = 49;
            this.lblVotesUp.Text = "0";
            // 
            // btnVoteUp
            // 
            this.btnVoteUp.AllowFocus = false;
            this.btnVoteUp.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            this.btnVoteUp.Appearance.Options.UseBackColor = true;
            this.btnVoteUp.ImageOptions.Image = Resources.VoteUp16;
            this.btnVoteUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnVoteUp.Location = new System.Drawing.Point(10, 120);
            this.btnVoteUp.Margin = new System.Windows.Forms.Padding(4);
            this.btnVoteUp.Name = "btnVoteUp";
            this.btnVoteUp.Size = new System.Drawing.Size(110, 34);
            this.btnVoteUp.TabIndex = 46;
            // 
            // lklOwner
            // 
            this.lklOwner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklOwner.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsData, "Owner", true));
            this.lklOwner.Location = new System.Drawing.Point(98, 8);
            this.lklOwner.Margin = new System.Windows.Forms.Padding(4);
            this.lklOwner.Name = "lklOwner";
            this.lklOwner.Size = new System.Drawing.Size(42, 18);
            this.lklOwner.TabIndex = 43;
            this.lklOwner.Text = "Owner";
            // 
            // WSPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitPanelMain);
            this.Controls.Add(this.standaloneBarDockControl2);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.plTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "WSPart";
            this.Size = new System.Drawing.Size(1635, 960);
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripSucc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnSubscribe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnExecute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnOpenLocalFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlinkUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riRatingScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTxtEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnUnSubscribe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdogrpType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklistTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plTop)).EndInit();
            this.plTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btxtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanelMain)).EndInit();
            this.splitPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSmallAvatar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            isDisposed = true;
            RsesResSvc?.Remove(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bsData;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gvMain;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkSelected;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIndex;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPreviewImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit ripSucc;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDoSubscribe;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBtnSubscribe;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExecute;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnExecute;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpenLocalFile;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBtnOpenLocalFile;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOwen;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rlinkUrl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUrl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFileSizeStringText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFileSizeString;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdatedText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdated;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubscriptionsText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubscriptions;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScore;
        private DevExpress.XtraEditors.Repository.RepositoryItemRatingControl riRatingScore;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTitleText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescriptionText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTagsText;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gBandDebug;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTitle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTags;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar riProgressBar;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTxtEmpty;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBtnUnSubscribe;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit ripLoading;
        private VelleTix.PageControl pageControl1;
        private DevExpress.XtraEditors.RadioGroup rdogrpType;
        private VelleTix.EUPCheckedListBoxControl chklistTag;
        private System.Windows.Forms.BindingSource bsTags;
        private DevExpress.XtraEditors.PanelControl plTop;
        private DevExpress.XtraEditors.SimpleButton btnSelectAllTag;
        private DevExpress.XtraEditors.ButtonEdit btxtSearch;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barPreHistory;
        private DevExpress.XtraBars.BarButtonItem barRefresh;
        private DevExpress.XtraBars.BarButtonItem barFirstPage;
        private DevExpress.XtraBars.BarButtonItem barPrePage;
        private DevExpress.XtraBars.BarButtonItem barNextPage;
        private DevExpress.XtraBars.BarButtonItem barLastPage;
        private DevExpress.XtraBars.BarButtonItem barSubscribeSelection;
        private DevExpress.XtraBars.BarButtonItem barUnsubscribeSelection;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barSelectAll;
        private DevExpress.XtraBars.BarButtonItem barInvertSelection;
        private DevExpress.XtraBars.BarButtonItem barUpload;
        private DevExpress.XtraBars.BarButtonItem barDelete;
        private DevExpress.XtraBars.BarButtonItem barEdit;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barMove;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.SplitContainerControl splitPanelMain;
        private DevExpress.XtraEditors.SimpleButton btnDependency;
        private DevExpress.XtraEditors.MemoEdit txtTitle;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkComment;
        private DevExpress.XtraEditors.SimpleButton btnOpenLocalFile;
        private DevExpress.XtraEditors.SimpleButton btnSubscribe;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblCurrentSubscribers;
        private DevExpress.XtraEditors.LabelControl lblUniqueVisitors;
        private DevExpress.XtraEditors.LabelControl lblCreateby;
        private DevExpress.XtraEditors.SimpleButton btnVoteDown;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraEditors.PictureEdit imgSmallAvatar;
        private DevExpress.XtraEditors.LabelControl lblVotesDown;
        private DevExpress.XtraEditors.LabelControl lblVotesUp;
        private DevExpress.XtraEditors.SimpleButton btnVoteUp;
        private DevExpress.XtraEditors.HyperlinkLabelControl lklOwner;
    }
}
