// Stand-in for the Redemption COM library and Outlook's PST store provider, which can't be had
// here. This file holds the stores' data and their file format: one archive (.pst path) holds one
// store as plain XML, not the real PST format. The README describes the format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Redemption
{
    internal class StoreData
    {
        internal string Path;
        internal string Name;
        internal FolderData Root;
        private string m_written;

        /// <summary>
        /// Reads the store in the file, or creates the file with an empty store named after it.
        /// A file that is not a store throws.
        /// </summary>
        internal static StoreData Open(string path)
        {
            StoreData store = new StoreData { Path = path };
            if (!File.Exists(path))
            {
                store.Name = System.IO.Path.GetFileNameWithoutExtension(path);
                store.Root = new FolderData { Store = store };
                store.Write();
                return store;
            }
            XElement root;
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    root = XDocument.Load(stream).Root;
                }
            }
            catch (Exception ex)
            {
                // A real PST file, which Redemption would open, is not XML, so loading it fails
                // and ends here as InvalidDataException.
                throw new InvalidDataException(path + " is not a readable store.", ex);
            }
            if (root.Name != "store")
            {
                throw new InvalidDataException(path + " is not a readable store.");
            }
            store.Name = (string)root.Attribute("name") ?? System.IO.Path.GetFileNameWithoutExtension(path);
            store.Root = FolderData.Read(root, store, null);
            store.m_written = store.ToXml();
            return store;
        }

        /// <summary>
        /// Writes the store to its file when it differs from what the file holds.
        /// </summary>
        internal void Write()
        {
            string text = ToXml();
            if (text != m_written || !File.Exists(Path))
            {
                File.WriteAllText(Path, text);
                m_written = text;
            }
        }

        private string ToXml()
        {
            XElement root = new XElement("store", new XAttribute("name", Name ?? ""));
            Root.WriteContent(root);
            return root.ToString();
        }
    }

    internal class FolderData
    {
        internal string Name = "";
        internal int Type;
        internal StoreData Store;
        internal FolderData Parent;
        internal List<FolderData> Folders = new List<FolderData>();
        internal List<ItemData> Items = new List<ItemData>();

        /// <summary>
        /// The name as it stands in a folder path: %, \ and / are written %25, %5C and %2F.
        /// </summary>
        internal string PathName
        {
            get { return Name.Replace("%", "%25").Replace("\\", "%5C").Replace("/", "%2F"); }
        }

        internal string FolderPath
        {
            get { return Parent == null ? "\\\\" + Store.Name : Parent.FolderPath + "\\" + PathName; }
        }

        internal static FolderData Read(XElement element, StoreData store, FolderData parent)
        {
            FolderData folder = new FolderData
            {
                Name = (string)element.Attribute("name") ?? "",
                Type = (int?)element.Attribute("type") ?? 0,
                Store = store,
                Parent = parent
            };
            foreach (XElement child in element.Elements("folder"))
            {
                folder.Folders.Add(Read(child, store, folder));
            }
            foreach (XElement child in element.Elements("item"))
            {
                folder.Items.Add(ItemData.Read(child));
            }
            return folder;
        }

        internal void WriteContent(XElement element)
        {
            foreach (ItemData item in Items)
            {
                element.Add(item.ToXml());
            }
            foreach (FolderData folder in Folders)
            {
                XElement child = new XElement("folder", new XAttribute("name", folder.Name), new XAttribute("type", folder.Type));
                folder.WriteContent(child);
                element.Add(child);
            }
        }
    }

    internal class ItemData
    {
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss";
        internal string EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
        internal string MessageClass = "IPM.Note";
        internal List<KeyValuePair<string, string>> Props = new List<KeyValuePair<string, string>>();
        internal List<string> Attachments = new List<string>();
        internal List<string[]> Members = new List<string[]>();

        internal string Get(string name)
        {
            foreach (KeyValuePair<string, string> prop in Props)
            {
                if (prop.Key == name)
                {
                    return prop.Value;
                }
            }
            return null;
        }

        internal DateTime GetDate(string name)
        {
            DateTime date;
            return DateTime.TryParse(Get(name), CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        internal void SetDate(string name, DateTime value)
        {
            Props.RemoveAll(p => p.Key == name);
            Props.Add(new KeyValuePair<string, string>(name, value.ToString(DateFormat, CultureInfo.InvariantCulture)));
        }

        internal static ItemData Read(XElement element)
        {
            ItemData item = new ItemData();
            item.CopyFrom(element);
            item.EntryID = (string)element.Attribute("id") ?? item.EntryID;
            return item;
        }

        /// <summary>
        /// Takes the message class, properties, attachments and members of an item element.
        /// </summary>
        internal void CopyFrom(XElement element)
        {
            MessageClass = (string)element.Attribute("class") ?? "IPM.Note";
            Props = element.Elements().Where(e => e.Name != "attachment" && e.Name != "member")
                .Select(e => new KeyValuePair<string, string>(e.Name.LocalName, e.Value)).ToList();
            Attachments = element.Elements("attachment").Select(e => e.Value).ToList();
            Members = element.Elements("member")
                .Select(e => new string[] { (string)e.Attribute("name"), (string)e.Attribute("address") }).ToList();
        }

        internal XElement ToXml()
        {
            XElement element = new XElement("item", new XAttribute("class", MessageClass), new XAttribute("id", EntryID));
            element.Add(Props.Select(p => new XElement(p.Key, p.Value)));
            element.Add(Attachments.Select(a => new XElement("attachment", a)));
            element.Add(Members.Select(m => new XElement("member", new XAttribute("name", m[0] ?? ""), new XAttribute("address", m[1] ?? ""))));
            return element;
        }

        /// <summary>
        /// A copy with all properties and a new EntryID.
        /// </summary>
        internal ItemData Clone()
        {
            ItemData copy = new ItemData();
            copy.CopyFrom(ToXml());
            return copy;
        }
    }
}
