/*
 * Lazily built, cached copies of the DevExpress picture-edit placeholder images, plus
 * loading-panel calls for tile views. Each byte array is produced on first read and then reused;
 * the error image is cut from the same image strip that DefaultImages builds once.
 */
using BLCommon;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Tile;
using System.Drawing;
using System.Reflection;

namespace VelleTix
{
    /// <summary>
    /// 辅助类型，目前处理图片预加载
    /// </summary>
    public static class DevHelper
    {
        private static byte[] _DevLoadingImage;
        private static byte[] _DevErrorImage;
        private static ImageCollection _DefaultImages;


        /// <summary>
        /// 基础等待界面
        /// </summary>
        public static byte[] DevLoadingImage
        {
            get
            {
                if (_DevLoadingImage == null)
                {
                    try
                    {

                        // DefaultInitialImage is a non-public static property, so it is read by
                        // reflection; any failure leaves the field null and the next read tries
                        // again.
                        PropertyInfo pi = typeof(RepositoryItemPictureEdit).GetProperty("DefaultInitialImage", BindingFlags.NonPublic | BindingFlags.Static);

                        _DevLoadingImage = BLCommon.ImageHelper.ConvertImage2Byte(pi.GetValue(null, null) as Image);
                    }
                    catch
                    {
                        _DevLoadingImage = null;
                    }
                }
                return _DevLoadingImage;
            }

        }

        public static byte[] DevErrorImage
        {
            get
            {
                if (_DevErrorImage == null)
                    _DevErrorImage = BLCommon.ImageHelper.ConvertImage2Byte(DefaultImages.Images[1]);

                return _DevErrorImage;
            }

        }
        /// <summary>
        /// 内部自建错误等待界面
        /// </summary>
        public static ImageCollection DefaultImages
        {
            get
            {
                if (_DefaultImages == null)
                {
                    // The embedded PNG strip is cut into 16x16 images, with magenta treated as
                    // transparent.
                    _DefaultImages = DevExpress.Utils.Controls.ImageHelper.CreateImageCollectionFromResources(
                        "DevExpress.XtraEditors.Images.PictureEditDefaultAsyncImages.png", 
                        typeof(PictureEdit).Assembly,
                        new Size(16, 16),
                        Color.Magenta);
                }
                return _DefaultImages;
            }

        }


        #region loadingpanel

        public static void HideLoadingPanel(this TileView view)
        {
            // The view isn't used; the wait form is the shared one that MsgService shows and
            // closes.
            MsgService.CloseWaitingForm();
        }

        public static void ShowLoadingPanel(this TileView view)
        {
            MsgService.ShowWaitingForm();
        }


        #endregion
    }
}
