// Stand-in for the Redemption COM library (namespace Redemption), which talks to Outlook's PST
// store provider; neither can be had here. It has only the members that MergeSplit calls and does
// their work on archive files in its own plain format (StoreFile.cs, the README): stores open and
// are created, folders are found and added, items are read, added, copied, moved and deleted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Redemption
{
    public enum rdoStoreType { olStoreUnicode = 2, olStoreANSI = 3 }

    public enum rdoDefaultFolders
    {
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderJournal = 11,
        olFolderNotes = 12,
        olFolderTasks = 13
    }

    public enum rdoItemType { olMailItem = 0, olAppointmentItem = 1, olContactItem = 2, olTaskItem = 3, olJournalItem = 4, olNoteItem = 5 }

    public enum rdoSaveAsType { olMSG = 3, olRFC822 = 1024 }

    public enum redDeleteFlags { dfSoftDelete = 0 }

    public class RDOSession
    {
        private readonly List<RDOPstStore> m_stores = new List<RDOPstStore>();

        /// <summary>
        /// Opens the store in the file, creating an empty one where there is no file. A given
        /// display name becomes the store's name.
        /// </summary>
        public RDOPstStore LogonPstStore(string Path, object Format = null, object DisplayName = null, object Password = null, object Encryption = null)
        {
            // Format, Password and Encryption are ignored in this stub, which always keeps a store
            // as an XML file; Redemption uses them when it creates or opens a PST, with Format
            // choosing a Unicode or ANSI store.
            RDOPstStore store = m_stores.Find(s => s.Data.Path == Path);
            if (store == null)
            {
                store = new RDOPstStore(StoreData.Open(Path));
                m_stores.Add(store);
            }
            string name = DisplayName as string;
            if (!String.IsNullOrEmpty(name))
            {
                store.Data.Name = name;
            }
            return store;
        }

        /// <summary>
        /// Finds \\Store name\Folder\Sub among this session's stores; names compare without case.
        /// </summary>
        public RDOFolder GetFolderFromPath(string Path)
        {
            string[] parts = Path.Trim('\\').Split('\\');
            RDOPstStore store = m_stores.Find(s => String.Equals(s.Name, parts[0], StringComparison.OrdinalIgnoreCase));
            if (store == null)
            {
                throw new ArgumentException("No store is logged on for " + Path);
            }
            FolderData folder = store.Data.Root;
            for (int i = 1; i < parts.Length && folder != null; i++)
            {
                folder = folder.Folders.Find(f => String.Equals(f.PathName, parts[i], StringComparison.OrdinalIgnoreCase));
            }
            if (folder == null)
            {
                throw new ArgumentException("The folder " + Path + " does not exist.");
            }
            return new RDOFolder2(folder);
        }

        /// <summary>
        /// Writes the session's stores to their files and lets them go.
        /// </summary>
        public void Logoff()
        {
            // In this stub, added folders and saved, copied or deleted items stay only in memory
            // until this loop or RDOPstStore.Save writes the file; Redemption commits such changes
            // to the PST as each call is made.
            foreach (RDOPstStore store in m_stores)
            {
                store.Data.Write();
            }
            m_stores.Clear();
        }
    }

    public class RDOSessionClass : RDOSession
    {
    }

    public class RDOPstStore
    {
        internal readonly StoreData Data;

        internal RDOPstStore(StoreData data)
        {
            Data = data;
        }

        public string Name
        {
            get { return Data.Name; }
        }

        public RDOFolder IPMRootFolder
        {
            get { return new RDOFolder2(Data.Root); }
        }

        /// <summary>
        /// Search folders are not kept in the stand-in's stores, so this root has no folders.
        /// </summary>
        public RDOFolder SearchRootFolder
        {
            get { return new RDOFolder2(new FolderData { Name = "Finder", Store = Data }); }
        }

        public void Save()
        {
            Data.Write();
        }
    }

    public class RDOFolder
    {
        internal readonly FolderData Data;

        internal RDOFolder(FolderData data)
        {
            Data = data;
        }

        public string Name
        {
            get { return Data.Name; }
        }

        /// <summary>
        /// Outlook's item type: 0 mail, 1 appointment, 2 contact, 3 task, 4 journal, 5 note.
        /// </summary>
        public int DefaultItemType
        {
            get { return Data.Type; }
        }

        public RDOItems Items
        {
            get { return new RDOItems(Data, null); }
        }

        public RDOFolders Folders
        {
            get { return new RDOFolders(Data); }
        }

        public void Delete()
        {
            if (Data.Parent == null)
            {
                throw new InvalidOperationException("The root folder can't be deleted.");
            }
            Data.Parent.Folders.Remove(Data);
        }
    }

    public class RDOFolder2 : RDOFolder
    {
        internal RDOFolder2(FolderData data)
            : base(data)
        {
        }

        public string FolderPath
        {
            get { return Data.FolderPath; }
        }
    }

    public class RDOFolders : IEnumerable
    {
        private readonly FolderData m_parent;

        internal RDOFolders(FolderData parent)
        {
            m_parent = parent;
        }

        public int Count
        {
            get { return m_parent.Folders.Count; }
        }

        public RDOFolder this[int index]
        {
            get { return new RDOFolder2(m_parent.Folders[index - 1]); }
        }

        /// <summary>
        /// Walks the folders as they were when it started, so a folder may be deleted meanwhile.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_parent.Folders.ToList().Select(f => new RDOFolder2(f)).GetEnumerator();
        }

        public RDOFolder Add(string Name, rdoDefaultFolders Type)
        {
            if (m_parent.Folders.Any(f => String.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("A folder named " + Name + " already exists.");
            }
            int itemType;
            switch (Type)
            {
                case rdoDefaultFolders.olFolderCalendar: itemType = 1; break;
                case rdoDefaultFolders.olFolderContacts: itemType = 2; break;
                case rdoDefaultFolders.olFolderTasks: itemType = 3; break;
                case rdoDefaultFolders.olFolderJournal: itemType = 4; break;
                case rdoDefaultFolders.olFolderNotes: itemType = 5; break;
                default: itemType = 0; break;
            }
            FolderData folder = new FolderData { Name = Name, Type = itemType, Store = m_parent.Store, Parent = m_parent };
            m_parent.Folders.Add(folder);
            return new RDOFolder2(folder);
        }
    }

    public class RDOItems : IEnumerable
    {
        private static readonly string[] s_itemClasses = { "IPM.Note", "IPM.Appointment", "IPM.Contact", "IPM.Task", "IPM.Activity", "IPM.StickyNote" };
        private static readonly Regex s_condition = new Regex(@"^\s*(\w+)\s*(>=|<=)\s*'([^']*)'\s*$");
        private readonly FolderData m_folder;
        private readonly List<ItemData> m_restricted;

        internal RDOItems(FolderData folder, List<ItemData> restricted)
        {
            m_folder = folder;
            m_restricted = restricted;
        }

        private List<ItemData> List
        {
            get { return m_restricted ?? m_folder.Items; }
        }

        public int Count
        {
            get { return List.Count; }
        }

        public RDOMail this[int index]
        {
            get { return RDOMail.Wrap(List[index - 1], m_folder); }
        }

        /// <summary>
        /// Walks the items as they were when it started, so items may be moved out meanwhile.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return List.ToList().Select(i => RDOMail.Wrap(i, m_folder)).GetEnumerator();
        }

        /// <summary>
        /// A new item of the given kind (rdoItemType); it is in the folder once saved.
        /// </summary>
        public RDOMail Add(object Type)
        {
            ItemData item = new ItemData { MessageClass = s_itemClasses[Convert.ToInt32(Type)] };
            item.SetDate("CreationTime", DateTime.Now);
            return RDOMail.Wrap(item, m_folder);
        }

        /// <summary>
        /// The items that meet every condition of a filter such as
        /// "ReceivedTime >= '2019-01-01 00:00:00' and ReceivedTime <= '2019-12-31 23:59:59'".
        /// </summary>
        public RDOItems Restrict(string Filter)
        {
            // This stub reads only date conditions that use >= or <= with a quoted value, joined
            // by and, and any other filter throws ArgumentException; Redemption's Restrict takes
            // the much wider Outlook or SQL filter syntax, with operators such as = and <>.
            List<Match> conditions = Regex.Split(Filter, @"\s+and\s+", RegexOptions.IgnoreCase).Select(c => s_condition.Match(c)).ToList();
            if (conditions.Any(c => !c.Success))
            {
                throw new ArgumentException("The filter " + Filter + " can't be read.");
            }
            return new RDOItems(m_folder, List.Where(item => conditions.All(c => meets(item, c))).ToList());
        }

        private static bool meets(ItemData item, Match condition)
        {
            if (item.Get(condition.Groups[1].Value) == null)
            {
                return false;
            }
            int compared = item.GetDate(condition.Groups[1].Value).CompareTo(
                DateTime.Parse(condition.Groups[3].Value, CultureInfo.InvariantCulture));
            return condition.Groups[2].Value == ">=" ? compared >= 0 : compared <= 0;
        }
    }

    public class RDOMail
    {
        internal readonly ItemData Data;
        private readonly FolderData m_folder;

        internal RDOMail(ItemData data, FolderData folder)
        {
            Data = data;
            m_folder = folder;
        }

        /// <summary>
        /// The item's class follows its message class.
        /// </summary>
        internal static RDOMail Wrap(ItemData data, FolderData folder)
        {
            string messageClass = data.MessageClass.ToUpperInvariant();
            Func<string, bool> isClass = c => messageClass == c || messageClass.StartsWith(c + ".");
            if (isClass("IPM.CONTACT"))
            {
                return new RDOContactItem(data, folder);
            }
            if (isClass("IPM.DISTLIST"))
            {
                return new RDODistListItem(data, folder);
            }
            if (isClass("IPM.TASK"))
            {
                return new RDOTaskItem(data, folder);
            }
            if (isClass("IPM.APPOINTMENT"))
            {
                return new RDOAppointmentItem(data, folder);
            }
            if (isClass("IPM.STICKYNOTE"))
            {
                return new RDONoteItem(data, folder);
            }
            if (isClass("IPM.ACTIVITY"))
            {
                return new RDOJournalItem(data, folder);
            }
            return new RDOMail(data, folder);
        }

        public object Parent
        {
            get { return new RDOFolder2(m_folder); }
        }

        public string EntryID { get { return Data.EntryID; } }
        public string MessageClass { get { return Data.MessageClass; } }
        public string Subject { get { return Data.Get("Subject"); } }
        public string SenderEmailAddress { get { return Data.Get("SenderEmailAddress"); } }
        public string To { get { return Data.Get("To"); } }
        public string CC { get { return Data.Get("CC"); } }
        public string Body { get { return Data.Get("Body"); } }
        public string HTMLBody { get { return Data.Get("HTMLBody"); } }
        public DateTime ReceivedTime { get { return Data.GetDate("ReceivedTime"); } }
        public DateTime CreationTime { get { return Data.GetDate("CreationTime"); } }

        public RDOAttachments Attachments
        {
            get { return new RDOAttachments(Data.Attachments); }
        }

        /// <summary>
        /// Writes the item to a file in the stand-in's item format, whatever the type asked for.
        /// </summary>
        public void SaveAs(string Path, object Type)
        {
            // The Type argument is ignored here; Redemption writes an MSG file for olMSG and an
            // RFC 822 MIME message for olRFC822.
            File.WriteAllText(Path, Data.ToXml().ToString());
        }

        /// <summary>
        /// Reads an item written by SaveAs into this one, which keeps its EntryID.
        /// </summary>
        public void Import(string Path, object Type)
        {
            // Only this stub's XML item format can be read; an MSG or MIME file, which Redemption
            // would import, is not XML, so XDocument.Load throws.
            using (FileStream stream = new FileStream(Path, FileMode.Open, FileAccess.Read))
            {
                Data.CopyFrom(XDocument.Load(stream).Root);
            }
        }

        public void Save()
        {
            if (!m_folder.Items.Contains(Data))
            {
                m_folder.Items.Add(Data);
            }
        }

        public RDOMail CopyTo(object DestFolder)
        {
            FolderData folder = ((RDOFolder)DestFolder).Data;
            ItemData copy = Data.Clone();
            folder.Items.Add(copy);
            return Wrap(copy, folder);
        }

        public void Delete(object DeleteFlags = null)
        {
            m_folder.Items.Remove(Data);
        }
    }

    public class RDOContactItem : RDOMail
    {
        internal RDOContactItem(ItemData data, FolderData folder) : base(data, folder) { }

        public string FullName { get { return Data.Get("FullName"); } }
        public string Email1Address { get { return Data.Get("Email1Address"); } }
        public string FileAs { get { return Data.Get("FileAs"); } }
    }

    public class RDODistListItem : RDOMail
    {
        internal RDODistListItem(ItemData data, FolderData folder) : base(data, folder) { }

        public string DLName { get { return Data.Get("DLName"); } }

        public int MemberCount
        {
            get { return Data.Members.Count; }
        }

        public RDOAddressEntries Members
        {
            get { return new RDOAddressEntries(Data.Members); }
        }
    }

    public class RDOTaskItem : RDOMail
    {
        internal RDOTaskItem(ItemData data, FolderData folder) : base(data, folder) { }

        public string Categories { get { return Data.Get("Categories"); } }
        public string Owner { get { return Data.Get("Owner"); } }
        public DateTime StartDate { get { return Data.GetDate("StartDate"); } }
    }

    public class RDOAppointmentItem : RDOMail
    {
        internal RDOAppointmentItem(ItemData data, FolderData folder) : base(data, folder) { }

        public string Location { get { return Data.Get("Location"); } }
        public DateTime Start { get { return Data.GetDate("Start"); } }
    }

    public class RDONoteItem : RDOMail
    {
        internal RDONoteItem(ItemData data, FolderData folder) : base(data, folder) { }
    }

    public class RDOJournalItem : RDOMail
    {
        internal RDOJournalItem(ItemData data, FolderData folder) : base(data, folder) { }

        public string Type { get { return Data.Get("Type"); } }
        public DateTime Start { get { return Data.GetDate("Start"); } }
    }

    public class RDOAttachments
    {
        private readonly List<string> m_names;

        internal RDOAttachments(List<string> names)
        {
            m_names = names;
        }

        public int Count
        {
            get { return m_names.Count; }
        }

        public RDOAttachment this[int index]
        {
            get { return new RDOAttachment { FileName = m_names[index - 1] }; }
        }
    }

    /// <summary>
    /// In this stub an attachment is only its file name, with no content; Redemption's
    /// RDOAttachment also holds the data and can save it to a file with SaveAsFile.
    /// </summary>
    public class RDOAttachment
    {
        public string FileName { get; internal set; }
    }

    public class RDOAddressEntries
    {
        private readonly List<string[]> m_members;

        internal RDOAddressEntries(List<string[]> members)
        {
            m_members = members;
        }

        public RDOAddressEntry this[int index]
        {
            get { return new RDOAddressEntry { Name = m_members[index - 1][0], Address = m_members[index - 1][1] }; }
        }
    }

    public class RDOAddressEntry
    {
        public string Name { get; internal set; }
        public string Address { get; internal set; }
    }
}
