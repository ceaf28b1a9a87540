using System.Collections.Generic;
using BLCommon;
using Steamworks.Ugc;
using DraleVo;
using DevExpress.XtraEditors;
using System.ServiceModel;
using System.Drawing.Imaging;
using Steamworks;


namespace VelleTix
{
    /// <summary>
    /// Keeps a separate history of search states for each id. Each state records page, text, Steam
    /// user, sort order and tags. SetHistory pushes a state unless it equals the current one,
    /// Rollback steps back one state, and GetCurrent returns the current state, storing the shared
    /// Default for an unseen id. Setting Pre also sets the older state's Next, so each chain is
    /// linked both ways.
    /// </summary>
    public class SearchHistoryService
    {
        public void SetHistory(uint id, SearchHistoryData data)
        {
            // An id without entries, or one stepped back past its oldest entry, starts again here.
            if (!dicData.ContainsKey(id) || dicData[id] == null)
            {
                dicData[id] = data;
            }
            else
            {
                // Repeating the current search adds no entry.
                if (dicData[id].IsSame(data)) return;
                // The Pre setter also sets the old state's Next to the new one.
                data.Pre = dicData[id];
                dicData[id] = data;
            }
        }

        public bool Rollback(uint id)
        {
            if (!dicData.ContainsKey(id))
            {
                // After this, GetCurrent for the id returns null rather than Default, because the
                // key already exists.
                dicData.Add(id, null);
                return false;
            }
            var current = dicData[id];
            if (current == null) return false;
            // At the oldest state Pre is null, so the id becomes empty and a further Rollback
            // returns false.
            dicData[id] = current.Pre;
            return true;
        }

        public SearchHistoryData GetCurrent(uint id)
        {
            if (!dicData.ContainsKey(id))
            {
                // Every id shares this one Default instance, so pushing a state onto it sets
                // Default.Next to that state.
                dicData.Add(id, SearchHistoryData.Default);
            }
            return dicData[id];
        }

        Dictionary<uint, SearchHistoryData> dicData = new Dictionary<uint, SearchHistoryData>();
    }

    public class SearchHistoryData
    {
        public SearchHistoryData _Pre = null;
        public SearchHistoryData(int page = 1, string searchText = "",
            SteamId? steamId = null, EnumSteamListSortOrder sortOrder = EnumSteamListSortOrder.RankedByVote,
            List<string> tags = null)
        {
            this.Page = page;
            this.SearchText = searchText;
            this.SteamId = steamId;
            this.SortOrder = sortOrder;
            this.Tags = tags;
        }
        public int Page { get; set; }
        public string SearchText { get; set; }
        public SteamId? SteamId { get; set; }
        public EnumSteamListSortOrder SortOrder { get; set; }
        public List<string> Tags { get; set; }
        public SearchHistoryData Pre
        {
            get
            {
                return _Pre;
            }
            set
            {
                if (_Pre != value)
                {
                    _Pre = value;
                    value.Next = this;
                }
            }
        }
        public SearchHistoryData Next { get; private set; }

        public bool IsSame(SearchHistoryData target)
        {
            if (this == null && target == null) return true;
            if (this == null || target == null) return false;
            // Two null SteamIds count as equal. Tags are compared with ClientHelper.IsSameList.
            if (Page == target.Page &&
                SearchText == target.SearchText &&
                SteamId?.Value == target.SteamId?.Value &&
                SortOrder == target.SortOrder &&
                ClientHelper.IsSameList(Tags, target.Tags))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Default has an empty tag list, while the constructor's own default for tags is null.
        /// </summary>
        public static SearchHistoryData Default = new SearchHistoryData(1, "", null,
            EnumSteamListSortOrder.RankedByVote, new List<string>());
    }
}
