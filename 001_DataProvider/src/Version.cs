/*
 * Wraps System.Version so version strings compare field by field as numbers, and a field of 10
 * ranks above 9 instead of sorting as text. A string that isn't a version makes the constructor
 * throw.
 */
namespace DataProvider
{
    /// <summary>
    /// 程序与数据库的版本号
    /// </summary>
    public class Version : System.IComparable<Version>
    {
        public const string VERSION_PLUS = "1.1.0";
        private readonly System.Version value;

        public Version(string version)
        {
            value = new System.Version(version);
        }

        public int CompareTo(Version other) { return value.CompareTo(other.value); }
        public override bool Equals(object obj) { return obj is Version && value.Equals(((Version)obj).value); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
    }
}
