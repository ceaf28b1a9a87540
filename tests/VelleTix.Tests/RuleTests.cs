/*
 * Checks rules of the client helpers and services: paging and list comparison, search history with
 * undo, a capped task pool, how a folder is opened, image caching, user setup defaults, settings
 * parsing and localized errors. Work that finishes on other threads is awaited through Until.
 * Facts that change the Steam session, the app settings, the language or the user setup file put
 * them back in finally blocks, so later facts see the defaults.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using BLCommon;
using DevExpress.LookAndFeel;
using DraleVo;
using Steamworks;
using Xunit;

namespace VelleTix.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Polls every 20 ms until the condition holds or 5 s pass, then checks once more, so a
        /// success that comes at the last moment still counts and a timeout fails with a message.
        /// </summary>
        static void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000) Thread.Sleep(20);
            Assert.True(done(), "condition not met within 5 s");
        }

        /// <summary>
        /// L() gives an empty, non-null list to compare against null.
        /// </summary>
        static List<string> L(params string[] items) => items.ToList();

        [Fact]
        public void ClientHelper_PagesListsSubstringsAndTempPath()
        {
            // 101 items at 50 per page need 3 pages: two full pages and one with a single item.
            Assert.Equal(3, ClientHelper.GetPageByTotalCount(101, 50));
            // An exact multiple adds no extra page: 100 / 50 = 2.
            Assert.Equal(2, ClientHelper.GetPageByTotalCount(100, 50));
            // A null list counts as equal to an empty one, but not to a non-empty one.
            Assert.True(ClientHelper.IsSameList(null, L()));
            Assert.False(ClientHelper.IsSameList(null, L("a")));
            Assert.False(ClientHelper.IsSameList(L("a"), L("a", "b")));
            Assert.False(ClientHelper.IsSameList(L("a", "b"), L("a", "c")));
            // Order does not matter: the same items in another order compare equal.
            Assert.True(ClientHelper.IsSameList(L("a", "b"), L("b", "a")));
            Assert.Null(((string)null).SubstringByMax(3));
            Assert.Equal("abc", "abc".SubstringByMax(3));
            // A string longer than the max is cut to it and gets an ellipsis, so "abcd" with max 3
            // gives "abc..."; a string of exactly the max length is returned unchanged.
            Assert.Equal("abc...", "abcd".SubstringByMax(3));
            string cache = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            string temp = ClientHelper.GetTempPath();
            // The temp path is the internet cache folder plus a backslash, or the app's document
            // path when that folder lookup returns an empty string.
            Assert.Equal(cache == "" ? ClientHelper.GetAppDocPath() : cache + "\\", temp);
            Assert.EndsWith("\\", temp);
            // The folder must already exist when the path is returned.
            Assert.True(Directory.Exists(temp));
        }

        [Fact]
        public void SearchHistory_PushesOnlyNewQueries_AndRollsBack()
        {
            var svc = new SearchHistoryService();
            // An id with no history yields the shared Default instance, not a new object.
            Assert.Same(SearchHistoryData.Default, svc.GetCurrent(7));
            var a = new SearchHistoryData(1, "cat");
            var b = new SearchHistoryData(2, "cat");
            svc.SetHistory(1, a);
            // Same id and text with an empty tag list counts as the same query, so nothing is
            // pushed and a stays current.
            svc.SetHistory(1, new SearchHistoryData(1, "cat", tags: L()));
            Assert.Same(a, svc.GetCurrent(1));
            // b differs from a in its first argument only, which is enough to push it; the push
            // links b.Pre to a and a.Next to b.
            svc.SetHistory(1, b);
            Assert.Same(b, svc.GetCurrent(1));
            Assert.Same(a, b.Pre);
            Assert.Same(b, a.Next);
            Assert.True(svc.Rollback(1));
            Assert.Same(a, svc.GetCurrent(1));
            // From b two rollbacks succeed and the third fails; an id never used, such as 9, has
            // nothing to roll back either.
            Assert.True(svc.Rollback(1));
            Assert.False(svc.Rollback(1));
            Assert.False(svc.Rollback(9));
            var c = new SearchHistoryData(3, "dog");
            // After rolling back, a new query can still be set and becomes current.
            svc.SetHistory(1, c);
            Assert.Same(c, svc.GetCurrent(1));
        }

        [Fact]
        public void SearchHistoryData_IsSame()
        {
            // Null and empty tag lists compare equal; a differing author, tag list or sort order
            // each makes entries differ, and a null entry is never the same.
            var a = new SearchHistoryData(1, "x", null, EnumSteamListSortOrder.Owner, null);
            Assert.True(a.IsSame(new SearchHistoryData(1, "x", null, EnumSteamListSortOrder.Owner, L())));
            Assert.False(a.IsSame(new SearchHistoryData(1, "x", (SteamId)5UL, EnumSteamListSortOrder.Owner)));
            Assert.False(a.IsSame(new SearchHistoryData(1, "x", null, EnumSteamListSortOrder.Owner, L("t"))));
            Assert.False(a.IsSame(new SearchHistoryData(1, "x", null, EnumSteamListSortOrder.Subscribed)));
            Assert.False(a.IsSame(null));
        }

        [Fact]
        public void TaskPool_CapsRunningJobs_AndFailedJobsFreeTheirSlot()
        {
            // Only two jobs may run at once; the others wait for a free slot.
            var pool = new BaseTaskPool { MaxTask = 2 };
            try
            {
                // Every job awaits this gate, so none can finish before it is set; asynchronous
                // continuations keep SetResult from running the jobs' remaining code inline on
                // this thread.
                var gate = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                int started = 0, done = 0;
                for (int i = 0; i < 5; i++)
                    pool.AddTask(async () => { Interlocked.Increment(ref started); await gate.Task; Interlocked.Increment(ref done); });
                Until(() => started == 2);
                // The pause gives a third job time to start if the cap let it through, so the
                // count below proves the cap holds.
                Thread.Sleep(300);
                Assert.Equal(2, started);
                gate.SetResult(true);
                // Opening the gate lets the other three jobs start one by one as slots free up.
                Until(() => done == 5);
                // With one slot, the last job runs only if both failing jobs, one throwing at once
                // and one returning a faulted task, gave their slot back.
                pool.MaxTask = 1;
                bool ran = false;
                pool.AddTask(() => throw new InvalidOperationException());
                pool.AddTask(() => Task.FromException(new InvalidOperationException()));
                pool.AddTask(() => { ran = true; return Task.CompletedTask; });
                Until(() => ran);
            }
            finally { pool.Dispose(); }
        }

        /// <summary>
        /// Records the full path of each directory passed to the OpenImageViewerByDirectory
        /// command, adding under a lock on the list.
        /// </summary>
        public class ViewerProbe
        {
            public readonly List<string> Dirs = new List<string>();

            [BLCommand("OpenImageViewerByDirectory")]
            public void Open(object args) { lock (Dirs) Dirs.Add(((DirectoryInfo)args).FullName); }
        }

        /// <summary>
        /// One static probe is shared, so the fact below compares only entries added after the
        /// count it takes at its start.
        /// </summary>
        static readonly ViewerProbe Probe = new ViewerProbe();

        /// <summary>
        /// Creates a subfolder of root holding empty files with the given names and returns its
        /// path.
        /// </summary>
        static string Folder(string root, string name, params string[] files)
        {
            string dir = Path.Combine(root, name);
            Directory.CreateDirectory(dir);
            foreach (string file in files) File.WriteAllText(Path.Combine(dir, file), "");
            return dir;
        }

        /// <summary>
        /// Writes a shell script that creates the marker file when run, then waits for chmod, so
        /// the script can be started at once.
        /// </summary>
        static void Script(string path, string marker)
        {
            File.WriteAllText(path, "#!/bin/sh\ntouch '" + marker + "'\n");
            Process.Start("chmod", "+x '" + path + "'").WaitForExit();
        }

        [Fact]
        public void FileExecute_ConfigExeWins_OutsideIsRefused_VideoBeforeImages()
        {
            BLCommandStrategy.Register(Probe);
            var svc = new SPFileExecuteSvc();
            // inside and outside are marker files; each appears only if the matching script is
            // run.
            string root = TestEnv.NewTempDir(), inside = Path.Combine(root, "in.ok"), outside = Path.Combine(root, "out.ok");
            int seen = Probe.Dirs.Count;

            string a = Folder(root, "a", "pic.png", "clip.mp4");
            Script(Path.Combine(a, "run.sh"), inside);
            // A config naming an executable relative to the folder takes precedence over the
            // folder's media files, so running a creates the inside marker.
            File.WriteAllText(Path.Combine(a, SPFileExecuteConfig.FileName), "{\"exePath\":\"run.sh\"}");
            svc.Execute(a);
            Until(() => File.Exists(inside));

            string b = Folder(root, "b", "pic.png");
            Script(Path.Combine(root, "run.sh"), outside);
            // This config path leaves the folder, so the script is not run; the image instead
            // opens as an image folder, sending b's directory to the probe.
            File.WriteAllText(Path.Combine(b, SPFileExecuteConfig.FileName), "{\"exePath\":\"../run.sh\"}");
            svc.ExecuteFile(Path.Combine(b, "pic.png"));
            Assert.Equal(new[] { new DirectoryInfo(b).FullName }, Probe.Dirs.Skip(seen));

            // Mono has no shell to open a video with: only the route is checked.
            string c = Folder(root, "c", "pic.png", "clip.mp4");
            // With a video present the folder takes the video route and sends no image-viewer
            // command; any exception from opening the video is ignored.
            Record.Exception(() => svc.Execute(c));
            Assert.Equal(seen + 1, Probe.Dirs.Count);
            // The pause gives the refused script time to create its marker had it been started.
            Thread.Sleep(300);
            Assert.False(File.Exists(outside));
        }

        [Fact]
        public async Task ImageCache_UsesMatchingCache_DownloadsOnChange()
        {
            // Ends any earlier session before the sample copy is set up, so the login reads that
            // copy.
            SteamHelper.Shutdown();
            TestEnv.UseSampleCopy();
            try
            {
                SteamHelper.Login(1834860);
                // Takes the first item by vote; its preview URL is a local file whose bytes are
                // the expected download.
                var item = (await SteamHelper.GetAllItem(1834860, CancellationToken.None, EnumSteamListSortOrder.RankedByVote, 1, null, null, null, false))[0];
                string cachePath = ClientHelper.GetTempPath() + item.Id + ".cache";
                byte[] png = File.ReadAllBytes(new Uri(item.PreviewImageUrl).LocalPath), old = { 1, 2, 3 };
                var svc = new ImageCacheService();
                var cts = new CancellationTokenSource();
                // A cache entry whose time and URL both match the item is returned as is, though
                // its bytes are not a real image.
                SerializeHelper.SaveData(new ImageCacheData { Bytes = old, TimeUtc = item.Updated, ImageUrl = item.PreviewImageUrl }, cachePath);
                Assert.Equal(old, await svc.GetImageByUgcItem(cts, item));
                // A different URL or a later time each makes the entry stale: the image is read
                // again and the cache file is rewritten with the new bytes and URL.
                foreach (var stale in new[] {
                    new ImageCacheData { Bytes = old, TimeUtc = item.Updated, ImageUrl = "file:///nowhere/old.png" },
                    new ImageCacheData { Bytes = old, TimeUtc = item.Updated.AddDays(1), ImageUrl = item.PreviewImageUrl } })
                {
                    SerializeHelper.SaveData(stale, cachePath);
                    Assert.Equal(png, await svc.GetImageByUgcItem(cts, item));
                    var saved = SerializeHelper.GetData<ImageCacheData>(cachePath);
                    Assert.Equal(png, saved.Bytes);
                    Assert.Equal(item.PreviewImageUrl, saved.ImageUrl);
                }
            }
            finally { SteamHelper.Shutdown(); }
        }

        /// <summary>
        /// Builds delegates to the service's private handlers by name and removes them from the
        /// static language and look-and-feel events; removal matches on target and method, so the
        /// service is no longer held or called by those events.
        /// </summary>
        static void Unhook(SVLUserSetupService svc)
        {
            ResManager.LangChaged -= (Action)Delegate.CreateDelegate(typeof(Action), svc, "ResManager_LangChaged");
            UserLookAndFeel.Default.StyleChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), svc, "Default_StyleChanged");
        }

        [Fact]
        public void UserSetup_DefaultsWithoutFile()
        {
            // The file's content is saved first and written back afterwards, since the fact
            // deletes it.
            string file = ClientHelper.GetUserDocumentsPath() + "UserSetup.json";
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            SVLUserSetupService first = null;
            try
            {
                File.Delete(file);
                // With no current language and no file, the service leaves Lang null, takes the
                // active skin name, keeps both flags false and creates no file.
                ResManager.CurrentLang = "";
                first = new SVLUserSetupService();
                Assert.Null(first.Data.Lang);
                Assert.Equal(UserLookAndFeel.Default.ActiveSkinName, first.Data.Skin);
                Assert.False(first.Data.ShowExtensions || first.Data.MinimizeShowInTaskBar);
                Assert.False(File.Exists(file));
            }
            finally
            {
                if (first != null) Unhook(first);
                if (before != null) File.WriteAllText(file, before);
            }
        }

        // Mono rebuilds AppSettings on each read from its cached Configuration: settings are changed there.
        static void SetSetting(string key, string value)
        {
            // Reaches the private configuration system and its cached Configuration by reflection
            // and edits that object's AppSettings, so the next read through ConfigurationManager
            // sees the change.
            var system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var settings = ((Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            settings.Remove(key);
            // A null value leaves the key removed, which is how keys that were absent are
            // restored.
            if (value != null) settings.Add(key, value);
        }

        [Fact]
        public void ConfigHelper_DefaultsAndDebugFlag()
        {
            string[] keys = { "MaxTask", "GetListTimeout", "GetImageTimeout", "StdTaskTimeout", "IsDebug" };
            // Keeps the original values, null for absent keys, to restore them in the finally
            // block.
            var old = keys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k]);
            try
            {
                // With the test's own config, MaxTask is 4, the list timeout 10000 and debug is
                // off.
                Assert.Equal(4, ConfigHelper.MaxTask);
                Assert.Equal(10000, ConfigHelper.GetListTimeout);
                Assert.False(ConfigHelper.IsDebug);
                // Zero, negative and unparseable values fall back, MaxTask to 50 and each timeout
                // to 10000, while a positive number such as 1234 is used as given for all four
                // keys.
                foreach (var (value, max, timeout) in new[] { ("0", 50, 10000), ("-3", 50, 10000), ("x", 50, 10000), ("1234", 1234, 1234) })
                {
                    foreach (string key in keys.Take(4)) SetSetting(key, value);
                    Assert.Equal(max, ConfigHelper.MaxTask);
                    Assert.Equal(new[] { timeout, timeout, timeout },
                        new[] { ConfigHelper.GetListTimeout, ConfigHelper.GetImageTimeout, ConfigHelper.StdTaskTimeout });
                }
                // Only lowercase "y" turns debug on; "Y" does not.
                SetSetting("IsDebug", "Y");
                Assert.False(ConfigHelper.IsDebug);
                SetSetting("IsDebug", "y");
                Assert.True(ConfigHelper.IsDebug);
            }
            finally
            {
                foreach (string key in keys) SetSetting(key, old[key]);
            }
        }

        [Fact]
        public void SteamException_LocalizedByCode_AndNetExceptionThroughInner()
        {
            // The message is chosen by error code in the current language: English by default,
            // Chinese after switching to zh-CN.
            var login = new SteamException(EnumSteamErrorCode.LoginFail);
            Assert.Equal("Failed to log in to Steam.", login.GetUserMsg());
            try
            {
                ResManager.CurrentLang = "zh-CN";
                Assert.Equal("登录 Steam 失败。", login.GetUserMsg());
                Assert.Equal("操作已取消。", new SteamException(EnumSteamErrorCode.OptionCancel).GetUserMsg());
            }
            finally { ResManager.CurrentLang = ""; }
            // IsNetException searches inner exceptions, so a WebException two levels down counts;
            // a FaultException counts by itself, while a TimeoutException does not.
            Assert.True(new Exception("a", new Exception("b", new WebException())).IsNetException());
            Assert.True(new FaultException().IsNetException());
            Assert.False(new Exception("a", new TimeoutException()).IsNetException());
        }
    }
}
