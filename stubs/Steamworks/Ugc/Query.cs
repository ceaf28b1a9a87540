// Stand-in for the Steamworks library (namespace Steamworks.Ugc): Workshop queries answered by
// filtering and ordering the stand-in's JSON items, 50 a page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Steamworks.Ugc
{
    public class ResultPage
    {
        /// <summary>
        /// Matches over all pages.
        /// </summary>
        public int TotalCount { get; internal set; }

        public IEnumerable<Item> Entries { get; internal set; }
    }

    public class Query
    {
        public const int PageSize = 50;

        private enum Source
        {
            Public,
            Published,
            Subscribed
        }

        private enum Order
        {
            Vote,
            Date,
            Subscriptions
        }

        private readonly Source source;
        private readonly Order order;
        private SteamId? user;
        private readonly List<string> tags = new List<string>();
        private bool matchAnyTag;
        private string searchText;

        private Query(Source source, Order order)
        {
            this.source = source;
            this.order = order;
        }

        /// <summary>
        /// Public items, best score (up minus down votes) first.
        /// </summary>
        public static Query RankedByVote() => new Query(Source.Public, Order.Vote);

        /// <summary>
        /// Public items, most recently updated first.
        /// </summary>
        public static Query RankedByPublicationDate() => new Query(Source.Public, Order.Date);

        /// <summary>
        /// Public items, most subscribed first.
        /// </summary>
        public static Query RankedByTotalUniqueSubscriptions() => new Query(Source.Public, Order.Subscriptions);

        /// <summary>
        /// The author's items, newest first; private ones only when the author is the user.
        /// </summary>
        public static Query WhereUserPublished(SteamId author) => new Query(Source.Published, Order.Date) { user = author };

        /// <summary>
        /// The logged-in user's subscribed items, newest first.
        /// </summary>
        public static Query WhereUserSubscribed() => new Query(Source.Subscribed, Order.Date);

        /// <summary>
        /// Keeps the items of one author.
        /// </summary>
        public Query CreatedBy(SteamId author)
        {
            user = author;
            return this;
        }

        /// <summary>
        /// Items must carry the tag (every added tag, unless MatchAnyTag).
        /// </summary>
        public Query WithTag(string tag)
        {
            tags.Add(tag);
            return this;
        }

        public Query MatchAnyTag()
        {
            matchAnyTag = true;
            return this;
        }

        /// <summary>
        /// Items whose title or description contains the text, ignoring case.
        /// </summary>
        public Query WhereSearchText(string text)
        {
            searchText = text;
            return this;
        }

        /// <summary>
        /// One page (from 1) of the matches; null when the client is not initialised.
        /// </summary>
        public Task<ResultPage> GetPageAsync(int page)
        {
            var standin = Standin.Current;
            if (standin == null)
            {
                return Task.FromResult<ResultPage>(null);
            }
            lock (standin.Sync)
            {
                var data = standin.Data;
                IEnumerable<ItemData> items = data.Items;
                if (source == Source.Subscribed)
                {
                    items = items.Where(i => data.Subscriptions.Contains(i.Id) && (i.Public || standin.IsUser(i.Owner)));
                }
                else if (source == Source.Published)
                {
                    items = items.Where(i => i.Public || standin.IsUser(i.Owner));
                }
                else
                {
                    items = items.Where(i => i.Public);
                }
                if (user.HasValue)
                {
                    items = items.Where(i => i.Owner == user.Value.Value);
                }
                if (tags.Count > 0)
                {
                    items = matchAnyTag
                        ? items.Where(i => tags.Any(t => i.Tags.Contains(t, StringComparer.OrdinalIgnoreCase)))
                        : items.Where(i => tags.All(t => i.Tags.Contains(t, StringComparer.OrdinalIgnoreCase)));
                }
                if (!string.IsNullOrEmpty(searchText))
                {
                    items = items.Where(i => Contains(i.Title, searchText) || Contains(i.Description, searchText));
                }
                var ordered = order == Order.Vote ? items.OrderByDescending(i => i.VotesUp - i.VotesDown)
                    : order == Order.Subscriptions ? items.OrderByDescending(i => i.Subscriptions)
                    : items.OrderByDescending(i => i.Updated);
                var all = ordered.ThenBy(i => i.Id).ToList();
                return Task.FromResult(new ResultPage
                {
                    TotalCount = all.Count,
                    Entries = all.Skip((Math.Max(page, 1) - 1) * PageSize).Take(PageSize).Select(i => new Item(standin, i)).ToList()
                });
            }
        }

        private static bool Contains(string text, string part)
        {
            return text != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
