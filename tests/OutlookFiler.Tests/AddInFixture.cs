using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OutlookHost;
using Xunit;

namespace OutlookFiler.Tests
{
    /// <summary>
    /// One add-in per process, started by the stand-in host over a temporary mailbox, its windows
    /// on a thread of their own. Each test files mails of its own sender.
    /// </summary>
    public class AddInFixture : IDisposable
    {
        public readonly string Mailbox = Path.Combine(Path.GetTempPath(), "filer-" + Guid.NewGuid().ToString("N"));

        public AddInFixture()
        {
            foreach (var dir in new[] { @"Postfach\Posteingang\Projekte", @"Postfach\Posteingang\Rechnungen", @"Postfach\Kontakte\Verteiler", @"Archiv\Alt" })
                Directory.CreateDirectory(InMailbox(dir));
            File.WriteAllText(InMailbox(@"Postfach\Kontakte\.itemtype"), "olContactItem");
            // A store whose walk throws: the item type of its root folder is no OlItemType.
            Directory.CreateDirectory(InMailbox("Defekt"));
            File.WriteAllText(InMailbox(@"Defekt\.itemtype"), "kaputt");
            foreach (var mail in new[] { "p1", "p2", "u1", "o1", "o2", "o3", "s1", "s2", "i1", "x1", "e1", "e2" })
                File.WriteAllText(InMailbox(@"Postfach\Posteingang\" + mail + ".eml"), $"From: Absender <{mail[0]}@beispiel.de>\nSubject: {mail}\n\nText\n");
            var shown = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                Host = Host.Start(Mailbox);
                Host.Explorer.Shown += (s, e) => shown.Set();
                Application.Run(Host.Explorer);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(30000), "the explorer window did not open");
        }

        public Host Host { get; private set; }

        public string InMailbox(string path) => Path.Combine(Mailbox, path.Replace('\\', Path.DirectorySeparatorChar));

        public bool IsIn(string mail, string folder) => File.Exists(InMailbox(folder + @"\" + mail + ".eml"));

        public T Ui<T>(Func<T> call) => (T)Host.Explorer.Invoke(call);

        public string Label(string button) => Ui(() => Host.Explorer.Controls.Find(button, true)[0].Text);

        /// <summary>Selects these mails in the explorer, which raises SelectionChange.</summary>
        public void Select(params string[] mails) => Ui(() =>
        {
            foreach (ListViewItem item in Host.Explorer.Mails.Items)
                item.Selected = mails.Contains(Path.GetFileNameWithoutExtension(((Mail)item.Tag).File));
            return 0;
        });

        /// <summary>
        /// Clicks a ribbon button of a window. A dialog that opens is handed to drive on the UI
        /// thread, and closed if drive leaves it open; returns the dialog, or null.
        /// </summary>
        public Form Click(Form window, string button, Action<Form> drive = null)
        {
            var click = window.BeginInvoke((Action)(() => ((Button)window.Controls.Find(button, true)[0]).PerformClick()));
            Form dialog = null;
            var clock = Stopwatch.StartNew();
            try
            {
                while (!click.IsCompleted && dialog == null && clock.ElapsedMilliseconds < 20000)
                {
                    Thread.Sleep(100);
                    dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal));
                }
                if (dialog != null && drive != null) Ui(() => { drive(dialog); return 0; });
            }
            finally
            {
                if (dialog != null) Ui(() => { if (!dialog.IsDisposed) dialog.Close(); return 0; });
                Assert.True(click.AsyncWaitHandle.WaitOne(20000), "the click did not end");
            }
            window.EndInvoke(click);
            return dialog;
        }

        /// <summary>Types the query into the search dialog and presses Enter.</summary>
        public static void Search(Form dialog, string query, params Keys[] keys)
        {
            var search = dialog.Controls.OfType<TextBox>().Single();
            search.Text = query;
            foreach (var key in keys) Invoke(search, "OnKeyDown", new KeyEventArgs(key));
            Invoke(search, "ProcessDialogKey", Keys.Enter);
        }

        public static object Invoke(Control control, string method, object argument) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new[] { argument });

        public void Dispose()
        {
            Ui(() => { Host.Explorer.Close(); return 0; });
            Directory.Delete(Mailbox, true);
        }
    }

    [CollectionDefinition("add-in")]
    public class AddInCollection : ICollectionFixture<AddInFixture>
    {
    }
}
