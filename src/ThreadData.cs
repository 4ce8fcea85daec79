/*
 * Plain holder of three fields; it has no methods or checks.
 */
namespace MergeSplit
{
    class ThreadData
    {
        internal string UserFolder;
        internal string UserName;
        internal int Index;
    }
}
