using System;
using System.Collections.Generic;
using System.Linq;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

namespace OutlookFiler
{
    public partial class ThisAddIn
    {
        private readonly FilerRibbon ribbon = new FilerRibbon();

        // Held so that the explorer, and with it the joined SelectionChange, stays alive.
        private Outlook.Explorer explorer;

        public OutlookFilerEngine Engine { get; private set; }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Engine = new OutlookFilerEngine();
            Engine.LoadAllFolders();
            explorer = Application.ActiveExplorer();
            explorer.SelectionChange += () => ribbon.SetPredictedFolder(Engine.Predict(GetSelectedMails().FirstOrDefault()));
        }

        /// <summary>
        /// The opened mail when an Inspector with a mail is the active window, else the mails
        /// selected in the active explorer.
        /// </summary>
        public List<Outlook.MailItem> GetSelectedMails()
        {
            if (Application.ActiveWindow() is Outlook.Inspector inspector && inspector.CurrentItem is Outlook.MailItem opened)
            {
                return new List<Outlook.MailItem> { opened };
            }
            return Application.ActiveExplorer().Selection.OfType<Outlook.MailItem>().ToList();
        }

        protected override object RequestService(Guid serviceGuid)
        {
            if (serviceGuid == typeof(Office.IRibbonExtensibility).GUID) return ribbon;
            return base.RequestService(serviceGuid);
        }

        private void InternalStartup()
        {
            this.Startup += new EventHandler(ThisAddIn_Startup);
        }
    }
}
