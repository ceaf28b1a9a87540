/*
 * Returns the preview image bytes of a workshop item, keeping one cache file per item in the temp
 * folder. Each file is named after the item id. It is reused while its stored URL and update time
 * still match the item; otherwise the image is downloaded again and the file is overwritten. The
 * download polls the cancellation token while it runs. ClearAllCache deletes every cache file in
 * the temp folder.
 */
using System;
using System.Net;
using BLCommon;
using Steamworks.Ugc;
using DraleVo;
using DevExpress.XtraEditors;
using System.ServiceModel;
using System.IO;
using System.Drawing.Imaging;
using System.Threading;
using System.Threading.Tasks;


namespace VelleTix
{
    public class ImageCacheService
    {
        /// <summary>
        /// 根据ugc获取对应的图片
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public async Task<byte[]> GetImageByUgcItem(CancellationTokenSource cts, Item item)
        {
            // Callers get null, not an exception, for an empty item or one without a preview URL.
            if (SteamHelperEx.IsEmpty(item))
            {
                return null;
            }
            if (item.PreviewImageUrl.IsNullorEmpty())
            {
                return null;
            }
            var tempPath = ClientHelper.GetTempPath();
            // For item id 12345 the cache file is the temp path followed by "12345.cache".
            var cachePath = tempPath + item.Id + ".cache";
            var cache = SerializeHelper.GetData<ImageCacheData>(cachePath);
            if (cache != null)
            {
                // The cached bytes are used only when the stored URL and the stored time match
                // the item's, so an item updated since then is downloaded again.
                if (cache.TimeUtc == item.Updated &&
                    cache.ImageUrl == item.PreviewImageUrl)
                {
                    return cache.Bytes;
                }
            }
            cts.Token.ThrowIfCancellationRequested();
            using var wc = new WebClient();
            // Cancelling the token also stops the download itself.
            using var cancelDownload = cts.Token.Register(wc.CancelAsync);
            var task = wc.DownloadDataTaskAsync(item.PreviewImageUrl);
            // IsCompleted is also true for faulted or cancelled tasks, so the loop ends on any
            // outcome and checks the token every 100 ms.
            while (!task.IsCompleted && !task.IsFaulted)
            {
                cts.Token.ThrowIfCancellationRequested();
                await Task.Delay(100);
            }
            cts.Token.ThrowIfCancellationRequested();
            var bytes = task.Result;

            ImageCacheData data = new ImageCacheData();
            data.Bytes = bytes;
            data.TimeUtc = item.Updated;
            data.ImageUrl = item.PreviewImageUrl;
            // The new record replaces any stale cache file for the same item.
            SerializeHelper.SaveData(data, cachePath);
            return bytes;
        }

        /// <summary>
        /// 清除所有图片缓存
        /// </summary>
        public void ClearAllCache()
        {
            try
            {
                var tempPath = ClientHelper.GetTempPath();
                string[] caches = Directory.GetFiles(tempPath, "*.cache");
                // One failing delete ends the loop, leaving the remaining files in place.
                if (caches.IsNullOrEmpty()) return;
                foreach (string cache in caches)
                {
                    File.Delete(cache);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex);
            }
        }
    }

    /// <summary>
    /// 临时文件缓存
    /// </summary>
    [Serializable]
    public class ImageCacheData
    {
        /// <summary>
        /// steam的更新时间
        /// </summary>
        public DateTime TimeUtc { get; set; }
        /// <summary>
        /// 字节集
        /// </summary>
        public byte[] Bytes { get; set; }
        /// <summary>
        /// 图片的地址
        /// </summary>
        public string ImageUrl { get; set; }
    }
}
