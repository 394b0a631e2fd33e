// Stand-in for ProjectSupport.Bootstrap, the program's hidden string table, which is not part of
// this source. Nothing is decoded: each index gives a placeholder made from the index itself.
namespace ProjectSupport
{
    public static class Bootstrap
    {
        public static string HoWxXgoKb(int index)
        {
            return "HoWxXgoKb_" + index;
        }
    }
}
