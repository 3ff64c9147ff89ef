/*
 * Declares the part of Outlook's object model the filer uses, as COM-imported interfaces that the
 * runtime treats as equal, by GUID and type identifier, to Outlook's own types. From Application
 * one reaches the Session, walks its Stores and each store's folder tree through GetRootFolder and
 * Folders, and reopens a saved folder by entry and store id with GetFolderFromID. From an Explorer
 * the code reads the Selection and can subscribe to SelectionChange, and from an Inspector it
 * reads CurrentItem. MailItem supplies the sender address used as the learning key, and Move.
 */
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The handler takes no arguments, so a subscriber learns nothing from the call itself and has
    /// to query the explorer for the new state.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SelectionChangeEventHandler")]
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    /// <summary>
    /// A folder of a store. The walk records a folder only when its DefaultItemType is olMailItem,
    /// but it descends into its Folders in every case.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063006-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface MAPIFolder
    {
        /// <summary>
        /// Compared with olMailItem to decide whether a folder becomes a filing target. Folders for
        /// calendars, contacts and the like are skipped but still searched for mail subfolders.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12550)]
        Microsoft.Office.Interop.Outlook.OlItemType DefaultItemType
        {
            // Each accessor carries the same dispatch id as its property, so the getter call
            // reaches the matching member of Outlook's interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(12550)]
            get;
        }

        /// <summary>
        /// Copied into FolderData.EntryId during the walk and later passed, with the store id, to
        /// GetFolderFromID to reopen the folder as the destination of a move.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61470)]
        string EntryID
        {
            // Returned as a BSTR, which the interop layer turns into a managed string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(61470)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The direct subfolders only. TraverseFolders enumerates them, recurses into each one, and
        /// releases each wrapper after its subtree is finished.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8451)]
        Microsoft.Office.Interop.Outlook.Folders Folders
        {
            // Returned as a COM interface pointer rather than as IDispatch.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(8451)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Copied into FolderData.Name, which is the text the ribbon label shows after "Ablage in:"
        /// for the predicted folder.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12289)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(12289)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter takes the new name in as a BSTR under the same dispatch id as the getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(12289)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Copied into FolderData.Path. The path is the sort key of the folder list, the text the
        /// search box filters on, and what the list box displays through ToString.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64120)]
        string FolderPath
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(64120)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// DefaultItemType comes back from Outlook as a raw integer and is compared against these
    /// members, so each member must keep the number it is declared with.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
    public enum OlItemType
    {
        /// <summary>
        /// Zero. This is the only value the folder walk tests for when it picks folders that hold
        /// mail.
        /// </summary>
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5,
        olPostItem = 6,
        olDistributionListItem = 7,
        olMobileItemSMS = 11,
        olMobileItemMMS = 12,
    }

    /// <summary>
    /// The session object. NameSpace below derives from it with the same GUID, so that
    /// Application.Session can be typed by the coclass name.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063002-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface _NameSpace
    {
        /// <summary>
        /// Opens a folder by its entry id. The optional second argument, passed as a VARIANT, names
        /// the store to look in. MoveMailsToFolder passes the StoreId string recorded for the
        /// folder during the walk.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(8456)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetFolderFromID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EntryIDFolder, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute] object EntryIDStore);

        /// <summary>
        /// Every store open in the session. LoadAllFolders walks the tree of each one, starting
        /// from its root folder.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64216)]
        Microsoft.Office.Interop.Outlook.Stores Stores
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(64216)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Declared under the coclass name with the GUID of _Application; the host item of the add-in.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063001-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Application
    {
        /// <summary>
        /// The session whose stores are listed and whose folders are reopened for a move.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61451)]
        Microsoft.Office.Interop.Outlook.NameSpace Session
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(61451)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the current Explorer, whose Selection holds the items highlighted in that
        /// window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(273)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.Explorer ActiveExplorer();

        /// <summary>
        /// The Explorer or Inspector the user worked in last; GetSelectedMails reads the opened mail of an Inspector.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(287)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object ActiveWindow();
    }

    /// <summary>
    /// Has no members of its own. All calls go through _NameSpace, whose GUID it shares.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063002-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface NameSpace : Microsoft.Office.Interop.Outlook._NameSpace
    {
    }

    /// <summary>
    /// Declared under the coclass name with the GUID of _Stores; walked with foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("000630C6-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Stores : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM id for a collection's enumerator, so foreach over the stores gets
        /// Outlook's enumerator. The new modifier makes the call bind to this COM member instead of
        /// IEnumerable's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Declared under the coclass name with the GUID of _Store.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("000630C7-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Store
    {
        /// <summary>
        /// Only written to the log when the walk of the store fails.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12289)]
        string DisplayName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(12289)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Kept in FolderData to narrow GetFolderFromID to this store.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12552)]
        string StoreID
        {
            // Returned as a BSTR and kept as a string; it is handed back to GetFolderFromID
            // untouched.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(12552)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The top of the store's folder tree. LoadAllFolders starts TraverseFolders here and
        /// releases the root wrapper in a finally block, even when the walk throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(64219)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetRootFolder();
    }

    /// <summary>
    /// Declared under the coclass name with the GUID of _Folders; walked with foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063040-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Folders : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same enumerator id as Stores; TraverseFolders casts each element to MAPIFolder as it
        /// walks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Declared under the coclass name with the GUID of _MailItem.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063034-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface MailItem
    {
        /// <summary>
        /// The key under which the target folder is learned and predicted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3103)]
        string SenderEmailAddress
        {
            // Compared without regard to letter case in the learned-route map. An empty address
            // means that a mail is neither learned nor predicted.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(3103)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the moved item; the item the call was made on is not used afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(61492)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Move([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.MAPIFolder DestFldr);
    }

    /// <summary>
    /// The selected items of an explorer; they need not all be mail items.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063087-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Selection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Items come back as plain objects, so each one has to be checked before it is used as a
        /// MailItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The source interface of the explorer events; only SelectionChange is declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0006300F-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface ExplorerEvents_10
    {
        /// <summary>
        /// The dispatch id of the source method Outlook invokes on connected sinks when the
        /// explorer's selection changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(61447)]
        void SelectionChange();
    }

    /// <summary>
    /// Names the source interface and the event provider, letting the runtime connect a handler
    /// added to SelectionChange to the explorer's COM event source and disconnect it again on
    /// removal.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(Microsoft.Office.Interop.Outlook.ExplorerEvents_10), typeof(Microsoft.Office.Interop.Outlook.ExplorerEvents_10))]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ExplorerEvents_10_Event")]
    public interface ExplorerEvents_10_Event
    {
        /// <summary>
        /// Raised after the selection of the explorer changed; the handler reads Selection again.
        /// </summary>
        event Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
    }

    /// <summary>
    /// Declared under the coclass name with the GUID of _Explorer.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063003-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Explorer : Microsoft.Office.Interop.Outlook.ExplorerEvents_10_Event
    {
        [System.Runtime.InteropServices.DispIdAttribute(8706)]
        Microsoft.Office.Interop.Outlook.Selection Selection
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(8706)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Declared under the coclass name with the GUID of _Inspector; the window of an opened item.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00063005-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Inspector
    {
        /// <summary>
        /// The opened item; filed only when it is a MailItem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8450)]
        object CurrentItem
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(8450)]
            get;
        }
    }
}
