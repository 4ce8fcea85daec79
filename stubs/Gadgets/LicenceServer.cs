// Stand-in for the maker's licence server, which can't be had here. It refuses every key, so the
// program stays a demo.
namespace SysTools.Gadgets
{
    internal static class LicenceServer
    {
        internal static bool Activate(string company, string product, string key)
        {
            return false;
        }
    }
}
