/*
 * Copies or moves the items of one source PST into PST files split by year, using Redemption's RDO
 * objects, and rebuilds the source folder tree inside each destination. splitByYearly is the entry
 * point. It opens the source with addPST, then calls splitByYear once for an initial year range
 * and once for each single year. Each splitByYear call opens one destination with CreatePST and
 * walks the source tree recursively. For every folder it filters items by date with Restrict and
 * places each match through findFolderThreadPool and moveMail. Unless onlySplit is set, a
 * remaining-items pass then sorts leftover source items into year buckets in files named the same
 * way. Everything runs on the calling thread, and most failures are logged through log4net and
 * swallowed, so a bad item or folder is skipped rather than stopping the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using log4net;
using Redemption;
using System.Collections.Specialized;
using System.Configuration;


namespace MergeSplit
{
    /// <summary>
    /// Holds one source session, created in the constructor and released at the end of
    /// splitByYearly, so each instance serves one split run; destination state lives in fields that
    /// splitByYear sets up and tears down one store at a time.
    /// </summary>
    internal class PSTSplit
    {
        private object m_LockObject;
        private int m_siNumBusy;
        private ManualResetEvent yearSingleEvent;
        /// <summary>
        /// Signature of SplitEvent; splitByYearly passes the user name with status "In-Progress" at
        /// the start and "Done" at the end.
        /// </summary>
        public delegate void OnSplit(string userName, string status);
        /// <summary>
        /// Destination directory from the last splitByYearly call; only the remaining-items pass
        /// reads it, and it builds the same file names as CreatePST.
        /// </summary>
        private string m_destFolderPath;
        /// <summary>
        /// Store format for PSTs opened by the remaining-items pass; the year passes take theirs
        /// from ThreadPoolYearlyData.IsUnicode instead.
        /// </summary>
        private bool m_bIsUnicode;
        /// <summary>
        /// Directory under the application startup folder that holds MSG files for items moved by
        /// export and import in SplitByYearSingleFolderExec.
        /// </summary>
        private string m_savePath;

        public event PSTSplit.OnSplit SplitEvent;

        /// <summary>
        /// When true, the bucket functions send 2009, 2010 and 2011 to one 2009-2011 file;
        /// otherwise each of those years gets its own file.
        /// </summary>
        private bool m_Merge2009To2011;
        /// <summary>
        /// Source session; addPST logs on to the source through it, and findFolderThreadPool also
        /// looks up source folders with it.
        /// </summary>
        private RDOSession m_objRDOSession;
        /// <summary>
        /// Source PST opened by addPST; every pass reads items from it and, unless only splitting,
        /// soft-deletes them through it.
        /// </summary>
        private RDOPstStore m_objSourceStore;
        private RDOFolder m_objSourceRootFolder;
        /// <summary>
        /// Session and store of the destination PST currently being filled; CreatePST sets them and
        /// splitByYear saves, logs off and releases them before the next range starts.
        /// </summary>
        private RDOSession m_RdoDestSession;
        private RDOPstStore m_RdoDestPstStore;
        private int m_TotalItemsCount;
        private ListDictionary m_PSTCountList;
        internal ListDictionary m_YearCntList;
        /// <summary>
        /// Starts every destination store and file name: "Archiv_" plus the source file name and a
        /// space when only splitting, otherwise "Archiv_ ".
        /// </summary>
        private string m_SplitFilePrefix;
        private string m_DestPSTPath;
        private string m_DestStoreName;
        /// <summary>
        /// When true, source items are copied and left in place; when false, each copied item is
        /// soft-deleted from the source.
        /// </summary>
        bool m_OnlySplit;

        /// <summary>
        /// Cache of destination folders keyed by their full path in the current destination store,
        /// so each path is resolved or created only once per store; splitByYear replaces it for
        /// every destination.
        /// </summary>
        private Dictionary<string, RDOFolder> m_Dictionary;
        public ListDictionary PSTCountList
        {
            get { return m_PSTCountList; }
            set { m_PSTCountList = value; }
        }

        public int TotalItemsCount
        {
            get { return m_TotalItemsCount; }
            set { m_TotalItemsCount = value; }
        }

        public bool Merge2009To2011
        {
            get { return m_Merge2009To2011; }
            set { m_Merge2009To2011 = value; }
        }

        private static readonly ILog m_objLogFile = LogManager.GetLogger("RedemptionClass class");

        /// <summary>
        /// Only prepares empty lists and the source session; addPST must run before the source
        /// store fields can be used, and splitByYearly does that itself.
        /// </summary>
        internal PSTSplit(bool p_bIsDemo,FrmMain _frmMain)
        {
            m_LockObject = new object();
            m_savePath = "";
            m_PSTCountList = new ListDictionary();
            m_YearCntList = new ListDictionary();
            m_SplitFilePrefix = "";
            m_DestPSTPath = "";
            // Loads log4net settings from the application configuration before the first log call.
            log4net.Config.XmlConfigurator.Configure();
            m_objLogFile.Debug("Redemption Class");
            m_objRDOSession = new RDOSession();
        }

        /// <summary>
        /// Function that assigns global variable for source store.
        /// </summary>
        /// <param name="pstPath">Source Path</param>
        internal void addPST(string pstPath)
        {
            try
            {
                // The source is always opened as a Unicode store type, whatever the caller passes;
                // if this fails, the catch only logs, and both fields keep their earlier values
                // (null on a first call).
                m_objSourceStore = m_objRDOSession.LogonPstStore(pstPath,rdoStoreType.olStoreUnicode,null,null,false);
                m_objSourceRootFolder = m_objSourceStore.IPMRootFolder;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Redemption class addPST() : " + ex.Message);
            }
        }
        /// <summary>
        /// Picks up items the year passes left in the source: root items first, then each top-level
        /// folder and its subtree.
        /// </summary>
        private void splitRemainingItems()
        {
            try
            {
                m_objLogFile.Debug("Remaining Item Split::" + m_objSourceStore.Name);
                // Split remaining items
                if (m_objSourceStore.IPMRootFolder.Items.Count > 0)
                {
                    splitRemainingItemsExec(m_objSourceStore.IPMRootFolder);
                }

                // RDO folder collections are indexed from 1, so the loop runs from 1 to Count
                // inclusive.
                for (int folderIndex = 1; folderIndex <= m_objSourceStore.IPMRootFolder.Folders.Count; folderIndex++)
                {
                    RDOFolder objFolder = m_objSourceStore.IPMRootFolder.Folders[folderIndex];
                    m_objLogFile.Debug("Remaining Item Split::" + objFolder.Name);
                    splitRemainingFolder(objFolder);
                }
            }

            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + "PSTSplit    ->  split Remaining items    ->  " +
                                   ex.StackTrace + Environment.NewLine + ex.Message);

            }
        }
        /// <summary>
        /// Handles the folder's own items before recursing into each child folder, depth first.
        /// </summary>
        private void splitRemainingFolder(RDOFolder objFolder)
        {
            try
            {
                splitRemainingItemsExec(objFolder);
                for (int folderIndex = 1; folderIndex <= objFolder.Folders.Count; folderIndex++)
                {
                    RDOFolder chldFolder = objFolder.Folders[folderIndex];
                    splitRemainingFolder(chldFolder);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + "PSTSplit    ->  split Remaining Folder    ->  " +
                                   ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// For each item, picks a year bucket, opens that bucket's PST in a fresh session, finds or
        /// creates the matching folder and moves the item there; a failing item is logged and the
        /// loop continues.
        /// </summary>
        public void splitRemainingItemsExec(RDOFolder objFolder)
        {
            try
            {
                if (objFolder.Items.Count > 0)
                {
                    m_objLogFile.Debug("Remaining Item Split::" + objFolder.Name + " Count::" + objFolder.Items.Count);
                    foreach (RDOMail mailItem in objFolder.Items)
                    {
                        int startYear = 0, endYear = 0;
                        // Mail folders are bucketed by received time and all other folders by
                        // creation time.
                        if (objFolder.DefaultItemType == (int)rdoItemType.olMailItem)
                        {
                            getReceivedTime(mailItem, ref startYear, ref endYear);
                        }
                        else
                        {
                            getCreationTime(mailItem, ref startYear, ref endYear);
                        }

                        RDOSession objRDOSession = new RDOSession();
                        string strStoreName = null; string strDestPSTPath = null;
                        // Names match those from CreatePST, so an item lands in the file a year
                        // pass made for that range. Example: prefix "Archiv_ " and bucket
                        // 2009-2011 give store "Archiv_ 2009-2011" and file "<dest>\Archiv_
                        // 2009-2011.pst".
                        if (startYear == endYear)
                        {
                            strStoreName = m_SplitFilePrefix + startYear.ToString();
                            strDestPSTPath = m_destFolderPath + "\\" + m_SplitFilePrefix + startYear.ToString() + ".pst";
                        }
                        else
                        {
                            strStoreName = m_SplitFilePrefix + startYear.ToString() + "-" + endYear.ToString();
                            strDestPSTPath = m_destFolderPath + "\\" + m_SplitFilePrefix + startYear.ToString() + "-" + endYear.ToString() + ".pst";
                        }
                        if (m_bIsUnicode)
                        {
                            objRDOSession.LogonPstStore(strDestPSTPath, rdoStoreType.olStoreUnicode, strStoreName, null, null);
                        }
                        else
                        {
                            objRDOSession.LogonPstStore(strDestPSTPath, rdoStoreType.olStoreANSI, strStoreName, null, null);
                        }

                        // The parent's FolderPath starts with the source store name, which
                        // findFolderThreadPool replaces with strStoreName to get the matching
                        // destination path.
                        RDOFolder2 objSourceParentFolder = (RDOFolder2)mailItem.Parent;

                        RDOFolder objDestFolder = findFolderThreadPool(objRDOSession, 
                            objSourceParentFolder,
                            m_objSourceStore.Name, strStoreName, objSourceParentFolder.FolderPath, objSourceParentFolder);

                        try
                        {
                            moveMail(mailItem, (RDOFolder2)objDestFolder);
                        }
                        catch (Exception moveEx)
                        {
                            m_objLogFile.Error(DateTime.Now.ToString() + "PSTMerge    ->  split Remaining items    ->  " +
                                               moveEx.StackTrace + Environment.NewLine + moveEx.Message);
                                                                    
                        }
                        // The session is logged off after each item, so the next item reopens its
                        // bucket's PST from scratch.
                        objRDOSession.Logoff();
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + "PSTMerge    ->  split Remaining items    ->  " +
                                   ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        

        /// <summary>
        /// Maps the creation year to a bucket: 2006 or earlier goes to 1980-2006, 2007 and 2008
        /// each stand alone, 2009 to 2011 share 2009-2011 or stand alone depending on
        /// m_Merge2009To2011, and later years stand alone. Example: 2010 with merging on gives 2009
        /// and 2011. If reading the time throws, the refs keep the caller's values, which are 0 and
        /// 0 in splitRemainingItemsExec.
        /// </summary>
        private void getCreationTime(RDOMail mailItem, ref int startYear, ref int endYear)
        {
            try
            {
                if (mailItem.CreationTime.Year <= 2006)
                {
                    startYear = 1980;
                    endYear = 2006;
                }
                else if (mailItem.CreationTime.Year == 2007)
                {
                    startYear = 2007; endYear = 2007;
                }
                else if (mailItem.CreationTime.Year == 2008)
                {
                    startYear = 2008; endYear = 2008;
                }
                else if (mailItem.CreationTime.Year >= 2009)
                {
                    if (mailItem.CreationTime.Year <= 2011)
                    {
                        if (m_Merge2009To2011)
                        {
                            startYear = 2009; endYear = 2011;
                        }
                        else
                        {
                            startYear = mailItem.CreationTime.Year; endYear = mailItem.CreationTime.Year;
                        }
                    }
                    else
                    {
                        startYear = mailItem.CreationTime.Year; endYear = mailItem.CreationTime.Year;
                    }
                }
                
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Redemption class getcreationTime() SpliT Remaining: " + ex.Message + "\t" + ex.Source + "\nstack trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same buckets as getCreationTime, but keyed on ReceivedTime; used for mail folders.
        /// </summary>
        private void getReceivedTime(RDOMail mailItem, ref int startYear, ref int endYear)
        {
            try
            {
                if (mailItem.ReceivedTime.Year <= 2006)
                {
                    startYear = 1980;
                    endYear = 2006;
                }
                else if (mailItem.ReceivedTime.Year == 2007)
                {
                    startYear = 2007; endYear = 2007;
                }
                else if (mailItem.ReceivedTime.Year == 2008)
                {
                    startYear = 2008; endYear = 2008;
                }
                else if (mailItem.ReceivedTime.Year >= 2009)
                {
                    if (mailItem.ReceivedTime.Year <= 2011)
                    {
                        if (m_Merge2009To2011)
                        {
                            startYear = 2009; endYear = 2011;
                        }
                        else
                        {
                            startYear = mailItem.ReceivedTime.Year; endYear = mailItem.ReceivedTime.Year;
                        }
                    }
                    else
                    {
                        startYear = mailItem.ReceivedTime.Year; endYear = mailItem.ReceivedTime.Year;
                    }
                }
                
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Redemption class getReceivedTime() SpliT Remaining: " + ex.Message + "\t" + ex.Source + "\nstack trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sums Items.Count over every folder below startFolder, recursing depth first; items
        /// directly in startFolder are not counted. Example: child A with 3 items and its child B
        /// with 2, plus an empty child C, give 5.
        /// </summary>
        public int countRemainingItems(RDOFolder startFolder)
        {
            int count = 0;
            foreach (RDOFolder folder in startFolder.Folders)
            {
                if (folder.Items.Count > 0)
                {
                    count = count + folder.Items.Count;
                }
                if (folder.Folders.Count > 0)
                {
                    count = count + countRemainingItems(folder);
                }
            }
            return count;
        }
        /// <summary>
        /// To Split by Years
        /// </summary>
        /// <param name="destPSTPath"></param>
        /// <param name="sourcePstPath"></param>
        /// <param name="p_bIsUnicode"></param>
        /// <param name="minYear"></param>
        /// <param name="maxYear"></param>
        public void splitByYearly(string destPSTPath,string sourcePstPath, bool p_bIsUnicode,
            int initialMinYear,int initialMaxYear,int minYear, int maxYear,
            string userName, bool onlySplit)
        {
            // Resets the year counts and stores the options that the remaining-items pass and the
            // folder helpers later read from fields.
            m_YearCntList = new ListDictionary();
            m_bIsUnicode = p_bIsUnicode;

            m_destFolderPath = destPSTPath;
            try
            {
                int index = 0;
                // Pumps pending window messages so the calling UI stays responsive, because the
                // whole split runs on the calling thread.
                Application.DoEvents();
                m_OnlySplit = onlySplit;
                // Example: source "box.pst" with onlySplit gives prefix "Archiv_box " and files
                // such as "Archiv_box 2007.pst"; without onlySplit the files are named like
                // "Archiv_ 2007.pst".
                if (onlySplit)
                {
                    m_SplitFilePrefix = "Archiv_" + Path.GetFileNameWithoutExtension(sourcePstPath) + " ";
                }
                else
                {
                    m_SplitFilePrefix = "Archiv_ ";
                }
                // Subscribers hear "In-Progress" before the source is even opened.
                if (this.SplitEvent != null)
                {
                    this.SplitEvent(userName,"In-Progress");
                }

                addPST(sourcePstPath);

                // Deletes the source's search folders whose names contain "QUARENOR"; a failed
                // delete is ignored.
                foreach (RDOFolder folder in m_objSourceStore.SearchRootFolder.Folders)
                {
                    try
                    {
                        if (folder.Name.Contains("QUARENOR"))
                            folder.Delete();
                    }
                    catch (Exception quareNorEx)
                    {

                    }
                }

                Application.DoEvents();
                // Folder for MSG files written when items are moved by export and import.
                m_savePath = Application.StartupPath + "\\MSG";
                Directory.CreateDirectory(m_savePath);

                yearSingleEvent = new ManualResetEvent(false);
                {
                    // The first pass puts initialMinYear to initialMaxYear into one PST, then each
                    // year from minYear to maxYear gets its own. Example: 1980-2006 followed by
                    // 2007 to 2012 gives seven files. Items that match no range stay in the source
                    // for the remaining-items pass.
                    ThreadPoolYearlyData threadPoolIntialYearlyData = new ThreadPoolYearlyData(destPSTPath, m_objSourceStore.Name, m_objSourceStore, initialMinYear, initialMaxYear, index, p_bIsUnicode);
                    splitByYear(threadPoolIntialYearlyData);
                    index = index + 1;

                    ThreadPoolYearlyData threadPoolYearlyData;
                    for (int year = minYear; year <= maxYear; year++)
                    {

                        threadPoolYearlyData = new ThreadPoolYearlyData(destPSTPath, m_objSourceStore.Name,m_objSourceStore, year, year, index,p_bIsUnicode);
                        
                        // splitByYear runs synchronously, so each destination is saved and
                        // released before the next one is opened; this order is required because
                        // the destination fields and folder cache are shared.
                        splitByYear(threadPoolYearlyData);
                        index = index + 1;
                    }


                    
                    m_siNumBusy = index;
                    Application.DoEvents();
                    try
                    {
                        // Directory.Delete without recursion removes only an empty directory; if
                        // MSG files remain it throws, the error is ignored and the folder stays.
                        System.IO.Directory.Delete(m_savePath);
                    }
                    catch
                    {
                    }
                    
                    // With onlySplit the year passes leave source items in place, so a
                    // remaining-items pass would copy everything again; it runs only when copied
                    // items were removed from the source.
                    if (!onlySplit)
                    {
                        splitRemainingItems();
                    }
                    Application.DoEvents();
                    // Skipped if an exception escapes the steps above, so "Done" is raised only
                    // after a run with no outer exception.
                    if (this.SplitEvent != null)
                    {
                        SplitEvent(userName,"Done");
                    }
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Redemption class splitByYearly() : " + ex.Message + "\t" + ex.Source + "\nstack trace:" + ex.StackTrace);
            }
            finally
            {
                try
                {
                    // Saves the source, including soft deletes, and releases its COM objects
                    // whether or not the split succeeded; any failure during this cleanup is
                    // ignored.
                    m_objSourceStore.Save();
                    m_objRDOSession.Logoff();
                    if (m_objSourceStore != null)
                    {
                        Marshal.ReleaseComObject(m_objSourceStore);
                    }
                    if (m_objRDOSession != null)
                    {
                        Marshal.ReleaseComObject(m_objRDOSession);
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Fills one destination PST. CreatePST opens it, and the folder cache is replaced because
        /// cached folders belong to the previous store. The source tree is then walked, and finally
        /// the store is saved and both COM objects are released.
        /// </summary>
        private void splitByYear(object obj)
        {
            ThreadPoolYearlyData threadPoolYearlyData = (ThreadPoolYearlyData)obj;

            try
            {

                Application.DoEvents();
                CreatePST(threadPoolYearlyData);
                m_Dictionary = new Dictionary<string, RDOFolder>();
                // To Split Yearly
                splitByYearFolderStart(threadPoolYearlyData);
      
                m_RdoDestPstStore.Save();
                m_RdoDestSession.Logoff();
                if (m_RdoDestPstStore != null)
                {
                    Marshal.ReleaseComObject(m_RdoDestPstStore);
                }
                if (m_RdoDestSession != null)
                {
                    Marshal.ReleaseComObject(m_RdoDestSession);
                }

                Application.DoEvents();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(
                    "Redemption class threadYearlyFunc() : " + threadPoolYearlyData.EndYear.ToString() + ex.Message +
                    "\t" + ex.Source + "\nstack trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Walks the source from the IPM root: root items first, then each top-level folder through
        /// splitByYearFolder.
        /// </summary>
        private void splitByYearFolderStart(ThreadPoolYearlyData threadPoolYearlyData)
        {
            try
            {
                if (m_objSourceStore.IPMRootFolder.Items.Count > 0)
                {
                    m_objLogFile.Debug("Received Item Split::" + m_objSourceStore.IPMRootFolder.Name + " Count::" + m_objSourceStore.IPMRootFolder.Items.Count);
                    SplitByYearSingleFolderExec(threadPoolYearlyData,m_objSourceStore.IPMRootFolder);
                }

                for (int folderIndex = 1; folderIndex <= m_objSourceStore.IPMRootFolder.Folders.Count; folderIndex++)
                {
                    RDOFolder objFolder = m_objSourceStore.IPMRootFolder.Folders[folderIndex];
                    m_objLogFile.Debug("Received Item Split::" + objFolder.Name);
                    splitByYearFolder(threadPoolYearlyData, objFolder);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + "PSTSplit    ->  split Remaining items    ->  " +
                                   ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Depth first: the folder's matching items, then each child folder recursively.
        /// </summary>
        private void splitByYearFolder(ThreadPoolYearlyData threadPoolYearlyData, RDOFolder objFolder)
        {
            try
            {
                SplitByYearSingleFolderExec(threadPoolYearlyData,objFolder);

                for (int folderIndex = 1; folderIndex <= objFolder.Folders.Count; folderIndex++)
                {
                    RDOFolder chldFolder = objFolder.Folders[folderIndex];
                    m_objLogFile.Debug("Received Item Split::" + chldFolder.Name);
                    splitByYearFolder(threadPoolYearlyData, chldFolder);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + "PSTSplit    ->  splitByYearFolder    ->  " +
                                   ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Moves the items of one folder whose date falls inside the pass's year range into the
        /// mirrored folder of the current destination store, logging and skipping any item that
        /// fails.
        /// </summary>
        private void SplitByYearSingleFolderExec(ThreadPoolYearlyData threadPoolYearlyData,RDOFolder rdoFolder)
        {
            RDOFolder objDestFolder = null;
            RDOFolder2 objSourceFolder = null;
            string strSourceFolderPath = null;
            string startDate = null;
            string endDate = null;
            try
            {
                // The range covers whole years, from the first second of 1 January of StartYear to
                // the last second of EndYear.
                startDate = threadPoolYearlyData.StartYear + "-01-01 00:00:00";
                endDate = threadPoolYearlyData.EndYear + "-12-31 23:59:59";
                RDOItems objItems;
                        // Start folder processing for items	
                        string strGetTime = null;

                        RDOItems rdoItems = rdoFolder.Items;
                        // The date property depends on the folder type: Start for calendar and
                        // journal folders, CreationTime for contacts and tasks, ReceivedTime for
                        // everything else.
                        switch (rdoFolder.DefaultItemType)
                        {
                            case (int)rdoItemType.olJournalItem:
                            case (int)rdoItemType.olAppointmentItem:
                                {
                                    strGetTime = "Start";
                                    break;
                                }
                            case (int)rdoItemType.olContactItem:
                            case (int)rdoItemType.olTaskItem:
                                {
                                    strGetTime = "CreationTime";
                                    break;
                                }
                            default:
                                {
                                    strGetTime = "ReceivedTime";
                                    break;
                                }
                        }
                        // Example: a mail folder and year 2007 give the filter ReceivedTime >=
                        // '2007-01-01 00:00:00' and ReceivedTime <= '2007-12-31 23:59:59'.
                        objItems = rdoItems.Restrict(strGetTime + " >= '" + startDate + "' and " + strGetTime + " <= '" + endDate + "'");

                        // are there any mails? if no then move on to next folder
                        if (objItems.Count > 0)
                        {
                            Application.DoEvents();
                            // there are mails so go through each
                            foreach (RDOMail item in objItems)
                            {
                                try
                                {
                                    // Rebuilds the parent's path with the destination store's name
                                    // as its first segment. Example: "\\Source\Inbox\Work" becomes
                                    // "\\Archiv_ 2007\Inbox\Work", which is the key into
                                    // m_Dictionary.
                                    string strSourceRootPath = "\\\\";
                                    string[] arrSrcFolderPath = null;

                                    // get the parent folder of the message.			
                                    objSourceFolder = (RDOFolder2)item.Parent;
                                    strSourceFolderPath = objSourceFolder.FolderPath;

                                    strSourceFolderPath = strSourceFolderPath.TrimStart('\\');
                                    arrSrcFolderPath = strSourceFolderPath.Split('\\');

                                    for (int i = 0; i < arrSrcFolderPath.Length; i++)
                                    {
                                        if (i == 0)
                                        {
                                                strSourceRootPath = strSourceRootPath + m_RdoDestPstStore.Name + "\\";                                              
                                        }
                                        else
                                        {
                                            strSourceRootPath = strSourceRootPath + arrSrcFolderPath[i] + "\\";
                                        }
                                    }

                                    strSourceFolderPath = strSourceRootPath.TrimEnd('\\');
                                    // Each destination path goes through findFolderThreadPool only
                                    // once per store, and later items reuse the cached folder; a
                                    // failed lookup caches null.
                                    if (!m_Dictionary.ContainsKey(strSourceFolderPath))
                                    {
                                        objDestFolder = findFolderThreadPool(m_RdoDestSession, objSourceFolder,
                                                                             threadPoolYearlyData.SourceStore.Name,m_DestStoreName,strSourceFolderPath, objSourceFolder);
                                        m_Dictionary.Add(strSourceFolderPath, objDestFolder);
                                    }
                             
                                        try
                                        {
                                            // MoveFiles is one configuration string, and an item
                                            // whose MessageClass appears anywhere in it is
                                            // exported to MSG and imported. Example: a setting of
                                            // "IPM.Note.Custom" also matches "IPM.Note". If the
                                            // setting is missing, Contains throws, and the catch
                                            // below logs the error and leaves the item in place.
                                            string strMoveFiles = ConfigurationManager.AppSettings["MoveFiles"];
                                            if (strMoveFiles.Contains(item.MessageClass))
                                            {
                                                try
                                                {

                                                    // The MSG file is named after the item's EntryID
                                                    // inside m_savePath; a new item of the destination
                                                    // folder's default type is added and the MSG content
                                                    // is imported into it.
                                                    string savePathMove = m_savePath + "\\" + item.EntryID;
                                                    item.SaveAs(savePathMove, rdoSaveAsType.olMSG);
                                                    RDOMail dMovemail = m_Dictionary[strSourceFolderPath].Items.Add
                                                                    (m_Dictionary[strSourceFolderPath].DefaultItemType);
                                                        dMovemail.Import(savePathMove, rdoSaveAsType.olMSG);
                                                        dMovemail.Save();
                                                        // The source item is soft-deleted only when moving,
                                                        // not when only splitting.
                                                        if (!m_OnlySplit)
                                                        {
                                                            item.Delete(redDeleteFlags.dfSoftDelete);
                                                        }
                                                }
                                                catch (Exception saveEx)
                                                {
                                                    m_objLogFile.Error(saveEx.Message);
                                                }
                                            }
                                            else if (!strMoveFiles.Contains(item.MessageClass))
                                            {
                                                try
                                                {
                                                    moveMail(item, (RDOFolder2)m_Dictionary[strSourceFolderPath]);
                                                }
                                                catch
                                                {
                                                    try
                                                    {
                                                        string savePathMove = m_savePath + "\\" + item.EntryID;
                                                        item.SaveAs(savePathMove, rdoSaveAsType.olMSG);
                                                        RDOMail dMovemail = m_Dictionary[strSourceFolderPath].Items.Add
                                                                    (m_Dictionary[strSourceFolderPath].DefaultItemType);
                                                        dMovemail.Import(savePathMove, rdoSaveAsType.olMSG);
                                                        dMovemail.Save();
                                                        if (!m_OnlySplit)
                                                        {
                                                            item.Delete(redDeleteFlags.dfSoftDelete);
                                                        }
                                                    }
                                                    catch (Exception saveEx)
                                                    {
                                                        m_objLogFile.Error(saveEx.Message);
                                                    }

                                                }
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.Error(ex.Message);
                                        }
                                  
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.Error(ex.Message);
                                }
                            }
                        }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("SplitByYearSingleFolderExec() : " + ex.Message + "\t" + ex.Source + "\nstack trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Names the destination after the year range and opens it in a new session. Example:
        /// prefix "Archiv_ " and range 2007-2007 give store "Archiv_ 2007" at "&lt;dest&gt;\Archiv_
        /// 2007.pst"; range 1980-2006 gives "Archiv_ 1980-2006".
        /// </summary>
        private void CreatePST(ThreadPoolYearlyData threadPoolYearlyData)
        {
            try
            {
                string strPSTName = null;
                bool bUnicode = threadPoolYearlyData.IsUnicode;
                m_DestPSTPath = threadPoolYearlyData.DestinationPath;
                if (threadPoolYearlyData.StartYear == threadPoolYearlyData.EndYear)
                {
                    m_DestStoreName = m_SplitFilePrefix + threadPoolYearlyData.StartYear.ToString();
                    strPSTName = threadPoolYearlyData.StartYear.ToString() + ".pst";
                }
                else
                {
                    m_DestStoreName = m_SplitFilePrefix + threadPoolYearlyData.StartYear.ToString() + "-" + threadPoolYearlyData.EndYear.ToString();
                    strPSTName = threadPoolYearlyData.StartYear.ToString() + "-" + threadPoolYearlyData.EndYear.ToString() + ".pst";
                }
                 m_DestPSTPath = m_DestPSTPath + "\\"+ m_SplitFilePrefix + strPSTName;
                 m_RdoDestSession = new RDOSession();
                 // The format follows the caller's IsUnicode choice, not the source store's
                 // format.
                 if (bUnicode)
                 {
                     m_RdoDestPstStore = m_RdoDestSession.LogonPstStore(m_DestPSTPath, rdoStoreType.olStoreUnicode, m_DestStoreName, null, null);
                 }
                 else
                 {
                     m_RdoDestPstStore = m_RdoDestSession.LogonPstStore(m_DestPSTPath, rdoStoreType.olStoreANSI, m_DestStoreName, null, null);
                 }
                // Deletes every existing top-level folder under the destination's IPM root, so the
                // folders the split needs are then created by findFolderThreadPool from source
                // paths.
                foreach (RDOFolder folder in m_RdoDestPstStore.IPMRootFolder.Folders)
                {
                    folder.Delete();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("CreatePST() : " + ex.Message + "\t" + ex.Source + "\nstack trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same recursive sum as countRemainingItems: items in every folder below startFolder, but
        /// not in startFolder itself.
        /// </summary>
        public int countItems(RDOFolder startFolder)
        {
            int count = 0;
            foreach (RDOFolder folder in startFolder.Folders)
            {
                if (folder.Items.Count > 0)
                {
                    count = count + folder.Items.Count;
                }
                if (folder.Folders.Count > 0)
                {
                    count = count + countItems(folder);
                }
            }
            return count;
        }

        /// <summary>
        /// Finds or creates, level by level, the destination folder that mirrors a source folder
        /// path, and returns it; it returns null when a level can be neither found nor created.
        /// </summary>
        internal RDOFolder findFolderThreadPool(RDOSession rdoSession, RDOFolder2 rdoSourceFolder, 
            string sourceStoreName,string destStoreName, string folderPath, RDOFolder2 p_objFolder)
        {
            RDOFolder objFolder = null; 
            RDOFolder objChildFolder= null; 
            string strSourcePath = "\\\\";
            string[] arrSourceFolderPath = null;

            RDOFolder objsourceFolder = null;
            String strPath = null;
            String strSourcePath1 = null;
            int i_DefaultItemType = 0;

            try
            {
                // Replaces the first path segment, the store name, with destStoreName. Example:
                // "\\Source\Inbox\Work" becomes "Archiv_ 2007\Inbox\Work", and a path holding only
                // a store name becomes just destStoreName.
                folderPath = folderPath.TrimStart('\\');
                if (folderPath.IndexOf('\\') > 0)
                {
                    folderPath = destStoreName + folderPath.Substring(folderPath.IndexOf('\\'));
                }
                else
                {
                    folderPath = destStoreName;
                }
                // Split into array
                arrSourceFolderPath = folderPath.Split('\\');

                for (int i = 0; i < arrSourceFolderPath.Length; i++)
                {
                    Application.DoEvents();
                    objChildFolder = null;
                    // strSourcePath grows by one segment per pass, for example "\\Archiv_ 2007\"
                    // and then "\\Archiv_ 2007\Inbox\"; it holds a destination path.
                    strSourcePath = strSourcePath + arrSourceFolderPath[i] + "\\";

                    try
                    {
                        try
                        {
                            // Maps the current destination prefix back to the source folder at the
                            // same depth, for example "\\Archiv_ 2007\Inbox\" to "\\Source\Inbox",
                            // and reads its DefaultItemType through the source session; if that
                            // lookup fails, the type of rdoSourceFolder is used.
                            strSourcePath1 = strSourcePath.TrimStart('\\');
                            if (strSourcePath1.IndexOf('\\') < 0)
                            {
                                strPath = "\\\\" + sourceStoreName;
                            }
                            else
                            {
                                strSourcePath1 = strSourcePath1.Substring(strSourcePath1.IndexOf('\\'));
                                strPath = "\\\\" + sourceStoreName + strSourcePath1;
                            }
                            strPath = strPath.TrimEnd('\\');
                            objsourceFolder = m_objRDOSession.GetFolderFromPath(strPath);
                            i_DefaultItemType = objsourceFolder.DefaultItemType;
                        }
                        catch
                        {
                            i_DefaultItemType = rdoSourceFolder.DefaultItemType;
                        }

                        // If this lookup throws or finds nothing, objChildFolder stays null, and
                        // the folder is created below.
                        objChildFolder = rdoSession.GetFolderFromPath(strSourcePath);
                    }
                    catch { }
                    if (objChildFolder == null)
                    {
                        // Path segments carry escaped "/", "%" and "\" characters, which are
                        // turned back into the real folder name here.
                        string strFolderName = arrSourceFolderPath[i].Replace("%2F", "/");
                        strFolderName = strFolderName.Replace("%25", "%");
                        strFolderName = strFolderName.Replace("%5C", "\\");
                        // The new folder's kind follows the source folder's item type, and
                        // unlisted types get a mail folder. At the first level objFolder is still
                        // null, so a store root that cannot be found ends in the outer catch with
                        // a null result.
                        switch (i_DefaultItemType)
                        {
                             case (int)rdoItemType.olMailItem:
                                objChildFolder = objFolder.Folders.Add(strFolderName, rdoDefaultFolders.olFolderInbox);
                                break;
                            case (int)rdoItemType.olAppointmentItem:
                                objChildFolder = objFolder.Folders.Add(strFolderName, rdoDefaultFolders.olFolderCalendar);
                                break;
                            case (int)rdoItemType.olContactItem:
                                objChildFolder = objFolder.Folders.Add(strFolderName, rdoDefaultFolders.olFolderContacts);
                                break;
                            case (int)rdoItemType.olNoteItem:
                                objChildFolder = objFolder.Folders.Add(strFolderName, rdoDefaultFolders.olFolderNotes);
                                break;
                            case (int)rdoItemType.olTaskItem:
                                objChildFolder = objFolder.Folders.Add(strFolderName, rdoDefaultFolders.olFolderTasks);
                                break;
                            case (int)rdoItemType.olJournalItem:
                                objChildFolder = objFolder.Folders.Add(strFolderName, rdoDefaultFolders.olFolderJournal);
                                break;
                            default:
                                objChildFolder = objFolder.Folders.Add(strFolderName, rdoDefaultFolders.olFolderInbox);
                                break;
                        }
                    }
                    // The folder found or created becomes the parent for the next segment.
                    objFolder = objChildFolder;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + "SplitByYear    ->  findFolderThreadPool    ->  " +
                                   ex.StackTrace + Environment.NewLine + ex.Message);
            }
            return objChildFolder;
        }

        /// <summary>
        /// Copies one item into objDestFolder and, unless only splitting, soft-deletes the source
        /// item. The standard classes listed below are copied with CopyTo. Any other class is saved
        /// to import.msg in the startup folder and imported into a new item of the folder's default
        /// type. That one file is overwritten on every call, so calls must not overlap.
        /// </summary>
        private void moveMail(RDOMail rdoMail, RDOFolder2 objDestFolder)
        {
            string strSavePath = "";
            RDOMail rdoCopyMail = null;
            try
            {
                if (rdoMail.MessageClass != "IPM.Note" &&
                     rdoMail.MessageClass != "IPM.Appointment" &&
                     rdoMail.MessageClass != "IPM.Task" &&
                     rdoMail.MessageClass != "IPM.TaskRequest.Accept" &&
                     rdoMail.MessageClass != "IPM.TaskRequest.Decline" &&
                     rdoMail.MessageClass != "IPM.TaskRequest" &&
                     rdoMail.MessageClass != "IPM.TaskRequest.Update" &&
                     rdoMail.MessageClass != "IPM.StickyNote" &&
                     rdoMail.MessageClass != "IPM.Activity" &&
                     rdoMail.MessageClass != "IPM.DistList" &&
                     rdoMail.MessageClass != "IPM.Contact")
                {
                    strSavePath = Application.StartupPath + "\\import.msg";
                    rdoMail.SaveAs(strSavePath, rdoSaveAsType.olMSG);
                    rdoCopyMail = objDestFolder.Items.Add(objDestFolder.DefaultItemType);
                    rdoCopyMail.Import(strSavePath, rdoSaveAsType.olMSG);
                    rdoCopyMail.Save();
                    if(!m_OnlySplit)
                    {
                        rdoMail.Delete(redDeleteFlags.dfSoftDelete);
                    }
                }
                else
                {
                    rdoMail.CopyTo(objDestFolder);
                    if(!m_OnlySplit)
                    {
                        rdoMail.Delete(redDeleteFlags.dfSoftDelete);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + "PSTMerge    ->  copyMail    ->  " +
                                   ex.StackTrace + Environment.NewLine + ex.Message + "SavePath::" + strSavePath + "Subject::" +
                                   rdoCopyMail.Subject + "ReceivedTime::" + rdoCopyMail.ReceivedTime);
            }
        }
    }
}
