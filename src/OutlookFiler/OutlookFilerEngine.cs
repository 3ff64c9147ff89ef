/*
 * Keeps a list of the mail folders in all stores and a map from sender address to folder, and
 * moves mails. LoadAllFolders walks each store's tree depth-first, collects the folders whose
 * default item type is mail, and replaces AllFolders with the result sorted by path.
 * MoveMailsToFolder reopens the target by entry and store id, records each mail's sender against
 * the target, and then moves the mail. Predict reads that map back for a single mail.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookFiler
{
    public class OutlookFilerEngine
    {
        public List<FolderData> AllFolders { get; private set; } = new List<FolderData>();
        
        // Store learning maps: SenderEmailAddress -> TargetFolder (with Store context)
        private Dictionary<string, FolderData> _learnedRoutes = new Dictionary<string, FolderData>(StringComparer.OrdinalIgnoreCase);

        public void LoadAllFolders()
        {
            var allFolders = new List<FolderData>();
            var stores = Globals.ThisAddIn.Application.Session.Stores;

            foreach (Outlook.Store store in stores)
            {
                Outlook.MAPIFolder rootFolder = null;
                try 
                {
                    rootFolder = store.GetRootFolder();
                    TraverseFolders(rootFolder, allFolders, store.StoreID);
                } 
                catch (Exception ex) 
                {
                    // A store that fails is logged and skipped; folders already added from it stay
                    // in the list.
                    Debug.WriteLine($"Error traversing store {store.DisplayName}: {ex.Message}");
                }
                finally
                {
                    if (rootFolder != null) Marshal.ReleaseComObject(rootFolder);
                }
            }

            // Assigned only after every store has been walked, so AllFolders is replaced in a
            // single step.
            AllFolders = allFolders.OrderBy(f => f.Path).ToList();
        }

        private void TraverseFolders(Outlook.MAPIFolder folder, List<FolderData> folderList, string storeId)
        {
            if (folder.DefaultItemType == Outlook.OlItemType.olMailItem)
            {
                folderList.Add(new FolderData 
                { 
                    Name = folder.Name, 
                    Path = folder.FolderPath,
                    EntryId = folder.EntryID,
                    StoreId = storeId
                });
            }

            foreach (Outlook.MAPIFolder subFolder in folder.Folders)
            {
                TraverseFolders(subFolder, folderList, storeId);
                // Each subfolder's wrapper is released as soon as its whole subtree is done.
                Marshal.ReleaseComObject(subFolder);
            }
        }

        public FolderData Predict(Outlook.MailItem mail)
        {
            if (mail == null || string.IsNullOrEmpty(mail.SenderEmailAddress)) return null;
            // Returns the folder of the last move made for a mail from this sender, or null.
            if (_learnedRoutes.TryGetValue(mail.SenderEmailAddress, out FolderData folder)) return folder;
            return null;
        }

        private void Learn(Outlook.MailItem mail, FolderData targetFolder)
        {
            if (mail == null || string.IsNullOrEmpty(mail.SenderEmailAddress)) return;
            _learnedRoutes[mail.SenderEmailAddress] = targetFolder;
        }

        public void MoveMailsToFolder(IEnumerable<Outlook.MailItem> mails, FolderData target)
        {
            var session = Globals.ThisAddIn.Application.Session;
            Outlook.MAPIFolder destFolder = null;

            try
            {
                // Passing the StoreId narrows the lookup to the store in which the folder was
                // found.
                destFolder = session.GetFolderFromID(target.EntryId, target.StoreId);
                foreach (var mail in mails)
                {
                    // The route is learned before the move, so it stays recorded even if Move
                    // throws. The first failure ends the loop, leaves the remaining mails in
                    // place, and shows one message.
                    Learn(mail, target);
                    mail.Move(destFolder);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Fehler beim Ablegen der E-Mail: {ex.Message}", "Outlook Filer Fehler");
            }
            finally
            {
                if (destFolder != null) Marshal.ReleaseComObject(destFolder);
            }
        }
    }
}
