/*
 * Runs the merge and the yearly split directly on archive files built in a temporary user folder,
 * then reads the written archives back to see where each item landed. Each test first runs the
 * folder scan that fills the grid, as the window does when a folder is chosen. It then calls
 * mergePst or splitByYearly on the open window and checks the merged, duplicate and per-year
 * archives and the CSV reports. Split boundaries depend on the current year, so expected file
 * names are built from Year rather than written out.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MergeSplit.Tests
{
    /// <summary>
    /// The merge through FrmMain.mergePst and the split through PSTSplit.splitByYearly, as the
    /// window hands them a chosen folder.
    /// </summary>
    public class MergeSplitTests
    {
        /// <summary>
        /// Read once per test run; the split boundaries and every expected per-year archive name
        /// are offsets from it.
        /// </summary>
        private static readonly int Year = DateTime.Now.Year;

        /// <summary>
        /// The archives are passed sorted by path, so a.pst always comes before b.pst; the return
        /// value is the path of the merged archive.
        /// </summary>
        private static string merge(Window window, Mount mount)
        {
            window.ChooseFolder(mount.UserPath);
            return window.Main.mergePst(mount.UserPath, "jsmith", Directory.GetFiles(mount.UserPath, "*.pst").OrderBy(p => p).ToArray());
        }

        private static void split(Window window, Mount mount, string source, bool onlySplit)
        {
            // Output("x") only serves to get the output folder, UserPath/jsmith, which is created
            // here because the split writes its archives into it.
            Directory.CreateDirectory(Path.GetDirectoryName(mount.Output("x")));
            // As the assertions below show, these years give one archive for 1980 through Year-5
            // and one per year from Year-4 to Year; onlySplit true copies items and leaves the
            // source whole, false moves them out.
            new PSTSplit(false, window.Main).splitByYearly(Path.GetDirectoryName(mount.Output("x")), source, true,
                1980, Year - 5, Year - 4, Year, "jsmith", onlySplit);
        }

        [Fact]
        public void MergeSetsASecondCopyAsideInItsYearFolderAndListsIt()
        {
            using (Mount mount = new Mount())
            using (Window window = new Window())
            {
                // Figures has the same subject, sender and received time in both archives, so its
                // second copy is a duplicate; Lunch exists only in b.pst.
                Archive.Write(Path.Combine(mount.UserPath, "a.pst"), Archive.Folder("Inbox", 0, Archive.Mail("Figures", "2008-04-02T09:15:00")));
                Archive.Write(Path.Combine(mount.UserPath, "b.pst"), Archive.Folder("Inbox", 0,
                    Archive.Mail("Figures", "2008-04-02T09:15:00"), Archive.Mail("Lunch", "2012-06-10T11:30:00")));

                string merged = merge(window, mount);

                Assert.Equal(mount.Output("jsmith.pst"), merged.Replace('\\', '/'));
                Assert.Equal(new[] { "Figures", "Lunch" }, Archive.Items(merged, "Inbox").Select(Archive.Subject));
                // The copy set aside is filed under a folder for its received year, 2008, with the
                // original folder path below it.
                Assert.Equal("Figures", Archive.Subject(Archive.Items(mount.Output("QUARENOR_Duplicate.pst"), "2008\\Inbox").Single()));
                string[] report = File.ReadAllLines(mount.Output("Duplicate.csv"));
                // The header names three columns, while each row carries more fields: type,
                // folder, path, then sender, subject and others.
                Assert.Equal("Object Type,FolderName,FolderPath", report[0]);
                Assert.StartsWith("Mail,Inbox,\\Inbox,anna@example.com,Figures,", report[1]);
            }
        }

        [Theory]
        [InlineData(0, "IPM.Note", "Subject=Hi;SenderEmailAddress=a@example.com;ReceivedTime=2009-05-05T10:00:00;Body=One", "Body=Two")]
        [InlineData(2, "IPM.Contact", "FullName=Anna Berg;Email1Address=anna@example.com;FileAs=Berg, Anna", "Email1Address=berg@example.com")]
        [InlineData(2, "IPM.DistList", "DLName=Team;member=Anna|anna@example.com", "member=Anna|berg@example.com")]
        [InlineData(3, "IPM.Task", "Subject=Expenses;Owner=John;Categories=Finance;StartDate=2019-06-01T00:00:00", "Owner=Anna")]
        [InlineData(1, "IPM.Appointment", "Subject=Review;Location=Room 4;Start=2019-05-20T14:00:00", "Location=Room 7")]
        [InlineData(5, "IPM.StickyNote", "Subject=Call the bank;ReceivedTime=2007-09-12T10:00:00", "Subject=Call the shop")]
        [InlineData(4, "IPM.Activity", "Subject=Call;Type=Phone call;Start=2019-04-03T15:00:00", "Type=Meeting")]
        public void EachKindIsADuplicateOnlyWhereItsComparedFieldsAllMatch(int folderType, string messageClass, string props, string changed)
        {
            using (Mount mount = new Mount())
            using (Window window = new Window())
            {
                // key keeps its '=' so only the property with exactly that name is swapped; for
                // the contact row key is "Email1Address=", and other differs from same only in
                // that address.
                string[] same = props.Split(';');
                string key = changed.Substring(0, changed.IndexOf('=') + 1);
                string[] other = same.Select(p => p.StartsWith(key) ? changed : p).ToArray();
                // a.pst holds one item, and b.pst holds an exact copy of it plus the variant, all
                // in a folder of the type given for the kind.
                Archive.Write(Path.Combine(mount.UserPath, "a.pst"), Archive.Folder("Box", folderType, Archive.Item(messageClass, same)));
                Archive.Write(Path.Combine(mount.UserPath, "b.pst"), Archive.Folder("Box", folderType,
                    Archive.Item(messageClass, same), Archive.Item(messageClass, other)));

                string merged = merge(window, mount);

                // The variant stays beside the first copy, so one changed compared field is enough
                // to keep it from counting as a duplicate, and only the exact copy is set aside.
                Assert.Equal(2, Archive.Items(merged, "Box").Count);
                Assert.Single(Archive.Items(mount.Output("QUARENOR_Duplicate.pst")));
            }
        }

        [Fact]
        public void AnArchiveThatCannotBeOpenedIsReportedAndTheOthersMerge()
        {
            using (Mount mount = new Mount())
            using (Window window = new Window())
            {
                Archive.Write(Path.Combine(mount.UserPath, "a.pst"), Archive.Folder("Inbox", 0, Archive.Mail("Figures", "2008-04-02T09:15:00")));
                // Text that is not a store makes b.pst unopenable; its message box is answered by
                // the window and recorded in Seen, and the merge goes on with a.pst.
                File.WriteAllText(Path.Combine(mount.UserPath, "b.pst"), "!BDN not a store");

                string merged = merge(window, mount);

                Assert.Contains("b.pst is Password Protected or Corrupt.", window.Seen);
                Assert.Equal("Figures", Archive.Subject(Archive.Items(merged).Single()));
            }
        }

        [Fact]
        public void TheDemoMergesTheFirstFiftyItems()
        {
            using (Mount mount = new Mount())
            using (Window window = new Window())
            {
                // Fifty-five items go in, but the demo limit lets only the first 50 reach the
                // merged archive.
                Archive.Write(Path.Combine(mount.UserPath, "a.pst"), Archive.Folder("Inbox", 0,
                    Enumerable.Range(1, 55).Select(i => Archive.Mail("Mail " + i, "2019-01-01T10:00:00")).ToArray()));

                Assert.Equal(50, Archive.Items(merge(window, mount)).Count);
            }
        }

        [Fact]
        public void SplitOnlyCopiesEachItemIntoItsYearRangeArchive()
        {
            using (Mount mount = new Mount())
            using (Window window = new Window())
            {
                string source = Path.Combine(mount.UserPath, "Mailbox.pst");
                // Old falls in the 1980 to Year-5 range, Review in Year-1 and Recent in Year.
                Archive.Write(source, Archive.Folder("Inbox", 0, Archive.Mail("Old", "2005-06-10T11:30:00"), Archive.Mail("Recent", Year + "-01-16T08:00:00")),
                    Archive.Folder("Calendar", 1, Archive.Item("IPM.Appointment", "Subject=Review", "Start=" + (Year - 1) + "-05-20T14:00:00")));
                window.ChooseFolder(mount.UserPath);

                split(window, mount, source, true);

                // Each split archive is named Archiv_ plus the source file name, then the range or
                // the single year.
                Assert.Equal("Old", Archive.Subject(Archive.Items(mount.Output("Archiv_Mailbox 1980-" + (Year - 5) + ".pst"), "Inbox").Single()));
                Assert.Equal("Review", Archive.Subject(Archive.Items(mount.Output("Archiv_Mailbox " + (Year - 1) + ".pst"), "Calendar").Single()));
                Assert.Equal("Recent", Archive.Subject(Archive.Items(mount.Output("Archiv_Mailbox " + Year + ".pst"), "Inbox").Single()));
                // The Year-4 archive is written even though no item falls in it; Items would throw
                // if the file were missing.
                Assert.Empty(Archive.Items(mount.Output("Archiv_Mailbox " + (Year - 4) + ".pst")));
                // Splitting only copies, so the source still holds all three items.
                Assert.Equal(3, Archive.Items(source).Count);
            }
        }

        [Fact]
        public void SplitAfterAMergeMovesItemsOutAndTheRestIntoTheRemainingBuckets()
        {
            using (Mount mount = new Mount())
            using (Window window = new Window())
            {
                // Ancient lies before 1980 and Postdated after Year, and Jubilee starts two years
                // ahead but also carries a CreationTime.
                Archive.Write(Path.Combine(mount.UserPath, "a.pst"), Archive.Folder("Inbox", 0,
                    Archive.Mail("Old", "2005-06-10T11:30:00"), Archive.Mail("Recent", Year + "-01-16T08:00:00"), Archive.Mail("Ancient", "1975-03-01T08:00:00"),
                    Archive.Mail("Postdated", (Year + 1) + "-01-16T08:00:00")),
                    Archive.Folder("Calendar", 1, Archive.Item("IPM.Appointment", "Subject=Jubilee", "Start=" + (Year + 2) + "-05-20T14:00:00", "CreationTime=2019-05-20T14:00:00")));
                string merged = merge(window, mount);

                // With onlySplit false the items are moved, so the merged archive ends up empty.
                split(window, mount, merged, false);

                Assert.Empty(Archive.Items(merged));
                // When the merged archive is split, the name part after Archiv_ is empty, unlike
                // Archiv_Mailbox above.
                Assert.Equal("Old", Archive.Subject(Archive.Items(mount.Output("Archiv_ 1980-" + (Year - 5) + ".pst"), "Inbox").Single()));
                Assert.Equal("Recent", Archive.Subject(Archive.Items(mount.Output("Archiv_ " + Year + ".pst"), "Inbox").Single()));
                // Items outside the configured years still land somewhere: Ancient in a 1980-2006
                // archive, Postdated in its own year, and Jubilee, whose Start lies ahead, in
                // 2019, the year of its CreationTime.
                Assert.Equal("Ancient", Archive.Subject(Archive.Items(mount.Output("Archiv_ 1980-2006.pst"), "Inbox").Single()));
                Assert.Equal("Postdated", Archive.Subject(Archive.Items(mount.Output("Archiv_ " + (Year + 1) + ".pst"), "Inbox").Single()));
                Assert.Equal("Jubilee", Archive.Subject(Archive.Items(mount.Output("Archiv_ 2019.pst"), "Calendar").Single()));
            }
        }
    }
}
