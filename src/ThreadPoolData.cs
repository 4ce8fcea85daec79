/*
 * Carries one folder together with a parent text label and a thread index, all set once by the
 * constructor.
 */
using Redemption;

namespace MergeSplit
{
    class ThreadPoolData 
    {
        internal RDOFolder objFolder;
        internal int m_ithreadIndex;
        internal string parentText = "";
        internal ThreadPoolData(RDOFolder objFolder, string p_parentText, int m_ithreadIndex)
        {
            this.objFolder = objFolder;
            this.m_ithreadIndex = m_ithreadIndex;
            parentText = p_parentText;
        }
    }
}
