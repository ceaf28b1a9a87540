/*
 * Exercises the Discover (Workshop) page against a sample JSON data file. Each test opens a new
 * page on a fresh copy through OpenDiscover and checks results both in the grid and in the JSON
 * file. Items are numbered by their id minus 3100000000, so rows compare as small integers. Load
 * clears the status caption, runs an action and waits until the page writes the caption again,
 * which is how every list reload is awaited. Dispose shuts Steam down after each test, and the
 * next OpenDiscover logs in again.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DraleVo;
using Newtonsoft.Json.Linq;
using Steamworks;
using Steamworks.Ugc;
using Xunit;
using static VelleTix.Tests.AppFixture;

namespace VelleTix.Tests
{
    [Collection("App")]
    public class DiscoverTests : IDisposable
    {
        /// <summary>
        /// Public item numbers by score (up minus down votes), highest first, ties broken by id;
        /// item 8 appears only in the owner's own list.
        /// </summary>
        private static readonly int[] ByVote = { 1, 2, 4, 3, 5, 7, 6 };
        private readonly AppFixture app;
        private readonly WSPart ws;
        private readonly string json;
        private readonly ColumnView grid;

        public DiscoverTests(AppFixture app)
        {
            this.app = app;
            ws = app.OpenDiscover(out json);
            grid = Get<ColumnView>(ws, "gvMain");
        }

        public void Dispose() => SteamHelper.Shutdown();

        private JObject Data() => JObject.Parse(File.ReadAllText(json));

        /// <summary>
        /// Finds an item in the JSON by its number; null once the item has been deleted.
        /// </summary>
        private JToken Item(int n) => Data()["items"].FirstOrDefault(i => (ulong)i["id"] == 3100000000 + (ulong)n);

        private T C<T>(string name) => Get<T>(ws, name);

        private SearchHistoryData History => app.Main.Workitem.Services.Get<SearchHistoryService>().GetCurrent(1834860);

        /// <summary>The shown rows by the last digits of their ids.</summary>
        private int[] Rows() => app.UI(() => Enumerable.Range(0, grid.RowCount).Select(i => (int)(((Item)grid.GetRow(i)).Id.Value - 3100000000)).ToArray());

        /// <summary>Runs a user action that loads a list and waits for the list.</summary>
        private int[] Load(Action act)
        {
            // Clearing the caption first makes the WaitFor below wait for the new list instead of
            // returning at once on the old caption.
            app.UI(() => C<BarItem>("barStaticItem1").Caption = null);
            act();
            WaitFor(() => app.UI(() => C<BarItem>("barStaticItem1").Caption != null));
            return Rows();
        }

        /// <summary>
        /// Setting the radio group's value reloads the list in that order.
        /// </summary>
        private int[] Sort(EnumSteamListSortOrder order) => Load(() => app.UI(() => C<RadioGroup>("rdogrpType").EditValue = order));

        /// <summary>Focuses a row and waits for its detail buttons.</summary>
        private void Focus(int row)
        {
            app.UI(() => grid.FocusedRowHandle = row);
            // Waits until the detail panel shows the focused row's title, so it reflects that row
            // and not the one focused before.
            WaitFor(() => app.UI(() => C<SimpleButton>("btnSubscribe").Visible && C<MemoEdit>("txtTitle").Text == ((Item)grid.GetRow(row)).Title));
        }

        /// <summary>A mouse click: the detail buttons take no focus, so PerformClick would skip them.</summary>
        private void Press(string button) => app.UI(() => Call(C<SimpleButton>(button), "OnClick", EventArgs.Empty));

        /// <summary>
        /// RaiseButtonClick with the grid as sender acts like a click on the button in the focused
        /// row's cell.
        /// </summary>
        private void PressCell(string repository) => app.UI(() => Call(C<RepositoryItemButtonEdit>(repository), "RaiseButtonClick", grid));

        /// <summary>
        /// Subscribed item numbers from the JSON, sorted, so the order in which they were written
        /// does not matter.
        /// </summary>
        private int[] Subscriptions() => Data()["subscriptions"].Select(i => (int)((ulong)i - 3100000000)).OrderBy(i => i).ToArray();

        [Fact]
        public void J12_ListsByVoteNarrowsByTagAndTextAndGoesBack()
        {
            // The status caption ends with the count of 7 matches, and 7 fits in one 50-item page,
            // hence 1/1.
            Assert.Equal(ByVote, Rows());
            Assert.EndsWith(string.Format("共找到 {0} 条数据", 7), app.UI(() => C<BarItem>("barStaticItem1").Caption));
            Assert.Contains("1/1", app.UI(() => C<BarItem>("barStaticItem2").Caption));
            // A new page has no history yet, so back is disabled.
            Assert.False(C<BarItem>("barPreHistory").Enabled);

            // Checking the second tag leaves items 1 and 4; the search text neon then narrows the
            // list to 4, matching title or description while ignoring case.
            Assert.Equal(new[] { 1, 4 }, Load(() => app.UI(() => C<CheckedListBox>("chklistTag").SetItemChecked(1, true))));
            Assert.Equal(new[] { 4 }, Load(() => app.UI(() =>
            {
                C<ButtonEdit>("btxtSearch").Text = "neon";
                C<SimpleButton>("btnSearch").PerformClick();
            })));
            // Each back step restores the previous query together with its controls: first the
            // search text is emptied, then the tag is unchecked, and at the first query back is
            // disabled again.
            Assert.Equal(new[] { 1, 4 }, Load(() => app.Click(ws, "barPreHistory")));
            Assert.Equal("", app.UI(() => C<ButtonEdit>("btxtSearch").Text));
            Assert.Equal(ByVote, Load(() => app.Click(ws, "barPreHistory")));
            Assert.False(app.UI(() => C<CheckedListBox>("chklistTag").GetItemChecked(1)));
            Assert.False(C<BarItem>("barPreHistory").Enabled);
        }

        [Fact]
        public void J12_SameQueryAddsNoHistoryAndASubscribedQueryDropsTheAuthor()
        {
            // Subscribed order shows only the subscribed items, 4 and 2, and pushes a history
            // entry with a previous one.
            Assert.Equal(new[] { 4, 2 }, Sort(EnumSteamListSortOrder.Subscribed));
            SearchHistoryData subscribed = History;
            Assert.NotNull(subscribed.Pre);
            // Refresh repeats the same query, so the current history entry stays the very same
            // object.
            Load(() => app.Click(ws, "barRefresh"));
            Assert.Same(subscribed, History);
            // Passing an author along with the subscribed order still gives the subscribed list,
            // adds no history, and the entry keeps no SteamId.
            Assert.Equal(new[] { 4, 2 }, Load(() => app.UI(() => Call(ws, "GetFilesByIds", 1, "", (SteamId)76561198000000002))));
            Assert.Same(subscribed, History);
            Assert.Null(subscribed.SteamId);
        }

        [Fact]
        public void J13_DetailShowsTheFocusedItemAndVotesAndSubscribingChangeTheShownNumbers()
        {
            // Up votes, down votes and the third label, which follows the subscription count.
            string[] Shown() => app.UI(() => new[] { "lblVotesUp", "lblVotesDown", "labelControl6" }.Select(n => C<Control>(n).Text).ToArray());
            // Row 1 is item 2 in vote order.
            Focus(1);
            Assert.Equal("Maple Works", app.UI(() => C<Control>("lklOwner").Text));
            Assert.Equal("1500", app.UI(() => C<Control>("labelControl2").Text));
            Assert.Equal(new[] { "60", "12", "210" }, Shown());
            // Voting up stores up for item 2 in the JSON, raises the shown up votes from 60 to 61
            // and disables the up button.
            Press("btnVoteUp");
            Assert.Equal("up", (string)Data()["votes"]["3100000002"]);
            Assert.Equal(new[] { "61", "12", "210" }, Shown());
            Assert.False(app.UI(() => C<SimpleButton>("btnVoteUp").Enabled));
            // Switching to down moves the vote: up returns to 60 and down rises from 12 to 13.
            Press("btnVoteDown");
            Assert.Equal("down", (string)Data()["votes"]["3100000002"]);
            Assert.Equal(new[] { "60", "13", "210" }, Shown());
            // Item 2 starts subscribed, so the first press unsubscribes (210 to 209) and the
            // second subscribes again; the count updates later, hence WaitFor.
            Press("btnSubscribe");
            WaitFor(() => Shown()[2] == "209");
            Press("btnSubscribe");
            WaitFor(() => Shown()[2] == "210");
            Assert.Equal(1, app.UI(() => grid.FocusedRowHandle));
        }

        [Fact]
        public void J14_ExecuteOpensTheViewerAndSubscribeChangesTheData()
        {
            // Execute on item 2 opens a tab titled with its id; the Workshop tab is then selected
            // again.
            Focus(1);
            PressCell("ribtnExecute");
            Assert.Equal("3100000002", app.UI(() => app.Tabs.SelectedTabPage.Text));
            app.UI(() => app.Tabs.SelectedTabPage = app.Tabs.TabPages.First(p => p.Tag as string == "WorkshopPageTag"));

            Focus(0);
            // Subscribing item 1 from its cell adds it to 2 and 4 at once, while the installed
            // flag is written later.
            PressCell("riBtnSubscribe");
            Assert.Equal(new[] { 1, 2, 4 }, Subscriptions());
            WaitFor(() => (bool)Item(1)["installed"]);
            Focus(0);
            Press("btnSubscribe");
            Assert.Equal(new[] { 2, 4 }, Subscriptions());

            // Select all then subscribe covers all seven listed items. Inverting leaves nothing
            // selected, so the unsubscribe keeps all seven; inverting again selects all, and the
            // unsubscribe clears every subscription.
            app.Click(ws, "barSelectAll");
            app.Click(ws, "barSubscribeSelection");
            Assert.Equal(ByVote.OrderBy(i => i), Subscriptions());
            app.Click(ws, "barInvertSelection");
            app.Click(ws, "barUnsubscribeSelection");
            Assert.Equal(7, Subscriptions().Length);
            app.Click(ws, "barInvertSelection");
            app.Click(ws, "barUnsubscribeSelection");
            Assert.Empty(Subscriptions());
        }

        [Fact]
        public void J15_OwnerLinkListsTheAuthorAndOwnerOrderListsOwnItemsAndSyncsAchievements()
        {
            // Row 0 is item 1; its owner link lists that author's items 1, 2 and 3 and enables
            // back.
            Focus(0);
            LinkLabel owner = C<LinkLabel>("lklOwner");
            Assert.Equal(new[] { 1, 2, 3 }, Load(() => app.UI(() => Call(owner, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(owner.Links[0])))));
            Assert.True(C<BarItem>("barPreHistory").Enabled);

            // Owner order lists the user's own items 8, 7 and 6, and the sync it starts later sets
            // the achievement 100 in the JSON.
            Assert.Equal(new[] { 8, 7, 6 }, Sort(EnumSteamListSortOrder.Owner));
            WaitFor(() => (bool)Data()["achievements"]["100"]);
            Assert.Equal("Bike,100", Achieved());
        }

        /// <summary>
        /// Names of the achievements set to true, in JSON order.
        /// </summary>
        private string Achieved() => string.Join(",", Data()["achievements"].Children<JProperty>().Where(p => (bool)p.Value).Select(p => p.Name));

        [Fact]
        public async System.Threading.Tasks.Task J15_SyncAchievementCountsPublicItemsAndTheirSubscriptions()
        {
            // The data is changed while Steam is down and read again by the next Login: items 6, 7
            // and 8 get 1, 99 and 5000 subscriptions.
            SteamHelper.Shutdown();
            JObject data = Data();
            foreach (var (n, subs) in new[] { (6, 1), (7, 99), (8, 5000) })
                data["items"].First(i => (ulong)i["id"] == 3100000000 + (ulong)n)["subscriptions"] = subs;
            File.WriteAllText(json, data.ToString());
            SteamHelper.Login(1834860);
            UgcResultEx own = await SteamHelper.GetAllItem(1834860, CancellationToken.None, EnumSteamListSortOrder.Owner, 1, null, "", null, false);
            // The owner's items with 1 and 99 subscriptions, and the one that is not public.
            Item one = own.Single(i => i.NumSubscriptions == 1), many = own.Single(i => i.NumSubscriptions == 99), hidden = own.Single(i => !i.IsPublic);

            // Builds the result from repeated copies, so the item count and the subscription total
            // can be chosen freely.
            void Sync(int withMany, int withOne, int withHidden)
            {
                var result = new UgcResultEx();
                result.AddRange(Enumerable.Repeat(many, withMany).Concat(Enumerable.Repeat(one, withOne)).Concat(Enumerable.Repeat(hidden, withHidden)));
                Call(ws, "SyncAchievement", result);
            }

            // While the flag is set, the sync does nothing, even for 20 copies holding 1980
            // subscriptions.
            Set(ws, "isSyncingAchievement", true);
            Sync(20, 0, 0);
            Assert.Equal("", Achieved());
            Set(ws, "isSyncingAchievement", false);
            // Achievements stay set, so each row includes the ones before it, and the hidden item
            // adds nothing. For example, (1,9,0) counts 10 public items and 99+9=108 subscriptions
            // and adds Car; (10,10,0) counts 20 items and 990+10=1000 and adds Bus and 1000.
            foreach (var (withMany, withOne, withHidden, achieved) in new[]
            {
                (0, 0, 1, ""), (1, 0, 1, "Bike"), (1, 1, 0, "Bike,100"), (1, 9, 0, "Bike,Car,100"),
                (5, 5, 0, "Bike,Car,100,500"), (10, 10, 0, "Bike,Car,Bus,100,500,1000")
            })
            {
                Sync(withMany, withOne, withHidden);
                Assert.Equal(achieved, Achieved());
            }
        }

        /// <summary>
        /// Opens the edit form from a bar item and checks its starting title, then sets the title
        /// and uploads; content stays untouched when null. It returns once the form is closed or
        /// hidden.
        /// </summary>
        private EditForm Edit(string item, string expectedTitle, string title, string content)
        {
            app.Click(ws, item);
            EditForm form = app.FindForm<EditForm>();
            app.UI(() =>
            {
                Assert.Equal(expectedTitle, Get<TextEdit>(form, "txtTitle").Text);
                Get<TextEdit>(form, "txtTitle").Text = title;
                if (content != null) Get<ButtonEdit>(form, "btxtContent").Text = content;
                Get<SimpleButton>(form, "btnUpload").PerformClick();
            });
            WaitFor(() => app.UI(() => form.IsDisposed || !form.Visible));
            return form;
        }

        [Fact]
        public void J16_UploadEditAndDeleteOwnItemsOnly()
        {
            string content = TestEnv.NewTempDir();
            File.WriteAllText(Path.Combine(content, "mod.txt"), "mod");
            // Uploading a new folder creates item 9, which heads the current list and the owner
            // list.
            Edit("barUpload", "", "Paper Plane", content);
            Assert.Equal("Paper Plane", (string)Item(9)["title"]);
            Assert.Equal(9, Rows()[0]);
            Assert.Equal(new[] { 9, 8, 7, 6 }, Sort(EnumSteamListSortOrder.Owner));

            Focus(0);
            Edit("barEdit", "Paper Plane", "Paper Kite", null);
            Assert.Equal("Paper Kite", (string)Item(9)["title"]);
            Assert.Equal("Paper Kite", app.UI(() => ((Item)grid.GetRow(0)).Title));

            Focus(0);
            // Delete asks first, so the click is posted and the box answered Yes; its text names
            // the item.
            app.Post(() => app.Click(ws, "barDelete"));
            Assert.Contains("Paper Kite", app.Answer(DialogResult.Yes));
            WaitFor(() => Item(9) == null);
            Assert.Equal(new[] { 8, 7, 6 }, Rows());

            // In the vote list, row 0 is item 1, which belongs to another author; after Yes, the
            // JSON stays byte for byte the same and the list is unchanged.
            Assert.Equal(ByVote, Sort(EnumSteamListSortOrder.RankedByVote));
            Focus(0);
            string before = File.ReadAllText(json);
            app.Post(() => app.Click(ws, "barDelete"));
            app.Answer(DialogResult.Yes);
            Assert.Equal(before, File.ReadAllText(json));
            Assert.Equal(ByVote, Rows());
        }
    }
}
