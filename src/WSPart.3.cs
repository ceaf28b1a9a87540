/*
 * Drives a Steam Workshop browser page made of search controls, a paged result grid bound through
 * bsData to CurrentSource, and a detail panel for the focused row. Every list request goes through
 * RefreshList with a page, a text and an optional author id. Refresh, paging and back reuse
 * cachePage, cacheSteamId and the stored history. User changes to the controls call NewSearch, and
 * isSyncingUI mutes it while code sets those controls. A Reset of the binding source queues
 * preview loads on TempTaskPoolSvc under ctsImages, which ClearCts cancels and replaces, and
 * RunOnUI moves work from other threads onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLCommon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DraleVo;
using Microsoft.Practices.CompositeUI;
using Steamworks;
using Steamworks.Ugc;

namespace VelleTix
{
    public partial class WSPart
    {
        /// <summary>
        /// Key under which SearchHistorySvc stores and rolls back this page's search history.
        /// </summary>
        private const uint AppId = 1834860;

        #region Prop
        /// <summary>
        /// These services are filled by the CompositeUI container after construction, so the
        /// constructor calls none of them; their first use is in OnLoad.
        /// </summary>
        [ServiceDependency]
        public WorkItem Workitem { get; set; }
        [ServiceDependency]
        public ImageCacheService ImageCacheSvc { get; set; }
        [ServiceDependency]
        public SearchHistoryService SearchHistorySvc { get; set; }
        [ServiceDependency]
        public TempTaskPoolSvc TempTaskPoolSvc { get; set; }
        [ServiceDependency]
        public SPFileExecuteSvc SPFileExecuteSvc { get; set; }
        [ServiceDependency]
        public RsesResSvc RsesResSvc { get; set; }

        private bool isDisposed;
        private bool isSyncingAchievement;
        /// <summary>
        /// True while code sets the search controls, so their change handlers start no list.
        /// </summary>
        private bool isSyncingUI;
        /// <summary>
        /// The rows shown in the grid; the constructor binds it to bsData once, and later code
        /// changes its contents in place but never the instance.
        /// </summary>
        private readonly UgcResultEx CurrentSource = new UgcResultEx();
        /// <summary>
        /// Author filter of the current list, reused by refresh and paging; NewSearch drops it
        /// because RefreshList defaults steamId to null.
        /// </summary>
        private SteamId? cacheSteamId;
        /// <summary>
        /// Page of the current list, 1-based; NavPage and ResetBarButtons compute from it.
        /// </summary>
        private int cachePage = 1;
        /// <summary>
        /// The id of the list request in use; the page makes one kind of request only.
        /// </summary>
        private int? currentRequestId = 0;
        private CancellationTokenSource ctsGetList;
        private CancellationTokenSource ctsUserImage;
        private CancellationTokenSource ctsDetail;
        /// <summary>
        /// Parent of the preview loads of the rows shown.
        /// </summary>
        private CancellationTokenSource ctsImages = new CancellationTokenSource();
        /// <summary>
        /// Last DownloadAmount100 seen for each item id, so Sim100 repaints only rows whose value
        /// moved.
        /// </summary>
        private readonly Dictionary<ulong, int> downloadAmounts = new Dictionary<ulong, int>();
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;

        /// <summary>
        /// Null when no row is focused or when the focused row is not an Item.
        /// </summary>
        private Item CurrentRow => gvMain.GetFocusedRow() as Item;

        /// <summary>
        /// Not cached: each read asks SearchHistorySvc again, which is why barPreHistory_ItemClick
        /// reads it again after Rollback.
        /// </summary>
        private SearchHistoryData CurrentHistory
        {
            get { return SearchHistorySvc.GetCurrent(AppId); }
            set { SearchHistorySvc.SetHistory(AppId, value); }
        }

        /// <summary>
        /// Never below 1: an empty result with TotalCount 0 still counts as one page, so NavPage's
        /// clamp and ResetBarButtons always have a last page to use.
        /// </summary>
        private int PageCount => Math.Max(1, ClientHelper.GetPageByTotalCount(CurrentSource.PageInfo.TotalCount, SteamHelper.PageSize));
        #endregion

        public WSPart()
        {
            InitializeComponent();
            bsData.DataSource = CurrentSource;
            foreach (EnumSteamListSortOrder order in Enum.GetValues(typeof(EnumSteamListSortOrder)))
            {
                rdogrpType.Properties.Items.Add(new RadioGroupItem(order, order.ToString()));
            }
            // Set before EditValueChanged is wired further down, so this default starts no search.
            rdogrpType.EditValue = EnumSteamListSortOrder.RankedByVote;
            bsTags.DataSource = ConfigHelper.WorkshopTags.Select(f => new SearchTags(f)).ToList();
            // Column Tags hold resource keys that gvMain_CustomColumnDisplayText passes to
            // ResManager.
            colTitleText.Tag = "Title";
            colDescriptionText.Tag = "Description";
            colTagsText.Tag = "Tags";
            colFileSizeStringText.Tag = "File Size";
            colUpdatedText.Tag = "Updated";
            colSubscriptionsText.Tag = "Subscriptions";

            // The status bar is built here in code and given to barManager1 as its StatusBar.
            barStaticItem1 = new BarStaticItem();
            barStaticItem2 = new BarStaticItem();
            Bar barStatus = new Bar { BarName = "Status", Text = "Status", DockStyle = BarDockStyle.Bottom };
            barStatus.AddItem(barStaticItem1);
            barStatus.AddItem(barStaticItem2);
            barManager1.StatusBar = barStatus;

            this.Load += WSPart_Load;
            bsData.ListChanged += bsData_ListChanged;
            gvMain.FocusedRowChanged += gvMain_FocusedRowChanged;
            gvMain.CustomColumnDisplayText += gvMain_CustomColumnDisplayText;
            gvMain.CustomRowCellEdit += gvMain_CustomRowCellEdit;
            // Both grid buttons make the same call; gvMain_CustomRowCellEdit picks which of them a
            // cell shows.
            riBtnSubscribe.ButtonClick += (s, e) => SubscribeItem(CurrentRow, null);
            riBtnUnSubscribe.ButtonClick += (s, e) => SubscribeItem(CurrentRow, null);
            ribtnExecute.ButtonClick += (s, e) => ExecuteItem(CurrentRow);
            riBtnOpenLocalFile.ButtonClick += (s, e) => ExecuteItem(CurrentRow);
            rlinkUrl.OpenLink += rlinkUrl_OpenLink;
            rdogrpType.EditValueChanged += (s, e) => NewSearch();
            chklistTag.ItemCheck += (s, e) => NewSearch();
            btnSelectAllTag.Click += btnSelectAllTag_Click;
            btnSearch.Click += (s, e) => NewSearch();
            btxtSearch.ButtonClick += (s, e) => NewSearch();
            barPreHistory.ItemClick += barPreHistory_ItemClick;
            // Reloads the current page with the current history text and author filter; unlike
            // NewSearch it keeps cachePage and cacheSteamId.
            barRefresh.ItemClick += (s, e) => RefreshList(cachePage, CurrentHistory.SearchText, cacheSteamId);
            barFirstPage.ItemClick += (s, e) => NavPage(EnumNavPage.First);
            barPrePage.ItemClick += (s, e) => NavPage(EnumNavPage.Pre);
            barNextPage.ItemClick += (s, e) => NavPage(EnumNavPage.Next);
            barLastPage.ItemClick += (s, e) => NavPage(EnumNavPage.Last);
            pageControl1.NavPageClick += NavPage;
            barSelectAll.ItemClick += (s, e) => SetSelected(f => true);
            // The predicate reads each row's old Selected before SetSelected assigns the new one.
            barInvertSelection.ItemClick += (s, e) => SetSelected(f => !f.Selected);
            barSubscribeSelection.ItemClick += (s, e) => SubscribeSelection(true);
            barUnsubscribeSelection.ItemClick += (s, e) => SubscribeSelection(false);
            barUpload.ItemClick += (s, e) => EditMod(null);
            barEdit.ItemClick += (s, e) => { if (CurrentRow != null) EditMod(CurrentRow); };
            barDelete.ItemClick += (s, e) => { if (CurrentRow != null) DeleteMod(); };
            btnSubscribe.Click += btnSubscribe_Click;
            btnOpenLocalFile.Click += (s, e) => ExecuteItem(CurrentRow);
            btnVoteUp.Click += (s, e) => SyncVoteStatus(true);
            btnVoteDown.Click += (s, e) => SyncVoteStatus(false);
            lklOwner.HyperlinkClick += (s, e) => SelectAuthor();
            linkComment.HyperlinkClick += OpenTagUrl;
            imgSmallAvatar.Click += OpenTagUrl;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Added to RsesResSvc before base.OnLoad raises Load and runs WSPart_Load.
            RsesResSvc.Add(this);
            base.OnLoad(e);
            // Started and not awaited, so OnLoad returns at once.
            _ = TimerUserByAppId();
        }

        public void ResesRes()
        {
            // Runs on the UI thread whatever thread calls it, and relabels the controls from
            // ResManager.
            RunOnUI(() =>
            {
                foreach (RadioGroupItem item in rdogrpType.Properties.Items)
                {
                    // Each radio item's Value is an EnumSteamListSortOrder member, so its ToString
                    // names the field whose EnumLocalAttribute key is looked up.
                    item.Description = ResManager.GetRes(typeof(EnumSteamListSortOrder).GetField(item.Value.ToString())
                        .GetCustomAttribute<EnumLocalAttribute>().Key);
                }
                // Re-reads the tag list so its items are redrawn with the current texts.
                bsTags.ResetBindings(false);
                btnSelectAllTag.Text = ResManager.GetRes("Select All");
                btnSearch.Text = ResManager.GetRes("Search");
                barPreHistory.Caption = ResManager.GetRes("Back");
                barRefresh.Caption = ResManager.GetRes("Refresh");
                barFirstPage.Caption = ResManager.GetRes("First");
                barPrePage.Caption = ResManager.GetRes("Pre");
                barNextPage.Caption = ResManager.GetRes("Next");
                barLastPage.Caption = ResManager.GetRes("Last");
                barSubscribeSelection.Caption = ResManager.GetRes("Subscribe Selection");
                barUnsubscribeSelection.Caption = ResManager.GetRes("Unsubscribe Selection");
                barSelectAll.Caption = ResManager.GetRes("Select All");
                barInvertSelection.Caption = ResManager.GetRes("Invert Selection");
                barUpload.Caption = ResManager.GetRes("Upload");
                barDelete.Caption = ResManager.GetRes("Delete");
                barEdit.Caption = ResManager.GetRes("Edit");
                lblCreateby.Text = ResManager.GetRes("Created by:");
                lblUniqueVisitors.Text = ResManager.GetRes("Visitors:");
                lblCurrentSubscribers.Text = ResManager.GetRes("Subscribers:");
                linkComment.Text = ResManager.GetRes("Comment");
                btnVoteUp.Text = ResManager.GetRes("Vote Up");
                btnVoteDown.Text = ResManager.GetRes("Vote Down");
                btnOpenLocalFile.Text = ResManager.GetRes("Open");
                riBtnSubscribe.Buttons[0].Caption = ResManager.GetRes("Subscribe");
                riBtnUnSubscribe.Buttons[0].Caption = ResManager.GetRes("Unsubscribe");
                ribtnExecute.Buttons[0].Caption = ResManager.GetRes("Execute");
                riBtnOpenLocalFile.Buttons[0].Caption = ResManager.GetRes("Open");
                // The detail buttons apply only while a row is focused.
                if (CurrentRow != null)
                {
                    RefreshDetailButton();
                }
                // Invalidate(true) repaints the grid and its child controls, so cell texts are
                // redrawn with the new resources.
                gcMain.Invalidate(true);
            });
        }

        private void RunOnUI(Action action)
        {
            // Invoke is synchronous: a caller on a worker thread waits until the action has
            // finished on the UI thread.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Repaints the rows whose download progress changed since the last call.
        /// </summary>
        private void Sim100()
        {
            RunOnUI(() =>
            {
                for (int i = 0; i < CurrentSource.Count; i++)
                {
                    Item item = CurrentSource[i];
                    int amount = item.DownloadAmount100;
                    // Example: item 7 stored at 30 and now at 45 gets RefreshRow(i), and then 45
                    // is stored; an id seen for the first time is only stored, with no repaint.
                    if (downloadAmounts.TryGetValue(item.Id, out int old) && old != amount)
                    {
                        gvMain.RefreshRow(i);
                    }
                    downloadAmounts[item.Id] = amount;
                }
            });
        }

        private void ClearCts()
        {
            // ctsGetList, ctsUserImage and ctsDetail may still be null before their first request,
            // hence the null checks; ctsImages is created with the field.
            ctsGetList?.Cancel();
            ctsUserImage?.Cancel();
            ctsDetail?.Cancel();
            // Preview loads link to ctsImages, so cancelling it stops all of them; the fresh
            // source lets later loads start uncancelled.
            ctsImages.Cancel();
            ctsImages = new CancellationTokenSource();
        }

        /// <summary>
        /// Shows or hides the detail panel that follows the focused item.
        /// </summary>
        private void ShowOrHideFollowPannel(bool show)
        {
            RunOnUI(() => splitPanelMain.Collapsed = !show);
        }

        #region history
        /// <summary>
        /// Sets the sort order, tags and search text from CurrentHistory without starting a list.
        /// </summary>
        private void SyncUI2HistoryData()
        {
            RunOnUI(() =>
            {
                SearchHistoryData history = CurrentHistory;
                // While the flag is set, the rdogrpType and chklistTag handlers reach NewSearch
                // and return, so setting the three controls starts no list.
                isSyncingUI = true;
                rdogrpType.EditValue = history.SortOrder;
                chklistTag.Value = history.Tags;
                btxtSearch.Text = history.SearchText;
                isSyncingUI = false;
            });
        }

        private void ResetHistoryDropDowns(Action action)
        {
            // The controls take the history's values first, with NewSearch muted, and only then
            // does the action load the list.
            SyncUI2HistoryData();
            action();
        }

        private void SetHistoryButtonEnabled()
        {
            // Enabled only when the current entry has an earlier one; a null history also disables
            // it.
            barPreHistory.Enabled = CurrentHistory?.Pre != null;
        }

        private void barPreHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Steps back only onto an earlier query, as the button's Enabled state shows.
            if (CurrentHistory?.Pre != null && SearchHistorySvc.Rollback(AppId))
            {
                // Read after Rollback, so the page, text and author come from the restored entry.
                SearchHistoryData history = CurrentHistory;
                ResetHistoryDropDowns(() => RefreshList(history.Page, history.SearchText, history.SteamId));
            }
        }
        #endregion

        #region list
        private List<string> GetTags()
        {
            // Only checked tags, as their TagValue; with none checked the list is empty.
            return bsTags.List.OfType<SearchTags>().Where(f => f.Checked).Select(f => f.TagValue).ToList();
        }

        /// <summary>
        /// steamId defaults to null, so callers that omit it list without an author filter.
        /// </summary>
        private void RefreshList(int page, string text, SteamId? steamId = null)
        {
            GetFilesByIds(page, text, steamId);
        }

        private void NewSearch()
        {
            // Muted while code sets the controls; every search started by the user begins again at
            // page 1.
            if (!isSyncingUI)
            {
                RefreshList(1, btxtSearch.Text);
            }
        }

        private void btnSelectAllTag_Click(object sender, EventArgs e)
        {
            // Without the flag, each item's ItemCheck would start its own search; a single
            // NewSearch follows instead.
            isSyncingUI = true;
            // When all are checked, all are unchecked; with none or only some checked, all are
            // checked.
            if (chklistTag.CheckedItems.Count == chklistTag.Items.Count)
            {
                chklistTag.UnCheckAll();
            }
            else
            {
                chklistTag.CheckAll();
            }
            isSyncingUI = false;
            NewSearch();
        }

        private void NavPage(EnumNavPage nav)
        {
            // Example with PageCount 5: on page 5, Next gives 6 and the clamp keeps 5; on page 1,
            // Pre gives 0 and the clamp makes it 1; Last gives 5.
            int page = nav == EnumNavPage.First ? 1 : nav == EnumNavPage.Pre ? cachePage - 1
                : nav == EnumNavPage.Next ? cachePage + 1 : PageCount;
            RefreshList(Math.Max(1, Math.Min(PageCount, page)), CurrentHistory.SearchText, cacheSteamId);
        }

        private void ResetBarButtons()
        {
            // Example: page 1 of 1 disables all four buttons, and page 2 of 3 enables all four.
            barFirstPage.Enabled = barPrePage.Enabled = cachePage > 1;
            barNextPage.Enabled = barLastPage.Enabled = cachePage < PageCount;
            pageControl1.SetPage(cachePage, PageCount);
            SetHistoryButtonEnabled();
        }

        /// <summary>
        /// Ends the loading display and shows the rows the source now holds.
        /// </summary>
        private void EndLoopProgressBar()
        {
            gvMain.HideLoadingPanel();
            // ResetBindings raises a Reset, which bsData_ListChanged turns into preview loads for
            // rows not loaded yet.
            bsData.ResetBindings(false);
        }

        /// <summary>
        /// Queues the preview load of each row not loaded yet: "EndTasks" drops the queued loads and
        /// ClearCts cancels the running ones.
        /// </summary>
        private void bsData_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a Reset is handled; EndLoopProgressBar, SyncUIByVoteStatus and UpdateUploadItem
            // raise it through ResetBindings.
            if (e.ListChangedType != ListChangedType.Reset)
            {
                return;
            }
            foreach (Item item in CurrentSource.Where(f => f.LoadImageState == EnumLoadImageState.None))
            {
                // Marked Loading before queueing, so a later Reset does not queue the same item
                // twice.
                item.LoadImageState = EnumLoadImageState.Loading;
                // One token per item, linked to ctsImages, so ClearCts cancels every load at once;
                // cts.Dispose goes to the pool as the second callback.
                CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(ctsImages.Token);
                TempTaskPoolSvc.AddAction(() => GetUrlImage(cts, item).Wait(), cts.Dispose);
            }
        }

        private void EndUrlImage(Item item)
        {
            // The row may have left the list since its load began, for example after a page
            // change; IndexOf then gives -1 and nothing is repainted.
            int index = CurrentSource.IndexOf(item);
            if (index >= 0)
            {
                gvMain.RefreshRow(index);
            }
        }

        private void gvMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colIndex)
            {
                // ListSourceRowIndex is 0-based, so the first row shows 1.
                e.DisplayText = (e.ListSourceRowIndex + 1).ToString();
            }
            else if (e.Column.Tag is string key)
            {
                e.DisplayText = ResManager.GetRes(key);
            }
        }

        private void gvMain_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Equals accepts a null or boxed value: only a cell holding true gets
            // riBtnUnSubscribe, and all others keep the column's own editor.
            if (e.Column == colDoSubscribe && Equals(gvMain.GetRowCellValue(e.RowHandle, e.Column), true))
            {
                e.RepositoryItem = riBtnUnSubscribe;
            }
        }

        private void rlinkUrl_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Only the owner column's link is taken over, and Handled stops its default open;
            // links in other columns open normally.
            if (gvMain.FocusedColumn == colOwen)
            {
                e.Handled = true;
                SelectAuthor();
            }
        }
        #endregion

        #region detail
        private void gvMain_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Collapses the panel when no row is focused; the detail refresh runs only for a
            // focused Item.
            ShowOrHideFollowPannel(CurrentRow != null);
            if (CurrentRow != null)
            {
                TrySelectAvatar();
                RefreshDetailButton();
            }
        }

        /// <summary>
        /// Shows the focused item's vote, subscription and install state on the detail buttons.
        /// </summary>
        private void EndGetUserVote(UserItemVote vote)
        {
            // The focused row may have changed or gone while the vote was fetched; with no row,
            // nothing is shown.
            Item row = CurrentRow;
            if (row == null)
            {
                return;
            }
            // The flags are checked in the order up, down, skipped, so up wins if more than one is
            // set.
            row.ItemVoteStatus = vote.VotedUp ? EnumUserItemVote.VotedUp : vote.VotedDown ? EnumUserItemVote.VotedDown
                : vote.VoteSkipped ? EnumUserItemVote.Skipped : EnumUserItemVote.None;
            btnSubscribe.Text = ResManager.GetRes(row.IsSubscribed ? "Unsubscribe" : "Subscribe");
            btnSubscribe.Visible = true;
            btnOpenLocalFile.Visible = row.IsInstalled;
            SyncUIByVoteStatus();
        }

        private void SyncUIByVoteStatus()
        {
            RunOnUI(() =>
            {
                // The button for the vote already cast is disabled; None or Skipped leaves both
                // enabled.
                btnVoteUp.Enabled = CurrentRow.ItemVoteStatus != EnumUserItemVote.VotedUp;
                btnVoteDown.Enabled = CurrentRow.ItemVoteStatus != EnumUserItemVote.VotedDown;
                // Reset so the grid shows the row's new vote state.
                bsData.ResetBindings(false);
            });
        }

        private void OpenTagUrl(object sender, EventArgs e)
        {
            try
            {
                // The clicked control's Tag holds the target; a missing Tag or a failed start is
                // only logged.
                Process.Start(((Control)sender).Tag.ToString());
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex);
            }
        }
        #endregion

        #region subscribe, upload
        /// <summary>
        /// Opens an installed item's content folder.
        /// </summary>
        private void ExecuteItem(Item item)
        {
            // Nothing happens when no row is given or the item is not installed.
            if (item == null || !item.IsInstalled)
            {
                return;
            }
            try
            {
                SPFileExecuteSvc.Execute(item.Directory);
            }
            catch (Exception ex)
            {
                // Unlike in OpenTagUrl, failures here are shown to the user.
                MsgService.ShowError(ex);
            }
        }

        private void SetSelected(Func<Item, bool> selected)
        {
            CurrentSource.ForEach(f => f.Selected = selected(f));
            gcMain.RefreshDataSource();
        }

        private void SubscribeSelection(bool subscribed)
        {
            // ToList copies the selected rows first, so SubscribeItem may change CurrentSource
            // without breaking the loop; the explicit true or false differs from the grid buttons'
            // null.
            CurrentSource.Where(f => f.Selected).ToList().ForEach(f => SubscribeItem(f, subscribed));
        }

        /// <summary>
        /// Puts a published item in the list: in place of the row with its id, else first.
        /// </summary>
        private void UpdateUploadItem(Item item)
        {
            RunOnUI(() =>
            {
                int index = CurrentSource.FindIndex(f => f.Id == item.Id);
                if (index >= 0)
                {
                    CurrentSource[index] = item;
                }
                else
                {
                    CurrentSource.Insert(0, item);
                }
                // The Reset also queues a preview load for the new item if its LoadImageState is
                // None.
                bsData.ResetBindings(false);
            });
        }
        #endregion
    }
}
