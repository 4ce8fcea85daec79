/*
 * Gathers fixed strings and numbers shared across the program: product labels, a close prompt,
 * folder and file names for merge and duplicate output, and the demo limit.
 */
namespace MergeSplit
{
    class Message
    {
        internal const string CompanyName = "QUARENOR";
        internal const string ProductName = "QUARENOR PST Magic";
        internal const string ProductVersion = "v2.2";
        internal const string ProductWebsite = "www.quarenor.example";
        internal const string ConfirmationOnClose = "Are you sure, You like to close this wizard ?";
        internal const string MergeSearchFolder = "QUARENOR Merge Search";
        internal const string DuplicateFolder = "QUARENOR Duplicate";
        internal const string RemainingItemsSearchFolder = "QUARENOR Remaining";
        internal const string DuplicatePSTName = "QUARENOR_Duplicate.pst";

        /// <summary>
        /// DemoStr repeats this limit of 50 as literal text, so both must change together.
        /// </summary>
        internal const int DemoCount = 50;
        internal const string DemoStr= "Demo Version will Merge only first 50 mails.";
    }
}
