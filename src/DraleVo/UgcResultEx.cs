using System.Collections.Generic;
using Steamworks.Ugc;

namespace DraleVo
{
    public class UgcPageInfo
    {
        /// <summary>
        /// The page shown, from 1.
        /// </summary>
        public int Page { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// Matches over all pages.
        /// </summary>
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// One page of Workshop items with its page information.
    /// </summary>
    public class UgcResultEx : List<Item>
    {
        public UgcPageInfo PageInfo { get; set; } = new UgcPageInfo { Page = 1, PageSize = SteamHelper.PageSize };

        /// <summary>
        /// Replaces the items and page information by the other's.
        /// </summary>
        public void CopyValueFrom(UgcResultEx other)
        {
            Clear();
            AddRange(other);
            PageInfo = other.PageInfo;
        }
    }
}
