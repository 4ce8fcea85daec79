using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

// The window's tests share the one display and the open-forms list.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MergeSplit.Tests
{
    /// <summary>
    /// Writes archives in the Redemption stand-in's format and reads them back.
    /// </summary>
    internal static class Archive
    {
        /// <summary>
        /// An item; each property is "Name=value", "attachment=file" or "member=name|address".
        /// </summary>
        internal static string Item(string messageClass, params string[] props)
        {
            XElement item = new XElement("item", new XAttribute("class", messageClass));
            foreach (string prop in props)
            {
                string name = prop.Substring(0, prop.IndexOf('='));
                string value = prop.Substring(prop.IndexOf('=') + 1);
                item.Add(name == "member"
                    ? new XElement("member", new XAttribute("name", value.Split('|')[0]), new XAttribute("address", value.Split('|')[1]))
                    : new XElement(name, value));
            }
            return item.ToString();
        }

        internal static string Mail(string subject, string received)
        {
            return Item("IPM.Note", "Subject=" + subject, "SenderEmailAddress=anna@example.com", "Body=About " + subject, "ReceivedTime=" + received);
        }

        internal static string Folder(string name, int type, params string[] content)
        {
            return "<folder name=\"" + name + "\" type=\"" + type + "\">" + string.Concat(content) + "</folder>";
        }

        internal static void Write(string path, params string[] content)
        {
            File.WriteAllText(path, "<store name=\"Personal Folders\">" + string.Concat(content) + "</store>");
        }

        /// <summary>
        /// The items of the folder at folderPath ("Inbox\Sub"), or of the whole archive.
        /// </summary>
        internal static List<XElement> Items(string path, string folderPath = null)
        {
            XElement folder = XDocument.Load(path).Root;
            if (folderPath == null)
            {
                return folder.Descendants("item").ToList();
            }
            foreach (string name in folderPath.Split('\\'))
            {
                folder = folder.Elements("folder").Single(f => (string)f.Attribute("name") == name);
            }
            return folder.Elements("item").ToList();
        }

        internal static string Subject(XElement item)
        {
            return (string)item.Element("Subject");
        }
    }

    /// <summary>
    /// A mount point of its own: Root/jsmith, the user's folder, removed afterwards.
    /// </summary>
    internal sealed class Mount : IDisposable
    {
        internal readonly string Root = Path.Combine(Path.GetTempPath(), "MergeSplitTest" + Guid.NewGuid().ToString("N"));
        internal readonly string UserPath;

        internal Mount()
        {
            UserPath = Path.Combine(Root, "jsmith");
            Directory.CreateDirectory(UserPath);
        }

        /// <summary>
        /// A path in the output folder, the user's folder's subfolder named after the user.
        /// </summary>
        internal string Output(string fileName)
        {
            return Path.Combine(UserPath, "jsmith", fileName);
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// Opens the main window and answers the modal windows the program opens on this thread:
    /// message boxes get OK, or Answer where they ask Yes or No, and their text goes to Seen;
    /// any other dialog goes to OnDialog (default: Cancel), its title to Seen.
    /// </summary>
    internal sealed class Window : IDisposable
    {
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 50 };
        internal readonly FrmMain Main;
        internal readonly List<string> Seen = new List<string>();
        internal DialogResult Answer = DialogResult.Yes;
        internal Func<Form, DialogResult> OnDialog = form => DialogResult.Cancel;

        internal Window()
        {
            m_timer.Tick += answer;
            m_timer.Start();
            Main = new FrmMain();
            Main.Show();
            Application.DoEvents();
        }

        private void answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null)
                {
                    Seen.Add(form.Text);
                    form.DialogResult = OnDialog(form);
                    continue;
                }
                Seen.Add((string)text.GetValue(form));
                MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.DialogResult = buttons == MessageBoxButtons.YesNo ? Answer : DialogResult.OK;
            }
        }

        internal T Get<T>(string field)
        {
            return (T)typeof(FrmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Main);
        }

        internal void Click(string field)
        {
            object control = Get<object>(field);
            if (control is ToolStripItem)
            {
                ((ToolStripItem)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        /// <summary>
        /// Lets the window run until the condition holds.
        /// </summary>
        internal void Until(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert(DateTime.Now < end, "timed out; seen: " + string.Join(" | ", Seen));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// What the folder dialog hands on: the folder scan that fills the grid.
        /// </summary>
        internal void ChooseFolder(string path)
        {
            BackgroundWorker loadPST = Get<BackgroundWorker>("loadPST");
            loadPST.RunWorkerCompleted += (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(
                typeof(RunWorkerCompletedEventHandler), Main, "loadPST_RunWorkerCompleted");
            loadPST.RunWorkerAsync(path);
            Until(() => Get<DataGridView>("userGrid").DataSource != null);
        }

        internal System.Data.DataRow Row
        {
            get { return Get<System.Data.DataTable>("m_UserFolders").Rows[0]; }
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new TimeoutException(message);
            }
        }

        public void Dispose()
        {
            Answer = DialogResult.Yes;
            Main.Close();
            Main.Dispose();
            Application.DoEvents();
            m_timer.Dispose();
        }
    }
}
