// Stand-in for Outlook's object model: a small one over a mailbox folder on disk. Each directory
// directly in the mailbox is a store, each directory below it a folder, each *.eml file a mail.
// The add-in sees each object through its own interop interface (Interop.As); only the members it
// calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace OutlookHost
{
    public class Session
    {
        public readonly string Mailbox;

        public Session(string mailbox)
        {
            Mailbox = Path.GetFullPath(mailbox).TrimEnd(Path.DirectorySeparatorChar);
        }

        public object Stores => Interop.As("Stores", Directory.GetDirectories(Mailbox).OrderBy(d => d).Select(d => Interop.As("Store", new MailStore(this, d))).ToArray());

        public IEnumerable<Mail> Mails => Directory.GetFiles(Mailbox, "*.eml", SearchOption.AllDirectories).OrderBy(f => f).Select(f => new Mail(this, f));

        /// <summary>The directory of a folder's EntryID; a folder whose directory is gone throws, as Outlook does.</summary>
        public string DirectoryOf(string entryId)
        {
            string dir = Path.Combine(Mailbox, entryId);
            if (!Directory.Exists(dir)) throw new COMException("Der Ordner wurde nicht gefunden: " + entryId);
            return dir;
        }

        public object GetFolderFromID(string EntryIDFolder, object EntryIDStore)
        {
            return Folder.Open(this, DirectoryOf(EntryIDFolder));
        }
    }

    public class MailStore
    {
        private readonly Session session;
        private readonly string dir;

        public MailStore(Session session, string dir)
        {
            this.session = session;
            this.dir = dir;
        }

        public string DisplayName => Path.GetFileName(dir);

        public string StoreID => DisplayName;

        public object GetRootFolder() => Folder.Open(session, dir);
    }

    public class Folder
    {
        private readonly Session session;
        private readonly string dir;

        public Folder(Session session, string dir)
        {
            this.session = session;
            this.dir = dir;
        }

        /// <summary>The folder as Outlook hands it out: a COM object, a new one for each call.</summary>
        public static object Open(Session session, string dir)
        {
            return ComObject.Wrap(Interop.As("MAPIFolder", new Folder(session, dir)));
        }

        /// <summary>Mail, unless the folder holds a file .itemtype naming another OlItemType.</summary>
        public int DefaultItemType
        {
            get
            {
                string file = Path.Combine(dir, ".itemtype");
                return File.Exists(file) ? (int)Enum.Parse(Interop.Interface("OlItemType"), File.ReadAllText(file).Trim()) : 0;
            }
        }

        /// <summary>The directory relative to the mailbox, beginning with the store's name.</summary>
        public string EntryID => dir.Substring(session.Mailbox.Length + 1);

        public object Folders => Interop.As("Folders", Directory.GetDirectories(dir).OrderBy(d => d).Select(d => Open(session, d)).ToArray());

        public string Name
        {
            get { return Path.GetFileName(dir); }
            set { throw new NotSupportedException(); }
        }

        public string FolderPath => @"\\" + EntryID.Replace(Path.DirectorySeparatorChar, '\\');
    }

    public class Mail
    {
        private readonly Session session;

        public Mail(Session session, string file)
        {
            this.session = session;
            File = file;
        }

        public string File { get; private set; }

        public string FolderPath => new Folder(session, Path.GetDirectoryName(File)).FolderPath;

        /// <summary>The address in the From: line of the mail's header.</summary>
        public string SenderEmailAddress
        {
            get
            {
                string from = System.IO.File.ReadLines(File).TakeWhile(l => l.Length > 0).FirstOrDefault(l => l.StartsWith("From:", StringComparison.OrdinalIgnoreCase));
                return from == null ? "" : Regex.Match(from, @"[^\s<>""]+@[^\s<>""]+").Value;
            }
        }

        /// <summary>Moves the file into the directory of the folder, found by its EntryID.</summary>
        public object Move(object DestFldr)
        {
            string entryId = (string)Interop.Interface("MAPIFolder").GetProperty("EntryID").GetValue(DestFldr);
            string target = Path.Combine(session.DirectoryOf(entryId), Path.GetFileName(File));
            System.IO.File.Move(File, target);
            File = target;
            return Interop.As("MailItem", this);
        }
    }

    /// <summary>
    /// Hands a managed object out as a real COM object, as Outlook hands out its folders, so that
    /// Marshal.ReleaseComObject works on it: a small native IUnknown that answers IUnknown itself
    /// and forwards every other interface to the managed object's own COM interface.
    /// </summary>
    public static class ComObject
    {
        private delegate int QueryInterfaceCall(IntPtr self, ref Guid iid, out IntPtr result);
        private delegate int ReferenceCall(IntPtr self);

        private static readonly Guid IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly QueryInterfaceCall queryInterface = QueryInterface;
        private static readonly ReferenceCall addRef = AddRef, release = Release;
        private static readonly IntPtr vtable = NewBlock(Marshal.GetFunctionPointerForDelegate(queryInterface), Marshal.GetFunctionPointerForDelegate(addRef), Marshal.GetFunctionPointerForDelegate(release));

        // An object is three pointers: the vtable, its reference count, the managed object's IUnknown.
        public static object Wrap(object target)
        {
            IntPtr self = NewBlock(vtable, (IntPtr)1, Marshal.GetIUnknownForObject(target));
            object com = Marshal.GetObjectForIUnknown(self);
            Release(self);
            return com;
        }

        private static IntPtr NewBlock(params IntPtr[] values)
        {
            IntPtr block = Marshal.AllocHGlobal(values.Length * IntPtr.Size);
            for (int i = 0; i < values.Length; i++) Marshal.WriteIntPtr(block, i * IntPtr.Size, values[i]);
            return block;
        }

        private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr result)
        {
            if (iid != IUnknown) return Marshal.QueryInterface(Marshal.ReadIntPtr(self, 2 * IntPtr.Size), ref iid, out result);
            AddRef(self);
            result = self;
            return 0;
        }

        private static int AddRef(IntPtr self)
        {
            int count = (int)Marshal.ReadIntPtr(self, IntPtr.Size) + 1;
            Marshal.WriteIntPtr(self, IntPtr.Size, (IntPtr)count);
            return count;
        }

        private static int Release(IntPtr self)
        {
            int count = (int)Marshal.ReadIntPtr(self, IntPtr.Size) - 1;
            Marshal.WriteIntPtr(self, IntPtr.Size, (IntPtr)count);
            if (count == 0)
            {
                Marshal.Release(Marshal.ReadIntPtr(self, 2 * IntPtr.Size));
                Marshal.FreeHGlobal(self);
            }
            return count;
        }
    }
}
