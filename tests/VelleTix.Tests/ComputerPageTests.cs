/*
 * Drives the Computer page of the shared running program. Each test builds a fresh temporary
 * folder holding a sub-folder, a text file and two small PNG images, then switches to the Computer
 * tab. It reads the explorer's grid and the image viewer through reflection on the UI thread. The
 * tests check four things: the folder listing, opening a row to enter a folder or open the viewer,
 * the extension setting that is saved and relists at once, and a start argument that opens the
 * viewer.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Xunit;
using static VelleTix.Tests.AppFixture;

namespace VelleTix.Tests
{
    /// <summary>
    /// The App collection shares one AppFixture, so these tests run against the same program
    /// instance and not in parallel with the other UI test classes.
    /// </summary>
    [Collection("App")]
    public class ComputerPageTests
    {
        private readonly AppFixture app;
        private readonly string dir;
        private readonly WinExplorer explorer;

        public ComputerPageTests(AppFixture app)
        {
            this.app = app;
            // xUnit builds one instance per test, so each test lists its own new folder and never
            // sees files from earlier tests; the folder name pics later becomes the viewer tab
            // text.
            dir = Directory.CreateDirectory(Path.Combine(TestEnv.NewTempDir(), "pics")).FullName;
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "c");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            // Written in reverse name order, so the a.png,b.png order asserted later does not
            // simply follow the write order.
            foreach (string name in new[] { "b.png", "a.png" })
                using (var bmp = new Bitmap(4, 4)) bmp.Save(Path.Combine(dir, name), ImageFormat.Png);
            // Single() fails if the selected tab holds no explorer or more than one.
            app.Click(app.Main, "barComputer");
            explorer = app.UI(() => app.Tabs.SelectedTabPage.Controls.OfType<WinExplorer>().Single());
        }

        private string[] Show(string path)
        {
            // Setting the breadcrumb path makes the explorer list that folder; Names reads the
            // grid straight after with no wait, so the listing must be filled by the setter call.
            app.UI(() => Get<BreadCrumbEdit>(explorer, "pathNav").Path = path);
            return Names();
        }

        private string[] Names() => app.UI(() =>
        {
            ColumnView tv = Get<ColumnView>(explorer, "tvMain");
            // Reads the Name column in view order; with extensions hidden, a.png and a.txt both
            // show as a.
            return Enumerable.Range(0, tv.RowCount).Select(i => (string)tv.GetRowCellValue(i, tv.Columns["Name"])).ToArray();
        });

        /// <summary>The selected viewer tab: its text, its images and the one shown.</summary>
        private string Viewer() => app.UI(() =>
        {
            var page = app.Tabs.SelectedTabPage;
            SPImagViewer viewer = page.Controls.OfType<SPImagViewer>().Single();
            ColumnView list = Get<ColumnView>(viewer, "gvList");
            // Fails the call if no picture is loaded. The result reads like pics: a.png,b.png
            // [a.png]: the tab text, the listed file names in order, then the file held in the
            // viewer's shown field.
            Assert.NotNull(Get<PictureEdit>(viewer, "pePicture").EditValue);
            return page.Text + ": " + string.Join(",", Enumerable.Range(0, list.RowCount).Select(i => ((TORRINORImageData)list.GetRow(i)).FileName))
                + " [" + Get<TORRINORImageData>(viewer, "shown").FileName + "]";
        });

        [Fact]
        public void J10_J11_ListsAFolderOpensSubFolderAndBackAndAnImageOpensTheViewer()
        {
            Assert.Equal(new[] { "sub", "a", "a", "b" }, Show(dir));
            // Row 0 is the folder sub, so opening it lists only c; going back is done by setting
            // the path again.
            app.UI(() => Call(explorer, "OpenItem", 0));
            Assert.Equal(new[] { "c" }, Names());
            Assert.Equal(new[] { "sub", "a", "a", "b" }, Show(dir));

            int tabs = app.UI(() => app.Tabs.TabPages.Count);
            // Row 1 is a.png; opening it adds exactly one tab, whose viewer lists both images but
            // not a.txt and shows a.png.
            app.UI(() => Call(explorer, "OpenItem", 1));
            Assert.Equal(tabs + 1, app.UI(() => app.Tabs.TabPages.Count));
            Assert.Equal("pics: a.png,b.png [a.png]", Viewer());
        }

        [Fact]
        public void J5_ShowExtensionsIsSavedAndRelistsAtOnce()
        {
            // Starts from hidden extensions. app.Saved re-reads the settings file after each
            // click, so the checks cover the saved JSON as well as the grid.
            Assert.False(app.Main.SVLUserSetupSvc.Data.ShowExtensions);
            Assert.Equal(new[] { "sub", "a", "a", "b" }, Show(dir));
            app.Click(app.Main, "barShowExtensions");
            // The grid relists without the path being set again, now with full names sorted a.png
            // before a.txt.
            Assert.Equal(new[] { "sub", "a.png", "a.txt", "b.png" }, Names());
            Assert.True(app.Saved.ShowExtensions);
            app.Click(app.Main, "barShowExtensions");
            Assert.Equal(new[] { "sub", "a", "a", "b" }, Names());
            Assert.False(app.Saved.ShowExtensions);
        }

        [Fact]
        public void J2_StartArgumentOpensTheViewerOnTheImagesFolder()
        {
            // A path to b.png is passed, yet the viewer lists both images of its folder and shows
            // a.png.
            Program.StartArgs = Path.Combine(dir, "b.png");
            try
            {
                app.UI(() => Call(app.Main, "InitStartArgs"));
                Assert.Equal("pics: a.png,b.png [a.png]", Viewer());
            }
            finally
            {
                // Cleared in finally, so a later call of InitStartArgs does not reopen the viewer.
                Program.StartArgs = "";
            }
        }
    }
}
