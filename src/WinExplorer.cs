/*
 * Lists a folder's contents as tiles and loads image thumbnails in the background. ShowFolder
 * alone fills the bound list, and the path box, double-clicks on folders and the hide-extensions
 * command all call it. It swaps the list in one reset, clears the pool's tasks and then queues one
 * thumbnail task per image file. LoadThumb runs on the pool and hands each finished thumbnail back
 * to the UI thread, where setting the item's Image raises the change that redraws the tile.
 * currentPath holds the last listing that opened, and a failed open restores it.
 */
using BLCommon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using Microsoft.Practices.CompositeUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VelleTix.Properties;

namespace VelleTix
{
    /// <summary>
    /// The Computer page: the drives when the path is empty, else the folders and then the files
    /// of the folder in the path box, each by name.
    /// </summary>
    public class WinExplorer : XtraUserControl
    {
        /// <summary>
        /// Longest thumbnail side in pixels; smaller images keep their size.
        /// </summary>
        private const int ThumbSize = 96;
        private readonly BindingList<ExplorerItem> items = new BindingList<ExplorerItem>();
        /// <summary>
        /// Path of the last listing that opened; a failed open and HideExtensionsChanged fall back
        /// to it.
        /// </summary>
        private string currentPath = string.Empty;

        [ServiceDependency]
        public SVLUserSetupService SVLUserSetupSvc { get; set; }

        [ServiceDependency]
        public WinExplorerTaskPool TaskPool { get; set; }

        public WinExplorer()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // BLCommand handlers are never unregistered, so HideExtensionsChanged checks IsDisposed.
            BLCommandStrategy.Register(this);
            // Wired here because ShowFolder uses the injected SVLUserSetupSvc and TaskPool, which
            // the constructor would not yet have. Trim drops spaces typed around the path.
            pathNav.PathChanged += (s, a) => ShowFolder(pathNav.Path.Trim());
            tvMain.ItemDoubleClick += (s, a) => OpenItem(a.Item.RowHandle);
            // Disposal also clears the queued thumbnail tasks.
            Disposed += (s, a) => TaskPool.ClearTask();
            gcMain.DataSource = items;
            ShowFolder(string.Empty);
        }

        [BLCommand("HideExtensionsChanged")]
        public void HideExtensionsChanged(object args)
        {
            if (IsDisposed) return;
            ShowFolder(currentPath);
        }

        private void ShowFolder(string path)
        {
            List<FileSystemInfo> entries;
            try
            {
                if (path.IsNullorEmpty())
                    entries = GetRoots();
                else
                {
                    DirectoryInfo dir = new DirectoryInfo(path);
                    // Thrown so that a missing folder takes the same warning path as an unreadable
                    // one.
                    if (!dir.Exists) throw new DirectoryNotFoundException(path);
                    // Stored in full form, so a relative path is shown and kept as an absolute
                    // one.
                    path = dir.FullName;
                    entries = dir.GetDirectories().OrderBy(f => f.Name, StringComparer.CurrentCultureIgnoreCase).Cast<FileSystemInfo>()
                        .Concat(dir.GetFiles().OrderBy(f => f.Name, StringComparer.CurrentCultureIgnoreCase)).ToList();
                }
            }
            catch (Exception ex)
            {
                // The listing shown stays, and so does its path.
                LoggerHelper.Log(ex, "");
                MsgService.ShowWarning(ResManager.GetRes("Cannot open this folder."));
                pathNav.Text = currentPath;
                return;
            }
            currentPath = path;
            // Text, unlike Path, raises no PathChanged.
            pathNav.Text = path;
            // The previous listing's tasks are cleared before this one queues its own.
            TaskPool.ClearTask();
            bool showExtensions = SVLUserSetupSvc.Data.ShowExtensions;
            Image driveImage = Resources.Computer, folderImage = Resources.opendoc_16x16, fileImage = Resources.documentmap_16x16;
            // Muted so that Clear and each Add raise no change; it is turned back on first because
            // ResetBindings raises its single Reset only while events are on.
            items.RaiseListChangedEvents = false;
            items.Clear();
            foreach (FileSystemInfo info in entries)
            {
                FileInfo file = info as FileInfo;
                // Extensions are cut from files only; a name that would become empty, as
                // ".profile" does, keeps its full name.
                string bare = file == null || showExtensions ? info.Name : Path.GetFileNameWithoutExtension(info.Name);
                // Directories get the drive image in the root listing and the folder image
                // elsewhere; image files get the loading image until LoadThumb replaces it.
                items.Add(new ExplorerItem
                {
                    Info = info,
                    Name = bare.IsNullorEmpty() ? info.Name : bare,
                    Image = file == null ? (path.IsNullorEmpty() ? driveImage : folderImage)
                        : IOHelper.IsImageFile(file) ? (object)DevHelper.DevLoadingImage : fileImage
                });
            }
            items.RaiseListChangedEvents = true;
            items.ResetBindings();
            // One pool task per image file; foreach gives each lambda its own item.
            foreach (ExplorerItem item in items.Where(f => IOHelper.IsImageFile(f.Info as FileInfo)))
                TaskPool.AddTask(() => Task.Run(() => LoadThumb(item)));
        }

        /// <summary>
        /// Elsewhere than on Windows the mount list is mostly system mounts, so the file-system root
        /// and the home folder stand for the drives.
        /// </summary>
        private static List<FileSystemInfo> GetRoots()
        {
            // A backslash separator means Windows; drives that are not ready, such as an empty
            // card reader, are left out.
            if (Path.DirectorySeparatorChar == '\\')
                return DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => (FileSystemInfo)d.RootDirectory).ToList();
            return new List<FileSystemInfo>
            {
                new DirectoryInfo("/"),
                new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile))
            };
        }

        /// <summary>
        /// Runs on the pool; the file is read whole so it is not kept locked.
        /// </summary>
        private void LoadThumb(ExplorerItem item)
        {
            object thumb;
            try
            {
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(item.Info.FullName)))
                using (Image image = Image.FromStream(stream))
                {
                    // Example: 400x200 gives scale 0.24 and a 96x48 thumbnail; 50x30 gives scale 1
                    // and stays 50x30; 2000x10 would round its height to 0, so Math.Max makes it
                    // 1.
                    double scale = Math.Min(1, ThumbSize / (double)Math.Max(image.Width, image.Height));
                    thumb = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex, "");
                // A file that fails to load shows the error image rather than staying on the
                // loading one.
                thumb = DevHelper.DevErrorImage;
            }
            // Without a live handle BeginInvoke cannot run, so a result that arrives after
            // disposal is dropped.
            if (IsDisposed || !IsHandleCreated) return;
            // The Image setter raises its change on the UI thread, where the tile view redraws.
            BeginInvoke(new Action(() => item.Image = thumb));
        }

        private void OpenItem(int rowHandle)
        {
            // Negative or out-of-range handles, such as when no data row is hit, are ignored.
            if (rowHandle < 0 || rowHandle >= items.Count) return;
            FileSystemInfo info = items[rowHandle].Info;
            FileInfo file = info as FileInfo;
            // Directories and drives open in place, image files go to the image viewer command,
            // and other files start with their default program, where a failure is only logged.
            if (file == null)
                ShowFolder(info.FullName);
            else if (IOHelper.IsImageFile(file))
                BLCommandStrategy.Commands["OpenImageViewerByFile"].Execute(file);
            else
            {
                try
                {
                    Process.Start(file.FullName);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log(ex, "");
                }
            }
        }

        private class ExplorerItem : BaseDataObject
        {
            private object _Image;

            public FileSystemInfo Info { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// An Image or its bytes; a change redraws the tile.
            /// </summary>
            public object Image { get { return _Image; } set { _Image = value; OnPropertyChanged("Image", value); } }
        }

        private void InitializeComponent()
        {
            this.pathNav = new VelleTix.SPPathNavControl();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.tvMain = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pathNav
            // 
            this.pathNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.pathNav.Name = "pathNav";
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.VisibleIndex = 0;
            // 
            // colImage
            // 
            this.colImage.FieldName = "Image";
            this.colImage.Name = "colImage";
            this.colImage.VisibleIndex = 1;
            // 
            // tvMain
            // 
            this.tvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colImage});
            this.tvMain.ColumnSet.TextColumn = this.colName;
            this.tvMain.ColumnSet.BackgroundImageColumn = this.colImage;
            this.tvMain.Name = "tvMain";
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.tvMain;
            this.gcMain.Name = "gcMain";
            // 
            // WinExplorer
            // 
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pathNav);
            this.Name = "WinExplorer";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            this.ResumeLayout(false);
        }

        private SPPathNavControl pathNav;
        private DevExpress.XtraGrid.GridControl gcMain;
        private TileView tvMain;
        private GridColumn colName;
        private GridColumn colImage;
    }
}
