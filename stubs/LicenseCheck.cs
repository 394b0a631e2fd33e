// Stand-in for the licence server: no licence service can be had here, so every code is refused.
namespace ProjectSupport
{
    public static class LicenseCheck
    {
        public static bool Check(string code)
        {
            return false;
        }
    }
}
