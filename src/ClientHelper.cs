/*
 * Static client utilities for paging math, local folder paths, list comparison, ID cleanup and
 * opening images. The path helpers share GetPathAutoCreate, which creates a missing folder and
 * reports whether it exists afterwards; GetAppDocPath uses that result to fall back to the startup
 * folder, and GetTempPath falls back to GetAppDocPath in turn. OpenTempImageFile keeps the images
 * it saves in the temp folder under an ID-based name, so later calls with the same ID reopen the
 * stored file.
 */
using BLCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelleTix
{
    /// <summary>
    /// 客户端辅助类型
    /// </summary>
    public static class ClientHelper
    {   
        /// <summary>
        /// 计算总的页数
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        public static int GetPageByTotalCount(int totalCount, int pageCount)
        {
            // Rounds the quotient up: 25 items at 10 per page give 2.5, truncated to 2, and the
            // leftover 0.5 adds a page for 3; 20 items give exactly 2.
            float page = (float)totalCount / (float)pageCount;
            int destpage = (int)page;
            if (page - destpage > 0)
                destpage++;
            return destpage;
        }

        /// <summary>
        /// 2016防止路径不存在时引起崩溃
        /// </summary>
        /// <returns></returns>
        public static string GetUserDocumentsPath()
        {
            string rv = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SVL\\";
            // The folder is created when missing, but the path is returned even if creation
            // failed.
            GetPathAutoCreate(rv);
            return rv;
        }


        /// <summary>
        /// 2016.04.17 应用程序下的数据储存区域
        /// </summary>
        /// <returns></returns>
        public static string GetAppDocPath()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SVL\\";
            bool createflag= GetPathAutoCreate(folder);
            // When the documents folder can't be created, data goes under the application's
            // startup folder instead.
            if (createflag) return folder;
            else
                return Application.StartupPath + "\\";

        }

        public static bool GetPathAutoCreate(string path)
        {
            if (!Directory.Exists(path))
            {
                try
                {
                    System.IO.DirectoryInfo di = Directory.CreateDirectory(path);

                    return true;
                }
                catch (Exception ex)
                {                    
                    // Failures are logged and reported as false rather than thrown.
                    LoggerHelper.Log(ex, "");
                    return false;
                }
            }
            else
                return true;
        }

        public static string GetTempPath()
        {
            //该项设置只是用于 访问网页的临时文件存储
            //同时在分配权限的时候也会有问题
            string dpath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);

            if (dpath.IsNullorEmpty())
                dpath = GetAppDocPath();
            else
                dpath += "\\";
           
                return dpath;
        }
    

        /// <summary>
        /// 判断两个列表是否一致
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        public static bool IsSameList(List<string> list1, List<string> list2)
        {
            // Null and empty lists count as equal to each other; order is ignored, so ["a","b"]
            // equals ["b","a"].
            if (list1.IsNullOrEmpty() && list2.IsNullOrEmpty())
                return true;
            else if (list1.IsNullOrEmpty() || list2.IsNullOrEmpty())
                return false;
            else if (list1.Count != list2.Count)
                return false;
            else
            {
                foreach (string item in list1)
                {
                    // Each item must occur as often in both, so ["a","a","b"] and ["a","b","b"]
                    // differ.
                    if (list1.Count(f => f == item) != list2.Count(f => f == item))
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 增加目的是确定highlight的时候如果出现多余的片段则干脆直接截取id
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetVideoIDbyRegex(this string str)
        {
            if (str.IsNullorEmpty())
                return null;

            //使用正则表达式只获取字符 230318
            Regex r = new Regex(@"[\w\d-]");
            // Keeps only word characters, digits and hyphens: "ab 12-x!" becomes "AB12-X" after
            // upper-casing. Input with no such character gives an empty string, not null.
            MatchCollection nucleotides = r.Matches(str);
            string hlstr = "";
            foreach (object c in nucleotides)
            {
                hlstr += c.ToString();
            }
            return hlstr.ToUpper();

        }


        #region 230316
        /// <summary>
        /// 230316 缩略图总是重复从网络下载而不是使用本地的文件
        /// 增加缩略图下载完成后直接创建一个临时文件用于打开视频播放器
        /// </summary>
        /// <param name="img"></param>
        /// <param name="id"></param>
        public static void OpenTempImageFile(Image img, string id)
        {
            if (img == null)
                return;
            try
            {
                string fname = string.Empty;

                if (!id.IsNullorEmpty())
                    fname = id.ToString();
                    

                if (fname.IsNullorEmpty())
                    fname = System.Guid.NewGuid().ToString().Substring(0, 6);
                fname += "_Temp.png";//图片格式

                //保存的路径
                string fullname = Path.GetTempPath() + "\\" + fname;
                // An existing file for the same ID is opened as is, skipping the save; the shell
                // opens it with the default program for PNG files.
                if (System.IO.File.Exists(fullname))
                {
                    System.Diagnostics.Process.Start(fullname);
                }
                else
                {
                    img.Save(fullname, System.Drawing.Imaging.ImageFormat.Png);
                    System.Diagnostics.Process.Start(fullname);
                }
            }
            catch (Exception ex)
            {
                // Any failure while saving or launching is logged and swallowed.
                LoggerHelper.Log(ex);
            }
            
        }

        /// <summary>
        /// 获取相应的数据地址
        /// </summary>
        /// <returns></returns>
        public static string GetDBPath()
        {
            // Fixed location under the startup folder; whether the file exists isn't checked.
            string tpath = Application.StartupPath + "\\Res\\SVLPU.data";
            return tpath;
        }

        #endregion
    }
}
