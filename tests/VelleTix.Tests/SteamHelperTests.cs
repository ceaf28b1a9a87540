/*
 * Checks SteamHelper's listing, cancellation and login against a fresh copy of the sample workshop
 * data. The constructor ends any session, copies the sample and logs in, and Dispose ends the
 * session, so every fact starts logged in on unchanged data. List turns one page into a short
 * string of ids and the total, so one assertion covers order, filters and count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DraleVo;
using Steamworks;
using Xunit;
using static DraleVo.EnumSteamListSortOrder;

namespace VelleTix.Tests
{
    public class SteamHelperTests : IDisposable
    {
        const uint App = 1834860;
        const ulong Maple = 76561198000000002;
        readonly string json;

        public SteamHelperTests()
        {
            SteamHelper.Shutdown();
            json = TestEnv.UseSampleCopy();
            SteamHelper.Login(App);
        }

        public void Dispose() => SteamHelper.Shutdown();

        /// <summary>
        /// Forwards to GetAllItem with the fixed app id and a default for every filter left out.
        /// </summary>
        static Task<UgcResultEx> Get(EnumSteamListSortOrder order, int page = 1, List<string> tags = null, string text = null,
            SteamId? author = null, bool any = false, CancellationToken token = default)
            => SteamHelper.GetAllItem(App, token, order, page, tags, text, author, any);

        // Item ids less 3100000000, then "/" and the total.
        static async Task<string> List(EnumSteamListSortOrder order, int page = 1, List<string> tags = null, string text = null,
            SteamId? author = null, bool any = false)
        {
            var result = await Get(order, page, tags, text, author, any);
            // Each result reports the page it was asked for.
            Assert.Equal(page, result.PageInfo.Page);
            return string.Join(",", result.Select(i => i.Id.Value - 3100000000)) + "/" + result.PageInfo.TotalCount;
        }

        [Fact]
        public async Task GetAllItem_OrdersFiltersAndPages()
        {
            Assert.Equal("1,2,4,3,5,7,6/7", await List(RankedByVote));
            Assert.Equal("4,7,2,1,5,6,3/7", await List(RankedByPublicationDate));
            Assert.Equal("1,2,4,3,7,5,6/7", await List(RankedByTotalUniqueSubscriptions));
            // Subscribed wins over an author; Owner is the user's own items, the private one included.
            Assert.Equal("4,2/2", await List(Subscribed, author: Maple));
            Assert.Equal("8,7,6/3", await List(Owner));
            Assert.Equal("1,2,3/3", await List(RankedByVote, author: Maple));
            Assert.Equal("2,1,3/3", await List(Owner, author: Maple));
            // Without any set, every tag is required and the empty tag is ignored: only item 4 has
            // both Vehicle and Anime.
            Assert.Equal("4/1", await List(RankedByVote, tags: new List<string> { "Vehicle", "", "Anime" }));
            // With any set, an item with either tag matches, giving four.
            Assert.Equal("2,4,5,6/4", await List(RankedByVote, tags: new List<string> { "Scenery", "Anime" }, any: true));
            // The search text is trimmed and matched regardless of case, so "  PINE " finds item
            // 2.
            Assert.Equal("2/1", await List(RankedByVote, text: "  PINE "));
            // A page past the last one returns no items but still reports the full total.
            Assert.Equal("/7", await List(RankedByVote, page: 2));
        }

        [Fact]
        public async Task Cancel_ThrowsOptionCancel()
        {
            // A token that is already cancelled makes the call fail with a SteamException carrying
            // OptionCancel.
            var cancelled = await Assert.ThrowsAsync<SteamException>(() => Get(RankedByVote, token: new CancellationToken(true)));
            Assert.Equal(EnumSteamErrorCode.OptionCancel, cancelled.ErrorCode);
        }

        [Fact]
        public async Task Login_IsNoOpWhenLoggedIn_AndFailsWithoutTheFile()
        {
            // Logging in again on a live session does nothing and does not throw.
            SteamHelper.Login(App);
            SteamHelper.Shutdown();
            File.Delete(json);
            // Without the data file, login fails with LoginFail and keeps the cause as the inner
            // exception.
            var login = Assert.Throws<SteamException>(() => SteamHelper.Login(App));
            Assert.Equal(EnumSteamErrorCode.LoginFail, login.ErrorCode);
            Assert.NotNull(login.InnerException);
            // Listing while logged out fails with the same code.
            var list = await Assert.ThrowsAsync<SteamException>(() => Get(RankedByVote));
            Assert.Equal(EnumSteamErrorCode.LoginFail, list.ErrorCode);
        }
    }
}
