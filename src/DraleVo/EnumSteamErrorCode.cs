/*
 * Result codes for Steam operations, where zero means no error.
 */
using BLCommon;

namespace DraleVo
{
    public enum EnumSteamErrorCode
    {
        None = 0,
        OptionCancel = 1,
        LoginFail = 2,
        PerviewImageNotFind = 3,
        ContentNotFind = 4,
        PreviewLimitExceeded = 5
    }
}
