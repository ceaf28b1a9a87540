using System;
using System.Collections.Generic;
using BLCommon;

namespace DraleVo
{
    /// <summary>
    /// A failed Steam call; the message is the English resource key of its code.
    /// </summary>
    public class SteamException : Exception
    {
        private static readonly Dictionary<EnumSteamErrorCode, string> resKeys = new Dictionary<EnumSteamErrorCode, string>
        {
            { EnumSteamErrorCode.None, "Steam reported an error." },
            { EnumSteamErrorCode.OptionCancel, "The operation was cancelled." },
            { EnumSteamErrorCode.LoginFail, "Failed to log in to Steam." },
            { EnumSteamErrorCode.PerviewImageNotFind, "The preview image was not found." },
            { EnumSteamErrorCode.ContentNotFind, "The content folder was not found." },
            { EnumSteamErrorCode.PreviewLimitExceeded, "The preview image is too large." }
        };

        public SteamException(EnumSteamErrorCode errorCode, Exception innerException = null)
            : base(resKeys[errorCode], innerException)
        {
            ErrorCode = errorCode;
        }

        public EnumSteamErrorCode ErrorCode { get; }

        /// <summary>
        /// The code's message in the current language.
        /// </summary>
        public string GetUserMsg()
        {
            return ResManager.GetRes(resKeys[ErrorCode]);
        }
    }
}
