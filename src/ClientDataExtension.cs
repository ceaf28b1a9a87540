/*
 * Extension helpers that test an exception chain for network-type exceptions and shorten text past
 * a length limit, marking the cut with an ellipsis.
 */
using System;
using System.ServiceModel;
using System.Net;

namespace VelleTix
{
    /// <summary>
    /// 客户端辅助类型
    /// </summary>
    public static class ClientDataExtension
    {
        /// <summary>
        /// 判定一个异常是否属于网络异常
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static bool IsNetException(this Exception ex)
        {
            if (ex==null)
                return false;
            else if (ex is FaultException|| ex is WebException)
                return true;
            else
                return ex.InnerException.IsNetException();

        } 

        /// <summary>
        /// 获取子字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static string SubstringByMax(this string str,int max)
        {
            if(BLCommon.StringExtensions.IsNullorEmpty(str))
                return str;
            else if (str.Length <= max)
                return str;
            else
            {
                // For "abcdef" with max 4 this gives "abcd...", so the result is max plus three
                // characters.
                string rv = str.Substring(0, max);
                return (rv+"...");
            }
        }
    }
}
