/*
 * Lets a user pick one folder, shows it as a single row in a grid, and then either splits each
 * top-level .pst archive in it by year, or merges them all into one archive in a subfolder named
 * after the row and then splits that result. Browse runs a background worker that builds
 * m_UserFolders. Start reads the four year lists and runs SplitThread on the UI thread, or
 * mergeThread on a new thread. Both paths end in calculateCount, which reopens archives through
 * Redemption to count items and appends totals to Report.csv. Status columns change under
 * m_MergeLock or m_SplitLock, and refreshTimer copies the table into the grid each second until
 * m_PSTDoneCount reaches the row count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Redemption;
using System.Configuration;
using log4net;
using System.Diagnostics;
using SysTools.Gadgets;

namespace MergeSplit
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {   
        #region Global Variables
            internal DataTable m_objCompareTable = null;
            /// <summary>
            /// Created in formName and docked into CheatSheetPanel.
            /// </summary>
            private SysTools.Gadgets.CheatSheetHelp m_CheatSheetControl = null;

            /// <summary>
            /// Copied onto each PSTSplit before it splits.
            /// </summary>
            private bool m_Merge2009To2011 = false;
            private bool m_isInitialised = false;
            /// <summary>
            /// Serializes the Merge, Duplicate# and Difference column updates. It also makes
            /// totalItemCount run one at a time, because that method shares m_iTotalFoldItemCnt and
            /// appends to Report.csv.
            /// </summary>
            private object m_MergeLock = null;
            /// <summary>
            /// Serializes updates to the Split column. refreshTimer_Tick takes both locks before it
            /// copies the table.
            /// </summary>
            private object m_SplitLock = null;
            /// <summary>
            /// One row per chosen folder. Other methods read the row by position: index 0 is the
            /// user name and index 2 is the folder path. The status methods look rows up by the
            /// UserName column.
            /// </summary>
            private DataTable m_UserFolders = null;
            /// <summary>
            /// Gets one row for each source archive after a merge. The Report button shows it.
            /// </summary>
            private DataTable m_jobReport = null;
            private ILog m_LogFile = null;
            /// <summary>
            /// Set when m_ThreadCount drops to zero. mergeThread waits on it before counting items.
            /// </summary>
            private ManualResetEvent m_Events = null;
            /// <summary>
            /// mergeThread raises this once per row and mergeNSplit lowers it in its finally block.
            /// </summary>
            private int m_ThreadCount = 0;
            public Dictionary<string, int> dicSource = null;
            /// <summary>
            /// Raised once per row, whether the row fails or not. refreshTimer_Tick treats the run
            /// as finished when this equals the row count.
            /// </summary>
            private int m_PSTDoneCount = 0;
            /// <summary>
            /// calculateTimer_Tick stops once this is true.
            /// </summary>
            private bool m_PSTCalcDone = false;
            /// <summary>
            /// Path of the duplicate archive made by the latest merge.
            /// </summary>
            private string m_duplicatePSTFile = string.Empty;
            /// <summary>
            /// Running item total shared by totalItemCount and its recursive helper. totalItemCount
            /// resets it to zero under m_MergeLock.
            /// </summary>
            int m_iTotalFoldItemCnt = 0;
            private UtilFunctions m_UtilFunctionControl = null;
            /// <summary>
            /// When true, calculateCount also writes the after-split total and marks the Split
            /// column Done.
            /// </summary>
            private bool m_isSplit = false;
            /// <summary>
            /// These four year bounds are read from the lists when Start is clicked and passed
            /// unchanged to PSTSplit.splitByYearly.
            /// </summary>
            private int m_initialMinYear = 0;
            private int m_initialMaxYear = 0;
            private int m_minYear = 0;
            private int m_maxYear = 0;
        #endregion

        #region CTOR
        public FrmMain()
        {
            // Must run first, because the loop below and the selections read the designer's items.
            InitializeComponent();
            // The designer's year lists end at 2024; all four run on to the current year alike.
            foreach (ComboBox yearList in new ComboBox[] { cbxInitialMinYear, cbxInitialMaxYear, cbxMinYear, cbxMaxYear })
            {
                // Starts one past the last listed year. In 2024 nothing is added; in 2026, 2025
                // and 2026 are appended to each list.
                for (int year = Convert.ToInt32(yearList.Items[yearList.Items.Count - 1]) + 1; year <= DateTime.Now.Year; year++)
                {
                    yearList.Items.Add(year.ToString());
                }
            }
            m_objCompareTable = new DataTable();
            m_MergeLock = new object();
            m_SplitLock = new object();
            // log4net logger named "Main Class". Every error in this form is logged through it.
            m_LogFile = LogManager.GetLogger("Main Class");
            dicSource = new Dictionary<string, int>();

            // Selects 1980. This already raises the shared SelectedIndexChanged handler. The
            // maximum list has no selection yet (index -1), so the second minimum is briefly set
            // to index 0.
            this.cbxInitialMinYear.SelectedIndex = 0;
            // Items are strings, so SelectedItem must be given a string. A year that isn't in the
            // list leaves the selection unchanged. In 2026, for example, this gives an
            // initial maximum of 2021, a second minimum of 2022 and a maximum of 2026.
            this.cbxInitialMaxYear.SelectedItem = DateTime.Now.AddYears(-5).Year.ToString();
            // The change of the initial maximum just above has already moved this list through the
            // handler. This line sets the same value again.
            this.cbxMinYear.SelectedItem = (Convert.ToInt32(cbxInitialMaxYear.SelectedItem) + 1).ToString();
            this.cbxMaxYear.SelectedItem = DateTime.Now.Year.ToString();
            m_UtilFunctionControl = new UtilFunctions();
            // Runs last, after the logger and fields exist.
            formName();
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this style Windows paints the form and all its child controls in one
                // double-buffered pass. That keeps the grid from flickering when it is re-bound
                // every second.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region Form Controls

        private void formName()
        {
            // Any exception is swallowed, so the form still opens without a cheat sheet if the XML
            // or control fails.
            try
            {
                // The title depends on the library's licence check. A full licence also disables
                // the Activate button.
                if (!SysTools.Gadgets.Util.IsFullVersion())
                {
                    this.Text = "QUARENOR PST Magic v2.2 - Demo Version";


                }
                else
                {
                    this.Text = "QUARENOR PST Magic v2.2 - Full Version";
                    ActivatetoolStripBtn.Enabled = false;

                }

                m_CheatSheetControl = new SysTools.Gadgets.CheatSheetHelp();
                m_CheatSheetControl.Dock = DockStyle.Fill;
                // Help content comes from the XML folder under the application's start-up
                // directory.
                m_CheatSheetControl.ContentsXMLPath = Application.StartupPath + "\\XML\\SelectSourcePST.xml";
                CheatSheetPanel.Controls.Add(m_CheatSheetControl);


            }
            catch
            {
            }
        }



        private void loadPST_RunWorkerCompleted(
              object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread, so binding the grid here needs no
            // marshalling. The grid shows a copy: the merge thread updates the table itself.
            userGrid.DataSource = m_UserFolders.Copy();
            // Re-enables Close, which getPstFile disabled before the worker started, and Start.
            btnClose.Enabled = true;
            btnInitiate.Enabled = true;
        }

        /// <summary>
        /// This runs on the background worker and adds a single row for the chosen folder itself.
        /// Its name is the last path segment, so D:\Archives\jsmith or /archives/jsmith gives
        /// jsmith, and a path ending in a separator gives an empty name. The row counts only
        /// top-level .pst files. On failure the table has columns but no rows, so Start refuses to
        /// run.
        /// </summary>
        private void loadPST_DoWork(
              object sender, DoWorkEventArgs e)
        {
            // Each browse builds a new table, which replaces the rows of any earlier choice.
            m_UserFolders = new DataTable();
            m_UserFolders.Columns.Add("UserName", typeof(String));
            m_UserFolders.Columns.Add("PST Files Count", typeof(int));
            m_UserFolders.Columns.Add("Path", typeof(String));
            m_UserFolders.Columns.Add("Merge", typeof(String));
            m_UserFolders.Columns.Add("Split", typeof(String));
            m_UserFolders.Columns.Add("Duplicate#", typeof(String));
            m_UserFolders.Columns.Add("Difference", typeof(String));

            // Built here so it exists before any merge adds rows to it. Every column is a string,
            // so sizes and dates are stored as text.
            m_jobReport = new DataTable();
            m_jobReport.Columns.Add("UserPath", typeof(String));
            m_jobReport.Columns.Add("UserName", typeof(String));
            m_jobReport.Columns.Add("PST File Path", typeof(String));
            m_jobReport.Columns.Add("Size in KB", typeof(string));
            m_jobReport.Columns.Add("Duration in MiliSec(s)", typeof(String));
            m_jobReport.Columns.Add("Status", typeof(String));
            m_jobReport.Columns.Add("Date", typeof(String));
            // The argument is the folder path that getPstFile puts in the text box.
            string baseUserPath = e.Argument as String;
            string[] files = null;
            try
            {
                // Throws for a missing or unreadable folder before any row exists, so the catch
                // leaves the table empty.
                string[] userPath = Directory.GetDirectories(baseUserPath, "*.*", SearchOption.TopDirectoryOnly);
                DataRow row = m_UserFolders.NewRow();
                string[] pathSegments = baseUserPath.Split('\\', '/');
                row[0] = pathSegments[pathSegments.Length - 1];
                // Only .pst files directly in the folder are counted. Subfolders, including output
                // folders from earlier runs, are not.
                files = Directory.GetFiles(baseUserPath, "*.pst");
                row[1] = files.Length;
                row[2] = baseUserPath;
                m_UserFolders.Rows.Add(row);
            }
            catch (Exception Ex)
            {
                m_LogFile.Error("=============================================");
                m_LogFile.Error("Error in retrieving PST Files. " + Ex.Message);
                m_LogFile.Error("Selected Path:" + baseUserPath);
                m_LogFile.Error("=============================================");
            }

        }
        #endregion

        #region Main Functions
        /// <summary>
        /// Runs on its own thread, started by btnInitiate_Click. Each row goes through mergeNSplit
        /// in turn, on this same thread.
        /// </summary>
        private void mergeThread()
        {
            int index = 0;

            // Sets the process-wide thread pool limits to five worker and five I/O threads.
            ThreadPool.SetMaxThreads(5, 5);
            // A new, unsignalled event is made for every run.
            m_Events = new ManualResetEvent(false);
            foreach (DataRow row in m_UserFolders.Rows)
            {
                try
                {
                    // mergeNSplit runs synchronously here, so for each row the count goes from 0
                    // to 1 and back to 0. The event is therefore already set when the loop ends.
                    m_ThreadCount++;
                    string userFolder = row[2] as string;
                    ThreadData data = new ThreadData();
                    data.UserFolder = userFolder;
                    data.UserName = row[0] as string;
                    // index stays 0 for every row.
                    data.Index = index; 
                    mergeNSplit(data);
                }
                catch (Exception ex)
                {
                    m_LogFile.Error("Exception::" + ex.Message);
                    continue;

                }

            }
            // Blocks until the last mergeNSplit has signalled.
            m_Events.WaitOne();
            calculateCount();
            // The completion alert is shown even when rows failed; those failures are only in the
            // log.
            SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", "The Merge has been Completed Successfully.", SysTools.Gadgets.Choice.OK, SysTools.Gadgets.IconType.INFORMATION);
        }


        


        /// <summary>
        /// For each row, adds up the items of the top-level source archives and of the archives in
        /// the user subfolder, and reports the difference. For example, sources of 120 and 80 items
        /// give 200. A destination holding 190 gives a Difference of 10 in the grid and in
        /// Report.csv.
        /// </summary>
        private void calculateCount()
        {
            string userName = null, userPath = null;
            int fileIndx = 0;
            int totalAllRowsCount = 0;
            int totalDestFolCount = 0;
            int sourceItemCount = 0;
            foreach (DataRow row in m_UserFolders.Rows)
            {
                // All three totals are reset per row, so one user's counts never carry into the
                // next.
                fileIndx = 0;
                totalAllRowsCount = 0;
                totalDestFolCount = 0;
                try
                {
                    userPath = row[2] as string;
                    userName = row[0] as string;
                    string destPath = userPath + "\\" + userName;
                    string[] pstFiles = Directory.GetFiles(userPath, "*.pst", SearchOption.TopDirectoryOnly);
                    fileIndx = 0;
                    foreach (string pstPath in pstFiles)
                    {
                        // With checkDupCount false, fileIndx is left unchanged. Each call also
                        // appends the archive's own line to Report.csv.
                        sourceItemCount = totalItemCount(userName, destPath, pstPath, false, ref fileIndx);
                        totalAllRowsCount += sourceItemCount;
                    }
                    // Throws if the subfolder does not exist. The catch then logs the error and
                    // leaves this row's Difference unchanged.
                    string[] pstFilesDest = Directory.GetFiles(destPath, "*.pst", SearchOption.TopDirectoryOnly);
                    fileIndx = 0;
                    foreach (string pstDestPath in pstFilesDest)
                    {
                        // With checkDupCount true, fileIndx collects items in duplicate folders.
                        // Only totalItemCount's own return value is added to the total.
                        int totalDestItemCount = totalItemCount(userName, destPath, pstDestPath, true, ref fileIndx);
                        totalDestFolCount += totalDestItemCount;

                    }
                    StreamWriter objTemprptsw;
                    // Opened in append mode, so every run adds lines after those already written
                    // by totalItemCount.
                    objTemprptsw = new StreamWriter(destPath + "\\Report.csv", true);

                    if (m_isSplit)
                    {
                        objTemprptsw.WriteLine("TotalCount After Split," + Convert.ToString(totalDestFolCount));
                    }
                    objTemprptsw.WriteLine("Difference," + Convert.ToString(totalAllRowsCount - totalDestFolCount));
                    objTemprptsw.Close();
                    updateDifference(userName, Convert.ToString(totalAllRowsCount - totalDestFolCount));
                    if (m_isSplit)
                    {
                        updateSplitStatus(userName, "Done");
                    }
                }
                catch (Exception ex)
                {
                    m_LogFile.Error(" FrmMain -> calculateCount() : " + ex.Message + " Stack Strace : " + ex.StackTrace);
                }

            }

        }
        /// <summary>
        /// Called directly from btnInitiate_Click, so it runs on the UI thread. It splits each
        /// top-level archive of every row without merging first.
        /// </summary>
        private void SplitThread()
        {
            string userPath = null, userName = null;

            string[] pstFiles = null;
            foreach (DataRow row in m_UserFolders.Rows)
            {
                try
                {
                    userPath = row[2] as string;
                    userName = row[0] as string;
                    pstFiles = Directory.GetFiles(userPath, "*.pst");
                    for (int cnt = 0; cnt < pstFiles.Length; cnt++)
                    {
                        // Each archive is split into the same user subfolder.
                        SplitPST(userPath, userName, pstFiles[cnt]);
                    }
                }
                catch (Exception ex)
                {
                    m_LogFile.Error("Exception::" + ex.Message);
                    continue;

                }
                finally
                {
                    // Runs after the continue in the catch too, so a failed row still counts as
                    // done for refreshTimer_Tick.
                    m_PSTDoneCount++;
                }
            }
            calculateCount();
            SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", "The Split has been Completed Successfully.", SysTools.Gadgets.Choice.OK, SysTools.Gadgets.IconType.INFORMATION);
        }

        /// <summary>
        /// Merges one user's archives, times the merge and records it. It then either writes a
        /// per-folder merge report (Only Merge) or splits the merged archive.
        /// </summary>
        private void mergeNSplit(Object threadData)
        {
            ThreadData data = (ThreadData)threadData;
            string userPath = data.UserFolder;
            string userName = data.UserName;
            try
            {
                updateMergeStatus(userName, "In-Progress");
                m_isInitialised = false;
                System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();
                // Returns the merged archive's path, or null when there were no archives or the
                // merge failed.
                string finalMergePath = mergePST(userPath, userName);
                stopWatch.Stop();
                updateMergeStatus(userName, "Done");
                // All archives of the user get the same duration, because one stopwatch times the
                // whole merge.
                writeToJobReport(userPath, userName, stopWatch.ElapsedMilliseconds, "Done", DateTime.Now);
                if (chkOnlyMerge.Checked)
                {
                    writeMergeReport(userPath, userName);
                    // The finally block still runs, so the done count and thread count are updated
                    // on this path too.
                    return;
                }

                if (finalMergePath != null)
                {
                    // Makes calculateCount record the after-split total for this run.
                    m_isSplit = true;
                    SplitPST(userPath, userName, finalMergePath);
                }
            }
            catch (Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "FrmMain    ->  mergeNSplit    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            finally
            {
                // Runs on every path, including the early return and exceptions, so the counts
                // always move once per row.
                m_PSTDoneCount++;
                if (Interlocked.Decrement(ref m_ThreadCount) == 0)
                {
                    m_Events.Set();
                }
            }
        }

        private void writeToJobReport(string userPath, string userName, long duration, string status, DateTime dateTime)
        {
            try
            {
                // Lists only top-level archives, so the merged output in the user subfolder is not
                // included.
                string[] pstFiles = Directory.GetFiles(userPath, "*.pst");
                DataRow row;
                for (int counter = 0; counter < pstFiles.Length; counter++)
                {
                    row = m_jobReport.NewRow();
                    row[0] = userPath;
                    row[1] = userName;
                    row[2] = pstFiles[counter];
                    FileInfo fileInfo = new FileInfo(pstFiles[counter]);
                    // Integer division. For example, 1,536,000 bytes gives 1500 KB, and a file
                    // under 1024 bytes gives 0.
                    row[3] = fileInfo.Length / 1024;
                    row[4] = duration;
                    row[5] = status;
                    row[6] = dateTime;
                    m_jobReport.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "FrmMain    ->  writeToJobReport    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }

        }

        private void SplitPST(string userPath, string userName, string mergePath)
        {
            try
            {
                string userMergePath = userPath + "\\" + userName;
                if (!Directory.Exists(userMergePath))
                {
                    Directory.CreateDirectory(userMergePath);
                }
                updateSplitStatus(userName, "In-Progress");
                PSTSplit pstsplitObj = null;
                splitPST(ref pstsplitObj, mergePath, userMergePath, userName);
                updateSplitStatus(userName, "Generating Report");
            }
            catch (Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "FrmMain    ->  SplitPST    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Opens one archive, counts every item from the root down, and appends a "name,count" line
        /// to destPath\Report.csv. If the archive is the duplicate archive, it also puts the count
        /// into the Duplicate# column. If something fails, it returns whatever count had built up
        /// before the error.
        /// </summary>
        private int totalItemCount(string userName, string destPath, string mergePath, bool checkDupCount, ref int dupItemCount)
        {
            try
            {
                // The lock keeps the shared counter and the Report.csv appends from mixing. A C#
                // lock can be re-entered by the thread that holds it, so updateDuplicate can take
                // m_MergeLock again inside it.
                lock (m_MergeLock)
                {
                    m_iTotalFoldItemCnt = 0;
                    RDOSession objSession = new RDOSessionClass();
                    RDOPstStore objDestStore;
                    try
                    {
                        // Tries the Unicode store format first and falls back to ANSI only if that
                        // logon throws.
                        objDestStore = objSession.LogonPstStore(mergePath, rdoStoreType.olStoreUnicode);
                    }
                    catch (System.Exception)
                    {
                        objDestStore = objSession.LogonPstStore(mergePath, rdoStoreType.olStoreANSI);
                    }
                    // The root's own items are counted here, because the recursive helper counts
                    // only subfolders.
                    m_iTotalFoldItemCnt += objDestStore.IPMRootFolder.Items.Count;
                    GetFolderItemCount(objDestStore.IPMRootFolder, checkDupCount, ref dupItemCount);
                    objSession.Logoff();
                    StreamWriter objrptsw;
                    objrptsw = new StreamWriter(destPath + "\\Report.csv", true);
                    string fileName = Path.GetFileNameWithoutExtension(mergePath);
                    // quote is applied to the file name so that a comma in it does not split the
                    // CSV column.
                    objrptsw.WriteLine(CSVMergeReport.quote(fileName) + "," + Convert.ToString(m_iTotalFoldItemCnt));
                    objrptsw.Close();
                    // Matched by file name, so it finds the duplicate archive that mergePst
                    // created.
                    if (mergePath.Contains("QUARENOR_Duplicate.pst"))
                    {
                        updateDuplicate(userName, Convert.ToString(m_iTotalFoldItemCnt));
                    }

                    
                }
                               
            }
            catch (System.Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "FrmMain    ->  totalItemCount    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            return m_iTotalFoldItemCnt;
        }

        /// <summary>
        /// Walks the folder tree depth first and adds each subfolder's items to
        /// m_iTotalFoldItemCnt. With checkDuplicateCnt set, it also adds the items of folders whose
        /// path contains the duplicate marker to dupItemCount. Each folder adds only its own items,
        /// so nested matches are not counted twice. An error partway through leaves the partial
        /// totals in place.
        /// </summary>
        internal void GetFolderItemCount(RDOFolder startFolder, bool checkDuplicateCnt, ref int dupItemCount)
        {
            try
            {
                // Processes pending window messages, which keeps the form responsive when this
                // runs on the UI thread.
                Application.DoEvents();

                foreach (RDOFolder subFolder in startFolder.Folders)
                {
                    m_iTotalFoldItemCnt += subFolder.Items.Count;
                    if (checkDuplicateCnt)
                    {
                        if ((subFolder as RDOFolder2).FolderPath.Contains("QUARENOR Duplicate"))
                        {
                            dupItemCount = dupItemCount + subFolder.Items.Count;
                        }
                    }

                    if (subFolder.Folders.Count > 0)
                    {
                        GetFolderItemCount(subFolder, checkDuplicateCnt, ref dupItemCount);
                    }
                }
            }
            catch (System.Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "FrmMain    ->  GetFolderCount    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        private void updateSplitStatus(string userName, string status)
        {
            Application.DoEvents();
            DataRow[] row;
            lock (m_SplitLock)
            {
                // Single quotes are doubled for the Select filter. O'Neil becomes 'O''Neil'; a
                // null name matches an empty UserName. Only the first matching row is updated.
                row = m_UserFolders.Select("UserName='" + (userName ?? string.Empty).Replace("'", "''") + "'");
                if (row.Length > 0)
                {
                    // Every case writes the status to the Split column.
                    switch (status)
                    {
                        case "In-Progress":
                            row[0]["Split"] = status;
                            break;
                        case "Done":
                            row[0]["Split"] = status;
                            break;



                        default:
                            row[0]["Split"] = status;
                            break;

                    }
                    // Marks the rows unchanged. The table is used only for display, so no change
                    // tracking is needed.
                    m_UserFolders.AcceptChanges();
                }
            }
            Application.DoEvents();
        }



        private void updateMergeStatus(string userName, string status)
        {
            Application.DoEvents();
            DataRow[] row;
            // Same lookup and quoting as updateSplitStatus, but for the Merge column and under
            // m_MergeLock.
            lock (m_MergeLock)
            {
                row = m_UserFolders.Select("UserName='" + (userName ?? string.Empty).Replace("'", "''") + "'");
                if (row.Length > 0)
                {
                    switch (status)
                    {
                        case "In-Progress":
                            row[0]["Merge"] = status;
                            break;
                        case "Done":
                            try
                            {
                                row[0]["Merge"] = status;
                            }
                            catch
                            {
                                row[0]["Merge"] = status;
                            }
                            break;

                        default:
                            row[0]["Merge"] = status;
                            break;
                    }
                    m_UserFolders.AcceptChanges();
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Builds a new PSTSplit per call and passes it this form. Its SplitEvent feeds progress
        /// into the Split column. The last argument is the Split check box: true when SplitThread
        /// runs, false after a merge.
        /// </summary>
        private void splitPST(ref PSTSplit pstsplitObj, string mergePath, string destPath, string userName)
        {
            pstsplitObj = new PSTSplit(false, this);
            pstsplitObj.Merge2009To2011 = m_Merge2009To2011;
            pstsplitObj.SplitEvent += new PSTSplit.OnSplit(pstsplitObj_SplitEvent);
            pstsplitObj.splitByYearly(destPath, mergePath, true, m_initialMinYear, m_initialMaxYear, m_minYear, m_maxYear, userName, SplitCheckBox.Checked);
        }

        void pstsplitObj_SplitEvent(string userName, string status)
        {
            updateSplitStatus(userName, status);
        }

        /// <summary>
        /// Merges only the archives directly in userPath. The merged output is written to a
        /// subfolder, so a later run does not take it as input. Returns null if anything throws.
        /// </summary>
        private string mergePST(string userPath, string userName)
        {
            try
            {
                String[] pstFiles = Directory.GetFiles(userPath, "*.pst");
                return mergePst(userPath, userName, pstFiles);
            }
            catch (System.Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "PSTMerge    ->  mergePST    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                return null;
            }

        }

        public string mergePst(string baseUserPath, string userName, string[] pstFiles)
        {
            PSTMerge pstMergeObject = null;
            string fileName = null;
            try
            {
                Application.DoEvents();

                int pstCounter = 0;
                int totalFiles = 0;
                string currentPath = "";
                string destFileName = null;
                string excludeFolders = null;
                totalFiles = pstFiles.Length;
                if (totalFiles < 1)
                {
                    return null;
                }
                // Folders to exclude come from the ExcludeDeletedItems app setting. If it is
                // missing or empty, "Deleted Items" is used.
                excludeFolders = ConfigurationManager.AppSettings["ExcludeDeletedItems"];
                if (excludeFolders == "" || excludeFolders == null)
                {
                    excludeFolders = "Deleted Items";
                }
                destFileName = baseUserPath + "\\" + userName;
                Directory.CreateDirectory(destFileName);
                String duplicateFileName = destFileName + "\\QUARENOR_Duplicate.pst";
                m_duplicatePSTFile = duplicateFileName;
                // The FileName app setting, if present, names the merged archive; otherwise the
                // user name does.
                string outputFilename = ConfigurationManager.AppSettings["FileName"];
                if (String.IsNullOrEmpty(outputFilename))
                {

                    outputFilename = userName;
                    destFileName = destFileName + "\\" + userName + ".pst";
                    destFileName = destFileName.Trim();
                }

                else
                {
                    destFileName = destFileName + "\\" + outputFilename + ".pst";
                    destFileName = destFileName.Trim();
                }


                pstMergeObject = new PSTMerge(excludeFolders);
                pstCounter = 0;
                pstMergeObject.UserName = userName;
                pstMergeObject.UserPath = baseUserPath;
                fileName = baseUserPath + "\\" + userName;
                // pstCounter is always 0 here, so both archives are created before any input. The
                // counter then becomes 1, which makes the first input archive number 2.
                if (pstCounter == 0)
                {
                    pstMergeObject.MergeFileName = outputFilename;
                    pstMergeObject.createNewMergePst(destFileName);
                    pstMergeObject.CreateNewDuplicatePst(duplicateFileName);
                    pstCounter = pstCounter + 1;
                }

                foreach (string path in pstFiles)
                {
                    Application.DoEvents();
                    
                    currentPath = path;
                    pstCounter = pstCounter + 1;
                    // The merge object's status events update the Merge column for this user.
                    pstMergeObject.MergeEvent += new PSTMerge.OnMerge(pstMergeObject_MergeEvent);
                    pstMergeObject.MergePst(currentPath, pstCounter, userName);
                    Application.DoEvents();
                }
                // Both stores are logged off only after every input has been merged.
                pstMergeObject.DuplicateLogOff();
                pstMergeObject.LogOff();
                Application.DoEvents();
                return destFileName;
                #region Catch Statements
            }
            catch (System.Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "PSTMerge    ->  mergePst    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                if (pstMergeObject != null)
                {
                    pstMergeObject.DuplicateLogOff();
                    pstMergeObject.LogOff();
                }
            }
            finally
            {
                // Runs on success and failure alike, so Duplicate.csv in the user subfolder is
                // appended on every call. Any error while writing it is swallowed.
                try
                {
                    StreamWriter objrptsw;
                    objrptsw = new StreamWriter(fileName + "\\Duplicate.csv", true);
                    objrptsw.WriteLine("Object Type,FolderName,FolderPath");
                    objrptsw.WriteLine(pstMergeObject.m_DuplicateFolderStr);
                    objrptsw.Close();
                }
                catch
                {

                }
            }
            #endregion
            // Reached only after the catch, because the success path returns earlier.
            return null;
        }

        void pstMergeObject_MergeEvent(string userName, string status)
        {
            updateMergeStatus(userName, status);
        }
        #endregion

        #region Event Declarations
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
            // The update methods change the table under these locks, on the merge thread too.
            lock (m_MergeLock) lock (m_SplitLock)
            {
                userGrid.DataSource = m_UserFolders.Copy();
            }
            // The run is finished once every row has been counted as done. Start is then replaced
            // by Close, and the Report button is enabled.
            if (m_PSTDoneCount == m_UserFolders.Rows.Count)
            {
                refreshTimer.Enabled = false;
                btnInitiate.Visible = false;
                btnClose.Visible = true;
                btnClose.Enabled = true;
                ReportToolStrip.Enabled = true;
                userGrid.Invalidate();
                userGrid.Update();
            }
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {

        }

        

        /// <summary>
        /// Adds up the items of all folders under startFolder, but not startFolder's own items. Any
        /// error returns 0 and discards the partial sum.
        /// </summary>
        public int countItems(RDOFolder startFolder)
        {
            int fileCount = 0;
            try
            {
                foreach (RDOFolder subFolder in startFolder.Folders)
                {
                    if (subFolder.Items.Count > 0)
                    {
                        fileCount += subFolder.Items.Count;
                    }
                    if (subFolder.Folders.Count > 0)
                    {
                        fileCount += countItems(subFolder);
                    }
                }
                return fileCount;
            }
            catch (System.Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "PSTMerge    ->  countItems    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                return 0;
            }
        }

        public int countRemainingItems(string userPath, string userName, RDOFolder startFolder)
        {
            int fileCount = 0;
            try
            {
                foreach (RDOFolder subFolder in startFolder.Folders)
                {
                    if (subFolder.Items.Count > 0)
                    {
                        fileCount += subFolder.Items.Count;
                        StreamWriter objrptsw = new StreamWriter(userPath + "\\" + userName + ".csv", true);
                        objrptsw.WriteLine(CSVMergeReport.quote((subFolder as RDOFolder2).FolderPath) + "," + Convert.ToString(subFolder.Items.Count));
                        objrptsw.Close();
                    }
                    if (subFolder.Folders.Count > 0)
                    {
                        fileCount += countRemainingItems(userPath, userName, subFolder);
                    }
                }
            }

            catch (System.Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "PSTMerge    ->  countRemainingItems    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            return fileCount;
        }

        /// <summary>
        /// Opens the archive as Unicode only, counts the items under its root, and writes the total
        /// to the Difference column. Any error is ignored.
        /// </summary>
        private void calculateDifference(string userPath, string userName, string pstPath)
        {
            try
            {
                RDOSession objSession = new RDOSessionClass();
                RDOPstStore objDestStore = objSession.LogonPstStore(pstPath, rdoStoreType.olStoreUnicode, "SysMerge");
                int totalAllRowsCount = countRemainingItems(userPath, userName, objDestStore.IPMRootFolder);
                updateDifference(userName, totalAllRowsCount.ToString());
                objSession.Logoff();
            }
            catch (System.Exception)
            {
            }
        }
        private void updateDifference(string userName, string totalAllRowsCount)
        {
            Application.DoEvents();
            DataRow[] row;
            lock (m_MergeLock)
            {
                row = m_UserFolders.Select("UserName='" + (userName ?? string.Empty).Replace("'", "''") + "'");
                if (row.Length > 0)
                {

                    // Stored as text, because the Difference column is a string column.
                    row[0]["Difference"] = totalAllRowsCount;
                    m_UserFolders.AcceptChanges();
                }
            }
            Application.DoEvents();

        }

        private void updateDuplicate(string userName, string dupItemCount)
        {
            Application.DoEvents();
            DataRow[] row;
            lock (m_MergeLock)
            {
                row = m_UserFolders.Select("UserName='" + (userName ?? string.Empty).Replace("'", "''") + "'");
                if (row.Length > 0)
                {

                    row[0]["Duplicate#"] = dupItemCount;
                    m_UserFolders.AcceptChanges();
                }
            }
            Application.DoEvents();

        }

        /// <summary>
        /// Binds the live table rather than a copy. It stops once m_PSTCalcDone is true.
        /// </summary>
        private void calculateTimer_Tick(object sender, EventArgs e)
        {
            userGrid.DataSource = m_UserFolders;
            if (m_PSTCalcDone)
            {
                calculateTimer.Enabled = false;
                btnClose.Enabled = true;
                btnClose.Visible = true;
            }
        }



        #endregion

        #region Normal Functions
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            getPstFile();
        }

        /// <summary>
        /// Asks for a folder and starts loadPST on it. Close stays disabled until the worker's
        /// completion handler runs.
        /// </summary>
        private void getPstFile()
        {
            try
            {
                btnClose.Enabled = false;
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = false;
                folderDialog.Description = "Select the mountpoint.";
                if (folderDialog.ShowDialog() == DialogResult.Cancel)
                    return;

                txtBrowse.Text = folderDialog.SelectedPath;
                loadPST.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadPST_RunWorkerCompleted);
                // RunWorkerAsync throws if the worker is still busy; the catch logs that.
                loadPST.RunWorkerAsync(txtBrowse.Text);
            }
            catch (System.Exception ex)
            {
                m_LogFile.Error(DateTime.Now.ToString() + "    " + "FrmMain    ->  getPSTFile    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        private void btnInitiate_Click(object sender, EventArgs e)
        {
            if (!SysTools.Gadgets.Util.IsFullVersion())
            {
                SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", "Demo Version will Merge only first 50 mails.", SysTools.Gadgets.Choice.OK, SysTools.Gadgets.IconType.INFORMATION);
            }
            // Parses the selected strings. The constructor gives all four lists a selection.
            m_initialMinYear = Convert.ToInt32(cbxInitialMinYear.SelectedItem.ToString());
            m_initialMaxYear = Convert.ToInt32(cbxInitialMaxYear.SelectedItem.ToString());
            m_minYear = Convert.ToInt32(cbxMinYear.SelectedItem.ToString());
            m_maxYear = Convert.ToInt32(cbxMaxYear.SelectedItem.ToString());


            // Three rules for the year ranges: each range must run forward, and the initial range
            // must end before the second one starts. For example, 1980–2021 followed by 2022–2026
            // passes, but an initial maximum of 2022 with a second minimum of 2022 is rejected.
            // The check runs even when splitting is off, and it comes before any control is
            // disabled, so a rejected start leaves the form editable.
            if (m_initialMinYear > m_initialMaxYear || m_minYear > m_maxYear || m_initialMaxYear >= m_minYear)
            {
                SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", "Incorrect Split Year.", SysTools.Gadgets.Choice.OK, SysTools.Gadgets.IconType.ERROR);
                return;
            }

            // Counts the grid's rows, which are a copy of m_UserFolders. A folder that failed to
            // load leaves zero rows.
            if (userGrid.Rows.Count <= 0)
            {
                SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", "No PST File(s) Added. Please add PST File(s) and continue.", SysTools.Gadgets.Choice.OK, SysTools.Gadgets.IconType.ERROR);
                return;
            }

            // Locks every setting and every way to browse again while the run is in progress.
            btnBrowse.Enabled = false;
            chkOnlyMerge.Enabled = false;
            SplitCheckBox.Enabled = false;
            btnClose.Enabled = false;
            btnInitiate.Enabled = false;
            cbxInitialMaxYear.Enabled = false;
            cbxInitialMinYear.Enabled = false;
            cbxMinYear.Enabled = false;
            cbxMaxYear.Enabled = false;
            OpentoolStripBtn.Enabled = false;
            openMenuItem.Enabled = false;

            if (SplitCheckBox.Checked)
            {
                m_isSplit = true;
                // Runs synchronously on the UI thread, so this handler returns only after every
                // row is split and counted.
                SplitThread();
            }
            else
            {
                // The merge path runs on a separate thread so the form keeps responding. Progress
                // reaches the grid through refreshTimer.
                Thread mergeAndSplit = new Thread(mergeThread);
                mergeAndSplit.Start();
            }
            // On the split path this starts only after SplitThread has returned, so the first tick
            // sees every row done and finishes at once.
            refreshTimer.Enabled = true;

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks for confirmation and then closes. Close raises FrmMain_FormClosing, which asks its
        /// own question too.
        /// </summary>
        private void formClose()
        {
            if (SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", "Are you sure, You like to close this wizard ?", SysTools.Gadgets.Choice.YESNO, SysTools.Gadgets.IconType.QUESTION) == DialogResult.Yes)
            {
                if (!SysTools.Gadgets.Util.IsFullVersion())
                {
                    SysTools.Gadgets.Util.RedirectToQuarenorHomepage("http://www.quarenor.com/");
                }
                this.Close();

                this.Close();
            }
        }

        #endregion

        #region ALL MENU

        private void ExittoolStripBtn_Click(object sender, EventArgs e)
        {
            // Close goes through FrmMain_FormClosing, so the exit confirmation applies here as
            // well.
            this.Close();
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
                // The menu item and the toolbar button both share getPstFile with Browse.
                getPstFile();
        }


        private void OpentoolStripBtn_Click(object sender, EventArgs e)
        {
                getPstFile();
        }
        #endregion

        /// <summary>
        /// Writes one CSV row for every folder of every archive under userPath, including
        /// subfolders. This covers the merged and duplicate archives just created. The CSV sits
        /// next to the chosen folder: D:\Archives\jsmith gives D:\Archives\jsmith.csv.
        /// </summary>
        private void writeMergeReport(string userPath, string userName)
        {
            updateMergeStatus(userName, "Generate Report");
            string[] pstFiles = Directory.GetFiles(userPath, "*.pst", SearchOption.AllDirectories);
            foreach (string pstFile in pstFiles)
            {
                RDOSession objSession = new RDOSessionClass();
                StreamWriter sw = null;
                try
                {
                    RDOPstStore objDestStore = objSession.LogonPstStore(pstFile, rdoStoreType.olStoreUnicode);
                    sw = new StreamWriter(Path.GetDirectoryName(userPath) + "\\" + userName + ".csv", true);
                    // The header is repeated once for each archive in the same file.
                    sw.WriteLine("FileName,FolderName,FolderPath,Count");
                    countFolderItems(Path.GetFileNameWithoutExtension(pstFile), sw, objDestStore.IPMRootFolder);
                }
                catch (Exception ex)
                {
                    // An archive that can't be opened is left out of the report.
                    m_LogFile.Error(DateTime.Now.ToString() + "    " + "FrmMain    ->  writeMergeReport    ->  " + pstFile + Environment.NewLine + ex.Message);
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                    // Logs off even when the logon or counting failed, and after the writer is
                    // closed.
                    objSession.Logoff();
                }
            }
            updateMergeStatus(userName, "Done");
        }

        /// <summary>
        /// Writes a row for rdoFolder and then, depth first, for every folder beneath it. The count
        /// test always holds, so empty folders get a row too.
        /// </summary>
        private void countFolderItems(string pstFileName, StreamWriter sw, RDOFolder rdoFolder)
        {
            if (rdoFolder.Items.Count >= 0)
            {

                sw.WriteLine(CSVMergeReport.quote(pstFileName) + "," + CSVMergeReport.quote(rdoFolder.Name) + "," + CSVMergeReport.quote((rdoFolder as RDOFolder2).FolderPath) + "," + rdoFolder.Items.Count);
            }
            if (rdoFolder.Folders.Count > 0)
            {
                foreach (RDOFolder obj in rdoFolder.Folders)
                {
                    countFolderItems(pstFileName, sw, obj);
                }
            }
        }

        private void ReportToolStrip_Click(object sender, EventArgs e)
        {
            // Modal, and enabled only after refreshTimer_Tick sees the run finished.
            JobReport jobReport = new JobReport(m_jobReport);
            jobReport.ShowDialog();
        }

        private void chkOnlyMerge_CheckedChanged(object sender, EventArgs e)
        {
            // Turning Only Merge on disables the split settings. Turning it off enables them
            // again.
            if (chkOnlyMerge.Checked)
            {
                SplitPanel.Enabled = false;
                SplitCheckBox.Enabled = false;
            }
            else
            {
                SplitPanel.Enabled = true;
                SplitCheckBox.Enabled = true;
            }
        }

        private void cbxInitialMaxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This keeps the second range starting one year after the initial maximum. Index +
                // 1 works only because every year list holds the same items, 1980 to the current
                // year, in the same order. Picking the current year asks for an index past the end,
                // which is out of range; the exception is swallowed and the second minimum keeps its
                // old value. The designer also wires the initial-minimum list to this handler, but it
                // always reads the maximum list's index.
                cbxMinYear.SelectedIndex = cbxInitialMaxYear.SelectedIndex + 1;
            }
            catch
            {
            }
        }
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Every close path comes through here. Answering No cancels the close.
            if ((SysTools.Gadgets.Util.ShowAlert("QUARENOR", "QUARENOR PST Magic", "Are you sure, you like to close this application ?", SysTools.Gadgets.Choice.YESNO,
                SysTools.Gadgets.IconType.INFORMATION) == DialogResult.No))
            {
                e.Cancel = true;
                return;

            }

            // In demo mode a web page is opened as the form closes.
            if (!SysTools.Gadgets.Util.IsFullVersion())
            {
                SysTools.Gadgets.Util.RedirectToQuarenorHomepage("http://www.quarenor.com");
            }
        }

        private void ActivatetoolStripBtn_Click(object sender, EventArgs e)
        {
            SysTools.Gadgets.Util.ActivateProduct("QUARENOR", "QUARENOR PST Magic");
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            SysTools.Gadgets.Util.ShowAboutUs("QUARENOR", "QUARENOR PST Magic", "v2.2", "http://www.quarenor.com");
        }

        private void registerPreRequisiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SysTools.Gadgets.Util.RegisterOutlookComponent("QUARENOR", "QUARENOR PST Magic");
        }

        private void SplitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Split and Only Merge exclude each other. Split starts checked, so Only Merge starts
            // disabled and is enabled only after Split is unchecked.
            if (SplitCheckBox.Checked)
            {
                chkOnlyMerge.Enabled = false;
            }
            else
            {
                chkOnlyMerge.Enabled = true;
            }
        }
    }
}
