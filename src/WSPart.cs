/*
 * A DevExpress user control that lists Steam Workshop (Ugc) items in a grid bound through bsData
 * and acts on the selected CurrentRow. Lists load through GetFilesByIds, which records a
 * SearchHistoryData entry, cancels earlier work, shows the loading panel and polls the list task
 * under a 20-second token. It then marshals the outcome to the UI thread with Invoke, into
 * GetListDataSucc, GetPageFail or an error message. Row actions (delete, edit, subscribe, vote,
 * author or follow navigation) read CurrentRow. The avatar and vote lookups keep their
 * CancellationTokenSource in a field and cancel the previous one when they start again.
 */
using Steamworks.Ugc;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DraleVo;
using BLCommon;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Steamworks.Data;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using Steamworks;

namespace VelleTix
{
    public partial class WSPart : DevExpress.XtraEditors.XtraUserControl, IResetRes
    {
        /// <summary>
        /// Calls Sim100 once per second until isDisposed is set, which is the loop's only exit;
        /// exceptions from Sim100 are discarded so one failure does not end the polling.
        /// </summary>
        private async Task TimerUserByAppId()
        {
            while (!this.isDisposed)
            {
                try
                {
                    Sim100();
                }
                catch (Exception ex)
                {
                }
                // The delay also runs after an exception, so a Sim100 that keeps throwing is
                // retried at the same one-second pace.
                await Task.Delay(1000);
            }
        }
        /// <summary>
        /// GetFilesByIds calls this through Invoke so the grid is touched on the UI thread;
        /// ResetBindings(false) tells bound controls the list contents changed without a schema
        /// change.
        /// </summary>
        private void ShowLoading()
        {
            gvMain.ShowLoadingPanel();
            CurrentSource.Clear();
            bsData.ResetBindings(false);
        }
        private async void DeleteMod()
        {
            // The row is kept here, so selecting another row while the delete runs still removes
            // only this one.
            var row = CurrentRow;
            // Button2 is the default, so pressing Enter answers No and deletes nothing.
            if (DialogResult.Yes == XtraMessageBox.Show($"{ResManager.GetRes("Confirm Delete")} [ {row.Title} ] ?",
                ResManager.GetRes("Confirm Delete?"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
            {
                try
                {
                    var result = await SteamHelper.DeleteFile(1834860, row.Id);
                    // When DeleteFile returns false, the row stays and no message appears; only a
                    // thrown exception reaches the error message below.
                    if (result)
                    {
                        MsgService.ShowDelSuccess();
                        bsData.Remove(row);
                        bsData.ResetBindings(false);
                    }
                }
                catch (Exception ex)
                {
                    MsgService.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// The dialog is created and shown on a thread-pool task; its FormClosed handler passes
        /// Result to UpdateUploadItem only when UploadSucced is true.
        /// </summary>
        private void EditMod(Ugc.Item item)
        {
            Task.Run(() =>
            {
                EditForm ef = new EditForm();
                ef.FormClosed += (s, e) =>
                {
                    if (ef.UploadSucced)
                    {
                        UpdateUploadItem(ef.Result);
                    }
                };
                ef.SetData(item).ShowDialog();
            });
        }

        /// <summary>
        /// Acts only when CurrentRow's Id is still in the bound list. It starts a new history
        /// entry, cancels pending work through ClearCts and the "EndTasks" command, hides the
        /// follow panel, and reloads page 1 with empty search text once the history drop-downs are
        /// reset.
        /// </summary>
        private void SelectFollow()
        {
            Task.Run(delegate
            {
                Ugc.Item ugcItem = bsData.List.Cast<Steamworks.Ugc.Item>().FirstOrDefault((Steamworks.Ugc.Item f) => f.Id == CurrentRow.Id);
                if (ugcItem != null)
                {
                    SearchHistoryData current = new SearchHistoryData();
                    current.Pre = CurrentHistory;
                    // The new entry keeps the previous one reachable through Pre.
                    CurrentHistory = current;
                    ClearCts();
                    Workitem.Commands["EndTasks"].Execute();
                    try
                    {
                        ShowOrHideFollowPannel(false);
                        ResetHistoryDropDowns(delegate
                        {
                            RefreshList(1, "");
                        });
                    }
                    catch { }
                }
            });
        }

        /// <summary>
        /// Same sequence as SelectFollow, but the reload is filtered by the found item's owner id.
        /// </summary>
        private void SelectAuthor()
        {
            Task.Run(delegate
            {
                Ugc.Item data = bsData.List.Cast<Steamworks.Ugc.Item>().FirstOrDefault((Steamworks.Ugc.Item f) => f.Id == CurrentRow.Id);
                if (data != null)
                {
                    SearchHistoryData current = new SearchHistoryData();
                    current.Pre = CurrentHistory;
                    CurrentHistory = current;
                    ClearCts();
                    Workitem.Commands["EndTasks"].Execute();
                    try
                    {
                        ShowOrHideFollowPannel(false);
                        ResetHistoryDropDowns(delegate
                        {
                            // data was found in the bound list before the delegate runs, so the
                            // owner id comes from that item even if the selection changes
                            // meanwhile.
                            RefreshList(1, "", data.Owner.Id);
                        });
                    }
                    catch { }
                }
            });
        }

        private void btnSubscribe_Click(object sender, EventArgs e)
        {
            SubscribeItem(CurrentRow, null);
        }

        /// <summary>
        /// With subscribed given, acts only when the item's state differs; passing true for an
        /// already subscribed item returns at once. A null value, as from the button, always
        /// toggles.
        /// </summary>
        private async void SubscribeItem(Steamworks.Ugc.Item data, bool? subscribed)
        {
            if (!SteamHelperEx.IsEmpty(data))
            {
                if (subscribed.HasValue && data.IsSubscribed == subscribed.Value)
                {
                    return;
                }
                CancellationTokenSource cts = new CancellationTokenSource(5000);
                try
                {
                    var isSubscribed = data.IsSubscribed;
                    Task<bool>? task = null;
                    if (!data.IsSubscribed)
                    {
                        task = data.Subscribe();
                        // isSubscribed holds the state expected after the call; it decides below
                        // whether a download is started.
                        isSubscribed = true;
                    }
                    else
                    {
                        task = data.Unsubscribe();
                        isSubscribed = false;
                    }

                    // Polls every 10 ms instead of awaiting; the loop ends once the task has
                    // finished in any state.
                    while (!task.IsCompleted && !task.IsCanceled)
                    {
                        await Task.Delay(10);
                    }
                    // A call that faults throws here, and one that returns false changes nothing.
                    if (!task.Result) return;

                    if (isSubscribed)
                    {
                        // A download is started only after a successful subscribe, not after
                        // unsubscribing.
                        data.Download(false);
                    }
                    // Reloads the vote display for CurrentRow after the change.
                    RefreshDetailButton();
                }
                catch (Exception ex)
                {
                   LoggerHelper.Log(ex);
                }
            }
        }
        
        #region history
        /// <summary>
        /// Restores the UI from the history data and sets the history buttons first, then loads
        /// page 1 on a background task so Load returns without waiting.
        /// </summary>
        private async void WSPart_Load(object sender, EventArgs e)
        {
            SyncUI2HistoryData();
            SetHistoryButtonEnabled();
            Task.Run(delegate
            {
                RefreshList(1, "");
            });
        }
        #endregion
        #region 获取角色下载地址
        /// <summary>
        /// Builds the query from the arguments plus the sort order in rdogrpType and GetTags(). It
        /// is pushed onto the history only when it differs from CurrentHistory, so refreshing the
        /// same query adds no entry.
        /// </summary>
        private async void GetFilesByIds(int page, string searchText, SteamId? steamId)
        {
            var history = new SearchHistoryData(page, searchText, steamId, (EnumSteamListSortOrder)rdogrpType.EditValue, GetTags());
            // With the Subscribed order, a steamId passed in is not sent with the request.
            if(history.SortOrder == EnumSteamListSortOrder.Subscribed) history.SteamId = null;
            if (!(CurrentHistory.IsSame(history)))
            {
                history.Pre = CurrentHistory;
                CurrentHistory = history;
            }
            // cacheSteamId and cachePage record the last requested owner and page.
            cacheSteamId = steamId;
            cachePage = page;
            ClearCts();
            this.Invoke(new Action(ShowLoading));
            Workitem.Commands["EndTasks"].Execute();
            // The token is checked every 100 ms in the loop below, so a request still running
            // after 20 seconds ends in OperationCanceledException and GetPageFail hides the
            // loading panel.
            ctsGetList = new System.Threading.CancellationTokenSource(20000);
            try
            {
                var result = SteamHelper.GetAllItem(1834860, ctsGetList.Token, history.SortOrder, history.Page, history.Tags, history.SearchText, history.SteamId, false);
                while (!result.IsCompleted && !result.IsCanceled)
                {
                    ctsGetList.Token.ThrowIfCancellationRequested();
                    await Task.Delay(100);
                }
                ctsGetList.Token.ThrowIfCancellationRequested();
                // Invoke moves the result to the UI thread, since this method can run on a
                // thread-pool task, as it does from WSPart_Load.
                this.Invoke(new Action<UgcResultEx, int>(GetListDataSucc), result.Result, page);
                // Only for the Owner order, SyncAchievement processes the same result on a
                // background task.
                if (history.SortOrder == EnumSteamListSortOrder.Owner)
                {
                    Task.Run(() => { SyncAchievement(result.Result); });
                }
            }
            catch (OperationCanceledException)
            {
                this.Invoke(new Action(GetPageFail));
            }
            catch (Exception ex)
            {
                // A SteamException thrown directly or wrapped as InnerException is handled alike:
                // OptionCancel only hides the loading panel, and other codes show the exception's
                // user message.
                if (ex is SteamException stex)
                {
                    if (stex.ErrorCode == EnumSteamErrorCode.OptionCancel)
                    {
                        this.Invoke(new Action(GetPageFail));
                    }
                    else this.Invoke(new Action(() =>
                    {
                        MsgService.ShowError(stex.GetUserMsg(), stex);
                    }));
                }
                else if (ex.InnerException is SteamException isex)
                {
                    if (isex.ErrorCode == EnumSteamErrorCode.OptionCancel)
                    {
                        this.Invoke(new Action(GetPageFail));
                    }
                    else this.Invoke(new Action(() =>
                    {
                        MsgService.ShowError(isex.GetUserMsg(), isex);
                    }));
                }
                else this.Invoke(new Action(() =>
                {
                    MsgService.ShowError(ex);
                }));
                // Runs after every exception caught by this handler, including OptionCancel, but
                // not after OperationCanceledException.
                this.Invoke(new Action(EndLoopProgressBar));
            }
        }
        #endregion

        /// <summary>
        /// Copies the result into CurrentSource and sets the status caption from currentRequestId:
        /// null shows a count of 0, while 0, 1 and 2 prepend a notice to the total count; any other
        /// value leaves the caption as it was. EndLoopProgressBar runs in finally, so it also runs
        /// when this fails.
        /// </summary>
        private void GetListDataSucc(UgcResultEx result, int page)
        {
            try
            {
                CurrentSource.CopyValueFrom(result);
                cachePage = page;
                if (currentRequestId == null)
                {
                    barStaticItem1.Caption = string.Format(ResManager.GetRes("共找到 {0} 条数据"), 0);
                }
                else if (currentRequestId == 0 || currentRequestId == 1)
                {
                    barStaticItem1.Caption = ResManager.GetRes("检测到模组先进先出规则，请不要相信免费模组是新出的角色。")
                        + string.Format(ResManager.GetRes("共找到 {0} 条数据"), result.PageInfo.TotalCount);
                }
                else if (currentRequestId == 2)
                {
                    barStaticItem1.Caption = ResManager.GetRes("请注意查看前2个模组，如果发现图片和标题是假的，可能是受过量搜索影响导致。其他模组正常。")
                        + string.Format(ResManager.GetRes("共找到 {0} 条数据"), result.PageInfo.TotalCount);
                }
                // For page 3 of a PageCount of 10, the caption shows 3/10 between the two resource
                // strings.
                barStaticItem2.Caption = $"[ {ResManager.GetRes("第")} {cachePage}/{PageCount} {ResManager.GetRes("页")} ]";
                ResetBarButtons();
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex);
            }
            finally
            {
                EndLoopProgressBar();
            }
        }
        private void GetPageFail()
        {
            gvMain.HideLoadingPanel();
        }

        /// <summary>
        /// Loads the preview image for item under cts, with its deadline set to the configured
        /// image timeout. On success it stores the data, marks Succ and calls EndUrlImage on the UI
        /// thread. Other failures are logged, marked Fail and still reach EndUrlImage, while
        /// cancellation returns and leaves LoadImageState unchanged.
        /// </summary>
        private async Task GetUrlImage(CancellationTokenSource? cts, Ugc.Item? item)
        {
            cts.CancelAfter(ConfigHelper.GetImageTimeout);
            try
            {
                try
                {
                    // An owner named "[unknown]" triggers a user information request; any error is
                    // ignored so the image still loads.
                    if (item.Owner.Name == "[unknown]") SteamFriends.RequestUserInformation(item.Owner.Id, false);
                }
                catch
                {
                }
                var data = await ImageCacheSvc.GetImageByUgcItem(cts, item);
                cts.Token.ThrowIfCancellationRequested();
                // With no CurrentSource, the method stops without changing the item.
                if (CurrentSource == null)
                {
                    return;
                }
                item.PreviewImagData = data;
                cts.Token.ThrowIfCancellationRequested();
                item.LoadImageState = EnumLoadImageState.Succ;
                this.Invoke(new Action<Ugc.Item>(EndUrlImage), item);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex);
                item.LoadImageState = EnumLoadImageState.Fail;
                this.Invoke(new Action<Ugc.Item>(EndUrlImage), item);
            }
        }

        /// <summary>
        /// Loads the medium avatar of CurrentRow's owner under a 3-second deadline, then sets
        /// imgSmallAvatar on the UI thread; timeouts and errors are only logged.
        /// </summary>
        private async void TrySelectAvatar()
        {
            if (ctsUserImage != null) ctsUserImage.Cancel();
            // Each call checks its own source; when it resumes the field may hold a newer call's.
            var cts = ctsUserImage = new CancellationTokenSource();
            cts.CancelAfter(3000);
            try
            {
                var task = this.CurrentRow.Owner.GetMediumAvatarAsync();
                while (!task.IsCompleted)
                {
                    cts.Token.ThrowIfCancellationRequested();
                    await Task.Delay(100);
                }
                cts.Token.ThrowIfCancellationRequested();
                var bmp = SteamImageHelper.ConvertSteamImg(task.Result.Value);
                this.Invoke(new Action(() =>
                {
                    imgSmallAvatar.Image = bmp;
                    bsData.ResetBindings(false);
                }));
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex);
            }
        }
        /// <summary>
        /// 显示投票信息
        /// </summary>
        private async void RefreshDetailButton()
        {
            // As in TrySelectAvatar, the previous vote lookup is cancelled, and each call checks its
            // own source with its own timeout.
            ctsDetail?.Cancel();
            var cts = ctsDetail = new CancellationTokenSource();
            cts.CancelAfter(ConfigHelper.GetImageTimeout);
            try
            {
                // When the vote lookup returns null, the UI is not updated.
                var task = CurrentRow.GetUserVote();
                while (!task.IsCompleted)
                {
                    cts.Token.ThrowIfCancellationRequested();
                    await Task.Delay(100);
                }
                cts.Token.ThrowIfCancellationRequested();
                if (task.Result != null)
                {
                    cts.Token.ThrowIfCancellationRequested();
                    this.Invoke(new Action<UserItemVote>(EndGetUserVote), new object[] { task.Result });
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex);
            }
        }
        /// <summary>
        /// 主动投票
        /// </summary>
        /// <param name="isUp"></param>
        private async void SyncVoteStatus(bool isUp)
        {
            // Returns early when there is no row or the requested vote matches the stored one:
            // isUp true on VotedUp is skipped, while isUp true on VotedDown sends the vote.
            if (CurrentRow == null)
            {
                return;
            }
            if (CurrentRow.ItemVoteStatus == EnumUserItemVote.VotedUp && isUp)
            {
                return;
            }
            if (CurrentRow.ItemVoteStatus == EnumUserItemVote.VotedDown && !isUp)
            {
                return;
            }
            var result = await CurrentRow.Vote(isUp);
            // Only a recorded vote changes the stored status and the UI.
            if (!result) return;
            CurrentRow.ItemVoteStatus = isUp ? EnumUserItemVote.VotedUp : EnumUserItemVote.VotedDown;
            // The UI is refreshed only after the new status is stored, so SyncUIByVoteStatus reads
            // the updated value.
            SyncUIByVoteStatus();
        }
    }
}
