using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DraleVo;
using Xunit;

namespace VelleTix.Tests
{
    /// <summary>
    /// The program started once through Program.Main on its own STA thread, shared by the UI tests.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public readonly MainForm Main;
        public readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private readonly Thread thread;
        private IAsyncResult posted;

        public AppFixture()
        {
            SteamHelper.Shutdown();
            TestEnv.UseSampleCopy();
            thread = new Thread(() => typeof(MainApplication).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Mono marks the handle created before it records the creating thread; until then Invoke would run here.
            Main = WaitFor(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.InvokeRequired), 30000);
            WaitFor(() => UI(() => Main.Visible && Tabs.TabPages.Count > 0));
        }

        public DevExpress.XtraTab.XtraTabControl Tabs => Get<DevExpress.XtraTab.XtraTabControl>(Main, "tabMain");

        public T UI<T>(Func<T> f)
        {
            if (Thread.CurrentThread == thread) return f();
            IAsyncResult r = Main.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(30000)) throw new TimeoutException("The UI thread does not answer");
            return (T)Main.EndInvoke(r);
        }

        public void UI(Action a) => UI(() => { a(); return 0; });

        /// <summary>Starts an action on the UI thread without waiting (for actions that open a modal dialog).</summary>
        public void Post(Action a) => posted = Main.BeginInvoke(a);

        public void Click(object owner, string item) => UI(() => Get<BarItem>(owner, item).PerformClick());

        public static T WaitFor<T>(Func<T> f, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (true)
            {
                try
                {
                    T v = f();
                    if (!Equals(v, default(T))) return v;
                }
                catch (Exception) when (DateTime.Now < end)
                {
                }
                if (DateTime.Now > end) throw new TimeoutException("Condition not met in " + ms + " ms");
                Thread.Sleep(30);
            }
        }

        public static T Get<T>(object o, string name) => (T)Member(o.GetType(), name, f => f.GetValue(o));

        public static void Set(object o, string name, object value) => Member(o.GetType(), name, f => { f.SetValue(o, value); return null; });

        private static object Member(Type t, string name, Func<FieldInfo, object> use)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return use(f);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
            => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        public TForm FindForm<TForm>(Func<Form, bool> match = null) where TForm : class
            => WaitFor(() => UI(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f is TForm && (match == null || match(f))) as TForm));

        /// <summary>Answers the open message box, waits (unless the answer ends the program) until the posted action that showed it has ended, and returns its text.</summary>
        public string Answer(DialogResult result, bool exits = false)
        {
            Form box = FindForm<Form>(f => f.GetType().Name == "MessageBoxForm");
            string text = UI(() => Get<string>(box, "msgbox_text"));
            UI(() => box.DialogResult = result);
            if (exits) return text;
            if (!posted.AsyncWaitHandle.WaitOne(30000)) throw new TimeoutException("The answered action did not end");
            return text;
        }

        /// <summary>Closes the open error dialog and returns its message.</summary>
        public string CloseError()
        {
            ErrorForm form = FindForm<ErrorForm>();
            return UI(() =>
            {
                string text = Get<Control>(form, "lblMessage").Text;
                Get<Button>(form, "btnOK").PerformClick();
                return text;
            });
        }

        public SVLUserSetupData Saved => BLCommon.SerializeHelper.GetData<SVLUserSetupData>(Path.Combine(Home, "SVL", "UserSetup.json"));

        /// <summary>The settings service as the next start makes it, detached again so only the program's own one saves.</summary>
        public void Restart() => UI(() =>
        {
            var svc = new SVLUserSetupService();
            BLCommon.ResManager.LangChaged -= (Action)Delegate.CreateDelegate(typeof(Action), svc, "ResManager_LangChaged");
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), svc, "Default_StyleChanged");
        });

        /// <summary>Logs in to a fresh sample copy, opens a new Discover page with no history and waits for its first list.</summary>
        public WSPart OpenDiscover(out string json)
        {
            SteamHelper.Shutdown();
            json = TestEnv.UseSampleCopy();
            UI(() =>
            {
                var page = Tabs.TabPages.FirstOrDefault(p => p.Tag as string == "WorkshopPageTag");
                if (page != null) Get<EventHandler>(Tabs, "CloseButtonClick")(Tabs, new DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs(page));
                Get<System.Collections.IDictionary>(Main.Workitem.Services.Get<SearchHistoryService>(), "dicData").Clear();
            });
            Click(Main, "barDiscover");
            WSPart ws = WaitFor(() => UI(() => Tabs.SelectedTabPage.Controls.OfType<WSPart>().FirstOrDefault()));
            WaitFor(() => UI(() => Get<BarItem>(ws, "barStaticItem1").Caption != null));
            return ws;
        }

        public void Dispose()
        {
            // J8: Exit after Yes ends the program and shuts Steam down.
            TestEnv.UseSampleCopy();
            SteamHelper.Login(1834860);
            Post(() => Get<BarItem>(Main, "barExit").PerformClick());
            Answer(DialogResult.Yes, true);
            if (!thread.Join(10000) || Steamworks.SteamClient.IsValid)
                throw new Exception("Exit did not end the program");
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
