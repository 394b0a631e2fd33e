/*
 * Holds client-wide static settings: two message strings, the receipt paper list, a web-site
 * switch and three database paths. The static constructor fills them the first time the class is
 * touched. It calls InitPapers before anything can read ListPapers, and it builds MainDataBase
 * through DataDir, so the Data folder exists once the type is ready.
 */
namespace Client
{
    public static class ClientContent
    {
        public static string MESSAGE_NO_REG_RETURN;
        public static string MESSAGE_NO_PERM_RETURN;

        public static string DataDir
        {
            get
            {
                // This is evaluated on every access, and Directory.CreateDirectory does nothing
                // when the folder already exists, so callers get a Data folder that exists.
                string dir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Data");
                System.IO.Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static System.Collections.Generic.List<MyClientPaper> ListPapers;
        public static bool WebSiteEnable;
        public static string MainDataBase;
        public static string ConfigDataBase;
        public static string SettingDataBase;

        /// <summary>
        /// 收据用纸，单位 1/100 英寸
        /// </summary>
        public static void InitPapers()
        {
            // Each size is millimetres divided by 25.4, times 100: 140 mm is 5.51 in, giving 551,
            // and 93 mm gives 366.
            ListPapers = new System.Collections.Generic.List<MyClientPaper>
            {
                new MyClientPaper { Name = "二等分 241×140mm", Width = 950, Height = 551 },
                new MyClientPaper { Name = "三等分 241×93mm", Width = 950, Height = 366 },
                new MyClientPaper { Name = "A5", Width = 583, Height = 827 },
                new MyClientPaper { Name = "A4", Width = 827, Height = 1169 },
            };
        }

        public static System.Collections.ArrayList GetPapersArray()
        {
            var list = new System.Collections.ArrayList();
            foreach (var paper in ListPapers) list.Add(paper.Name);
            return list;
        }

        public static System.Collections.ArrayList GetDataSourceOfGoodsType(bool showAll = false)
        {
            var list = new System.Collections.ArrayList();
            if (showAll) list.Add("全部");
            // Each type is added once, in the order the goods provider returns it; with showAll,
            // "全部" stays at index 0 ahead of them.
            foreach (var goods in DataProvider.GoodsProvider.GetList()) if (!list.Contains(goods.Type)) list.Add(goods.Type);
            return list;
        }

        static ClientContent()
        {
            MESSAGE_NO_REG_RETURN = ProjectSupport.Bootstrap.HoWxXgoKb(160);
            MESSAGE_NO_PERM_RETURN = ProjectSupport.Bootstrap.HoWxXgoKb(248);
            WebSiteEnable = true;
            InitPapers();
            MainDataBase = System.IO.Path.Combine(DataDir, ProjectSupport.Bootstrap.HoWxXgoKb(354));
            // Unlike MainDataBase, these two paths sit directly in the startup folder, not under
            // Data; CustomConfig opens ConfigDataBase.
            ConfigDataBase = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ProjectSupport.Bootstrap.HoWxXgoKb(372));
            SettingDataBase = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ProjectSupport.Bootstrap.HoWxXgoKb(396));
        }
    }
}
