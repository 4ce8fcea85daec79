/*
 * Builds a DataTable of per-folder item counts for folder trees read through Redemption RDO
 * objects. InitialiseDatatable adds three columns, keys the table on FolderPath, and walks the
 * given root recursively, adding one row per folder with its item count in the merged-count
 * column. AddCountOfSubFolderForSingleCopy then walks another folder tree and writes each folder's
 * item count into a caller-named column of the row with the same key. Both walks turn a store
 * folder path into that key by dropping the store segment, so folders from different stores meet
 * on one row. Errors are logged through a shared log4net logger and are not rethrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using Redemption;
using log4net;

namespace MergeSplit
{
     public class UtilFunctions
     {
       #region -------------------------------------Declaration & Initialization---------------------------------

        public UtilFunctions()
        {
            // Loads log4net settings from the application configuration file on every
            // construction; the logger field below is static and shared by all instances.
            log4net.Config.XmlConfigurator.Configure();
        }

       private static ILog m_objLogFile = LogManager.GetLogger("");
       
        #endregion
        #region------------------------------------- Count Properties --------------------------------

        #region AddCountOfSubFolderForSingleCopy

        /// <summary>
        /// This function will get count of items and save them in CompareTable For single copy
        /// </summary>
        internal void AddCountOfSubFolderForSingleCopy(RDOFolder2   objFolder, string folderPSTName,ref DataTable m_objCompareTable)
        {
            try
            {
                // Pumps pending window messages so the form stays responsive while the COM folder
                // tree is walked.
                Application.DoEvents();
                                
                addCountInCompareTable(objFolder, folderPSTName,ref m_objCompareTable);
                 
                    foreach (RDOFolder2 subFolder in objFolder.Folders)
                    {
                        addCountInCompareTable(subFolder, folderPSTName, ref m_objCompareTable);
                        
                        // The recursive call counts this subfolder again before visiting its
                        // children, so its cell is written twice with the same value.
                        if (subFolder.Folders.Count > 0)
                        {
                            AddCountOfSubFolderForSingleCopy(subFolder, folderPSTName,ref m_objCompareTable);
                        }
                    }

            }
            catch (System.Exception ex)
            {
                // Any exception stops the rest of this walk; counts already written stay in the
                // table.
                m_objLogFile.Error(System.DateTime.Now.ToString() + "SplitByYear    ->  addCountOfSubFolderForSingleCopy    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// This function will save the item count of a folder in CompareTable
        /// </summary>
        /// <param name="objfolder">Folder whose items are counted</param>
        /// <param name="folderPSTName">Column that receives the count</param>
        /// <param name="m_objCompareTable">Compare table</param>
        private void addCountInCompareTable(RDOFolder2 objfolder, string folderPSTName, ref DataTable m_objCompareTable)
        {
            try
            {
                // A null folder leaves the table unchanged.
                if (objfolder == null)
                    return;
                

                Application.DoEvents();

                string folderPath = objfolder.FolderPath;
                folderPath = folderPath.TrimStart(new char[1] { '\\' }); ;
                string folderName = objfolder.Name;

                // After the leading backslashes are trimmed, a path with no further separator is
                // the store itself and maps to the root row's key.
                if (folderPath.IndexOf('\\') > 0)
                {
                    // A path whose first segment starts with "Duplicates" has two leading segments
                    // dropped instead of one. For example, "Duplicates\Store\Inbox\Sub" becomes
                    // "\Inbox\Sub".
                    if (folderPath.StartsWith("Duplicates"))
                    {
                        folderPath = folderPath.Substring(folderPath.IndexOf('\\'));
                        folderPath = folderPath.TrimStart(new char[1] { '\\' });
                        if (folderPath.Contains(@"\"))
                        {
                            folderPath = folderPath.Substring(folderPath.IndexOf('\\'));
                        }
                    }
                    else
                    {
                        folderPath = folderPath.Substring(folderPath.IndexOf('\\'));
                    }

                    // Same key building as addCompareTableColumns: "\Inbox\Sub" becomes
                    // "\\\Inbox\Sub", then the last segment is replaced by the folder's Name.
                    folderPath = @"\\" + folderPath;
                    folderPath = folderPath.Substring(0, folderPath.LastIndexOf(@"\"));
                    folderPath = folderPath + @"\" + folderName;
                }
                else
                {
                    folderPath = @"\RootFolder";
                }

                // Find needs the primary key set in InitialiseDatatable; a folder whose key is not
                // in the table is skipped.
                DataRow row = m_objCompareTable.Rows.Find(folderPath);
                
                if (row != null)
                {
                    // The folderPSTName column must already exist; otherwise the indexer throws
                    // and the catch logs it.
                    row[folderPSTName] = objfolder.Items.Count;
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error(System.DateTime.Now.ToString() + "UtilFunction    ->  addCountInCompareTable    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
           
            

        }
        #endregion

        #region initialiseDatatable
        /// <summary>
        /// This function will Create compare table columns
        /// <param name="rootFolder">Root folder of First Folder Compare PST</param>
        /// </summary>
        internal void InitialiseDatatable(RDOFolder rootFolder, ref DataTable m_objCompareTable)
        {
            try
            {
                // Columns must be added before any row; the root row uses "\RootFolder", the same
                // key addCountInCompareTable gives a store's top folder.
                m_objCompareTable.Columns.Add("FolderName", typeof(System.String));
                m_objCompareTable.Columns.Add("FolderPath", typeof(System.String));
                m_objCompareTable.Columns.Add("Merged PST (Total Count)", typeof(System.Int32));

                m_objCompareTable.Rows.Add("RootFolder", @"\RootFolder", rootFolder.Items.Count);

                // Keying on FolderPath lets Rows.Find locate rows later and makes Rows.Add reject
                // a second row with the same path.
                m_objCompareTable.PrimaryKey = new DataColumn[] { m_objCompareTable.Columns[1] };
                


                // Runs after the key is set, so a duplicate folder path throws a constraint error
                // that the catch logs, ending the walk.
                addCompareTableColumns(rootFolder, ref m_objCompareTable);
               
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error(System.DateTime.Now.ToString() + "UtilFunction    ->  populateTree    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// This function will create compare table column
        /// </summary>
        /// <param name="f_objFolder">Folder whose subfolders are added</param>
        /// <param name="m_objCompareTable">Compare table</param>
        private void addCompareTableColumns(RDOFolder f_objFolder,ref DataTable m_objCompareTable)
        {
            try
            {

                string folderPath;
                string folderName;
                foreach(RDOFolder objFolder in f_objFolder.Folders)
                {             

                    // FolderPath is read through the RDOFolder2 interface.
                    folderPath = ((RDOFolder2)objFolder).FolderPath;
                    folderName = objFolder.Name;

                    folderPath = folderPath.TrimStart(new char[1]{'\\'});
                    // Drops the store segment: "Store\Inbox\Sub" becomes "\Inbox\Sub".
                    folderPath = folderPath.Substring(folderPath.IndexOf('\\'));
                   

                    // "\Inbox\Sub" becomes "\\\Inbox\Sub", is cut to "\\\Inbox" at the last
                    // backslash, and gets "\" plus the folder's Name, giving "\\\Inbox\Sub".
                    folderPath = @"\\" + folderPath;
                    folderPath = folderPath.Substring(0, folderPath.LastIndexOf(@"\"));
                    folderPath = folderPath + @"\" + objFolder.Name;
                    
                        m_objCompareTable.Rows.Add(folderName, folderPath, objFolder.Items.Count);
                    if (objFolder.Folders.Count > 0)
                    {
                        // The call adds objFolder's subfolders, then theirs.
                        addCompareTableColumns(objFolder,ref m_objCompareTable);
                        if (objFolder != null)
                        {
                            // Released only after the recursive call has finished using
                            // objFolder's subfolders.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFolder);
                        }
                    }
                }
                   
             }
             catch (System.Exception ex)
                {
                    m_objLogFile.Error(System.DateTime.Now.ToString() + "UtilFunction    ->  addCompareTableColumns    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                }
        }

      #endregion


      #endregion------------------------------------------------------------------------------------------------------
    }
}
