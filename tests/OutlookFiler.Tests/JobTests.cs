using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace OutlookFiler.Tests
{
    /// <summary>One test a job of the add-in, as the stand-in host starts it, and the error path they rest on.</summary>
    [Collection("add-in")]
    public class JobTests
    {
        /// <summary>
        /// IsIn takes folder paths without the two leading backslashes that FolderData.Path
        /// carries.
        /// </summary>
        private const string Inbox = @"Postfach\Posteingang";
        private readonly AddInFixture outlook;

        public JobTests(AddInFixture outlook)
        {
            this.outlook = outlook;
        }

        private Form Explorer => outlook.Host.Explorer;

        [Fact]
        public void StartListsTheMailFoldersOfAllStoresAndHandsOutTheRibbon()
        {
            Assert.Equal(new[] { @"\\Archiv", @"\\Archiv\Alt", @"\\Postfach", @"\\Postfach\Kontakte\Verteiler", @"\\Postfach\Posteingang", @"\\Postfach\Posteingang\Projekte", @"\\Postfach\Posteingang\Rechnungen" },
                outlook.Host.AddIn.Engine.AllFolders.Select(f => f.Path));
            // Passes the GUID of the first interface FilerRibbon implements, where the host passes
            // IRibbonExtensibility's.
            var ribbon = (FilerRibbon)outlook.Host.AddIn.Connect(typeof(FilerRibbon).GetInterfaces()[0].GUID);
            var callbacks = XElement.Parse(ribbon.GetCustomUI("Microsoft.Outlook.Explorer")).DescendantsAndSelf().Attributes().Where(a => a.Name.LocalName.StartsWith("get") || a.Name.LocalName.StartsWith("on"));
            Assert.NotEmpty(callbacks);
            // The host invokes callbacks by name through GetMethod, so every get or on attribute,
            // onLoad included, must name a public method.
            Assert.All(callbacks, c => Assert.NotNull(typeof(FilerRibbon).GetMethod(c.Value)));
            Assert.True(outlook.Ui(() => Explorer.Controls.Find("FilerMainButtonExpStd", true)[0].Visible));
            Assert.False(outlook.Ui(() => Explorer.Controls.Find("FilerMainButtonExpCustom", true)[0].Visible));
        }

        [Fact]
        public void SelectingAMailShowsTheFolderLearnedForItsSender()
        {
            // Filing p1 through the search dialog is what the prediction for p2 is expected to
            // learn from; u1 is expected to get none.
            outlook.Select("p1");
            outlook.Click(Explorer, "FilerSearchButtonExp", d => AddInFixture.Search(d, "rechnungen"));
            outlook.Select("u1");
            Assert.Equal("Ablage in:\n(E-Mail wählen)", outlook.Label("FilerMainButtonExpStd"));
            outlook.Select("p2");
            Assert.Equal("Ablage in:\nRechnungen", outlook.Label("FilerMainButtonExpStd"));
        }

        [Fact]
        public void TheMainButtonFilesTheSelectedMailsIntoThePredictedFolder()
        {
            outlook.Select("o1");
            outlook.Click(Explorer, "FilerSearchButtonExp", d => AddInFixture.Search(d, "projekte"));
            outlook.Select("o2", "o3");
            // A null result means no error box came up.
            Assert.Null(outlook.Click(Explorer, "FilerMainButtonExpStd"));
            Assert.True(outlook.IsIn("o2", Inbox + @"\Projekte") && outlook.IsIn("o3", Inbox + @"\Projekte"));
            outlook.Select();
            // An empty selection must not raise an error either.
            Assert.Null(outlook.Click(Explorer, "FilerMainButtonExpStd"));
        }

        [Fact]
        public void TheSearchDialogFiltersMovesTheSelectionAndFilesIntoTheChosenFolder()
        {
            outlook.Select("s1");
            string[] listed = null;
            outlook.Click(Explorer, "FilerSearchButtonExp", d =>
            {
                // Mixed case and a trailing backslash still match, and Posteingang itself is not
                // listed. Down, Down, Up ends on the first entry, Projekte, which the dialog files
                // into.
                AddInFixture.Search(d, "pOsTeInGaNg\\", Keys.Down, Keys.Down, Keys.Up);
                listed = d.Controls.OfType<ListBox>().Single().Items.Cast<FolderData>().Select(f => f.Path).ToArray();
            });
            Assert.Equal(new[] { @"\\Postfach\Posteingang\Projekte", @"\\Postfach\Posteingang\Rechnungen" }, listed);
            Assert.True(outlook.IsIn("s1", Inbox + @"\Projekte"));
            Assert.Equal("Ablage in:\nProjekte", outlook.Label("FilerMainButtonExpStd"));

            outlook.Select("s2");
            // Cancelling must leave the mail where it was.
            outlook.Click(Explorer, "FilerSearchButtonExp", d => d.Controls.OfType<Button>().Single(b => b.Text == "Abbrechen").PerformClick());
            Assert.True(outlook.IsIn("s2", Inbox));
        }

        [Fact]
        public void TheButtonsOfAnOpenedMailFileThatMail()
        {
            outlook.Select("x1");
            // x1 stays selected in the explorer, so the check that x1 is untouched shows the
            // inspector's button files only the opened mail.
            var inspector = outlook.Ui(() => outlook.Host.OpenInspector(outlook.Host.Explorer.Mails.Items.Cast<ListViewItem>().Select(i => (OutlookHost.Mail)i.Tag).Single(m => m.File.EndsWith("i1.eml"))));
            try
            {
                outlook.Click(inspector, "FilerMainButtonInspStd", d => AddInFixture.Search(d, "verteiler"));
            }
            finally
            {
                // Closed even when the click fails, since closing removes its ribbon group from
                // the host this collection shares.
                outlook.Ui(() => { inspector.Close(); return 0; });
            }
            Assert.True(outlook.IsIn("i1", @"Postfach\Kontakte\Verteiler"));
            Assert.True(outlook.IsIn("x1", Inbox));
        }

        [Fact]
        public void AFailedMoveShowsTheErrorAndLeavesTheMails()
        {
            outlook.Select("e1");
            outlook.Click(Explorer, "FilerSearchButtonExp", d => AddInFixture.Search(d, "alt"));
            // The folder is deleted after e1 has taught the prediction, so filing e2 there fails.
            System.IO.Directory.Delete(outlook.InMailbox(@"Archiv\Alt"), true);
            outlook.Select("e2");
            var error = outlook.Click(Explorer, "FilerMainButtonExpStd");
            Assert.Equal("Outlook Filer Fehler", error?.Text);
            // Mono's message box draws its text, held in the field msgbox_text.
            Assert.StartsWith("Fehler beim Ablegen der E-Mail: ", (string)error.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(error));
            Assert.True(outlook.IsIn("e2", Inbox));
        }
    }
}
