/*
 * Drives the main window as a user would, clicking buttons and menu items by field name while the
 * timer-driven Window answers every modal box. It then checks the recorded messages, the job row,
 * the output archives and the CSV files. Tests that run a job choose the folder, set the check
 * boxes and call start, which waits for the completion message and for the Report button to be
 * enabled before anything is asserted. Seen is compared in order, so each expected list must match
 * the exact messages shown, beginning with the demo notice.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MergeSplit.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Shown as the first message each time a job is started, before any check of the input.
        /// </summary>
        private const string Demo = "Demo Version will Merge only first 50 mails.";

        /// <summary>
        /// The user's folder with two archives that share one mail.
        /// </summary>
        private static Mount twoArchives()
        {
            // a.pst holds three items and b.pst two, and Figures is in both with the same received
            // time, so a merge sets one copy aside; the caller owns the Mount and disposes it.
            Mount mount = new Mount();
            Archive.Write(Path.Combine(mount.UserPath, "a.pst"),
                Archive.Folder("Inbox", 0, Archive.Mail("Figures", "2008-04-02T09:15:00"), Archive.Mail("Recent", DateTime.Now.Year + "-01-02T09:00:00")),
                Archive.Folder("Contacts", 2, Archive.Item("IPM.Contact", "FullName=Anna Berg", "CreationTime=2019-03-01T12:00:00")));
            Archive.Write(Path.Combine(mount.UserPath, "b.pst"),
                Archive.Folder("Inbox", 0, Archive.Mail("Figures", "2008-04-02T09:15:00"), Archive.Mail("Lunch", "2012-06-10T11:30:00")));
            return mount;
        }

        /// <summary>
        /// Returns only once the given completion message has been seen and the Report button is
        /// enabled, then requires that the first message was the demo notice.
        /// </summary>
        private static void start(Window window, string alert)
        {
            window.Click("btnInitiate");
            window.Until(() => window.Seen.Contains(alert) && window.Get<ToolStripButton>("ReportToolStrip").Enabled);
            Assert.Equal(Demo, window.Seen[0]);
        }
        [Fact]
        public void MainWindowOpensAsDemoWithHelpToolbarMenusAndSplitChecked()
        {
            using (Window window = new Window())
            {
                Assert.Equal("QUARENOR PST Magic v2.2 - Demo Version", window.Main.Text);
                Control help = window.Get<Panel>("CheatSheetPanel").Controls[0];
                // Toolbar button order and menu names are checked exactly, and split is the job
                // selected by default.
                Assert.Contains("Select Source Mount Point", help.Controls[0].Text);
                Assert.Equal(new[] { "Select PST", "Report", "Activate", "Exit" },
                    window.Get<ToolStrip>("MainToolStrip").Items.OfType<ToolStripButton>().Select(b => b.Text));
                Assert.Equal(new[] { "File", "Tools", "Help" },
                    window.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.True(window.Get<CheckBox>("SplitCheckBox").Checked);
            }
        }

        [Fact]
        public void ChoosingTheMountPointShowsTheUserRowAndTheEntriesOpenTheFolderDialog()
        {
            using (Mount mount = twoArchives())
            using (Window window = new Window())
            {
                // Each click opens a dialog that the window cancels by default, so two titles land
                // in Seen and no folder gets chosen.
                window.Click("OpentoolStripBtn");
                window.Click("openMenuItem");
                Assert.Equal(2, window.Seen.Count);

                window.ChooseFolder(mount.UserPath);

                // The first three columns hold the user name, the number of archives found and the
                // user's folder.
                Assert.Equal(new object[] { "jsmith", 2, mount.UserPath }, window.Row.ItemArray.Take(3));
                Assert.Equal(1, window.Get<DataGridView>("userGrid").Rows.Count);
            }
        }

        [Fact]
        public void StartRefusesYearRangesThatOverlap()
        {
            using (Mount mount = twoArchives())
            using (Window window = new Window())
            {
                window.ChooseFolder(mount.UserPath);
                // Making the first split year equal the initial upper year is refused before the
                // job begins, so Browse stays enabled.
                window.Get<ComboBox>("cbxMinYear").SelectedItem = window.Get<ComboBox>("cbxInitialMaxYear").SelectedItem;

                window.Click("btnInitiate");

                Assert.Equal(new[] { Demo, "Incorrect Split Year." }, window.Seen);
                Assert.True(window.Get<Button>("btnBrowse").Enabled);
            }
        }

        [Fact]
        public void StartWithoutAFolderAsksForArchives()
        {
            using (Window window = new Window())
            {
                // With no folder chosen, the job stops right after the demo notice.
                window.Click("btnInitiate");

                Assert.Equal(new[] { Demo, "No PST File(s) Added. Please add PST File(s) and continue." }, window.Seen);
            }
        }

        [Fact]
        public void OnlyMergeAndSplitDisableEachOther()
        {
            using (Window window = new Window())
            {
                // Only merge stays disabled while split is checked, checking only merge disables
                // split, and unchecking either enables the other again.
                CheckBox split = window.Get<CheckBox>("SplitCheckBox"), onlyMerge = window.Get<CheckBox>("chkOnlyMerge");
                Assert.False(onlyMerge.Enabled);
                split.Checked = false;
                Assert.True(onlyMerge.Enabled);
                onlyMerge.Checked = true;
                Assert.False(split.Enabled);
                onlyMerge.Checked = false;
                Assert.True(split.Enabled);
            }
        }

        [Fact]
        public void SplitFromStartSplitsEveryArchiveAndReportsTheCounts()
        {
            using (Mount mount = twoArchives())
            using (Window window = new Window())
            {
                window.ChooseFolder(mount.UserPath);

                start(window, "The Split has been Completed Successfully.");

                // Split alone counts 3 items for a and 2 for b, 5 in total after the split, hence
                // a Difference of 0.
                Assert.Equal("Done", window.Row["Split"]);
                Assert.Equal("0", window.Row["Difference"]);
                Assert.True(File.Exists(mount.Output("Archiv_a 1980-" + (DateTime.Now.Year - 5) + ".pst")));
                Assert.True(File.Exists(mount.Output("Archiv_b " + DateTime.Now.Year + ".pst")));
                string[] report = File.ReadAllLines(mount.Output("Report.csv"));
                Assert.Equal(new[] { "a,3", "b,2", "TotalCount After Split,5", "Difference,0" }, report.Where(l => !l.StartsWith("Archiv_")));
                // A split started from the window copies, so the source archives still hold all
                // five items.
                Assert.Equal(5, Archive.Items(Path.Combine(mount.UserPath, "a.pst")).Count + Archive.Items(Path.Combine(mount.UserPath, "b.pst")).Count);
            }
        }

        [Fact]
        public void MergeAndSplitFromStartSetsTheDuplicateAsideAndSplitsTheMergedArchive()
        {
            using (Mount mount = twoArchives())
            using (Window window = new Window())
            {
                window.ChooseFolder(mount.UserPath);
                // With split unchecked and only merge left off, the job merges and then splits the
                // merged archive.
                window.Get<CheckBox>("SplitCheckBox").Checked = false;

                start(window, "The Merge has been Completed Successfully.");

                // After the three user columns the row holds two Done values, then 1 and 0.
                Assert.Equal(new object[] { "Done", "Done", "1", "0" }, window.Row.ItemArray.Skip(3));
                // The split moves every item out of the merged archive, leaving it empty.
                Assert.Empty(Archive.Items(mount.Output("jsmith.pst")));
                Assert.Single(Archive.Items(mount.Output("QUARENOR_Duplicate.pst")));
                // Lunch is the second Inbox item in the oldest range, after Figures from a.pst.
                Assert.Equal("Lunch", Archive.Subject(Archive.Items(mount.Output("Archiv_ 1980-" + (DateTime.Now.Year - 5) + ".pst"), "Inbox")[1]));
                Assert.Contains("Difference,0", File.ReadAllLines(mount.Output("Report.csv")));
            }
        }

        [Fact]
        public void OnlyMergeFromStartListsEveryArchiveFolderByFolder()
        {
            using (Mount mount = twoArchives())
            using (Window window = new Window())
            {
                window.ChooseFolder(mount.UserPath);
                window.Get<CheckBox>("SplitCheckBox").Checked = false;
                window.Get<CheckBox>("chkOnlyMerge").Checked = true;

                start(window, "The Merge has been Completed Successfully.");

                Assert.Equal("Done", window.Row["Merge"]);
                // Four of the five items reach the merged archive, and no split follows.
                Assert.Equal(4, Archive.Items(mount.Output("jsmith.pst")).Count);
                // The listing is written in the mount root, beside the user's folder, not in the
                // output folder.
                string[] list = File.ReadAllLines(Path.Combine(mount.Root, "jsmith.csv"));
                // jsmith's Inbox holds Figures, Recent and Lunch, while b's two Inbox items are
                // listed under its store name.
                Assert.Contains("jsmith,Inbox,\\\\jsmith\\Inbox,3", list);
                Assert.Contains("b,Inbox,\\\\Personal Folders\\Inbox,2", list);
                // The header line is written four times in the listing.
                Assert.Equal(4, list.Count(l => l == "FileName,FolderName,FolderPath,Count"));
                // Output("") is the output folder itself; only merge leaves no split archives
                // there.
                Assert.Empty(Directory.GetFiles(mount.Output(""), "Archiv_*"));
            }
        }

        [Fact]
        public void TheReportListsTheJobRowsAndSavesThemAsCsv()
        {
            using (Mount mount = twoArchives())
            using (Window window = new Window())
            {
                // An empty store whose file name contains a comma tests quoting in both CSV files.
                string notes = Path.Combine(mount.UserPath, "Notes, old.pst");
                Archive.Write(notes);
                window.ChooseFolder(mount.UserPath);
                window.Get<CheckBox>("SplitCheckBox").Checked = false;
                start(window, "The Merge has been Completed Successfully.");
                string saved = Path.Combine(mount.Root, "jobs.csv");
                // The report dialog opened by the click is saved through its own method to saved,
                // then cancelled.
                window.OnDialog = form =>
                {
                    ((JobReport)form).saveCSV(saved);
                    return DialogResult.Cancel;
                };

                window.Click("ReportToolStrip");

                string[] lines = File.ReadAllLines(saved);
                Assert.Equal("UserPath,UserName,PST File Path,Size in KB,Duration in MiliSec(s),Status,Date", lines[0]);
                // Three rows read Done for jsmith, one for each archive in the folder.
                Assert.Equal(3, lines.Skip(1).Count(l => l.StartsWith(mount.UserPath + ",jsmith,") && l.Contains(",Done,")));
                // The file path containing a comma is written in quotes.
                Assert.Contains(lines, l => l.StartsWith(mount.UserPath + ",jsmith,\"" + notes + "\","));
                // The empty archive is reported with 0 items, its name quoted for the comma.
                Assert.Contains("\"Notes, old\",0", File.ReadAllLines(mount.Output("Report.csv")));
            }
        }

        [Fact]
        public void ActivationIsRefusedAndTheProgramStaysADemo()
        {
            using (Window window = new Window())
            {
                window.OnDialog = form =>
                {
                    // The key dialog gets a key typed into keyBox and is closed with OK; the
                    // refusal must be the last message, and the program stays in demo mode.
                    form.Controls.Find("keyBox", false)[0].Text = "ABCD-1234";
                    return DialogResult.OK;
                };

                window.Click("ActivatetoolStripBtn");

                Assert.Equal("Activation failed: the licence server did not accept the key.", window.Seen.Last());
                Assert.False(SysTools.Gadgets.Util.IsFullVersion());
            }
        }

        [Fact]
        public void AboutAndRegisterPrerequisiteAnswerFromTheMenus()
        {
            using (Window window = new Window())
            {
                // Each menu entry shows one message box; the about text has four lines separated
                // by Environment.NewLine.
                window.Click("aboutMenuItem");
                window.Click("registerPreRequisiteToolStripMenuItem");

                Assert.Equal(new[] { "QUARENOR PST Magic", "Version v2.2", "QUARENOR", "http://www.quarenor.com" },
                    window.Seen[0].Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                Assert.Equal("The Outlook component (Redemption stand-in) is in place.", window.Seen[1]);
            }
        }

        [Fact]
        public void ClosingAsksFirstAndNoKeepsTheWindow()
        {
            using (Window window = new Window())
            {
                // With No, neither exit entry closes the window; btnClose with Yes then hides it,
                // after the same question was asked three times.
                window.Answer = DialogResult.No;
                window.Click("ExittoolStripBtn");
                window.Click("exitMenuItem");
                Assert.True(window.Main.Visible);

                window.Answer = DialogResult.Yes;
                window.Click("btnClose");

                Assert.Equal(Enumerable.Repeat("Are you sure, you like to close this application ?", 3), window.Seen);
                Assert.False(window.Main.Visible);
            }
        }
    }
}
