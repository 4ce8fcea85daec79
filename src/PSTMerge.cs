/*
 * Merges PST files into one destination PST through Redemption RDO sessions and diverts items
 * judged to be duplicates into a separate duplicates PST. A caller constructs the object, opens
 * the destination with createNewMergePst and the duplicates store with CreateNewDuplicatePst,
 * calls MergePst once per source file, and ends with LogOff and DuplicateLogOff. MergePst walks
 * the source folder tree, finds or creates the matching destination folder through getFolder
 * (cached by source path), and passes each item to addItemToDestination, which picks a
 * type-specific merge method from the message class. Each merge method builds a comma-joined key
 * from item fields and checks it against a DataTable shared by every MergePst call. A new key is
 * recorded and the item copied; a known key sends the item through saveItem into a year-named
 * folder of the duplicates store.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using log4net;
using Redemption;
using System.IO;
using log4net.Config;
using System.Configuration;
using System.Windows.Forms;
using SysTools.Gadgets;

namespace MergeSplit
{
    /// <summary>
    ///  Merge PST Functions
    /// </summary>
    class PSTMerge
    {
        internal ListDictionary m_DupItems;
        /// <summary>
        /// One "DuplicateStr" column; each row is the key of an item already copied to the
        /// destination. Rows are only ever added, and the table lives as long as the instance, so a
        /// key stored while merging the first PST still marks a matching item in a later PST as a
        /// duplicate.
        /// </summary>
        private DataTable m_DupItemsDataTable;
        private string m_strAlterFoldName;
        internal bool m_bOutlookInstalled;
        /// <summary>
        /// Logger named "MergeSplit"; every catch block in the class reports through it, so most
        /// failures show up only in the log and are not thrown to the caller.
        /// </summary>
        private ILog m_objLog4Net;
        private string m_UserPath;
        private string m_MergeFileName;
        /// <summary>
        /// Session that owns the destination store. getFolder resolves and creates destination
        /// folders through it, so createNewMergePst must have logged a store on before MergePst
        /// runs.
        /// </summary>
        internal RDOSession m_objRDOSession;
        /// <summary>
        /// Opened anew for each source PST in MergePst and released at its end. getFolder and
        /// getDupFolder query it to read the item type of source folders, so it is only usable
        /// while a MergePst call is in progress.
        /// </summary>
        private RDOSession m_toBeMergeRDOSession;
        /// <summary>
        /// Source folder path to destination RDOFolder, so getFolder runs once per source folder
        /// instead of once per item. MergePst replaces it with an empty dictionary for each source,
        /// because the paths name that source's store.
        /// </summary>
        private ListDictionary m_folderList;
        /// <summary>
        /// Duplicates-store path (as built in saveItem) to the folder already resolved there; reset
        /// for each source in MergePst like m_folderList.
        /// </summary>
        private ListDictionary m_dupFolderList;
        /// <summary>
        /// Separate session for the duplicates store, created by CreateNewDuplicatePst;
        /// getDupFolder resolves paths through it, and saveItem takes the store's name from
        /// m_objDuplicateStore, so both must exist before a duplicate is found.
        /// </summary>
        internal RDOSession m_objDupRDOSession;
        internal RDOPstStore m_objDestinationStore;
        internal RDOPstStore m_objDuplicateStore;
        private int m_MergeCount;
        internal int m_iPstCnt;
        /// <summary>
        /// saveItem appends one line per duplicate in the form kind,folder name,key ending in "\n";
        /// nothing in the class clears it after construction, so it grows over every MergePst call.
        /// </summary>
        internal string m_DuplicateFolderStr = "";
        /// <summary>
        /// Number of items passed to addItemToDestination across all MergePst calls; compared
        /// against 50 when Util.IsFullVersion() returns false.
        /// </summary>
        private int m_demoCnt = 0;
        private string m_CurrentPST;
        /// <summary>
        /// Set by MergePst for each source; mergeMailItems compares a folder path with its Name to
        /// recognise the root, and saveItem hands it to getDupFolder.
        /// </summary>
        private RDOPstStore m_rdoSourceStore;// Source PST as RDO Pst Store

        private string m_UserName;

        public string UserPath
        {
            set { m_UserPath = value; }
            get { return m_UserPath; }
        }

        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }

        /// <summary>
        /// Write-only; createNewMergePst passes it to LogonPstStore as the store's display name, so
        /// it has to be set before that call.
        /// </summary>
        public string MergeFileName
        {
            set { m_MergeFileName = value; }
        }

        public int MergeCount
        {
            set { m_MergeCount = value; }
            get { return m_MergeCount; }
        }

        /// <summary>
        /// MergePst raises MergeEvent with "In-Progress" before opening the source and "Done" after
        /// releasing it. When the source cannot be opened, or an exception ends MergePst early,
        /// "Done" is not raised for that user.
        /// </summary>
        public delegate void OnMerge(string userName, string status);
        public event OnMerge MergeEvent;

        /// <summary>
        /// Creates the Redemption session and
        /// Initalizes the log4net for the instance of PSTMerge
        /// </summary>
        /// <param name="p_strAlterFoldName">Folder Path in which the duplicate items will be moved if option is choosen as Alter Folder Name</param>
        internal PSTMerge(string p_strAlterFoldName)
        {
            // m_DupItems is created here but nothing else in this class fills it; the duplicate
            // check uses m_DupItemsDataTable.
            m_DupItems = new ListDictionary();
            m_DupItemsDataTable = new DataTable();

            m_bOutlookInstalled = true;
            m_objLog4Net = LogManager.GetLogger("MergeSplit");
            m_DuplicateFolderStr = "";

            try
            {
                // Configures log4net before anything else logs, so a failure creating the session
                // below is written to the configured appenders.
                initializeLogFile();
                m_strAlterFoldName = p_strAlterFoldName;

                try
                {
                    // The destination session is created but not logged on; createNewMergePst
                    // attaches the store later. If the COM object cannot be created the exception
                    // is only logged and m_objRDOSession stays null.
                    m_objRDOSession = new RDOSessionClass();
                    // Every merge method filters on this column by name. It is added after the
                    // session is created, so when session creation throws the table is also left
                    // without the column.
                    m_DupItemsDataTable.Columns.Add("DuplicateStr", typeof(string));
                }
                catch (Exception ex)
                {
                    // The inner catch logs and swallows the failure, so the outer catch only sees
                    // exceptions from initializeLogFile.
                    m_objLog4Net.Error("PST Merge: " + ex.Message + "StackStrace : " + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("PST Merge: " + ex.Message + "StackStrace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Logs off the destination session and releases it
        /// </summary>
        internal void LogOff()
        {
            // Logoff is outside the try block, so an exception from it reaches the caller; only
            // the two releases below are guarded, and any error in them is discarded.
            m_objRDOSession.Logoff();
            try
            {
                if (m_objDestinationStore != null)
                {
                    // ReleaseComObject drops the runtime's reference to the COM object now instead
                    // of at garbage collection; the store is released before the session that owns
                    // it.
                    Marshal.ReleaseComObject(m_objDestinationStore);
                }

                if (m_objRDOSession != null)
                {
                    Marshal.ReleaseComObject(m_objRDOSession);
                }
            }
            catch { }
        }

        /// <summary>
        /// Initalizes log4net
        /// </summary>
        internal void initializeLogFile()
        {
            // With no arguments XmlConfigurator reads the log4net section of the application
            // configuration file; calling it again reconfigures log4net from the same section.
            XmlConfigurator.Configure();
            // A debug line confirming that logging is configured, written before the constructor
            // goes on to create the session.
            m_objLog4Net.Debug("PST Merge");
        }

        /// <summary>
        /// To Create an New Replace Duplicate destination file
        /// </summary>
        /// <param name="p_strDestPstPath">path in which the new destination file is to be created</param>
        internal void createNewMergePst(String p_strDestPstPath)
        {
            try
            {
                //Attempt 1 : If Unicode PST

                try
                {
                    // The store is first opened as Unicode; if LogonPstStore throws, the catch
                    // retries as ANSI. getFolder later starts every destination path with
                    // m_objDestinationStore.Name, so this store must be open before any item is
                    // merged.
                    m_objDestinationStore = m_objRDOSession.LogonPstStore(p_strDestPstPath, rdoStoreType.olStoreUnicode, m_MergeFileName);
                }
                catch
                {
                    //Attempt 2 : ANSI PST
                    m_objDestinationStore = m_objRDOSession.LogonPstStore(p_strDestPstPath, rdoStoreType.olStoreANSI, m_MergeFileName);
                }
            }
            catch (Exception ex)
            {
                // Reached only when both attempts throw; the error is logged and
                // m_objDestinationStore keeps its previous value, null on a first call.
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  createNewMergePst    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// To Create a New Duplicate file
        /// </summary>
        /// <param name="p_strDestPstPath">path in which the new duplicate file is to be created</param>
        internal void CreateNewDuplicatePst(String p_strDestPstPath)
        {
            try
            {
                // A session separate from the destination one, so the duplicates store and its
                // folder paths are looked up without touching the destination session;
                // DuplicateLogOff releases it.
                m_objDupRDOSession = new RDOSessionClass();

                try
                {
                    //Attempt 1 : Unicode PST
                    m_objDuplicateStore = m_objDupRDOSession.LogonPstStore(p_strDestPstPath, rdoStoreType.olStoreUnicode, "Duplicates", null, null);
                }
                catch
                {
                    //Attempt 2 : ANSI PST
                    m_objDuplicateStore = m_objDupRDOSession.LogonPstStore(p_strDestPstPath, rdoStoreType.olStoreANSI, "Duplicates", null, null);
                }
            }

            catch (Exception ex)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  createNewMergePst    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// processes the merge of the current PST
        /// </summary>
        /// <param name="p_strSourcePstPath">path of source PST</param>
        /// <param name="iPstCnt">number of the current PST</param>
        /// <param name="userName">user whose PST is merged</param>
        internal void MergePst(string p_strSourcePstPath, int iPstCnt, string userName)
        {
            try
            {
                // Records which PST is in progress; m_iPstCnt is stored for callers and
                // m_CurrentPST keeps the path of the file being merged.
                m_iPstCnt = iPstCnt;
                m_CurrentPST = p_strSourcePstPath;
                // A new session for every source, so each source store is opened and released
                // independently of the destination session.
                m_toBeMergeRDOSession = new RDOSessionClass();

                // DoEvents lets pending window messages be handled before and after MergeEvent is
                // raised, so a handler that updates controls can repaint while this method keeps
                // running synchronously.
                Application.DoEvents();
                if (MergeEvent != null)
                {
                    MergeEvent(userName, "In-Progress");
                }
                Application.DoEvents();

                try
                {
                    // Unicode first, then ANSI. If both throw, an alert names the file and the
                    // method returns at once: no "Done" event, and this session is neither logged
                    // off nor released.
                    m_rdoSourceStore = m_toBeMergeRDOSession.LogonPstStore(p_strSourcePstPath, rdoStoreType.olStoreUnicode);
                }
                catch
                {
                    try
                    {
                        m_rdoSourceStore = m_toBeMergeRDOSession.LogonPstStore(p_strSourcePstPath, rdoStoreType.olStoreANSI);
                    }
                    catch
                    {
                        SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", Path.GetFileName(p_strSourcePstPath) + " is Password Protected or Corrupt.", Choice.OK, IconType.ERROR);
                        return;
                    }
                }

                // The debug line is written only after the source store has opened, so a file that
                // fails to open leaves just the alert and no entry here.
                m_objLog4Net.Debug(p_strSourcePstPath + " ::PST Merge");
                // mergeMailItems saves its temporary Import.msg inside this MSG folder;
                // CreateDirectory does nothing if the folder is already there, so running it for
                // every source is harmless.
                string subFolderPstPath = Application.StartupPath + "\\MSG";

                Directory.CreateDirectory(subFolderPstPath);

                // Both caches start empty for each source, since their keys are paths in that
                // source's store and their values belong to the folders seen so far.
                m_folderList = new ListDictionary();
                m_dupFolderList = new ListDictionary();

                // Items stored directly in the IPM root are merged first, and only when there are
                // any; the top-level subfolders are then walked one by one.
                if (m_rdoSourceStore.IPMRootFolder.Items.Count > 0)
                {
                    mergePSTExec(m_rdoSourceStore, m_rdoSourceStore.IPMRootFolder);
                }

                // RDO collections are 1-based, so indexes run from 1 to Count inclusive.
                for (int f = 1; f <= m_rdoSourceStore.IPMRootFolder.Folders.Count; f++)
                {
                    RDOFolder subFolder = m_rdoSourceStore.IPMRootFolder.Folders[f];
                    mergePSTItems(m_rdoSourceStore, subFolder);
                }

                // Logoff comes only after every folder has been walked, because getFolder and
                // getDupFolder look up source folders through this session.
                m_toBeMergeRDOSession.Logoff();

                if (m_rdoSourceStore != null)
                {
                    Marshal.ReleaseComObject(m_rdoSourceStore);
                }

                if (m_toBeMergeRDOSession != null)
                {
                    Marshal.ReleaseComObject(m_toBeMergeRDOSession);
                }
                // Released before "Done" is raised, so a handler reacting to "Done" finds the
                // source file no longer held by this session.
                Application.DoEvents();

                if (MergeEvent != null)
                {
                    MergeEvent(userName, "Done");
                }

                Application.DoEvents();
            }

            catch (Exception ex)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  MergePst    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Logoff from the duplicate PST
        /// </summary>
        internal void DuplicateLogOff()
        {
            try
            {
                // Unlike LogOff, Logoff here is inside the try block, so any error in closing the
                // duplicates store is swallowed. saveItem writes through this store, so this
                // belongs after the last MergePst call.
                m_objDupRDOSession.Logoff();

                if (m_objDuplicateStore != null)
                {
                    Marshal.ReleaseComObject(m_objDuplicateStore);
                }

                if (m_objDupRDOSession != null)
                {
                    Marshal.ReleaseComObject(m_objDupRDOSession);
                }
            }
            catch { }
        }

        /// <summary>
        /// Merges the items of the given folder and of all its subfolders
        /// </summary>
        /// <param name="sourceStore">source PST</param>
        /// <param name="rdoSearchFolder">folder to be merged</param>
        private void mergePSTItems(RDOPstStore sourceStore, RDOFolder rdoSearchFolder)
        {
            try
            {
                // Pre-order walk: the folder's own items go first, then each child subtree in
                // index order.
                mergePSTExec(sourceStore, rdoSearchFolder);

                // mergePSTExec catches its own errors, so this catch sees failures in reading the
                // child folders; it then logs and stops the walk below this folder, and the caller
                // goes on with its next sibling.
                if (rdoSearchFolder.Folders.Count > 0)
                {
                    for (int f = 1; f <= rdoSearchFolder.Folders.Count; f++)
                    {
                        RDOFolder subFolder = rdoSearchFolder.Folders[f];
                        // Recursion depth equals the depth of the folder tree; each level has its
                        // own try block, so one subtree failing does not stop its siblings.
                        mergePSTItems(sourceStore, subFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  mergePSTItems    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Adds each item of the given folder to its destination folder
        /// </summary>
        /// <param name="sourceStore">source PST</param>
        /// <param name="rdoSearchFolder">folder whose items are merged</param>
        private void mergePSTExec(RDOPstStore sourceStore, RDOFolder rdoSearchFolder)
        {
            // Declared outside the loop, but each item sets it again from the cache or from
            // getFolder.
            RDOFolder destFolder = null;
            try
            {
                // Each item has its own try block, so an item that cannot be read, cast or copied
                // is logged and the loop goes on with the next index.
                for (int i = 1; i <= rdoSearchFolder.Items.Count; i++)
                {
                    try
                    {
                        RDOMail mailItem = rdoSearchFolder.Items[i];
                        if (mailItem == null)
                        {
                            // Skips empty slots returned by the collection without counting them
                            // as errors.
                            continue;
                        }

                        // The destination is chosen from the item's own Parent folder path, which
                        // also serves as the cache key.
                        RDOFolder2 parentFolder = (RDOFolder2)mailItem.Parent;
                        string parentPath = parentFolder.FolderPath;

                        // Cache hit: every later item of an already-resolved folder, for example a
                        // second message in \\Source\Inbox, goes straight to addItemToDestination
                        // without rebuilding the folder path.
                        if (m_folderList.Contains(parentPath))
                        {
                            destFolder = (RDOFolder)m_folderList[parentPath];
                            addItemToDestination(destFolder, mailItem);
                        }
                        else
                        {
                            // getFolder returns null when it cannot find or create the folder; the
                            // item is then skipped and the path is not cached, so the next item
                            // from the same folder calls getFolder again.
                            destFolder = getFolder(sourceStore, parentFolder, parentPath);
                            if (destFolder != null)
                            {
                                addItemToDestination(destFolder, mailItem);
                                // Cached only after the first item has been handed over
                                // successfully; if addItemToDestination throws, the item's catch
                                // runs first and the folder is resolved again for the next item.
                                m_folderList.Add(parentPath, destFolder);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("Exception mergePSTItems:" + ex.Message);
                        m_objLog4Net.Error(ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  mergePSTExec    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        #region Merge Split Functions

        /// <summary>
        /// returns the folder object for the given logical folder path
        /// </summary>
        /// <returns>Instance of RDOFolder Class for the given folderPath given</returns>

        #region //  returns the folder object for the given logical folder path
        internal RDOFolder getFolder(RDOPstStore sourceStore, RDOFolder2 rdoSourceFolder, string folderPath)
        {
            // Holds the folder for the level being handled; after the loop it is the deepest
            // level, which is returned, or null if that level could not be found or created.
            RDOFolder folder = null;
            RDOFolder objDestFolder = null;
            // Grows one segment per loop pass and always holds a destination path in \\Store\A\B\
            // form, with a trailing backslash.
            string tempSourcePath = @"\\";
            string strDestinationPath = "";
            string[] folderArray = null;
            string[] folders = null;
            RDOFolder toBeCheckedfolder = null;
            string tofindPath = null;
            string onlyPath = null;
            int defaultItemType = 0;
            bool bIsFolderAdded = false;

            System.Collections.ArrayList arList = new System.Collections.ArrayList();
            try
            {
                // The source path's first segment, the source store name, is swapped for the
                // destination store name. Example: \\Source\Inbox\Work becomes Dest\Inbox\Work,
                // and the levels split below are Dest, Inbox and Work.
                folderPath = folderPath.TrimStart(new Char[] { '\\' });
                folders = folderPath.Split(new Char[] { '\\' });
                Application.DoEvents();
                for (int iCnt = 0; iCnt < folders.Length; iCnt++)
                {
                    if (iCnt == 0)
                    {
                        strDestinationPath = strDestinationPath + m_objDestinationStore.Name + @"\";
                    }
                    else
                    {
                        strDestinationPath = strDestinationPath + folders[iCnt] + @"\";
                    }
                }

                // Drops the trailing backslash left by the loop, so the split below yields no
                // empty last segment.
                strDestinationPath = strDestinationPath.TrimEnd(new Char[] { '\\' });

                // Renaming state kept across levels: toBeRenamed is set when an existing
                // destination folder holds a different item type, newAddedName keeps its suffixed
                // name, and i makes the path rewrite below happen only once.
                int i = 0;
                String strToBeAddedName = null;
                int toBeRenamed = 0;
                string newAddedName = null;

                if (arList != null)
                {
                    arList.Clear();
                }

                folderArray = strDestinationPath.Split(new Char[] { '\\' });

                for (int f = 0; f < folderArray.Length; f++)
                {
                    Application.DoEvents();
                    folder = null;
                    bIsFolderAdded = false;
                    // For the level Inbox of Dest\Inbox\Work, tempSourcePath is now \\Dest\Inbox\.
                    tempSourcePath = tempSourcePath + folderArray[f] + @"\";
                    
                    try
                    {
                        try
                        {
                           
                            // Maps the destination prefix back to the source store to learn the
                            // source folder's item type. For \\Dest\Inbox\ the text after the
                            // first backslash of Dest\Inbox\ is \Inbox\, so onlyPath becomes
                            // \\Source\Inbox once the trailing backslash is trimmed.
                            tofindPath = tempSourcePath.TrimStart(new Char[] { '\\' });

                            if (tofindPath.IndexOf('\\') < 0)
                            {
                                onlyPath = @"\\" + sourceStore.Name;
                            }
                            else
                            {
                                Application.DoEvents();
                                tofindPath = tofindPath.Substring(tofindPath.IndexOf('\\'));
                                onlyPath = @"\\" + sourceStore.Name + tofindPath;
                            }
                            onlyPath = onlyPath.TrimEnd(new Char[] { '\\' });
                            // If the source folder cannot be resolved, the catch falls back to the
                            // item type of the leaf source folder passed in.
                            toBeCheckedfolder = m_toBeMergeRDOSession.GetFolderFromPath(onlyPath);
                            defaultItemType = toBeCheckedfolder.DefaultItemType;
                        }
                        catch
                        {
                            defaultItemType = rdoSourceFolder.DefaultItemType;
                        }
                        // Match the subfolder path name with the mail enumerated item folder 
                        // if the path exist then return the RDO Folder object
                        //if found destination OST folder has any sibling folders with same name
                        //the path name wont be mataching so we have to check the corresponding mail types.
                        if ((toBeRenamed == 1) && (i == 0) && (arList.Contains(strToBeAddedName)) && newAddedName != null)
                        {
                            // A previous level was matched to a suffixed folder, so every segment
                            // of the path with the old name is swapped for the new one. Example:
                            // \\Dest\Calendar\Sub\ with newAddedName Calendar_Mails comes back
                            // from splitnreplace as \\Dest\Calendar_Mails\Sub\ plus an extra
                            // backslash, which the next two lines trim and put back as one.
                            tempSourcePath = splitnreplace(folderArray[f - 1], newAddedName, tempSourcePath);
                            tempSourcePath = tempSourcePath.TrimEnd(new Char[] { '\\' });
                            tempSourcePath = tempSourcePath + '\\';
                            // Setting i keeps the rewrite to a single pass; later levels extend
                            // the rewritten tempSourcePath and need no further change.
                            i = 1;
                        }

                        // Looks the path up in the destination; if it is not there this throws,
                        // the outer catch leaves folder null, and a new folder is created below.
                        folder = m_objRDOSession.GetFolderFromPath(tempSourcePath);
                        try
                        {
                            // Same name but a different item type, e.g. a destination Calendar
                            // folder where the source folder holds mail. The suffixed sibling for
                            // the source type is tried instead: Calendar_Mails for mail,
                            // Calendar_Calendars, _Contacts, _Tasks, _Journals or _Notes for the
                            // others.
                            if (folder.DefaultItemType != defaultItemType)
                            {
                                Application.DoEvents();
                                toBeRenamed = 1;
                                strToBeAddedName = folder.Name;
                                string sourceFolderPath = tempSourcePath.TrimEnd(new Char[] { '\\' });
                                string firstPart = sourceFolderPath.Substring(0, sourceFolderPath.LastIndexOf('\\'));
                                string lastPart = sourceFolderPath.Substring(sourceFolderPath.LastIndexOf('\\'));

                                // Only these six item types have a case; for any other type folder
                                // stays the mismatched folder and no name is recorded.
                                switch (defaultItemType)
                                {
                                    case (int)rdoItemType.olMailItem:
                                        firstPart = firstPart + lastPart + "_Mails";
                                        newAddedName = folder.Name + "_Mails";
                                        arList.Add(folder.Name);
                                        // If the suffixed folder does not exist this lookup
                                        // throws, the empty catch below swallows it, and folder
                                        // still refers to the mismatched folder, which the next
                                        // test handles.
                                        folder = m_objRDOSession.GetFolderFromPath(firstPart);
                                        break;
                                    case (int)rdoItemType.olAppointmentItem:
                                        firstPart = firstPart + lastPart + "_Calendars";
                                        newAddedName = folder.Name + "_Calendars";
                                        arList.Add(folder.Name);
                                        folder = m_objRDOSession.GetFolderFromPath(firstPart);
                                        break;
                                    case (int)rdoItemType.olContactItem:
                                        firstPart = firstPart + lastPart + "_Contacts";
                                        newAddedName = folder.Name + "_Contacts";
                                        arList.Add(folder.Name);
                                        folder = m_objRDOSession.GetFolderFromPath(firstPart);
                                        break;
                                    case (int)rdoItemType.olTaskItem:
                                        firstPart = firstPart + lastPart + "_Tasks";
                                        newAddedName = folder.Name + "_Tasks";
                                        arList.Add(folder.Name);
                                        folder = m_objRDOSession.GetFolderFromPath(firstPart);
                                        break;
                                    case (int)rdoItemType.olJournalItem:
                                        firstPart = firstPart + lastPart + "_Journals";
                                        newAddedName = folder.Name + "_Journals";
                                        arList.Add(folder.Name);
                                        folder = m_objRDOSession.GetFolderFromPath(firstPart);
                                        break;
                                    case (int)rdoItemType.olNoteItem:
                                        firstPart = firstPart + lastPart + "_Notes";
                                        newAddedName = folder.Name + "_Notes";
                                        arList.Add(folder.Name);
                                        folder = m_objRDOSession.GetFolderFromPath(firstPart);
                                        break;
                                }
                            }
                        }
                        catch { }
                        // A folder whose type still differs and whose name equals the leaf source
                        // folder's name (case-insensitive) is dropped, and bIsFolderAdded makes
                        // the creation below add the type suffix.
                        if ((folder.DefaultItemType != defaultItemType) && (folder.Name.ToUpper() == rdoSourceFolder.Name.ToUpper()))
                        {
                            bIsFolderAdded = true;
                            folder = null;
                        }
                    }
                    catch { }

                    if (folder == null)
                    {
                        // Undoes three escapes that may appear in path segments: %2F becomes /,
                        // %25 becomes %, %5C becomes a backslash. Order matters: %252F is left
                        // unchanged by the first step and turns into %2F at the second.
                        strToBeAddedName = folderArray[f].Replace("%2F", "/");
                        strToBeAddedName = strToBeAddedName.Replace("%25", "%");
                        strToBeAddedName = strToBeAddedName.Replace("%5C", "\\");
                        Application.DoEvents();
                        // The new folder's default kind follows the source folder's item type;
                        // mail and every type without a case of its own create a mail-kind folder.
                        switch (defaultItemType)
                        {
                            case (int)rdoItemType.olAppointmentItem:
                                if (bIsFolderAdded)
                                    strToBeAddedName += "_Calendars";
                                // objDestFolder is the folder of the previous level, so each
                                // created folder goes under its resolved or created parent.
                                folder = objDestFolder.Folders.Add(strToBeAddedName, rdoDefaultFolders.olFolderCalendar);
                                break;
                            case (int)rdoItemType.olContactItem:
                                if (bIsFolderAdded)
                                    strToBeAddedName += "_Contacts";
                                folder = objDestFolder.Folders.Add(strToBeAddedName, rdoDefaultFolders.olFolderContacts);
                                break;
                            case (int)rdoItemType.olTaskItem:
                                if (bIsFolderAdded)
                                    strToBeAddedName += "_Tasks";
                                folder = objDestFolder.Folders.Add(strToBeAddedName, rdoDefaultFolders.olFolderTasks);
                                break;
                            case (int)rdoItemType.olJournalItem:
                                if (bIsFolderAdded)
                                    strToBeAddedName += "_Journals";
                                folder = objDestFolder.Folders.Add(strToBeAddedName, rdoDefaultFolders.olFolderJournal);
                                break;
                            case (int)rdoItemType.olNoteItem:
                                if (bIsFolderAdded)
                                    strToBeAddedName += "_Notes";
                                folder = objDestFolder.Folders.Add(strToBeAddedName, rdoDefaultFolders.olFolderNotes);
                                break;
                            default:

                                try
                                {
                                    if (bIsFolderAdded)
                                        strToBeAddedName += "_Mails";
                                    // Only this branch has its own try; a failure in the other
                                    // cases ends the whole lookup through the outer catch, and the
                                    // method returns whatever folder then holds.
                                    folder = objDestFolder.Folders.Add(strToBeAddedName, rdoDefaultFolders.olFolderInbox);
                                }
                                catch (Exception e)
                                {
                                    m_objLog4Net.Error(" RedemptionClass (getFolder) " + e.Message);
                                }
                                break;
                        }
                    }
                    Application.DoEvents();
                    // The folder of this level becomes the parent for the next; if it is null, the
                    // Folders.Add for the next missing level throws and the outer catch ends the
                    // lookup.
                    objDestFolder = folder;
                }
            }
            catch (Exception e)
            {
                m_objLog4Net.Error("RedemptionClass (getfolder)" + e.Message);
            }
            return folder;
        }

        /// <summary>
        /// splits the folder path at \ and puts newFolderName in place of each segment named folderName
        /// to find the exact path for the destination pst file
        /// </summary>
        /// <param name="folderName">folder name from the source pst that is to be replaced.</param>
        /// <param name="newFolderName">name of the folder which is already created in the destination in its place.</param>
        /// <returns>Path to be created in destination file</returns>
        private string splitnreplace(String folderName, string newFolderName, string replaceFolderPath)
        {
            string[] pathSegments = null;
            string replacedPath = null;

            try
            {
                // Splitting \\Dest\Calendar\Sub\ on backslash gives the segments "", "", Dest,
                // Calendar, Sub and "", and each segment is written back followed by one
                // backslash.
                pathSegments = replaceFolderPath.Split(new Char[] { '\\' });
                // while spliting join with appropriate path with \\

                for (int p = 0; p <= pathSegments.Length - 1; p++)
                {
                    // Exact, case-sensitive equality per segment; every segment with that name is
                    // replaced, not only the first, so \\Dest\A\A\ with A to B comes out as
                    // \\Dest\B\B\ followed by an extra backslash.
                    if (folderName == pathSegments[p])
                    {
                        replacedPath = replacedPath + newFolderName + "\\";
                    }
                    else
                    {
                        replacedPath = replacedPath + pathSegments[p] + "\\";
                    }
                }
            }
            catch (Exception)
            {
            }
            // The rebuilt path ends with an extra backslash for the trailing empty segment;
            // getFolder trims it. Null when the input path is null, since the exception is
            // swallowed.
            return replacedPath;
        }

        /// <summary>
        /// returns the folder object for the given logical folder path
        /// </summary>
        /// <returns>Instance of RDOFolder Class for the given folderPath given</returns>
        internal RDOFolder getDupFolder(RDOPstStore sourceStore, RDOFolder2 rdoSourceFolder, string replaceFolderPath, string dupFolderName, string folderPath)
        {
            RDOFolder folder = null;
            RDOFolder objDestFolder = null;
            // Mirrors getFolder for the duplicates store: replaceFolderPath already starts with
            // the duplicates store name and a year folder, and one level is resolved or created
            // per pass.
            string tempSourcePath = @"\\";
            string[] folderArray = null;
            RDOFolder toBeCheckedfolder = null;
            string tofindPath = null;
            string onlyPath = null;
            int defaultItemType = 0;
            bool bIsFolderAdded = false;
            string strTobeAddedToDestFolder = null;

            try
            {
                folderArray = replaceFolderPath.Split(new Char[] { '\\' });

                for (int iCnt = 0; iCnt < folderArray.Length; iCnt++)
                {
                    // objDestFolder is reset each pass, so after a failed lookup it is null and
                    // the folder is created; folder keeps the previous level as the parent.
                    objDestFolder = null;
                    bIsFolderAdded = false;
                    // With replaceFolderPath Duplicates\2008\Inbox, the passes see \\Duplicates\,
                    // \\Duplicates\2008\ and \\Duplicates\2008\Inbox\.
                    tempSourcePath = tempSourcePath + folderArray[iCnt] + @"\";
                    
                    try
                    {
                        try
                        {
                            tofindPath = tempSourcePath.TrimStart(new Char[] { '\\' });

                            if (tofindPath.IndexOf('\\') < 0)
                            {
                                onlyPath = @"\\" + sourceStore.Name;
                            }
                            else
                            {
                                tofindPath = tofindPath.Substring(tofindPath.IndexOf('\\'));
                                onlyPath = @"\\" + sourceStore.Name + tofindPath;
                            }
                            onlyPath = onlyPath.TrimEnd(new Char[] { '\\' });
                            // Removes the year folder so the source lookup finds the real folder:
                            // \\Source\2008\Inbox becomes \\Source\Inbox. For the year level
                            // itself the trimmed path \\Source\2008 does not contain 2008\, stays
                            // unchanged, and usually fails to resolve, so the leaf folder's type
                            // is used.
                            onlyPath = onlyPath.Replace(dupFolderName + "\\", string.Empty);
                            toBeCheckedfolder = m_toBeMergeRDOSession.GetFolderFromPath(onlyPath);
                            defaultItemType = toBeCheckedfolder.DefaultItemType;
                        }
                        catch
                        {
                            defaultItemType = rdoSourceFolder.DefaultItemType;
                        }
                        // Match the subfolder path name with the mail enumerated item folder 
                        // if the path exist then return the RDO Folder object
                        //if found destination OST folder has any sibling folders with same name
                        //the path name wont be mataching so we have to check the corresponding mail types.
                        objDestFolder = m_objDupRDOSession.GetFolderFromPath(tempSourcePath);

                        // Same rule as getFolder: an existing folder of another item type whose
                        // name equals the leaf source folder's name is dropped and recreated with
                        // a type suffix.
                        if ((objDestFolder.DefaultItemType != defaultItemType) && (objDestFolder.Name.ToUpper() == rdoSourceFolder.Name.ToUpper()))
                        {
                            bIsFolderAdded = true;
                            objDestFolder = null;
                        }
                    }
                    //Problem if the item where mail items and newly added item to be contacts because of folder path match
                    catch { }

                    if (objDestFolder == null)
                    {
                        strTobeAddedToDestFolder = folderArray[iCnt].Replace("%2F", "/");
                        strTobeAddedToDestFolder = strTobeAddedToDestFolder.Replace("%25", "%");
                        strTobeAddedToDestFolder = strTobeAddedToDestFolder.Replace("%5C", "\\");

                        // The year folder (for example 2008 or Other) is always created as a
                        // mail-kind folder, whatever type the source lookup produced.
                        if (strTobeAddedToDestFolder.ToUpper() == dupFolderName.ToUpper())
                        {
                            defaultItemType = (int)rdoItemType.olMailItem;
                        }
                        // Suffixes added here when bIsFolderAdded is set: _Calendar, _Contacts,
                        // _Tasks, _Journals, _Notes and _Mails.
                        switch (defaultItemType)
                        {
                            case (int)rdoItemType.olAppointmentItem:
                                if (bIsFolderAdded)
                                    strTobeAddedToDestFolder += "_Calendar";

                                // folder is the previous level's folder, set at the end of the
                                // last pass.
                                objDestFolder = folder.Folders.Add(strTobeAddedToDestFolder, rdoDefaultFolders.olFolderCalendar);
                                break;
                            case (int)rdoItemType.olContactItem:
                                if (bIsFolderAdded)
                                    strTobeAddedToDestFolder += "_Contacts";

                                objDestFolder = folder.Folders.Add(strTobeAddedToDestFolder, rdoDefaultFolders.olFolderContacts);
                                break;
                            case (int)rdoItemType.olTaskItem:
                                if (bIsFolderAdded)
                                    strTobeAddedToDestFolder += "_Tasks";

                                objDestFolder = folder.Folders.Add(strTobeAddedToDestFolder, rdoDefaultFolders.olFolderTasks);
                                break;
                            case (int)rdoItemType.olJournalItem:
                                if (bIsFolderAdded)
                                    strTobeAddedToDestFolder += "_Journals";

                                objDestFolder = folder.Folders.Add(strTobeAddedToDestFolder, rdoDefaultFolders.olFolderJournal);
                                break;
                            case (int)rdoItemType.olNoteItem:
                                if (bIsFolderAdded)
                                    strTobeAddedToDestFolder += "_Notes";

                                objDestFolder = folder.Folders.Add(strTobeAddedToDestFolder, rdoDefaultFolders.olFolderNotes);
                                break;
                            default:
                                try
                                {
                                    if (bIsFolderAdded)
                                        strTobeAddedToDestFolder += "_Mails";

                                    objDestFolder = folder.Folders.Add(strTobeAddedToDestFolder, rdoDefaultFolders.olFolderInbox);
                                }
                                catch (Exception e)
                                {
                                    m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  getFolder    ->  " + e.StackTrace + Environment.NewLine + e.Message);
                                }
                                break;
                        }
                    }
                    // The created or found folder becomes the parent for the next level.
                    folder = objDestFolder;
                }
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  getDupFolder    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
            // Returns the deepest level; null if its lookup and its creation both failed.
            return objDestFolder;
        }
        #endregion

        #endregion
        #region Supporting methods

        /// <summary>
        /// Adds Item to destination PST
        /// </summary>
        /// <param name="rdoDestFolder">destination Folder for new item</param>
        /// <param name="mailItem">Item to added</param>
        private void addItemToDestination(RDOFolder rdoDestFolder, RDOMail mailItem)
        {
            // When Util.IsFullVersion() returns false, at most 50 items are merged: the check
            // comes before the increment, so counts 0 to 49 pass and the 51st item, seeing 50,
            // returns without merging.
            if (!Util.IsFullVersion() && m_demoCnt >= 50)
            {
                return;
            }
            m_demoCnt++;

            // Classification codes: 1 mail, 2 contact or distribution list, 3 task, 4 calendar, 5
            // note, 6 journal, -1 unknown.
            int iClassType = getMessageClass(mailItem.MessageClass);

            switch (iClassType)
            {
                case 1:
                    mergeMailItems(rdoDestFolder, mailItem);
                    break;

                case 2:
                    // Code 2 covers both contacts and distribution lists; an exact, case-sensitive
                    // match on IPM.DistList picks the list path, and anything else is cast to a
                    // contact. A failed cast throws here, and mergePSTExec's per-item catch logs
                    // it.
                    if (mailItem.MessageClass == "IPM.DistList")
                    {
                        mergeDistributionList(rdoDestFolder, (RDODistListItem)mailItem);
                    }
                    else
                        mergeContactItems(rdoDestFolder, (RDOContactItem)mailItem);
                    break;

                case 3:
                    mergeTaskItems(rdoDestFolder, (RDOTaskItem)mailItem);
                    break;

                case 4:
                    mergeCalenderItems(rdoDestFolder, (RDOAppointmentItem)mailItem);
                    break;

                case 5:
                    mergeNoteItems(rdoDestFolder, (RDONoteItem)mailItem);
                    break;

                case 6:
                    mergeJournalItems(rdoDestFolder, (RDOJournalItem)mailItem);
                    break;

                default:
                    // Unknown classes (-1) are merged with the mail rules.
                    mergeMailItems(rdoDestFolder, mailItem);
                    break;

            }
        }

        /// <summary>
        /// Determines the kind of item from its message class
        /// </summary>
        /// <param name="messageClass">message class of the item</param>
        /// <returns>1 mail, 2 contact, 3 task, 4 calendar, 5 note, 6 journal, -1 unknown</returns>
        private int getMessageClass(string messageClass)
        {
            // The settings are read again on every call; a missing setting is null and the
            // Contains call on it throws, which ends this item in mergePSTExec's catch.
            string mailMessageClass = ConfigurationManager.AppSettings["MailMessageClass"];
            string contactMessageClass = ConfigurationManager.AppSettings["ContactMessageClass"];
            string taskMessageClass = ConfigurationManager.AppSettings["TaskMessageClass"];
            string calendarMessageClass = ConfigurationManager.AppSettings["CalendarMessageClass"];

            // Contains is a substring test on the whole setting text, so a class matches when it
            // appears anywhere in the list, even inside a longer entry. Tasks, activities and
            // sticky notes are excluded from mail by a case-insensitive comparison, so they reach
            // their own tests below even if the mail list contains them.
            if (mailMessageClass.Contains(messageClass)
                && messageClass.ToUpper() != "IPM.TASK"
                && messageClass.ToUpper() != "IPM.ACTIVITY"
                && messageClass.ToUpper() != "IPM.STICKYNOTE")
            {
                return 1;
            }

            // The tests run in a fixed order, so a class present in several settings gets the
            // first matching code: mail, then contact, task and calendar.
            if (contactMessageClass.Contains(messageClass))
            {
                return 2;
            }

            if (taskMessageClass.Contains(messageClass))
            {
                return 3;
            }

            if (calendarMessageClass.Contains(messageClass))
            {
                return 4;
            }

            // Notes and journal entries are recognised by fixed, case-insensitive class names, not
            // by settings.
            if (messageClass.ToUpper() == "IPM.STICKYNOTE")
            {
                return 5;
            }

            if (messageClass.ToUpper() == "IPM.ACTIVITY")
            {
                return 6;
            }

            return -1;
        }

        /// <summary>
        /// copies the note items from item to Destination Pst
        /// </summary>
        /// <param name="rdoFolder">Destination folder path</param>
        /// <param name="objNoteItem">note item to be added to destination path</param>
        public void mergeNoteItems(RDOFolder rdoFolder, RDONoteItem objNoteItem)
        {
            try
            {
                int iDay = 0;// day
                int iMonth = 0; // month
                int iMin = 0; // minute
                int iSec = 0; // second
                int iOldSec = 0; // OldSecond
                int iNewSec = 0; // NewSec;
                int iHr = 0; // hour
                string sSubject = "";
                string startDateTime = "";
                string sendingTimeMin = "";
                string endTime = "";
                string dupMailItems = "";
                string sendingTimeHr = "";
                string startTimeSec = "";
                string sendingTimeDay = "";
                string sendingTimeMonth = "";
                string sDupStr = "";
                if (String.IsNullOrEmpty(objNoteItem.Subject))
                {
                    sSubject = "";
                }
                else
                {
                    sSubject = objNoteItem.Subject;
                    // Quotes are doubled here and the whole key is doubled again before the
                    // Select, so a subject O'Neil is stored in the table as O''Neil and appears in
                    // the filter as O''''Neil, a literal that reads back as O''Neil and matches
                    // the stored row.
                    sSubject = sSubject.Replace("'", "''");
                }

                {
                    // The note's received time is split into parts and zero-padded into
                    // "yyyy-MM-dd HH:mm:ss" text, one second earlier for the start and one second
                    // later for the end.
                    iDay = objNoteItem.ReceivedTime.Day;
                    iMonth = objNoteItem.ReceivedTime.Month;
                    iMin = objNoteItem.ReceivedTime.Minute;
                    iSec = objNoteItem.ReceivedTime.Second;
                    iHr = objNoteItem.ReceivedTime.Hour;
                    if (iHr < 10)
                    {
                        sendingTimeHr = "0" + iHr.ToString();
                    }
                    else
                    {
                        sendingTimeHr = iHr.ToString();
                    }
                    if (iMin < 10)
                    {
                        sendingTimeMin = "0" + iMin.ToString();
                    }
                    else
                    {
                        sendingTimeMin = iMin.ToString();
                    }

                    // Start seconds: one less when above zero, otherwise 00 without borrowing from
                    // the minute. Example 14:07:30 gives 29.
                    if (iSec > 0)
                    {
                        iOldSec = iSec - 1;
                        if (iOldSec < 10)
                        {
                            startTimeSec = "0" + iOldSec.ToString();
                        }
                        else
                        {
                            startTimeSec = iOldSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        startTimeSec = "0" + iOldSec.ToString();
                    }

                    // End seconds: one more when below 59. Example 14:07:30 gives 31.
                    if (iSec < 59)
                    {
                        iNewSec = iSec + 1;
                        if (iNewSec < 10)
                        {
                            endTime = "0" + iNewSec.ToString();
                        }
                        else
                        {
                            endTime = iNewSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        endTime = "0" + iNewSec.ToString();
                    }


                    if (iDay < 10)
                    {
                        sendingTimeDay = "0" + iDay.ToString();
                    }
                    else
                    {
                        sendingTimeDay = iDay.ToString();
                    }

                    if (iMonth < 10)
                    {
                        sendingTimeMonth = "0" + iMonth.ToString();
                    }
                    else
                    {
                        sendingTimeMonth = iMonth.ToString();
                    }
                    StringBuilder sbStart = new StringBuilder(100);
                    StringBuilder sbEnd = new StringBuilder(100);

                    sbStart.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      objNoteItem.ReceivedTime.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, startTimeSec);

                    sbEnd.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      objNoteItem.ReceivedTime.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, endTime);
                    startDateTime = sbStart.ToString();
                    // endTime now holds the full text; with a received time of 2009-03-05 14:07:30
                    // it reads 2009-03-05 14:07:31, and this end value is the one used in the key.
                    endTime = sbEnd.ToString();

                    // Drops the store-name segment so the key does not depend on which PST the
                    // note came from: \\Source\Notes becomes \Notes. A folder path with no
                    // backslash after trimming (the store root) is kept as it is.
                    string sParentPath = ((RDOFolder2)objNoteItem.Parent).FolderPath;
                    sParentPath = sParentPath.TrimStart(new Char[] { '\\' });
                    if (sParentPath.IndexOf('\\') > 0)//if not root folder delete root folder
                    {
                        //if primary pst,then delete root folder
                        sParentPath = sParentPath.Substring(sParentPath.IndexOf('\\'));
                    }
                    // Key: folder path, end time and trimmed subject, joined by commas.
                    sDupStr = sParentPath + "," + endTime + "," + sSubject.Trim();
                    dupMailItems = sDupStr;
                    sDupStr = sDupStr.Replace("'", "''");
                    // Newlines become underscores in the filter text only; the stored row keeps
                    // the key as built.
                    sDupStr = sDupStr.Replace("\n", "_");
                    // DataTable.Select takes a filter expression in which a string literal sits in
                    // single quotes, which is why every quote inside the key was doubled.
                    DataRow[] dRows = m_DupItemsDataTable.Select("DuplicateStr='" + sDupStr.ToString() + "'");
                    if (dRows.Length < 1)
                    {

                        // Add the string containing the mappedpropertyname
                        if (sDupStr != null)
                        {
                            DataRow dRow = m_DupItemsDataTable.NewRow();
                            dRow[0] = dupMailItems;
                            m_DupItemsDataTable.Rows.Add(dRow);
                        }

                        // First occurrence: the key is recorded and the note copied into the
                        // destination folder.
                        copyMail((RDOMail)objNoteItem, (RDOFolder2)rdoFolder);
                    }
                    else
                    {
                        // Key already seen: the note goes to the duplicates store instead of the
                        // destination.
                        saveItem((RDOMail)objNoteItem, (RDOFolder2)rdoFolder, 9, ".msg", sDupStr, "Notes");
                    }

                }
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  mergeNoteItems    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// copies the item to the duplicate file
        /// </summary>
        /// <param name="rdoItem">Item to be copied</param>
        /// <param name="rdoFolder">folder of the item in the destination file</param>
        /// <param name="type">Identification : Type of Item</param>
        /// <param name="extn">Extention of the file to be saved as , saves as msg.</param>
        /// <param name="dupStr">Identification : string of parameters to identify whether its a duplicate</param>
        /// <param name="mailType">Mail Type. IPM.Note, IPM.Appinment etc.</param>
        private void saveItem(RDOMail rdoItem, RDOFolder2 rdoFolder, int type, String extn, string dupStr, string mailType)
        {
            string strDestFolder = null;
            RDOFolder objDestFolder;

            try
            {
                // Year bucket from the received time: up to 2006 goes to 1980_2006, 2007 to 2010
                // each have their own folder, and any later year goes to Other. Example: received
                // in July 2008 gives 2008.
                if (rdoItem.ReceivedTime.Year <= 2006)
                {
                    strDestFolder = "1980_2006";
                }
                else if (rdoItem.ReceivedTime.Year == 2007)
                {
                    strDestFolder = "2007";
                }
                else if (rdoItem.ReceivedTime.Year == 2008)
                {
                    strDestFolder = "2008";
                }
                else if (rdoItem.ReceivedTime.Year == 2009)
                {
                    strDestFolder = "2009";
                }
                else if (rdoItem.ReceivedTime.Year == 2010)
                {
                    strDestFolder = "2010";
                }
                else
                {
                    strDestFolder = "Other";
                }
                // Placement follows the item's parent folder in the source, not the rdoFolder
                // argument.
                RDOFolder2 folder = (RDOFolder2)rdoItem.Parent;
                string strSourceFolderPath = folder.FolderPath;
                // Example line appended: Mail,Inbox,\Inbox,sender,subject,... followed by "\n".
                m_DuplicateFolderStr = m_DuplicateFolderStr + mailType + "," + folder.Name + "," + dupStr + "\n";
                strSourceFolderPath = strSourceFolderPath.TrimStart(new Char[] { '\\' });

                string destPath = "";

                //Create the Source Folder Path
                string[] strFolders = null;
                strFolders = strSourceFolderPath.Split(new Char[] { '\\' });

                //Creating folder Hierarchey.
                for (int c = 0; c < strFolders.Length; c++)
                {
                    // The first segment (source store name) is replaced by the duplicates store
                    // name and the year folder. Example: \\Source\Inbox\Work received in 2008
                    // becomes Duplicates\2008\Inbox\Work.
                    if (c == 0)
                    {
                        destPath = destPath + m_objDuplicateStore.Name + @"\" + strDestFolder + @"\";
                    }
                    else
                    {
                        destPath = destPath + strFolders[c] + @"\";
                    }
                }
                destPath = destPath.TrimEnd(new Char[] { '\\' });

                // Reuses a folder already resolved for this source; otherwise getDupFolder finds
                // or creates each level and the result is cached only if it is not null.
                if (m_dupFolderList.Contains(destPath))
                {
                    objDestFolder = (RDOFolder)m_dupFolderList[destPath];
                    copyMail(rdoItem, (RDOFolder2)objDestFolder);
                }
                else
                {
                    // The year name is passed so getDupFolder can remove it when it looks up the
                    // matching source folder's type.
                    objDestFolder = getDupFolder(m_rdoSourceStore, folder, destPath, strDestFolder, strSourceFolderPath);

                    if (objDestFolder != null)
                    {
                        copyMail(rdoItem, (RDOFolder2)objDestFolder);
                        m_dupFolderList.Add(destPath, objDestFolder);
                    }
                }
            }
            catch (Exception e)
            {
                // Subject and received time are logged first so the failing item can be
                // identified.
                m_objLog4Net.Error(rdoItem.Subject + rdoItem.ReceivedTime);
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  saveItem    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// copies the distribution List items from item to Destination Pst
        /// </summary>
        /// <param name="rdoFolder">Destination folder path</param>
        /// <param name="rdoContact">distribution list to be added to destination path</param>
        internal void mergeDistributionList(RDOFolder rdoFolder, RDODistListItem rdoContact)
        {
            try
            {

                string sContact = "";
                string sMemberName = null;
                string sMemberEmail = null;
                string sDupStr = "";

                if (String.IsNullOrEmpty(rdoContact.DLName))
                {
                    sContact = "";
                }
                else
                {
                    sContact = rdoContact.DLName;
                    sContact = sContact.Replace("'", "''");
                }

                //Parent Path         
                string sParPath = ((RDOFolder2)rdoContact.Parent).FolderPath;

                sParPath = sParPath.TrimStart(new Char[] { '\\' });
                // Same root stripping as the other merge methods: \\Source\Contacts becomes
                // \Contacts.
                if (sParPath.IndexOf('\\') > 0)//if root folder is store,delete the folder
                {
                    //if primary pst, then skip the root folder Mailbox..
                    sParPath = sParPath.Substring(sParPath.IndexOf('\\'));
                }
                // Members are 1-based in RDO, hence iCnt + 1. Each member adds ",name,address",
                // with null parts as empty text, so the same members in a different order give a
                // different key.
                for (int iCnt = 0; iCnt < rdoContact.MemberCount; iCnt++)
                {

                    sMemberName = rdoContact.Members[iCnt + 1].Name;
                    if (sMemberName == null)
                    {
                        sMemberName = "";
                    }
                    sMemberEmail = rdoContact.Members[iCnt + 1].Address;
                    if (sMemberEmail == null)
                    {
                        sMemberEmail = "";
                    }
                    sDupStr = sDupStr + "," + sMemberName + "," + sMemberEmail;
                }
                // Example key for a list Team in \\Source\Contacts with two members:
                // \Contacts,Team,name1,address1,name2,address2.
                sDupStr = sParPath + "," + sContact + sDupStr;
                string dupContactItems = sDupStr;

                sDupStr = sDupStr.Replace("'", "''");
                sDupStr = sDupStr.Replace("\n", "_");

                //Select if duplicate item of its same type alone
                DataRow[] dRows = m_DupItemsDataTable.Select("DuplicateStr='" + sDupStr.ToString() + "'");
                if (dRows.Length < 1)
                {
                    if (sDupStr != null)
                    {
                        System.Windows.Forms.Application.DoEvents();

                        DataRow dRow = m_DupItemsDataTable.NewRow();
                        dRow[0] = dupContactItems;
                        m_DupItemsDataTable.Rows.Add(dRow);
                    }

                    copyMail((RDOMail)rdoContact, (RDOFolder2)rdoFolder);
                }
                else
                {
                    // Duplicates are routed to saveItem under the kind Contact, the same kind used
                    // for contacts.
                    saveItem((RDOMail)rdoContact, (RDOFolder2)rdoFolder, 6, ".vcf", sDupStr, "Contact");
                }
            }

            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  mergeDistribution List    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// copies the duplicate journal items from item to Destination Pst
        /// </summary>
        /// <param name="rdoFolder">Destination folder path</param>
        /// <param name="objJournalItem">Journal item to be added to destination path</param>
        public void mergeJournalItems(RDOFolder rdoFolder, RDOJournalItem objJournalItem)
        {
            try
            {
                int iDay = 0;
                int iMonth = 0;
                int iMin = 0;
                int iSec = 0;
                int iOldSec = 0;
                int iNewSec = 0;
                int iHr = 0;

                string sSubject = "";
                string endTimeSec = "";
                string sJournalType = "";
                string sendingTimeHr = "";
                string startDateTime = "";
                string dupMailItems = "";
                string startTimeSec = "";
                string sendingTimeMin = "";
                string sendingTimeDay = "";
                string sendingTimeMonth = "";
                string sDupStr = "";
                if (String.IsNullOrEmpty(objJournalItem.Subject))
                {
                    sSubject = "";
                }
                else
                {
                    sSubject = objJournalItem.Subject;
                    sSubject = sSubject.Replace("'", "''");
                }

                // A null or empty journal type counts as empty text in the key.
                if (String.IsNullOrEmpty(objJournalItem.Type))
                {
                    sJournalType = "";
                }
                else
                {
                    sJournalType = objJournalItem.Type;
                }

                {
                    // The journal key uses the Start time, padded to "yyyy-MM-dd HH:mm:ss" and one
                    // second earlier: 08:05:12 becomes 08:05:11, while 08:05:00 stays 08:05:00
                    // because the minute is not borrowed.
                    iDay = objJournalItem.Start.Day;
                    iMonth = objJournalItem.Start.Month;
                    iMin = objJournalItem.Start.Minute;
                    iSec = objJournalItem.Start.Second;
                    iHr = objJournalItem.Start.Hour;
                    if (iHr < 10)
                    {
                        sendingTimeHr = "0" + iHr.ToString();
                    }
                    else
                    {
                        sendingTimeHr = iHr.ToString();
                    }
                    if (iMin < 10)
                    {
                        sendingTimeMin = "0" + iMin.ToString();
                    }
                    else
                    {
                        sendingTimeMin = iMin.ToString();
                    }

                    if (iSec > 0)
                    {
                        iOldSec = iSec - 1;
                        if (iOldSec < 10)
                        {
                            startTimeSec = "0" + iOldSec.ToString();
                        }
                        else
                        {
                            startTimeSec = iOldSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        startTimeSec = "0" + iOldSec.ToString();
                    }

                    if (iSec < 59)
                    {
                        iNewSec = iSec + 1;
                        if (iNewSec < 10)
                        {
                            endTimeSec = "0" + iNewSec.ToString();
                        }
                        else
                        {
                            endTimeSec = iNewSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        endTimeSec = "0" + iNewSec.ToString();
                    }


                    if (iDay < 10)
                    {
                        sendingTimeDay = "0" + iDay.ToString();
                    }
                    else
                    {
                        sendingTimeDay = iDay.ToString();
                    }

                    if (iMonth < 10)
                    {
                        sendingTimeMonth = "0" + iMonth.ToString();
                    }
                    else
                    {
                        sendingTimeMonth = iMonth.ToString();
                    }
                    StringBuilder sbStart = new StringBuilder(100);
                    StringBuilder sbEnd = new StringBuilder(100);
                    sbStart.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      objJournalItem.Start.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, startTimeSec);

                    sbEnd.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      objJournalItem.Start.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, endTimeSec);

                    // Only the start text enters the journal key; the end text is built but not
                    // used in it.
                    startDateTime = sbStart.ToString();

                    string sParentPath = ((RDOFolder2)objJournalItem.Parent).FolderPath;
                    sParentPath = sParentPath.TrimStart(new Char[] { '\\' });
                    if (sParentPath.IndexOf('\\') > 0)//if not root folder delete root folder
                    {
                        //if primary pst,then delete root folder
                        sParentPath = sParentPath.Substring(sParentPath.IndexOf('\\'));
                    }
                    // Key: folder path, subject, journal type and start time minus one second.
                    sDupStr = sParentPath + "," + sSubject.Trim() + "," + sJournalType.Trim() + "," + startDateTime.Trim();
                    dupMailItems = sDupStr;
                    sDupStr = sDupStr.Replace("'", "''");
                    sDupStr = sDupStr.Replace("\n", "_");
                    //Select if duplicate item of its same type alone
                    DataRow[] dRows = m_DupItemsDataTable.Select("DuplicateStr='" + sDupStr.ToString() + "'");
                    if (dRows.Length < 1)
                    {
                        // Add the string containing the mappedpropertyname
                        if (sDupStr != null)
                        {
                            DataRow dRow = m_DupItemsDataTable.NewRow();
                            dRow[0] = dupMailItems;
                            m_DupItemsDataTable.Rows.Add(dRow);
                        }
                        // First occurrence is recorded and copied; a repeated key goes to saveItem
                        // under the kind Journal.
                        copyMail((RDOMail)objJournalItem, (RDOFolder2)rdoFolder);
                    }
                    else
                    {
                        saveItem((RDOMail)objJournalItem, (RDOFolder2)rdoFolder, 9, ".msg", sDupStr, "Journal");
                    }
                }
            }

            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + " PSTMerge    ->  mergeJournalItems    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// copies the mail item if item is unique to destination PST
        /// </summary>
        /// <param name="rdoFolder">Destination folder path</param>
        /// <param name="objEmailItem">item to be added to destination path</param>
        internal void mergeMailItems(RDOFolder rdoFolder, RDOMail objEmailItem)
        {
            try
            {
                string strSubject = "";
                string senderEmail = "";
                string sDupStr = null;
                string dateTime = "";
                string strBody = "";
                // Temporary file used by the IPM.Document path and by the import fallback;
                // MergePst has already created the MSG folder, and the file is overwritten for
                // each item that needs it.
                string strImportPath = Application.StartupPath + "\\MSG";
                strImportPath = strImportPath + "\\Import.msg";

                if (String.IsNullOrEmpty(objEmailItem.Subject))
                {
                    strSubject = "";
                }
                else
                {
                    strSubject = objEmailItem.Subject;
                    strSubject = strSubject.Trim();
                    // Leading and trailing spaces are removed before quotes are doubled, so
                    // subjects that differ only in outer spaces give the same key.
                    strSubject = strSubject.Replace("'", "''");
                }

                if (String.IsNullOrEmpty(objEmailItem.SenderEmailAddress))
                {
                    senderEmail = "";
                }
                else
                {
                    senderEmail = objEmailItem.SenderEmailAddress;
                    senderEmail = senderEmail.Replace("'", "''");
                }
                if (objEmailItem.ReceivedTime.ToString() != "")
                {
                    int iDay = objEmailItem.ReceivedTime.Day;
                    int iMonth = objEmailItem.ReceivedTime.Month;
                    int iSec = objEmailItem.ReceivedTime.Second;
                    int iMin = objEmailItem.ReceivedTime.Minute;
                    int iHr = objEmailItem.ReceivedTime.Hour;
                    // Mail keys use the exact received time, with no one-second offset. Example: 5
                    // March 2009 09:04:07 gives 2009-03-05 09:04:07.
                    dateTime = createDateTime(iDay, iMonth, iSec, iMin, iHr, objEmailItem.ReceivedTime.Year);
                }
                else
                {
                    dateTime = "";
                }
                string sAttachName = "";
                string remainStr = "";
                int iAttachCnt;
                // Attachment file names are joined with hyphens in attachment order: a.pdf then
                // b.doc give a.pdf-b.doc once the trailing hyphen is trimmed.
                for (iAttachCnt = 1; iAttachCnt <= objEmailItem.Attachments.Count; iAttachCnt++)
                {
                    sAttachName = sAttachName + objEmailItem.Attachments[iAttachCnt].FileName + "-";
                }


                sAttachName = sAttachName.TrimEnd(new Char[] { '-' });
                string sParentPath = ((RDOFolder2)objEmailItem.Parent).FolderPath;
                sParentPath = sParentPath.TrimStart(new Char[] { '\\' });

                // Strips the store segment as elsewhere; a folder path equal to the source store
                // name (the root) becomes empty text.
                if (sParentPath.IndexOf('\\') > 0)
                {
                    sParentPath = sParentPath.Substring(sParentPath.IndexOf('\\'));
                }
                else if (sParentPath == m_rdoSourceStore.Name)
                {
                    sParentPath = "";
                }

                // Base key: folder, sender, subject, received time, attachment count and
                // attachment names. To, CC and the body hashes are appended below only when
                // present.
                remainStr = sParentPath.Trim() + "," + senderEmail.Trim() + "," +
                            strSubject.Trim() + "," + dateTime.Trim() + "," +
                            objEmailItem.Attachments.Count + "," + sAttachName.Trim();

                sDupStr = remainStr;
                if (objEmailItem.To != null)
                {
                    sDupStr = sDupStr + ",";
                    sDupStr = sDupStr + objEmailItem.To.Trim();
                }

                if (objEmailItem.CC != null)
                {
                    sDupStr = sDupStr + ",";
                    sDupStr = sDupStr + objEmailItem.CC.Trim();
                }

                if (objEmailItem.Body != null)
                {                    
                    strBody = objEmailItem.Body.Trim();
                    // Spaces are removed before hashing, so bodies that differ only in spaces (Hi
                    // there and Hi there) give the same hash; tabs and line breaks still count. A
                    // null body is skipped, which also keeps createMD5Hash from receiving null.
                    sDupStr = sDupStr + "," + createMD5Hash(strBody.Replace(" ",string.Empty));                    
                }

                if (objEmailItem.HTMLBody != null)
                {
                    
                    strBody = objEmailItem.HTMLBody.Trim();
                    // The HTML body is hashed separately with the same space rule, so a message
                    // with both bodies adds two hashes.
                    sDupStr = sDupStr + "," + createMD5Hash(strBody.Replace(" ", string.Empty));                   
                }

                // The stored row and the key passed to saveItem are this form, before the quote
                // doubling and newline replacement used for the filter.
                string dupMailItems = sDupStr;
                sDupStr = sDupStr.Replace("'","''");
                sDupStr = sDupStr.Replace("\n", "_");
                DataRow[] dRows = m_DupItemsDataTable.Select("DuplicateStr='" + sDupStr.ToString() + "'");
                if (dRows.Length < 1)
                {
                    if (sDupStr != null)
                    {
                        // Add the string containing the mappedpropertyname                    
                        DataRow dRow = m_DupItemsDataTable.NewRow();
                        dRow[0] = dupMailItems;
                        m_DupItemsDataTable.Rows.Add(dRow);
                    }

                    // Case-sensitive substring test; matching items are written out as MSG and
                    // imported into a new item of the folder's default type instead of going
                    // through copyMail.
                    if (objEmailItem.MessageClass.Contains("IPM.Document") == true)
                    {
                        objEmailItem.SaveAs(strImportPath, rdoSaveAsType.olMSG);
                        RDOMail rdoMailImport = rdoFolder.Items.Add(rdoFolder.DefaultItemType);
                        rdoMailImport.Import(strImportPath, rdoSaveAsType.olMSG);
                        rdoMailImport.Save();
                    }
                    else
                    {
                        try
                        {
                            // If copyMail throws, the same export-and-import path used for
                            // IPM.Document is tried as a second attempt, and each failure is
                            // logged with the folder name and subject.
                            copyMail(objEmailItem, (RDOFolder2)rdoFolder);
                        }
                        catch
                        {
                            m_objLog4Net.Error("FolderName:" + rdoFolder.Name + ",Sub:" + objEmailItem.Subject);
                            try
                            {
                                objEmailItem.SaveAs(strImportPath, rdoSaveAsType.olMSG);
                                RDOMail rdoMailImport = rdoFolder.Items.Add(rdoFolder.DefaultItemType);
                                rdoMailImport.Import(strImportPath, rdoSaveAsType.olMSG);
                                rdoMailImport.Save();
                            }
                            catch (Exception ex)
                            {
                                m_objLog4Net.Error(ex.Message + ex.StackTrace + " Path::" + strImportPath);
                                m_objLog4Net.Error("2nd Attempt FolderName:" + rdoFolder.Name + ",Sub:" + objEmailItem.Subject);
                            }
                        }
                    }

                }
                else
                {
                    // Repeated key: the message goes to the duplicates store under the kind Mail.
                    saveItem(objEmailItem, (RDOFolder2)rdoFolder, 9, ".msg", dupMailItems, "Mail");
                }

            }

            catch (Exception e)
            {
                m_objLog4Net.Error(" RedemptionClass -> mergeMailItems() : " + e.Message + " Stack Strace : " + e.StackTrace);
            }
        }

        /// <summary>
        /// copies the calendar item if item is unique to destination PST
        /// </summary>
        /// <param name="rdoFolder">Destination folder path</param>
        /// <param name="objCalenderItem">item to be added to destination path</param>
        internal void mergeCalenderItems(RDOFolder rdoFolder, RDOAppointmentItem objCalenderItem)
        {
            try
            {
                int iDay = 0;
                int iMonth = 0;
                int iMin = 0;
                int iSec = 0;
                int iOldSec = 0;
                int iNewSec = 0;
                int iHr = 0;

                string sSubject = null;
                string sLocation = null;
                string sendingTimeHr = "";
                string sendingTimeMin = "";
                string endDateTime = "";
                string endTimeSec = "";
                string dupMailItems = "";
                string startTimeSec = "";
                string sendingTimeDay = "";
                string sendingTimeMonth = "";
                string sDupStr = "";
                if (String.IsNullOrEmpty(objCalenderItem.Subject))
                {
                    sSubject = "";
                }
                else
                {
                    sSubject = objCalenderItem.Subject;
                    sSubject = sSubject.Trim();
                    // Subject is trimmed and quote-doubled; location is quote-doubled but not
                    // trimmed, so surrounding spaces in the location are part of the key.
                    sSubject = sSubject.Replace("'", "''");
                }

                if (String.IsNullOrEmpty(objCalenderItem.Location))
                {
                    sLocation = "";
                }
                else
                {
                    sLocation = objCalenderItem.Location;
                    sLocation = sLocation.Replace("'", "''");
                }

                {
                    // Calendar keys use Start, padded to "yyyy-MM-dd HH:mm:ss" and one second
                    // later: 10:00:15 becomes 10:00:16.
                    iDay = objCalenderItem.Start.Day;
                    iMonth = objCalenderItem.Start.Month;
                    iSec = objCalenderItem.Start.Second;
                    iMin = objCalenderItem.Start.Minute;
                    iHr = objCalenderItem.Start.Hour;
                    if (iHr < 10)
                    {
                        sendingTimeHr = "0" + iHr.ToString();
                    }
                    else
                    {
                        sendingTimeHr = iHr.ToString();
                    }
                    if (iMin < 10)
                    {
                        sendingTimeMin = "0" + iMin.ToString();
                    }
                    else
                    {
                        sendingTimeMin = iMin.ToString();
                    }

                    if (iSec > 0)
                    {
                        iOldSec = iSec - 1;
                        if (iOldSec < 10)
                        {
                            startTimeSec = "0" + iOldSec.ToString();
                        }
                        else
                        {
                            startTimeSec = iOldSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        startTimeSec = "0" + iOldSec.ToString();
                    }

                    if (iSec < 59)
                    {
                        iNewSec = iSec + 1;
                        if (iNewSec < 10)
                        {
                            endTimeSec = "0" + iNewSec.ToString();
                        }
                        else
                        {
                            endTimeSec = iNewSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        endTimeSec = "0" + iNewSec.ToString();
                    }


                    if (iDay < 10)
                    {
                        sendingTimeDay = "0" + iDay.ToString();
                    }
                    else
                    {
                        sendingTimeDay = iDay.ToString();
                    }

                    if (iMonth < 10)
                    {
                        sendingTimeMonth = "0" + iMonth.ToString();
                    }
                    else
                    {
                        sendingTimeMonth = iMonth.ToString();
                    }
                    StringBuilder sbStart = new StringBuilder(100);
                    StringBuilder sbEnd = new StringBuilder(100);
                    sbStart.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      objCalenderItem.Start.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, startTimeSec);

                    sbEnd.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      objCalenderItem.Start.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, endTimeSec);

                    // Only the end text enters the calendar key; the start text is built but not
                    // used in it.
                    endDateTime = sbEnd.ToString();

                    string sParentPath = ((RDOFolder2)objCalenderItem.Parent).FolderPath;
                    sParentPath = sParentPath.TrimStart(new Char[] { '\\' });
                    if (sParentPath.IndexOf('\\') > 0)//if not root folder delete root folder
                    {
                        //if primary pst,then delete root folder
                        sParentPath = sParentPath.Substring(sParentPath.IndexOf('\\'));
                    }
                    // Key: folder path, location, start time plus one second, and subject.
                    sDupStr = sParentPath + "," + sLocation + "," + endDateTime + "," + sSubject.Trim();
                    dupMailItems = sDupStr;
                    sDupStr = sDupStr.Replace("'", "''");
                    sDupStr = sDupStr.Replace("\n", "_");
                    //Select if duplicate item of its same type alone
                    DataRow[] dRows = m_DupItemsDataTable.Select("DuplicateStr='" + sDupStr.ToString() + "'");
                    if (dRows.Length < 1)
                    {
                        // Add the string containing the mappedpropertyname
                        if (sDupStr != null)
                        {
                            DataRow dRow = m_DupItemsDataTable.NewRow();
                            dRow[0] = dupMailItems;
                            m_DupItemsDataTable.Rows.Add(dRow);
                        }

                        copyMail((RDOMail)objCalenderItem, (RDOFolder2)rdoFolder);
                    }
                    else
                    {
                        // Repeated key: the appointment goes to the duplicates store under the
                        // kind Calender.
                        saveItem((RDOMail)objCalenderItem, (RDOFolder2)rdoFolder, 7, ".vcs", sDupStr, "Calender");

                    }
                }


            }

            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  mergeCalenderItems    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// copies the contact items from item to Destination Pst
        /// </summary>
        /// <param name="rdoFolder">Destination folder path</param>
        /// <param name="rdoContact">contact item to be added to destination path</param>
        internal void mergeContactItems(RDOFolder rdoFolder, RDOContactItem rdoContact)
        {
            try
            {
                string sContact = "";
                string sEmail = "";
                string sEmailFileAs = "";

                if (String.IsNullOrEmpty(rdoContact.FullName))
                {
                    sContact = "";
                }
                else
                {
                    sContact = rdoContact.FullName;
                    sContact = sContact.Replace("'", "''");
                }

                if (String.IsNullOrEmpty(rdoContact.Email1Address))
                {
                    sEmail = "";
                }
                else
                {
                    sEmail = rdoContact.Email1Address;
                    sEmail = sEmail.Replace("'", "''");
                }

                if (String.IsNullOrEmpty(rdoContact.FileAs))
                {
                    sEmailFileAs = "";
                }
                else
                {
                    sEmailFileAs = rdoContact.FileAs;
                    sEmailFileAs = sEmailFileAs.Replace("'", "''");
                }

                //Parent Path         
                string sParPath = ((RDOFolder2)rdoContact.Parent).FolderPath;

                sParPath = sParPath.TrimStart(new Char[] { '\\' });
                if (sParPath.IndexOf('\\') > 0)//if root folder is store,delete the folder
                {
                    //if primary pst, then skip the root folder Mailbox..
                    sParPath = sParPath.Substring(sParPath.IndexOf('\\'));
                }

                // Key: folder path, full name, first e-mail address and file-as name. Two contacts
                // in the same folder with equal values for these three count as duplicates
                // whatever their other fields hold.
                string sDupStr = sParPath + "," + sContact.Trim() + "," + sEmail.Trim() + "," + sEmailFileAs.Trim();
                string dupContactItems = sDupStr;
                sDupStr = sDupStr.Replace("'", "''");
                sDupStr = sDupStr.Replace("\n", "_");

                //Select if duplicate item of its same type alone
                DataRow[] dRows = m_DupItemsDataTable.Select("DuplicateStr='" + sDupStr.ToString() + "'");
                if (dRows.Length < 1)
                {
                    if (sDupStr != null)
                    {
                        // Add the string containing the mappedpropertyname

                        DataRow dRow = m_DupItemsDataTable.NewRow();
                        dRow[0] = dupContactItems;
                        m_DupItemsDataTable.Rows.Add(dRow);
                    }
                    copyMail((RDOMail)rdoContact, (RDOFolder2)rdoFolder);
                }
                else
                {
                    // Repeated key: the contact goes to the duplicates store under the kind
                    // Contact.
                    saveItem((RDOMail)rdoContact, (RDOFolder2)rdoFolder, 6, ".vcf", sDupStr, "Contact");
                }
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  mergeContactItems    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// copies the task items from item to Destination Pst
        /// </summary>
        /// <param name="rdoFolder">Destination folder path</param>
        /// <param name="rdoTask">task item to be added to destination path</param>
        internal void mergeTaskItems(RDOFolder rdoFolder, RDOTaskItem rdoTask)
        {
            try
            {
                int iDay = 0;
                int iMonth = 0;
                int iMin = 0;
                int iSec = 0;
                int iOldSec = 0;
                int iNewSec = 0;
                int iHr = 0;

                string sSubject = "";
                string sCategories = "";
                string sOwner = "";
                string sendingTimeHr = "";
                string endTimeSec = "";
                string dupMailItems = null;
                string startDateTime = "";
                string startTimeSec = "";
                string sendingTimeMin = "";
                string sendingTimeDay = "";
                string sendingTimeMonth = "";
                string sDupStr = "";
                if (String.IsNullOrEmpty(rdoTask.Subject))
                {
                    sSubject = "";
                }
                else
                {
                    sSubject = rdoTask.Subject;
                    sSubject = sSubject.Replace("'", "''");
                }

                // Categories and owner are not quote-doubled here; the whole-key doubling before
                // Select is enough for a quote in them to match its stored row.
                if (String.IsNullOrEmpty(rdoTask.Categories))
                {
                    sCategories = "";
                }
                else
                {
                    sCategories = rdoTask.Categories;
                }

                if (String.IsNullOrEmpty(rdoTask.Owner))
                {
                    sOwner = "";
                }
                else
                {
                    sOwner = rdoTask.Owner;
                }

                {
                    // Task keys use StartDate, padded and one second earlier: 09:30:20 becomes
                    // 09:30:19.
                    iDay = rdoTask.StartDate.Day;
                    iMonth = rdoTask.StartDate.Month;
                    iSec = rdoTask.StartDate.Second;
                    iMin = rdoTask.StartDate.Minute;
                    iHr = rdoTask.StartDate.Hour;
                    if (iHr < 10)
                    {
                        sendingTimeHr = "0" + iHr.ToString();
                    }
                    else
                    {
                        sendingTimeHr = iHr.ToString();
                    }
                    if (iMin < 10)
                    {
                        sendingTimeMin = "0" + iMin.ToString();
                    }
                    else
                    {
                        sendingTimeMin = iMin.ToString();
                    }

                    if (iSec > 0)
                    {
                        iOldSec = iSec - 1;
                        if (iOldSec < 10)
                        {
                            startTimeSec = "0" + iOldSec.ToString();
                        }
                        else
                        {
                            startTimeSec = iOldSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        startTimeSec = "0" + iOldSec.ToString();
                    }

                    if (iSec < 59)
                    {
                        iNewSec = iSec + 1;
                        if (iNewSec < 10)
                        {
                            endTimeSec = "0" + iNewSec.ToString();
                        }
                        else
                        {
                            endTimeSec = iNewSec.ToString();
                        }
                    }
                    else
                    {
                        iOldSec = iSec;
                        endTimeSec = "0" + iNewSec.ToString();
                    }


                    if (iDay < 10)
                    {
                        sendingTimeDay = "0" + iDay.ToString();
                    }
                    else
                    {
                        sendingTimeDay = iDay.ToString();
                    }

                    if (iMonth < 10)
                    {
                        sendingTimeMonth = "0" + iMonth.ToString();
                    }
                    else
                    {
                        sendingTimeMonth = iMonth.ToString();
                    }
                    StringBuilder sbStart = new StringBuilder(100);
                    StringBuilder sbEnd = new StringBuilder(100);
                    sbStart.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      rdoTask.StartDate.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, startTimeSec);

                    sbEnd.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      rdoTask.StartDate.Year,
                      sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, endTimeSec);

                    startDateTime = sbStart.ToString();

                    string sParentPath = ((RDOFolder2)rdoTask.Parent).FolderPath;
                    sParentPath = sParentPath.TrimStart(new Char[] { '\\' });
                    if (sParentPath.IndexOf('\\') > 0)//if not root folder delete root folder
                    {
                        //if primary pst,then delete root folder
                        sParentPath = sParentPath.Substring(sParentPath.IndexOf('\\'));
                    }
                    // Key: folder path, subject, categories, owner and start time minus one
                    // second.
                    sDupStr = sParentPath + "," + sSubject.Trim() + "," + sCategories.Trim() + "," + sOwner.Trim() + "," + startDateTime.Trim();
                    dupMailItems = sDupStr;
                    sDupStr = sDupStr.Replace("'", "''");
                    sDupStr = sDupStr.Replace("\n", "_");
                    //Select if duplicate item of its same type alone
                    DataRow[] dRows = m_DupItemsDataTable.Select("DuplicateStr='" + sDupStr.ToString() + "'");
                    if (dRows.Length < 1)
                    {
                        // Add the string containing the mappedpropertyname
                        if (sDupStr != null)
                        {
                            DataRow dRow = m_DupItemsDataTable.NewRow();

                            dRow[0] = dupMailItems;
                            m_DupItemsDataTable.Rows.Add(dRow);
                        }
                        copyMail((RDOMail)rdoTask, (RDOFolder2)rdoFolder);
                    }
                    else
                    {
                        // Repeated key: the task goes to the duplicates store under the kind Task.
                        saveItem((RDOMail)rdoTask, (RDOFolder2)rdoFolder, 9, ".msg", sDupStr, "Task");
                    }
                }
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  mergeTaskItems    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
        }

        #region //  create the dateTime in proper format for querygeneration.
        /// <summary>
        /// Formats the given parts as "yyyy-MM-dd HH:mm:ss" with no offset; month, day, hour,
        /// minute and second are zero-padded to two digits and the year is written as given.
        /// Example: (5, 3, 7, 4, 9, 2009) gives 2009-03-05 09:04:07. Both branches of the seconds
        /// test give the same text.
        /// </summary>
        private string createDateTime(int p_iDay, int p_iMonth, int p_iSec, int p_iMin, int p_iHr, int p_iYear)
        {
            int day = 0;
            int month = 0;
            int min = 0;
            int sec = 0;
            int oldSec = 0;
            int hr = 0;

            string sendingTimeMin = "";
            string sendingTimeSec = "";
            string sendingTimeMonth = "";
            string sendingTimeDay = "";
            string sendingTimeHr = "";
            string sendingTimeYear = "";
            string dateTime = "";

            try
            {
                day = p_iDay;
                month = p_iMonth;
                sec = p_iSec;
                min = p_iMin;
                hr = p_iHr;
                sendingTimeYear = p_iYear.ToString();

                if (sec > 0)
                {
                    oldSec = sec;

                    if (oldSec < 10)
                    {
                        sendingTimeSec = "0" + oldSec.ToString();
                    }
                    else
                    {
                        sendingTimeSec = oldSec.ToString();
                    }
                }
                else
                {
                    oldSec = sec;

                    sendingTimeSec = "0" + oldSec.ToString();
                }

                if (min < 10)
                {
                    sendingTimeMin = "0" + min.ToString();
                }
                else
                {
                    sendingTimeMin = min.ToString();
                }

                if (hr < 10)
                {
                    sendingTimeHr = "0" + hr.ToString();
                }
                else
                {
                    sendingTimeHr = hr.ToString();
                }

                if (day < 10)
                {
                    sendingTimeDay = "0" + day.ToString();
                }
                else
                {
                    sendingTimeDay = day.ToString();
                }

                if (month < 10)
                {
                    sendingTimeMonth = "0" + month.ToString();
                }
                else
                {
                    sendingTimeMonth = month.ToString();
                }
                StringBuilder sb = new StringBuilder(100);
                sb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                  sendingTimeYear,
                  sendingTimeMonth, sendingTimeDay, sendingTimeHr, sendingTimeMin, sendingTimeSec);

                dateTime = sb.ToString();
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  createStartDateTime    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
            return dateTime;
        }

        /// <summary>
        /// Same format, one second earlier. When the second is 0 the minute is lowered by one
        /// (never below 0) and the seconds stay 00: 12:30:15 gives 12:30:14, 12:30:00 gives
        /// 12:29:00. The hour, day and month are never changed.
        /// </summary>
        private string createStartDateTime(int p_iDay, int p_iMonth, int p_iSec, int p_iMin, int p_iHr, int p_iYear)
        {
            int day = 0;
            int month = 0;
            int min = 0;
            int sec = 0;
            int oldSec = 0;
            int hr = 0;

            string startTimeMin = "";
            string startTimeSec = "";
            string startTimeMonth = "";
            string startTimeDay = "";
            string startTimeHr = "";
            string startTimeYear = "";
            string startDateTime = "";

            try
            {
                day = p_iDay;
                month = p_iMonth;
                sec = p_iSec;
                min = p_iMin;
                hr = p_iHr;
                startTimeYear = p_iYear.ToString();

                if (sec > 0)
                {
                    oldSec = sec - 1;

                    if (oldSec < 10)
                    {
                        startTimeSec = "0" + oldSec.ToString();
                    }
                    else
                    {
                        startTimeSec = oldSec.ToString();
                    }
                }
                else
                {
                    oldSec = sec;

                    if (min > 0)
                    {
                        min = min - 1;
                    }

                    startTimeSec = "0" + oldSec.ToString();
                }

                if (min < 10)
                {
                    startTimeMin = "0" + min.ToString();
                }
                else
                {
                    startTimeMin = min.ToString();
                }

                if (hr < 10)
                {
                    startTimeHr = "0" + hr.ToString();
                }
                else
                {
                    startTimeHr = hr.ToString();
                }

                if (day < 10)
                {
                    startTimeDay = "0" + day.ToString();
                }
                else
                {
                    startTimeDay = day.ToString();
                }

                if (month < 10)
                {
                    startTimeMonth = "0" + month.ToString();
                }
                else
                {
                    startTimeMonth = month.ToString();
                }
                StringBuilder sb = new StringBuilder(100);
                sb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                  startTimeYear,
                  startTimeMonth, startTimeDay, startTimeHr, startTimeMin, startTimeSec);

                startDateTime = sb.ToString();
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  createStartDateTime    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
            return startDateTime;
        }

        /// <summary>
        /// Same format, one second later. At second 59 the minute is raised by one (never above 59)
        /// and the seconds print 00: 12:30:15 gives 12:30:16 and 12:30:59 gives 12:31:00. The hour,
        /// day and month are never changed.
        /// </summary>
        private string createEndDateTime(int p_iDay, int p_iMonth, int p_iSec, int p_iMin, int p_iHr, int p_iYear)
        {
            int day = 0;
            int month = 0;
            int min = 0;
            int sec = 0;
            int newSec = 0;
            int hr = 0;

            string endTimeMin = "";
            string endTimeDay = "";
            string endTimeMonth = "";
            string endTimeSec = "";
            string endTimeHr = "";
            string endTimeYear = "";
            string endDateTime = "";

            try
            {
                day = p_iDay;
                month = p_iMonth;
                sec = p_iSec;
                min = p_iMin;
                hr = p_iHr;
                endTimeYear = p_iYear.ToString();

                if (sec < 59)
                {
                    newSec = sec + 1;

                    if (newSec < 10)
                    {
                        endTimeSec = "0" + newSec.ToString();
                    }
                    else
                    {
                        endTimeSec = newSec.ToString();
                    }

                }
                else
                {
                    if (min < 59)
                    {
                        min = min + 1;
                    }

                    endTimeSec = "0" + newSec.ToString();
                }

                if (min < 10)
                {
                    endTimeMin = "0" + min.ToString();
                }
                else
                {
                    endTimeMin = min.ToString();
                }

                if (hr < 10)
                {
                    endTimeHr = "0" + hr.ToString();
                }
                else
                {
                    endTimeHr = hr.ToString();
                }

                if (day < 10)
                {
                    endTimeDay = "0" + day.ToString();
                }
                else
                {
                    endTimeDay = day.ToString();
                }

                if (month < 10)
                {
                    endTimeMonth = "0" + month.ToString();
                }
                else
                {
                    endTimeMonth = month.ToString();
                }
                StringBuilder sb = new StringBuilder(100);
                sb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                  endTimeYear,
                  endTimeMonth, endTimeDay, endTimeHr, endTimeMin, endTimeSec);

                endDateTime = sb.ToString();
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  createEndDateTime    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
            return endDateTime;
        }

        #endregion
        /// <summary>
        /// copys a Mail item from one folder to a destination folder.
        /// </summary>
        /// <param name="rdoMail">item to be copied.</param>
        /// <param name="objDestFolder">folder in which mail item has to be copied.</param>
        private void copyMail(RDOMail rdoMail, RDOFolder2 objDestFolder)
        {
            string saveItemPath = "";
            RDOMail objImportMail = null;
            try
            {
                // Exact, case-sensitive comparison: only these eleven classes use CopyTo. Any
                // other class, including a class with a suffix after IPM.Note, is saved as MSG and
                // imported into a new item of the folder's default type.
                if ((rdoMail.MessageClass != "IPM.Note")
                    && (rdoMail.MessageClass != "IPM.Appointment")
                    && (rdoMail.MessageClass != "IPM.Task")
                    && (rdoMail.MessageClass != "IPM.TaskRequest.Accept")
                    && (rdoMail.MessageClass != "IPM.TaskRequest.Decline")
                    && (rdoMail.MessageClass != "IPM.TaskRequest")
                    && (rdoMail.MessageClass != "IPM.TaskRequest.Update")
                    && (rdoMail.MessageClass != "IPM.StickyNote")
                    && (rdoMail.MessageClass != "IPM.Activity")
                    && (rdoMail.MessageClass != "IPM.DistList")
                    && (rdoMail.MessageClass != "IPM.Contact"))
                {
                    // The temporary file sits directly in the startup folder, not the MSG
                    // subfolder used by mergeMailItems, and is overwritten for each exported item.
                    saveItemPath = Application.StartupPath + "\\import.msg";
                    rdoMail.SaveAs(saveItemPath, rdoSaveAsType.olMSG);
                    objImportMail = objDestFolder.Items.Add(objDestFolder.DefaultItemType);
                    objImportMail.Import(saveItemPath, rdoSaveAsType.olMSG);
                    objImportMail.Save();


                }
                else
                {
                    // CopyTo places a copy of the source item in the destination folder in a
                    // single call, with no temporary file.
                    rdoMail.CopyTo(objDestFolder);
                }
            }
            catch (Exception e)
            {
                // The log line also reads the imported item's subject and time; the item is only
                // set after Items.Add succeeds.
                m_objLog4Net.Error(DateTime.Now.ToString() + " PSTMerge    ->  copyMail    ->  " + e.StackTrace + Environment.NewLine + e.Message + "SavePath::" + saveItemPath + "Subject::" + objImportMail.Subject + "ReceivedTime::" + objImportMail.ReceivedTime);
            }
        }

        /// <summary>
        /// Query generation for Redemption
        /// </summary>
        /// <returns>query string as eays.also have mail,task,contact,calendar ,inbox </returns>
        private string createQuery()
        {
            string taskSQL = "";
            string contactSQL = "";
            string calendarSQL = "";
            string mailSQL = "";
            string journalSQL = "";
            string noteSQL = "";
            string strSQL = "";

            try
            {
                // Each clause embeds its setting verbatim, so the IN clauses need the setting to
                // hold a comma-separated list of quoted values and the LIKE and <> clauses a
                // single quoted value.
                taskSQL = "MessageClass IN (" + ConfigurationManager.AppSettings["TaskMessageClass"] + ")  ";
                contactSQL = " MessageClass IN (" + ConfigurationManager.AppSettings["TaskMessageClass"] + ")  ";
                calendarSQL = " MessageClass LIKE " + ConfigurationManager.AppSettings["CalendarMessageClass"];
                mailSQL = " MessageClass LIKE " + ConfigurationManager.AppSettings["ContactMessageClass"];
                journalSQL = " (MessageClass IN (" + ConfigurationManager.AppSettings["MailMessageClass"] + ")) AND(MessageClass <> " + ConfigurationManager.AppSettings["CalendarMessageClass"] + ")";
                noteSQL = " (MessageClass IN (" + ConfigurationManager.AppSettings["MailMessageClass"] + ")) AND(MessageClass <> " + ConfigurationManager.AppSettings["CalendarMessageClass"] + ")";

                // The six clauses are joined with OR into one filter string; if an exception
                // occurs the method returns the empty string it started with.
                strSQL = calendarSQL + " OR " + mailSQL +
                    " OR " + taskSQL + " OR " + contactSQL
                    + " OR " + journalSQL + " OR " + noteSQL;
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  createQuery    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
            return strSQL;
        }

        /// <summary>
        /// To generate the HashCode for the current PST FILE,
        /// creates the Temp File with .eml and then using HASH code generating Logic splits the content of Each element
        /// </summary>
        /// <param name="objMail">Mail Item selected for Hashing generation</param>
        /// <returns>String containing the hashed info.</returns>
        private string toBeCheckedHashCode(RDOMail objMail)
        {
            int iRandomDigit;
            string fileContent = null;
            string msgFileNamePath = null;
            string hashcodestr = null;
            try
            {
                //Random class used in creating a uniqueFileName
                Random fileRandom = new Random();
                // A Random created on each call supplies a number for the temporary file name in
                // the startup folder.
                iRandomDigit = fileRandom.Next();

                msgFileNamePath = Application.StartupPath + @"\" + iRandomDigit + "_temp_mail.eml";

                //Saving the OutLook Item First as EML file.
                objMail.SaveAs(msgFileNamePath, rdoSaveAsType.olRFC822);

                //Reading Temp .eml file
                StreamReader objReader = new StreamReader(new FileStream(msgFileNamePath, FileMode.Open, FileAccess.Read));
                fileContent = objReader.ReadToEnd();
                objReader.Close();
                FileInfo tempFileInfo = new FileInfo(msgFileNamePath);

                // Checking file exists, if so delete the file.
                if (tempFileInfo.Exists)
                {
                    // The temporary file is deleted before hashing. If an exception happens
                    // earlier, the catch logs it and the method returns null.
                    tempFileInfo.Delete();
                }

                //getting the hashcode 
                hashcodestr = createMD5Hash(fileContent.Trim());
            }
            catch (Exception e)
            {
                m_objLog4Net.Error(DateTime.Now.ToString() + "PSTMerge    ->  toBeCheckedHashCode    ->  " + e.StackTrace + Environment.NewLine + e.Message);
            }
            return hashcodestr;
        }


        /// <summary>
        /// Returns the MD5 hash of the input as an upper-case hexadecimal string
        /// </summary>
        /// <param name="input">text to be hashed</param>
        /// <returns>hexadecimal hash</returns>
        private string createMD5Hash(string input)
        {
            // Use input string to calculate MD5 hash
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // UTF-8 bytes of the input are hashed, so equal text always gives the same hash; a
            // null input throws here, which is why the callers check the bodies for null first.
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // Convert the byte array to hexadecimal string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" writes each of the 16 hash bytes as two upper-case hex digits, giving a
                // 32-character string.
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        #endregion
    }
}
