/*
 * Holds the two values a PST creation step hands back: the destination store and its parent text
 * label.
 */
using Redemption;

namespace MergeSplit
{
    class CreatePstReturnData
    {
        internal RDOPstStore objDestFolderStore;
        internal string parentText = "";
        internal CreatePstReturnData(RDOPstStore objDestFolderStore, string parentText)
        {
            this.parentText = parentText;
            this.objDestFolderStore = objDestFolderStore;
        }
    }
}
