/*
 * Lists a folder's image files in a grid and shows the focused one zoomed beside it. SetSource
 * binds the sorted list and shows its first entry. After that, each change of the focused row
 * calls ShowImage, which skips the entry already shown, loads a copy of the file and disposes the
 * previous image.
 */
using BLCommon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace VelleTix
{
    /// <summary>
    /// Image viewer page: a folder's images by name on the left, the chosen one large on the right.
    /// </summary>
    public class SPImagViewer : XtraUserControl
    {
        /// <summary>
        /// Compared by reference, so focusing the same entry again does not reload it.
        /// </summary>
        private TORRINORImageData shown;

        public SPImagViewer()
        {
            InitializeComponent();
            gvList.FocusedRowChanged += (s, e) => ShowImage(gvList.GetFocusedRow() as TORRINORImageData);
        }

        /// <summary>
        /// Lists the folder's images and shows the first at once.
        /// </summary>
        public void SetSource(DirectoryInfo dir)
        {
            // OrderName pads the numbers, so "2.png" comes before "10.png".
            List<TORRINORImageData> images = dir.GetFiles().Where(IOHelper.IsImageFile)
                .Select(f => new TORRINORImageData
                {
                    Path = f.FullName,
                    FileName = f.Name,
                    OrderName = Regex.Replace(f.Name.ToLowerInvariant(), @"\d+", m => m.Value.PadLeft(10, '0'))
                })
                .OrderBy(f => f.OrderName, StringComparer.Ordinal).ToList();
            // If binding focuses the first row, the handler and the next line both ask for it, and
            // the shown check loads it only once.
            gcList.DataSource = images;
            ShowImage(images.FirstOrDefault());
        }

        /// <summary>
        /// The file is read whole, so it is not kept locked while shown.
        /// </summary>
        private void ShowImage(TORRINORImageData data)
        {
            if (data == null || data == shown) return;
            shown = data;
            Image old = pePicture.Image;
            try
            {
                // Image.FromStream needs its stream while the image lives; new Bitmap copies the
                // pixels so both can be disposed at once.
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(data.Path)))
                using (Image image = Image.FromStream(stream))
                    pePicture.EditValue = new Bitmap(image);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex, "");
                // A file that cannot be read or decoded is logged and replaced by the error image.
                // shown still points at it, so refocusing does not retry.
                pePicture.EditValue = DevHelper.DevErrorImage;
            }
            // The old image is disposed only after its replacement is set.
            old?.Dispose();
        }

        private void InitializeComponent()
        {
            this.scMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcList = new DevExpress.XtraGrid.GridControl();
            this.gvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pePicture = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).BeginInit();
            this.scMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // colFileName
            // 
            this.colFileName.FieldName = "FileName";
            this.colFileName.Name = "colFileName";
            this.colFileName.VisibleIndex = 0;
            // 
            // gvList
            // 
            this.gvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFileName});
            this.gvList.Name = "gvList";
            this.gvList.OptionsBehavior.Editable = false;
            this.gvList.OptionsView.ShowColumnHeaders = false;
            this.gvList.OptionsView.ShowIndicator = false;
            // 
            // gcList
            // 
            this.gcList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcList.MainView = this.gvList;
            this.gcList.Name = "gcList";
            // 
            // pePicture
            // 
            this.pePicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePicture.Name = "pePicture";
            this.pePicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add(this.gcList);
            this.scMain.Panel2.Controls.Add(this.pePicture);
            this.scMain.SplitterPosition = 220;
            // 
            // SPImagViewer
            // 
            this.Controls.Add(this.scMain);
            this.Name = "SPImagViewer";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).EndInit();
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SplitContainerControl scMain;
        private DevExpress.XtraGrid.GridControl gcList;
        private GridView gvList;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private PictureEdit pePicture;
    }
}
