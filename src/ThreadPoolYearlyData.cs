/*
 * Bundles the settings for a split by year: source store, destination path and store name, start
 * and end year, thread count and Unicode flag.
 */
using Redemption;

namespace MergeSplit
{
    class ThreadPoolYearlyData
    {
        internal bool IsUnicode;
        internal RDOPstStore SourceStore;
        internal int StartYear;
        internal int EndYear;
        internal int ThreadCount;
        internal string DestinationPath;
        internal string StoreName;
        /// <summary>
        /// Copies each argument as given, with no check that startYear is at most endYear or that
        /// threadCount is positive.
        /// </summary>
        internal ThreadPoolYearlyData(string destPath, string storeName, RDOPstStore sourceStore, int startYear, int endYear, int threadCount, bool isUnicode)
        {
            DestinationPath = destPath;
            StoreName = storeName;
            SourceStore = sourceStore;
            StartYear = startYear;
            EndYear = endYear;
            ThreadCount = threadCount;
            IsUnicode = isUnicode;
        }
    }
}
