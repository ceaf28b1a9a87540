// Stand-in for the maker's common library BLCommon (IOHelper, ImageHelper): file look-ups, file
// kinds by extension, and image bytes.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace BLCommon
{
    public static class IOHelper
    {
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff", ".ico" };
        private static readonly string[] VideoExtensions = { ".mp4", ".avi", ".mkv", ".wmv", ".mov", ".flv", ".webm", ".m4v", ".mpg", ".mpeg", ".rmvb" };

        /// <summary>
        /// The FileInfo of path, or null for an empty or malformed path.
        /// </summary>
        public static FileInfo GetFileInfo(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return null;
            try
            {
                return new FileInfo(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool IsImageFile(FileInfo file)
        {
            return HasExtension(file, ImageExtensions);
        }

        public static bool IsVideoFile(FileInfo file)
        {
            return HasExtension(file, VideoExtensions);
        }

        /// <summary>
        /// The program writes Windows paths ("\\"); on a "/" system they become native paths.
        /// </summary>
        internal static string ToLocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' && path != null ? path.Replace('\\', '/') : path;
        }

        private static bool HasExtension(FileInfo file, string[] extensions)
        {
            return file != null && extensions.Contains(file.Extension, StringComparer.OrdinalIgnoreCase);
        }
    }

    public static class ImageHelper
    {
        /// <summary>
        /// The image encoded as PNG, or null for no image.
        /// </summary>
        public static byte[] ConvertImage2Byte(Image image)
        {
            if (image == null) return null;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
