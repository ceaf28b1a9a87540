/*
 * Opens the content of a folder. It tries, in order, an executable named by a config file inside
 * the folder, the first video, and the first image, and falls back to opening the folder itself.
 * ExecuteFile runs the same steps on the folder that contains a given file. Each Try method
 * returns true once it has started something, which ends the chain.
 */
using BLCommon;
using Steamworks.Ugc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VelleTix
{
    public class SPFileExecuteSvc
    {
        /// <summary>
        /// 根据指定目录执行存在的可执行文档
        /// </summary>
        /// <param name="path"></param>
        public void Execute(string path)
        {
            var directory = new DirectoryInfo(path);

            // A missing folder is ignored without any message.
            if (directory == null || !directory.Exists) return;

            // Only files directly in the folder are considered, not subfolders.
            var fiList = directory.GetFiles().ToList();

            if (fiList.IsNullOrEmpty())
            {
                System.Diagnostics.Process.Start(path);
                return;
            }

            //先测试执行ExecuteConfig.config
            if (TryExcuteExeFile(fiList)) return;
            //测试执行视频
            if (TryExcuteVideo(fiList)) return;
            //测试执行图片
            if (TryExcutePicture(fiList)) return;
            //否则执行文件夹
            System.Diagnostics.Process.Start(path);
            return;
        }

        public void ExecuteFile(string path)
        {
            var fi = IOHelper.GetFileInfo(path);
            if (fi == null || !fi.Exists ||
                fi.Directory == null || !fi.Directory.Exists) return;
            Execute(fi.Directory.FullName);
        }


        private bool TryExcuteExeFile(List<FileInfo> fis)
        {
            // The file name must match exactly, including case.
            var fi = fis.FirstOrDefault(f => f.Name == SPFileExecuteConfig.FileName);
            if (fi == null || !fi.Exists) return false;

            var config = SerializeHelper.GetData<SPFileExecuteConfig>(fi.FullName);

            if (config == null || config.exePath.IsNullorEmpty()) return false;

            var baseDir = fi.Directory.FullName;
            string fileName;
            try
            {
                fileName = Path.GetFullPath(baseDir + "/" + config.exePath);
            }
            catch (Exception)
            {
                return false;
            }

            // The trailing separator keeps C:\Items\A from matching C:\Items\AB\x.exe.
            var root = baseDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            if (!fileName.StartsWith(root, StringComparison.OrdinalIgnoreCase)) return false;

            if (!File.Exists(fileName)) return false;

            System.Diagnostics.Process.Start(fileName);

            return true;
        }

        private bool TryExcuteVideo(List<FileInfo> fis)
        {
            // The first match in the order returned by GetFiles is started.
            var fi = fis.FirstOrDefault(f => IOHelper.IsVideoFile(f));

            if (fi == null || !fi.Exists) return false;

            System.Diagnostics.Process.Start(fi.FullName);

            return true;
        }

        private bool TryExcutePicture(List<FileInfo> fis)
        {
            var fi = fis.FirstOrDefault(f => IOHelper.IsImageFile(f));
            if (fi == null || !fi.Exists) return false;
            if (fi.Directory == null || !fi.Directory.Exists) return false;
            // The viewer opens the whole folder rather than the single image found.
            BLCommandStrategy.Commands["OpenImageViewerByDirectory"].Execute(fi.Directory);
            return true;
        }
    }

    /// <summary>
    /// 执行内容的设置文档
    /// </summary>
    [Serializable]
    public class SPFileExecuteConfig
    {
        public static string FileName = "ExecuteConfig.config";
        /// <summary>
        /// 相对exe指向地址
        /// </summary>
        public string exePath { get; set; }
    }
}
