using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Steamworks;
using Steamworks.Data;
using Steamworks.Ugc;

namespace DraleVo
{
    /// <summary>
    /// The program's calls into Steam: login, shutdown, the Workshop list and deletes.
    /// </summary>
    public static class SteamHelper
    {
        public const int PageSize = Query.PageSize;

        /// <summary>
        /// Starts the Steam client unless it is already up; a failure is thrown as LoginFail.
        /// </summary>
        public static void Login(uint appId)
        {
            if (SteamClient.IsValid)
            {
                return;
            }
            try
            {
                SteamClient.Init(appId);
            }
            catch (Exception ex)
            {
                throw new SteamException(EnumSteamErrorCode.LoginFail, ex);
            }
        }

        public static void Shutdown()
        {
            SteamClient.Shutdown();
        }

        /// <summary>
        /// One page (from 1) of Workshop items. Subscribed lists the user's subscriptions; else a
        /// steamId lists that author's public items (in the ranked order, newest first for Owner);
        /// else Owner lists the user's own items, public and private; the Ranked* orders list all
        /// public items. Tags (all of them, or any with matchAnyTag) and the search text (in title
        /// or description) filter each list.
        /// </summary>
        public static async Task<UgcResultEx> GetAllItem(uint appId, CancellationToken token, EnumSteamListSortOrder sortOrder,
            int page, List<string> tags, string searchText, SteamId? steamId, bool matchAnyTag)
        {
            if (token.IsCancellationRequested)
            {
                throw new SteamException(EnumSteamErrorCode.OptionCancel);
            }
            if (!SteamClient.IsValid)
            {
                throw new SteamException(EnumSteamErrorCode.LoginFail);
            }
            Query query;
            if (sortOrder == EnumSteamListSortOrder.Subscribed)
            {
                query = Query.WhereUserSubscribed();
            }
            else if (steamId.HasValue)
            {
                query = RankedQuery(sortOrder).CreatedBy(steamId.Value);
            }
            else if (sortOrder == EnumSteamListSortOrder.Owner)
            {
                query = Query.WhereUserPublished(SteamClient.SteamId);
            }
            else
            {
                query = RankedQuery(sortOrder);
            }
            if (tags != null)
            {
                foreach (var tag in tags.Where(t => !string.IsNullOrEmpty(t)))
                {
                    query = query.WithTag(tag);
                }
            }
            if (matchAnyTag)
            {
                query = query.MatchAnyTag();
            }
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                query = query.WhereSearchText(searchText.Trim());
            }
            var result = await query.GetPageAsync(page);
            if (token.IsCancellationRequested)
            {
                throw new SteamException(EnumSteamErrorCode.OptionCancel);
            }
            if (result == null)
            {
                throw new SteamException(EnumSteamErrorCode.LoginFail);
            }
            var items = new UgcResultEx();
            items.AddRange(result.Entries);
            items.PageInfo = new UgcPageInfo { Page = page, PageSize = PageSize, TotalCount = result.TotalCount };
            return items;
        }

        /// <summary>
        /// Deletes one of the user's own items; false when Steam refuses (another author's item).
        /// </summary>
        public static Task<bool> DeleteFile(uint appId, PublishedFileId id)
        {
            if (!SteamClient.IsValid)
            {
                throw new SteamException(EnumSteamErrorCode.LoginFail);
            }
            return SteamUGC.DeleteFileAsync(id);
        }

        private static Query RankedQuery(EnumSteamListSortOrder sortOrder)
        {
            switch (sortOrder)
            {
                case EnumSteamListSortOrder.RankedByVote:
                    return Query.RankedByVote();
                case EnumSteamListSortOrder.RankedByTotalUniqueSubscriptions:
                    return Query.RankedByTotalUniqueSubscriptions();
                default:
                    return Query.RankedByPublicationDate();
            }
        }
    }
}
