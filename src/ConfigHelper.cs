/*
 * Typed read-only access to appSettings entries: each property reads its key from
 * ConfigurationManager on every get, converts it with the BLCommon helpers and substitutes a
 * built-in default when the value is not usable.
 */
using BLCommon;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace VelleTix
{
    public static class ConfigHelper
    {
        /// <summary>
        /// 决定是否属于调试模式，这时候离线模式将被禁用
        /// </summary>
        public static bool IsDebug
        {
            get
            {
                string debugValue = ConfigurationManager.AppSettings["IsDebug"].ObjectToString();
                // Only the exact lowercase value "y" turns debug mode on; any other value,
                // including "Y" or "yes", leaves it off.
                if (debugValue == "y")
                    return true;
                else
                    return false;
            }
        }


        /// <summary>
        /// 获取列表操作的超时时间
        /// </summary>
        public static int GetListTimeout
        {
            get
            {
                int timeout = ConfigurationManager.AppSettings["GetListTimeout"].TryToInt();

                // Zero or negative values fall back to 10000, so a configured 0 can't disable the
                // timeout.
                return (timeout > 0 ? timeout : 10000);
            }
        }


        /// <summary>
        /// 获取图片的超时时间
        /// </summary>
        public static int GetImageTimeout
        {
            get
            {
                int timeout = ConfigurationManager.AppSettings["GetImageTimeout"].TryToInt();

                // Same fallback rule as the list timeout.
                return (timeout > 0 ? timeout : 10000);
            }
        }


        /// <summary>
        /// 异步编程池的数量
        /// </summary>
        public static int MaxTask
        {
            get
            {
                int max = ConfigurationManager.AppSettings["MaxTask"].TryToInt();

                // A setting of zero or below gives the default of 50.
                return (max > 0 ? max : 50);
            }
        }

        /// <summary>
        /// 异步编程的超时时间
        /// </summary>
        public static int StdTaskTimeout
        {
            get
            {
                int timeout = ConfigurationManager.AppSettings["StdTaskTimeout"].TryToInt();

                return (timeout > 0 ? timeout : 10000);
            }
        }

        /// <summary>
        /// 大厅入口模块名
        /// </summary>
        public static string TestStartPath
        {
            get
            {
                // Returned as converted, with no default.
                string value = ConfigurationManager.AppSettings["TestStartPath"].ObjectToString();              
                    return value;               
               
            }
        }

        /// <summary>
        /// 工坊标签选项（逗号分隔）
        /// </summary>
        public static List<string> WorkshopTags
        {
            get
            {
                // A missing key gives no tags.
                return ConfigurationManager.AppSettings["WorkshopTags"].ObjectToString()
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()).ToList();
            }
        }
    }
}
