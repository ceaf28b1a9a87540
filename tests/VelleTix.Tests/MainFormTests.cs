/*
 * Checks the main window of the shared running program: its start state, the task pool, the skin,
 * language and minimise-to-icon menus, clearing the picture cache, the timed tip, and the error
 * shown when logging in fails. Each menu effect is checked on screen and in the settings JSON,
 * which is re-read through app.Saved. Restore on the next start is tested the same way each time:
 * the test first sets the live state the way a start would, then calls app.Restart to build a new
 * settings service and checks that the saved value comes back.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLCommon;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DraleVo;
using Xunit;
using static VelleTix.Tests.AppFixture;

namespace VelleTix.Tests
{
    [Collection("App")]
    public class MainFormTests
    {
        private readonly AppFixture app;
        private readonly MainForm main;

        public MainFormTests(AppFixture app)
        {
            this.app = app;
            main = app.Main;
        }

        private string Caption(object owner, string item) => app.UI(() => Get<BarItem>(owner, item).Caption);

        [Fact]
        public void J1_StartShowsLocalizedShellWithServicesAndEndTasksReachesThePool()
        {
            Assert.True(app.UI(() => main.Visible));
            Assert.All(new object[] { main.RsesResSvc, main.ImageCacheSvc, main.SVLUserSetupSvc, main.SPFileExecuteSvc }, Assert.NotNull);
            // These captions are checked in English, the language in effect at start.
            Assert.Equal(new[] { "Dark", "White", "Open new window" }, new[] { "barSkinDefalut", "barSkinWhite", "barOpenNew" }.Select(i => Caption(main, i)));
            Assert.True(app.UI(() => app.Tabs.TabPages.Any(p => p.Tag as string == "ComputerPageTag" && p.Text == "Computer" && p.Controls[0] is WinExplorer)));
            // A Log_*.txt file in the SVL folder under the personal folder must hold the start
            // message.
            Assert.Contains(Directory.GetFiles(Path.Combine(app.Home, "SVL"), "Log_*.txt"), f => File.ReadAllText(f).Contains("Application start"));

            TempTaskPoolSvc pool = main.Workitem.Services.Get<TempTaskPoolSvc>();
            object before = Get<object>(pool, "TaskPool");
            var started = new ManualResetEventSlim();
            var release = new ManualResetEventSlim();
            bool after = false;
            // The action blocks until released, so EndTasks runs while it is still inside the
            // pool.
            pool.AddAction(() => { started.Set(); release.Wait(5000); }, () => after = true);
            Assert.True(started.Wait(5000));
            main.Workitem.Commands["EndTasks"].Execute();
            release.Set();
            // Gives the released action time to return and any completion callback time to run;
            // EndTasks must have replaced the pool object and dropped the callback.
            Thread.Sleep(400);
            Assert.False(after);
            Assert.NotSame(before, Get<object>(pool, "TaskPool"));

            bool ran = false;
            // The replaced pool still runs new actions, and an action that throws gets no
            // completion callback.
            pool.AddAction(() => { ran = true; throw new InvalidOperationException(); }, () => after = true);
            Thread.Sleep(400);
            Assert.True(ran);
            Assert.False(after);
        }

        [Fact]
        public void J3_SkinMenuChangesSavesAndRestoresTheSkin()
        {
            string seen = null;
            // seen records the skin name a style handler reads, to show handlers get the new skin.
            DevStyleService.AddStyleEvent(main, _ => seen = DevStyleService.CurrentSkin.Name);
            foreach (var (item, skin) in new[] { ("barSkinWhite", "Office 2013"), ("barSkinDefalut", "Office 2016 Black"), ("barSkinBlue", "Office 2016 Colorful") })
            {
                // Each item switches the skin at once and writes it to the settings file.
                app.Click(main, item);
                Assert.Equal(skin, UserLookAndFeel.Default.ActiveSkinName);
                Assert.Equal(skin, app.Saved.Skin);
                // A theme handler reads the skin that is now active.
                app.UI(() => DevStyleService.StyleChanged(UserLookAndFeel.Default));
                Assert.Equal(skin, seen);
            }
            DevStyleService.RemoveStyleEvent(main);
            // The next start: Program.Main sets the dark skin, then the settings service restores the saved one.
            typeof(UserLookAndFeel).GetProperty("ActiveSkinName").SetValue(UserLookAndFeel.Default, "Office 2016 Black");
            app.Restart();
            Assert.Equal("Office 2016 Colorful", UserLookAndFeel.Default.ActiveSkinName);
        }

        [Fact]
        public void J4_LanguageMenuRecaptionsSavesAndRestores()
        {
            // A Discover page is opened so its captions can be checked after a switch; finally
            // resets the language and shuts Steam down.
            WSPart ws = app.OpenDiscover(out _);
            try
            {
                BarSubItem menu = Get<BarSubItem>(main, "barLanguage");
                BarItem[] items = app.UI(() => menu.LinksPersistInfo.Select(l => l.Item).ToArray());
                Assert.Equal(new[] { "English", "简体中文" }, items.Select(i => i.Caption));
                // The second item switches to zh-CN, recaptioning the main bar, the language menu,
                // the Computer and Discover tabs (viewer tabs left out) and the page's upload
                // item, and saves the choice.
                app.UI(() => items[1].PerformClick());
                Assert.Equal("zh-CN", ResManager.CurrentLang);
                Assert.Equal("计算机", Caption(main, "barComputer"));
                Assert.Equal("简体中文", Caption(main, "barLanguage"));
                Assert.Equal(new[] { "计算机", "发现" }, app.UI(() => app.Tabs.TabPages.Where(p => p.Tag as string != "Viewer").Select(p => p.Text).ToArray()));
                Assert.Equal("上传", Caption(ws, "barUpload"));
                Assert.Equal("zh-CN", app.Saved.Lang);

                // The next start: ResManager.Init picks the system language, then the settings service restores the saved one.
                app.UI(() => ResManager.Init("", ""));
                app.Restart();
                Assert.Equal("zh-CN", ResManager.CurrentLang);

                // English is the empty language code, both live and saved.
                app.UI(() => items[0].PerformClick());
                Assert.Equal("", ResManager.CurrentLang);
                Assert.Equal("Computer", Caption(main, "barComputer"));
                Assert.Equal("Upload", Caption(ws, "barUpload"));
                Assert.Equal("", app.Saved.Lang);
            }
            finally
            {
                app.UI(() => ResManager.CurrentLang = "");
                SteamHelper.Shutdown();
            }
        }

        [Fact]
        public void J5_MinimizeToIconIsSavedInverted()
        {
            // Xvfb has no window manager, so a window cannot be minimized there: only the saved setting is checked.
            BarCheckItem check = Get<BarCheckItem>(main, "barChkMinimizetoIcon");
            // The check shows the inverse of MinimizeShowInTaskBar. Two clicks test both
            // directions, and each click saves the value the check had before it.
            Assert.Equal(!main.SVLUserSetupSvc.Data.MinimizeShowInTaskBar, check.Checked);
            for (int i = 0; i < 2; i++)
            {
                bool was = check.Checked;
                app.Click(main, "barChkMinimizetoIcon");
                Assert.NotEqual(was, check.Checked);
                Assert.Equal(was, app.Saved.MinimizeShowInTaskBar);
            }
        }

        [Fact]
        public void J6_ClearPictureCacheDeletesOnlyCacheFilesAfterYes()
        {
            string temp = ClientHelper.GetTempPath();
            string[] caches = { temp + "1.cache", temp + "2.cache" };
            // keep.txt is a non-cache file in the same folder; before also takes any *.cache files
            // already there.
            foreach (string f in caches.Append(temp + "keep.txt")) File.WriteAllText(f, "x");
            string[] before = Directory.GetFiles(temp, "*.cache");
            BarItem clear = app.UI(() => Get<BarSubItem>(main, "barSetupMenu").LinksPersistInfo.Select(l => l.Item).Single(i => i.Caption == "Clear Picture Cache"));

            // The clear waits on a message box, so it is posted; No keeps the caches, Yes deletes
            // each *.cache file found before and leaves keep.txt.
            app.Post(() => clear.PerformClick());
            Assert.Equal("Are you sure to clear all image caches?", app.Answer(DialogResult.No));
            Assert.All(caches, f => Assert.True(File.Exists(f)));

            app.Post(() => clear.PerformClick());
            app.Answer(DialogResult.Yes);
            Assert.DoesNotContain(before, File.Exists);
            Assert.True(File.Exists(temp + "keep.txt"));
        }

        [Fact]
        public void J17_TipClosesOnItsTimerAndSteamDownShowsTheLoginError()
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            app.UI(() => MsgService.ShowTip("Delete Successfully"));
            MessageForm tip = app.FindForm<MessageForm>();
            Assert.Equal("Delete Successfully", app.UI(() => Get<Control>(tip, "lblMessage").Text));
            WaitFor(() => app.UI(() => tip.IsDisposed), 8000);
            // The tip has to close by itself between 2.5 and 8 seconds after being shown.
            Assert.InRange(watch.ElapsedMilliseconds, 2500, 8000);

            SteamHelper.Shutdown();
            // With Steam shut down and this variable cleared, clicking Discover fails to log in
            // and shows the error dialog with this message.
            Environment.SetEnvironmentVariable("STEAMWORKS_STANDIN", null);
            app.Post(() => app.Click(main, "barDiscover"));
            Assert.Equal("Failed to log in to Steam.", app.CloseError());
        }
    }
}
