/*
 * Main window of a DevExpress ribbon application, with a tab control that hosts a file explorer
 * page, image viewer pages and a Steam-backed discover page. CompositeUI fills the
 * ServiceDependency properties, and then OnLoad registers the form for BLCommand dispatch and
 * resource refresh, wires the tray icon, menus, skins and language list, opens the explorer page
 * and finally runs any file passed on the command line. User options are read from SVLUserSetupSvc
 * at startup and saved back on each toggle. Tabs are found by their string Tag, so there is at
 * most one Computer page and one Workshop page, while each viewer request adds a new tab.
 */
using BLCommon;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.SmartParts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DraleVo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using VelleTix.Properties;

namespace VelleTix {
    public class MainForm : RibbonForm, IResetRes {
        /// <summary>
        /// Passed to SteamHelper.Login every time the Discover page is requested.
        /// </summary>
        private const uint SteamAppId = 0u;
        #region Prop
        private WorkItem workItem;
        /// <summary>
        /// Handlers below use these injected services without null checks, so the form has to be
        /// built through the CompositeUI container that fills these properties.
        /// </summary>
        [ServiceDependency]
        public WorkItem Workitem {
            get => workItem;
            set => workItem = value;
        }
        private RsesResSvc rsesResSvc;
        [ServiceDependency]
        public RsesResSvc RsesResSvc {
            get => rsesResSvc;
            set => rsesResSvc = value;
        }
        private ImageCacheService imageCacheSvc;
        [ServiceDependency]
        public ImageCacheService ImageCacheSvc {
            get => imageCacheSvc;
            set => imageCacheSvc = value;
        }
        private SVLUserSetupService userSetupSvc;
        [ServiceDependency]
        public SVLUserSetupService SVLUserSetupSvc {
            get => userSetupSvc;
            set => userSetupSvc = value;
        }
        private SPFileExecuteSvc fileExecuteSvc;
        [ServiceDependency]
        public SPFileExecuteSvc SPFileExecuteSvc {
            get => fileExecuteSvc;
            set => fileExecuteSvc = value;
        }
        #endregion
        #region ResesRes
        /// <summary>
        /// Implements IResetRes; OnLoad adds this form to RsesResSvc so it can ask the form to
        /// reapply its captions. Each caption is fetched again from ResManager, so the menus follow
        /// ResManager's current language.
        /// </summary>
        public void ResesRes() {
            barSkins.Caption = ResManager.GetRes("Skins");
            barSkinDefalut.Caption = ResManager.GetRes("Dark");
            barSkinBlue.Caption = ResManager.GetRes("Blue");
            barSkinWhite.Caption = ResManager.GetRes("White");
            barExit.Caption = ResManager.GetRes("Exit");
            barSetupMenu.Caption = ResManager.GetRes("Menu");
            barOpenNew.Caption = ResManager.GetRes("Open new window");
            barSubOption.Caption = ResManager.GetRes("Option");
            barClearCache.Caption = ResManager.GetRes("Clear Picture Cache");
            barHelp.Caption = ResManager.GetRes("Help");
            barComputer.Caption = ResManager.GetRes("Computer");
            barDiscover.Caption = ResManager.GetRes("Discover");
            barTools.Caption = ResManager.GetRes("Tools");
            barChkMinimizetoIcon.Caption = ResManager.GetRes("Minimize to Icon");
            barSubOption.Caption = ResManager.GetRes("Option");
            barDiscover.Caption = ResManager.GetRes("Discover");
            barShowExtensions.Caption = ResManager.GetRes("Show Extensions");

            // Pages are matched by Tag rather than Text because Text is the localized value being
            // replaced. Viewer tabs (Tag "Viewer") keep their folder-name text and are left alone.
            if (tabMain.TabPages.IsNullOrEmpty()) return;
            foreach (XtraTabPage ent in tabMain.TabPages) {
                if (ent.Tag.ObjectToString() == "ComputerPageTag") {
                    ent.Text = ResManager.GetRes("Computer");
                } else if (ent.Tag.ObjectToString() == "WorkshopPageTag") {
                    ent.Text = ResManager.GetRes("Discover");
                }
            }
        }
        #endregion
        #region Constructors
        public MainForm() {
            InitializeComponent();
        }
        #endregion
        #region Event Handlers
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Removing before adding Disposed keeps the handler attached once even if OnLoad runs
            // again.
            this.FormClosed+=MainForm_FormClosed;
            this.Disposed-=MainForm_Disposed;
            this.Disposed+=MainForm_Disposed;

            // Registers the [BLCommand] methods of this form with BLCommandStrategy. Adding the
            // form to RsesResSvc lets ResesRes be called on it.
            BLCommandStrategy.Register(this);
            this.RsesResSvc.Add(this);

            // InitStartArgs runs last, so a file from the command line executes only after the
            // menus, language list and explorer tab exist.
            InitNotifyIcon();
            InitCommon();
            InitStartArgs(); 
        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Any Steam shutdown error is swallowed so that closing the window goes ahead.
            try {
                SteamHelper.Shutdown();
            } catch {
            }
        }
        private void InitCommon() {
            InitOptionBarItem();
            InitSkin();
            InitLangButton();
            tabMain.CloseButtonClick+=tabMain_CloseButtonClick;

            //测试
            if (ConfigHelper.IsDebug) {
                barTools.Visibility = BarItemVisibility.Always;
            }

            barHelp.Visibility = BarItemVisibility.Never;
            barHelp.ItemClick+=(s, e) => {
            };
            barComputer.ItemClick+=(s, e) => OpenExplorerPage();
            barDiscover.ItemClick+=(s, e) => {
                OpenWsp();
            };

            //默认打开目录管理页
            OpenExplorerPage();
        }
        private void InitOptionBarItem() {
            barExit.ItemClick+=(s, e) => {
                if (XtraMessageBox.Show(ResManager.GetRes("Exit?"), ResManager.GetRes("Tip"), MessageBoxButtons.YesNo)
                    == DialogResult.Yes) {
                    Application.Exit();
                }
            };
            barClearCache.ItemClick+=(s, e) => {
                if (XtraMessageBox.Show(ResManager.GetRes("Are you sure to clear all image caches?"), ResManager.GetRes("Tip"), MessageBoxButtons.YesNo)
                    == DialogResult.Yes) {
                    ImageCacheSvc.ClearAllCache();
                }
            };
            barOpenNew.ItemClick+=(s, e) => {
                try {
                    // Starts a second, separate process of the same executable. Failures are
                    // logged and not shown to the user.
                    Process.Start(Application.ExecutablePath);
                } catch (Exception ex) {
                    LoggerHelper.Log(ex, "");
                }
            };
            // The check is the inverse of the stored setting. For example, MinimizeShowInTaskBar
            // false gives a checked item, and MainForm_SizeChanged then hides the taskbar button
            // on minimize.
            barChkMinimizetoIcon.Checked = !SVLUserSetupSvc.Data.MinimizeShowInTaskBar;
            barChkMinimizetoIcon.ItemClick+=(s, e) => {
                try {
                    // Stores the inverse of the item's Checked state at click time and saves
                    // immediately, so the setting survives a restart.
                    SVLUserSetupSvc.Data.MinimizeShowInTaskBar = !barChkMinimizetoIcon.Checked;
                    SVLUserSetupSvc.SaveData();
                } catch (Exception ex) {
                    LoggerHelper.Log(ex, "");
                }
            };
            barShowExtensions.Checked = SVLUserSetupSvc.Data.ShowExtensions;
            barShowExtensions.ItemClick+=(s, e) => {
                try {
                    SVLUserSetupSvc.Data.ShowExtensions = barShowExtensions.Checked;
                    SVLUserSetupSvc.SaveData();
                    // Runs after SaveData, with a null argument, through the command registered as
                    // "HideExtensionsChanged".
                    BLCommandStrategy.Commands["HideExtensionsChanged"].Execute(null);
                } catch (Exception ex) {
                    LoggerHelper.Log(ex, "");
                }
            };
        }
        private void InitSkin() {
            // Each item sets the process-wide default skin, which affects every DevExpress control
            // using the default look and feel.
            barSkinDefalut.ItemClick+=(s, e) => {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2016 Black");
            };
            barSkinBlue.ItemClick+=(s, e) => {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2016 Colorful");
            };
            barSkinWhite.ItemClick+=(s, e) => {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2013");
            };
        }
        private void InitStartArgs() {
            // Skipped when there are no start arguments. Execution errors are logged so that a bad
            // start file does not stop the form from loading.
            if (Program.StartArgs.IsNullorEmpty()) return;
            try {
                SPFileExecuteSvc.ExecuteFile(Program.StartArgs);
            } catch (Exception ex) {
                LoggerHelper.Log(ex, "");
            }
        }
        private void InitLangButton() {
            // One BarCheckItem is built per language from ResManager, with the language file name
            // as its Tag; a click sets CurrentLang to that Tag. Because C# foreach gives each
            // iteration its own itemLink, each handler reads its own item.
            this.barEnglish.Checked = false;
            List<LanguageData> langs = ResManager.GetAlllangs();
            foreach (LanguageData ent in langs) {
                BarCheckItem langBtn = new BarCheckItem {
                    BindableChecked = true,
                    Caption = ent.LanguageCaption,
                    Checked = false,
                    Tag = ent.FileName
                };
                this.barLanguage.AddItem(langBtn);
            }
            foreach (LinkPersistInfo itemLink in barLanguage.LinksPersistInfo) {
                itemLink.Item.ItemClick+=(s, e) => {
                    ResManager.CurrentLang = itemLink.Item.Tag.ObjectToString();
                };
            }
            // Unsubscribe-then-subscribe keeps one handler. The direct call syncs the checkmarks
            // with the language already current at startup.
            ResManager.LangChaged-=ResManager_LangChaged;
            ResManager.LangChaged+=ResManager_LangChaged;
            ResManager_LangChaged();
        }
        private void ResManager_LangChaged() {
            // Checks only the item whose Tag equals CurrentLang and copies its caption onto the
            // submenu. For example, if CurrentLang matches the item captioned "简体中文", that item is
            // checked, the others are cleared and barLanguage shows "简体中文". If nothing matches,
            // all items are cleared and the caption stays as it was. Links that are not
            // BarCheckItem are skipped.
            foreach (LinkPersistInfo itemLink in barLanguage.LinksPersistInfo) {
                BarCheckItem barItem = itemLink.Item as BarCheckItem;
                if (barItem is null) continue;
                if (barItem.Tag.ObjectToString() == ResManager.CurrentLang) {
                    barItem.Checked = true;
                    barLanguage.Caption = barItem.Caption;
                } else barItem.Checked = false;
            }
        }
        //打开图片浏览器
        [BLCommand("OpenImageViewerByFile")]
        public void OpenImageViewerByFile(object args) {
            // Opens the viewer on the file's containing folder, not on the file. Any non-FileInfo
            // argument or a missing file or folder returns silently.
            FileInfo file = args as FileInfo;
            if (file is null || !file.Exists || file.Directory is null || !file.Directory.Exists) return;
            OpenViewer(file.Directory);
        }
        [BLCommand("OpenImageViewerByDirectory")]
        public void OpenImageViewerByDirectory(object args) {
            DirectoryInfo dir = args as DirectoryInfo;
            if (dir is null || !dir.Exists) return;
            OpenViewer(dir);
        }
        private void OpenViewer(DirectoryInfo dir) {
            if (dir is null || !dir.Exists) return;
            // Every call creates a new smart part in the WorkItem and a new tab, even for a folder
            // that is already open.
            SPImagViewer found = Workitem.SmartParts.AddNew<SPImagViewer>();
            found.SetSource(dir);
            XtraTabPage xtraTab = this.tabMain.TabPages.Add();
            xtraTab.ShowCloseButton = DefaultBoolean.True;
            // The tab text is the folder name passed through SubstringByMax(20). "Viewer" is used
            // when that comes out empty.
            string tabText = dir.Name.SubstringByMax(20);
            if (tabText.IsNullorEmpty())
                tabText = ResManager.GetRes("Viewer");
            xtraTab.Text = tabText;
            // This Tag keeps ResesRes from renaming the tab on a language change.
            xtraTab.Tag = "Viewer";
            xtraTab.Controls.Add(found);
            found.Dock = DockStyle.Fill;
            this.tabMain.SelectedTabPage = xtraTab;
        }
        private void tabMain_CloseButtonClick(object sender, EventArgs e) {
            // Arguments that are not a ClosePageButtonEventArgs, or pages that are not an
            // XtraTabPage, are ignored. Otherwise the page is removed and disposed.
            ClosePageButtonEventArgs closeargs = e as ClosePageButtonEventArgs; if (closeargs is null) return;
            XtraTabPage page = closeargs.Page as XtraTabPage; if (page is null) return;
            if (this.tabMain.SelectedTabPage == page) {
                tabMain.TabPages.Remove(page);
                page.Dispose();
                //选中的是当前页面，则选中最后一页
                this.tabMain.SelectedTabPageIndex = this.tabMain.TabPages.Count - 1;//选中最后一页
            } else {
                tabMain.TabPages.Remove(page);
                page.Dispose();
            }
        }
        private void OpenExplorerPage() {
            // Reuses an existing Computer page when there is one, so repeated clicks only reselect
            // it. A new page gets a WinExplorer smart part from the WorkItem.
            XtraTabPage found = this.tabMain.TabPages.FirstOrDefault(f => f.Tag.ObjectToString() == "ComputerPageTag");
            if (found is null) {
                found = this.tabMain.TabPages.Add();
                found.ShowCloseButton = DefaultBoolean.True;
                found.Image = Resources.Computer;
                found.Text = ResManager.GetRes("Computer");
                found.Tag = "ComputerPageTag";
                WinExplorer sp = this.Workitem.SmartParts.AddNew<WinExplorer>();
                found.Controls.Add(sp);
                sp.Dock = DockStyle.Fill;
            }
            this.tabMain.SelectedTabPage = found;
        }
        private void OpenWsp() {
            try {
                // Login is attempted on every request, even when the Workshop tab already exists.
                // On failure an error is shown and no tab is opened or selected.
                SteamHelper.Login(SteamAppId);
            } catch {
                // The nested try means a failure while showing the error is only logged.
                try {
                    MsgService.ShowError(ResManager.GetRes("Failed to log in to Steam."), null);
                } catch (Exception ex) {
                    LoggerHelper.Log(ex, "");
                }
                return;
            }
            XtraTabPage found = this.tabMain.TabPages.FirstOrDefault(f => f.Tag.ObjectToString() == "WorkshopPageTag");
            if (found is null) {
                found = this.tabMain.TabPages.Add();
                found.ShowCloseButton = DefaultBoolean.True;
                found.Image = Resources.Steam_x16;
                found.Text = ResManager.GetRes("Discover");
                found.Tag = "WorkshopPageTag";
                WSPart sp = this.Workitem.SmartParts.AddNew<WSPart>();
                found.Controls.Add(sp);
                sp.Dock = DockStyle.Fill;
            }
            this.tabMain.SelectedTabPage = found;
        }
        private void InitNotifyIcon() {
            // The same remove-then-add pattern keeps one handler on each event.
            this.SizeChanged-=MainForm_SizeChanged;
            this.SizeChanged+=MainForm_SizeChanged;
            notifyIcon1.MouseClick-=notifyIcon1_MouseClick;
            notifyIcon1.MouseClick+=notifyIcon1_MouseClick;
        }
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e) {
            // A left click toggles between minimized and normal.
            if (e.Button == MouseButtons.Left) {
                if (this.WindowState == FormWindowState.Minimized) {
                    this.WindowState = FormWindowState.Normal;
                } else {
                    this.WindowState = FormWindowState.Minimized;
                }
            } else if (e.Button == MouseButtons.Right) {
                // A right click shows the popup at the cursor's X and at the bottom edge of the
                // primary screen's working area.
                Point point = new Point(Control.MousePosition.X, SystemInformation.WorkingArea.Height);
                this.popMainMenu.ShowPopup(point);
            }
        }
        private void MainForm_SizeChanged(object sender, EventArgs e) {
            // The taskbar button is hidden only while the form is minimized and the setting is
            // off. Any other size change restores it, so restoring from the tray icon brings the
            // taskbar entry back.
            if (this.WindowState == FormWindowState.Minimized && !SVLUserSetupSvc.Data.MinimizeShowInTaskBar)//最小化
            {
                this.ShowInTaskbar = false;
            } else {
                this.ShowInTaskbar = true;
            }
        }
        private void MainForm_Disposed(object sender, EventArgs e) {
            // Disposing the NotifyIcon removes the tray icon along with the form.
            notifyIcon1.Dispose();
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Disposes the designer container, which owns barManager1, notifyIcon1 and popMainMenu.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Ribbon.RibbonControl rcMain;
        private DevExpress.XtraBars.BarSubItem barLanguage;
        private DevExpress.XtraBars.BarCheckItem barEnglish;
        private DevExpress.XtraBars.BarCheckItem barCn;
        private DevExpress.XtraBars.BarCheckItem barTw;
        private BarSubItem barSkins;
        private BarButtonItem barSkinDefalut;
        private BarButtonItem barSkinBlue;
        private BarButtonItem barSkinWhite;
        private BarButtonItem barExit;
        private XtraTabControl tabMain;
        private BarButtonItem barTools;
        private BarSubItem barSubOption;
        private BarButtonItem barClearCache;
        private BarButtonItem barHelp;
        private BarSubItem barSetupMenu;
        private BarButtonItem barSetup;
        private BarButtonItem barOpenNew;
        private NotifyIcon notifyIcon1;
        private BarButtonItem barComputer;
        private BarButtonItem barDiscover;
        private BarSubItem barSubTools;
        private PopupMenu popMainMenu;
        private BarCheckItem barChkMinimizetoIcon;
        private BarCheckItem barShowExtensions;
        /// <summary>
        /// Builds the ribbon quick toolbar, the menus, the tab control, the tray icon and the popup
        /// menu. The BeginInit/EndInit pairs let the DevExpress controls apply these settings
        /// together rather than one by one.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.rcMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barLanguage = new DevExpress.XtraBars.BarSubItem();
            this.barEnglish = new DevExpress.XtraBars.BarCheckItem();
            this.barCn = new DevExpress.XtraBars.BarCheckItem();
            this.barTw = new DevExpress.XtraBars.BarCheckItem();
            this.barSkins = new DevExpress.XtraBars.BarSubItem();
            this.barSkinDefalut = new DevExpress.XtraBars.BarButtonItem();
            this.barSkinBlue = new DevExpress.XtraBars.BarButtonItem();
            this.barSkinWhite = new DevExpress.XtraBars.BarButtonItem();
            this.barExit = new DevExpress.XtraBars.BarButtonItem();
            this.barSetupMenu = new DevExpress.XtraBars.BarSubItem();
            this.barOpenNew = new DevExpress.XtraBars.BarButtonItem();
            this.barSubOption = new DevExpress.XtraBars.BarSubItem();
            this.barChkMinimizetoIcon = new DevExpress.XtraBars.BarCheckItem();
            this.barShowExtensions = new DevExpress.XtraBars.BarCheckItem();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barSetup = new DevExpress.XtraBars.BarButtonItem();
            this.barTools = new DevExpress.XtraBars.BarButtonItem();
            this.barClearCache = new DevExpress.XtraBars.BarButtonItem();
            this.barComputer = new DevExpress.XtraBars.BarButtonItem();
            this.barDiscover = new DevExpress.XtraBars.BarButtonItem();
            this.barSubTools = new DevExpress.XtraBars.BarSubItem();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.popMainMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMainMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.DockingEnabled = false;
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // rcMain
            // 
            this.rcMain.AllowKeyTips = false;
            this.rcMain.AllowMdiChildButtons = false;
            this.rcMain.AllowMinimizeRibbon = false;
            this.rcMain.AllowTrimPageText = false;
            this.rcMain.ApplicationCaption = "VelleTix";
            this.rcMain.ExpandCollapseItem.Id = 0;
            this.rcMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rcMain.ExpandCollapseItem,
            this.barLanguage,
            this.barCn,
            this.barTw,
            this.barEnglish,
            this.barSkins,
            this.barSkinDefalut,
            this.barSkinBlue,
            this.barSkinWhite,
            this.barExit,
            this.barSetupMenu,
            this.barSetup,
            this.barOpenNew,
            this.barTools,
            this.barSubOption,
            this.barClearCache,
            this.barHelp,
            this.barComputer,
            this.barDiscover,
            this.barSubTools,
            this.barChkMinimizetoIcon,
            this.barShowExtensions});
            this.rcMain.Location = new System.Drawing.Point(0, 0);
            this.rcMain.MaxItemId = 5;
            this.rcMain.Name = "rcMain";
            this.rcMain.QuickToolbarItemLinks.Add(this.barSetupMenu);
            this.rcMain.QuickToolbarItemLinks.Add(this.barLanguage);
            this.rcMain.QuickToolbarItemLinks.Add(this.barComputer, true);
            this.rcMain.QuickToolbarItemLinks.Add(this.barDiscover);
            this.rcMain.QuickToolbarItemLinks.Add(this.barSubTools);
            this.rcMain.RibbonCaptionAlignment = DevExpress.XtraBars.Ribbon.RibbonCaptionAlignment.Right;
            this.rcMain.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.rcMain.ShowCategoryInCaption = false;
            this.rcMain.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.rcMain.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.rcMain.ShowItemCaptionsInQAT = true;
            this.rcMain.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.rcMain.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.rcMain.ShowQatLocationSelector = false;
            this.rcMain.ShowToolbarCustomizeItem = false;
            this.rcMain.Size = new System.Drawing.Size(1190, 27);
            this.rcMain.Toolbar.ShowCustomizeItem = false;
            // 
            // barLanguage
            // 
            this.barLanguage.AllowRightClickInMenu = false;
            this.barLanguage.Caption = "English";
            this.barLanguage.Id = 2;
            this.barLanguage.ImageOptions.Image = global::VelleTix.Properties.Resources.contentautoarrange_16x16;
            this.barLanguage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEnglish)});
            this.barLanguage.Name = "barLanguage";
            // 
            // barEnglish
            // 
            this.barEnglish.BindableChecked = true;
            this.barEnglish.Caption = "English";
            this.barEnglish.Checked = true;
            this.barEnglish.Id = 8;
            this.barEnglish.Name = "barEnglish";
            // 
            // barCn
            // 
            this.barCn.Caption = "简体中文";
            this.barCn.Id = 4;
            this.barCn.Name = "barCn";
            // 
            // barTw
            // 
            this.barTw.Caption = "繁體中文";
            this.barTw.Id = 5;
            this.barTw.Name = "barTw";
            // 
            // barSkins
            // 
            this.barSkins.AllowRightClickInMenu = false;
            this.barSkins.Caption = "Skins";
            this.barSkins.Id = 1;
            this.barSkins.ImageOptions.Image = global::VelleTix.Properties.Resources.palette_16x16;
            this.barSkins.ImageOptions.LargeImage = global::VelleTix.Properties.Resources.palette_32x32;
            this.barSkins.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSkinDefalut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSkinBlue),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSkinWhite)});
            this.barSkins.Name = "barSkins";
            // 
            // barSkinDefalut
            // 
            this.barSkinDefalut.Caption = "Defalut";
            this.barSkinDefalut.Id = 14;
            this.barSkinDefalut.Name = "barSkinDefalut";
            // 
            // barSkinBlue
            // 
            this.barSkinBlue.Caption = "Blue";
            this.barSkinBlue.Id = 15;
            this.barSkinBlue.Name = "barSkinBlue";
            // 
            // barSkinWhite
            // 
            this.barSkinWhite.Caption = "Dark";
            this.barSkinWhite.Id = 16;
            this.barSkinWhite.Name = "barSkinWhite";
            this.barSkinWhite.Tag = "Office 2016 Black";
            // 
            // barExit
            // 
            this.barExit.Caption = "Exit";
            this.barExit.Id = 17;
            this.barExit.Name = "barExit";
            // 
            // barSetupMenu
            // 
            this.barSetupMenu.Caption = "Menu";
            this.barSetupMenu.Id = 18;
            this.barSetupMenu.ImageOptions.Image = global::VelleTix.Properties.Resources.operatingsystem_16x16;
            this.barSetupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSkins),
            new DevExpress.XtraBars.LinkPersistInfo(this.barOpenNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubOption),
            new DevExpress.XtraBars.LinkPersistInfo(this.barClearCache),
            new DevExpress.XtraBars.LinkPersistInfo(this.barHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExit, true)});
            this.barSetupMenu.Name = "barSetupMenu";
            // 
            // barOpenNew
            // 
            this.barOpenNew.Caption = "Open New";
            this.barOpenNew.Id = 20;
            this.barOpenNew.ImageOptions.Image = global::VelleTix.Properties.Resources.windows_16x16;
            this.barOpenNew.Name = "barOpenNew";
            // 
            // barSubOption
            // 
            this.barSubOption.Caption = "Option";
            this.barSubOption.Id = 22;
            this.barSubOption.ImageOptions.Image = global::VelleTix.Properties.Resources.viewsetting_16x16;
            this.barSubOption.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barChkMinimizetoIcon),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowExtensions)});
            this.barSubOption.Name = "barSubOption";
            // 
            // barChkMinimizetoIcon
            // 
            this.barChkMinimizetoIcon.Caption = "Minimize to Icon";
            this.barChkMinimizetoIcon.Id = 2;
            this.barChkMinimizetoIcon.Name = "barChkMinimizetoIcon";
            // 
            // barShowExtensions
            // 
            this.barShowExtensions.Caption = "Show Extensions";
            this.barShowExtensions.Id = 3;
            this.barShowExtensions.Name = "barShowExtensions";
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Id = 24;
            this.barHelp.ImageOptions.Image = global::VelleTix.Properties.Resources.index_16x16;
            this.barHelp.Name = "barHelp";
            // 
            // barSetup
            // 
            this.barSetup.Caption = "Setup";
            this.barSetup.Id = 19;
            this.barSetup.Name = "barSetup";
            // 
            // barTools
            // 
            this.barTools.Caption = "Test";
            this.barTools.Id = 21;
            this.barTools.Name = "barTools";
            this.barTools.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barClearCache
            // 
            this.barClearCache.Caption = "Clear Picture Cache";
            this.barClearCache.Id = 23;
            this.barClearCache.ImageOptions.Image = global::VelleTix.Properties.Resources.deletedatasource_16x16;
            this.barClearCache.Name = "barClearCache";
            // 
            // barComputer
            // 
            this.barComputer.Caption = "Computer";
            this.barComputer.Id = 25;
            this.barComputer.ImageOptions.Image = global::VelleTix.Properties.Resources.Computer;
            this.barComputer.Name = "barComputer";
            // 
            // barDiscover
            // 
            this.barDiscover.Caption = "Discover";
            this.barDiscover.Id = 26;
            this.barDiscover.ImageOptions.Image = global::VelleTix.Properties.Resources.Steam_x16;
            this.barDiscover.Name = "barDiscover";
            // 
            // barSubTools
            // 
            this.barSubTools.Caption = "Tools";
            this.barSubTools.Id = 27;
            this.barSubTools.Name = "barSubTools";
            this.barSubTools.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // tabMain
            // 
            this.tabMain.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.tabMain.HeaderButtons = DevExpress.XtraTab.TabButtons.Close;
            this.tabMain.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
            this.tabMain.Location = new System.Drawing.Point(0, 27);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(1190, 718);
            this.tabMain.TabIndex = 20;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = global::VelleTix.Properties.Resources.BookIconT;
            this.notifyIcon1.Text = "VelleTix";
            this.notifyIcon1.Visible = true;
            // 
            // popMainMenu
            // 
            this.popMainMenu.ItemLinks.Add(this.barSkins);
            this.popMainMenu.ItemLinks.Add(this.barLanguage);
            this.popMainMenu.ItemLinks.Add(this.barExit);
            this.popMainMenu.MenuCaption = "VelleTix";
            this.popMainMenu.Name = "popMainMenu";
            this.popMainMenu.Ribbon = this.rcMain;
            this.popMainMenu.ShowCaption = true;
            this.popMainMenu.ShowNavigationHeader = DevExpress.Utils.DefaultBoolean.True;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1190, 745);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.rcMain);
            this.Icon = global::VelleTix.Properties.Resources.BookIconT;
            this.Name = "MainForm";
            this.Ribbon = this.rcMain;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelleTix";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMainMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
