/*
 * Serves the add-in's ribbon. It hands Office the ribbon XML resource and keeps the IRibbonUI from
 * the load callback. It answers the label, image and visibility callbacks from the predicted
 * folder and from whether a FilerIcon3D resource exists. SetPredictedFolder stores a folder and
 * invalidates the button ids so that Office asks for the labels again. A main click moves the
 * selected mails to the predicted folder, or falls back to the search dialog when there is none; a
 * folder picked there is moved to and becomes the new prediction.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace OutlookFiler
{
    [ComVisible(true)]
    public class FilerRibbon : IRibbonExtensibility
    {
        /// <summary>
        /// Null until Ribbon_Load has run; before then, UpdateUI skips the invalidation.
        /// </summary>
        private IRibbonUI ribbon;

        public FolderData CurrentPredictedFolder { get; private set; }

        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("OutlookFiler.FilerRibbon.xml");
        }

        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI;
        }

        public void SetPredictedFolder(FolderData folder)
        {
            CurrentPredictedFolder = folder;
            UpdateUI();
        }

        private void UpdateUI()
        {
            if (ribbon != null)
            {
                // The ids have to match the control ids in the ribbon XML. Each invalidation makes
                // Office call that control's label, image and visibility callbacks again.
                ribbon.InvalidateControl("FilerMainButtonExpCustom");
                ribbon.InvalidateControl("FilerMainButtonInspCustom");
                ribbon.InvalidateControl("FilerMainButtonExpStd");
                ribbon.InvalidateControl("FilerMainButtonInspStd");
            }
        }

        public string GetFilerLabel(IRibbonControl control)
        {
            if (CurrentPredictedFolder != null)
            {
                return "Ablage in:\n" + CurrentPredictedFolder.Name;
            }
            return "Ablage in:\n(E-Mail wählen)";
        }

        /// <summary>
        /// Decides which button pair is shown: exactly one of IsStandardVisible and IsCustomVisible
        /// returns true.
        /// </summary>
        private bool HasCustomIcon()
        {
            return Properties.Resources.ResourceManager.GetObject("FilerIcon3D") != null;
        }

        public bool IsStandardVisible(IRibbonControl control)
        {
            return !HasCustomIcon();
        }

        public bool IsCustomVisible(IRibbonControl control)
        {
            return HasCustomIcon();
        }

        public Bitmap GetFilerImage(IRibbonControl control)
        {
            return Properties.Resources.ResourceManager.GetObject("FilerIcon3D") as Bitmap;
        }

        public void OnFilerMainClick(IRibbonControl control)
        {
            var mails = Globals.ThisAddIn.GetSelectedMails();
            // When nothing suitable is selected, the click does nothing and the prediction stays
            // as it was.
            if (!mails.Any()) return;

            if (CurrentPredictedFolder != null)
            {
                Globals.ThisAddIn.Engine.MoveMailsToFolder(mails, CurrentPredictedFolder);
            }
            else
            {
                // Without a prediction, the main button behaves like the search button.
                OnFilerSearchClick(control);
            }
        }

        public void OnFilerSearchClick(IRibbonControl control)
        {
            var mails = Globals.ThisAddIn.GetSelectedMails();
            if (!mails.Any()) return;

            using (var f = new FolderSearchForm(Globals.ThisAddIn.Engine.AllFolders))
            {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK && f.SelectedFolder != null)
                {
                    Globals.ThisAddIn.Engine.MoveMailsToFolder(mails, f.SelectedFolder);
                    // The folder picked by hand becomes the prediction, so the next click on the
                    // main button files to it directly.
                    SetPredictedFolder(f.SelectedFolder);
                }
            }
        }
        #region Helper
        /// <summary>
        /// Compares manifest resource names ignoring case and returns the text of the first match,
        /// or null when no name matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
