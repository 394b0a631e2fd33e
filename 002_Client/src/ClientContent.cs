namespace Client
{
    /// <summary>
    /// Holds the message texts and database file paths, all set once in the static constructor
    /// before any member is first read.
    /// </summary>
    public static class ClientContent
    {
        public static string MESSAGE_NO_REG_RETURN;
        public static string MESSAGE_NO_PERM_RETURN;

        public static string DataDir
        {
            get
            {
                return null;
            }
        }

        public static System.Collections.Generic.List<MyClientPaper> ListPapers;
        public static bool WebSiteEnable;
        public static string MainDataBase;
        public static string ConfigDataBase;
        public static string SettingDataBase;

        public static void InitPapers()
        {
        }

        public static System.Collections.ArrayList GetPapersArray()
        {
            return null;
        }

        public static System.Collections.ArrayList GetDataSourceOfGoodsType(bool showAll = false)
        {
            return null;
        }

        static ClientContent()
        {
            // The two message texts come from the same lookup used for the database file names
            // below.
            MESSAGE_NO_REG_RETURN = ProjectSupport.Bootstrap.HoWxXgoKb(160);
            MESSAGE_NO_PERM_RETURN = ProjectSupport.Bootstrap.HoWxXgoKb(248);
            WebSiteEnable = true;
            // The main database lives under DataDir, while the config and setting databases sit
            // next to the executable.
            MainDataBase = System.IO.Path.Combine(DataDir, ProjectSupport.Bootstrap.HoWxXgoKb(354));
            ConfigDataBase = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ProjectSupport.Bootstrap.HoWxXgoKb(372));
            SettingDataBase = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ProjectSupport.Bootstrap.HoWxXgoKb(396));
        }
    }
}
