/*
 * Stores client preferences as text values keyed by name in a Config table in the database at
 * ClientContent.ConfigDataBase. Each property reads its key once through GetValue and keeps the
 * result in a static field, and its setter updates that field and writes the key through SetValue
 * in one step. Lists are stored as newline-joined text, booleans as "True" or "False", and counts
 * as digits. GetValue opens the shared connection and creates the table on first use. SetValue
 * relies on this by calling GetValue before it writes.
 */
namespace Client
{
    public class CustomConfig
    {
        static System.Collections.Generic.List<string> updateHosts;

        public static System.Collections.Generic.List<string> UpdateHosts
        {
            get
            {
                // Missing or empty text gives an empty list. The cached list is returned by
                // reference, so changes made to it are saved only when a list is assigned through
                // the setter.
                return updateHosts ?? (updateHosts = new System.Collections.Generic.List<string>(GetValue("UpdateHosts").Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries)));
            }

            set
            {
                SetValue("UpdateHosts", string.Join("\n", updateHosts = value));
            }
        }

        static System.Collections.Generic.List<string> licenses;

        public static System.Collections.Generic.List<string> Licenses
        {

            get
            {
                return licenses ?? (licenses = new System.Collections.Generic.List<string>(GetValue("Licenses").Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries)));
            }

            set
            {
                SetValue("Licenses", string.Join("\n", licenses = value));
            }
        }

        static string lastLoginAccount;

        public static string LastLoginAccount
        {
            get
            {
                // Only a missing row gives "admin". SetValue stores null as "", so after
                // LastLoginAccount = null the next read returns "" rather than "admin".
                return lastLoginAccount ?? (lastLoginAccount = GetValue("LastLoginAccount", "admin"));
            }

            set
            {
                SetValue("LastLoginAccount", lastLoginAccount = value);
            }
        }

        static string lastLoginPass;

        public static string LastLoginPass
        {
            get
            {
                return lastLoginPass ?? (lastLoginPass = GetValue("LastLoginPass"));
            }

            set
            {
                SetValue("LastLoginPass", lastLoginPass = value);
            }
        }

        static bool? desktopShortcut;

        public static bool DesktopShortcut
        {
            get
            {
                // A missing row counts as true, and any stored text other than exactly "True"
                // reads as false. bool.ToString writes "True" or "False", so stored values
                // round-trip.
                return (desktopShortcut ?? (desktopShortcut = GetValue("DesktopShortcut", "True") == "True")).Value;
            }

            set
            {
                SetValue("DesktopShortcut", (desktopShortcut = value).ToString());
            }
        }

        static string notUpdatedVersion;

        public static string NotUpdatedVersion
        {
            get
            {
                return notUpdatedVersion ?? (notUpdatedVersion = GetValue("NotUpdatedVersion"));
            }

            set
            {
                SetValue("NotUpdatedVersion", notUpdatedVersion = value);
            }
        }
        static bool? showBeginUse;

        public static bool ShowBeginUse
        {
            get
            {
                return (showBeginUse ?? (showBeginUse = GetValue("ShowBeginUse", "True") == "True")).Value;
            }

            set
            {
                SetValue("ShowBeginUse", (showBeginUse = value).ToString());
            }
        }
        static string lastRange;

        public static string LastRange
        {
            get
            {
                // A missing row falls back to "今天"; an existing row is returned as stored.
                return lastRange ?? (lastRange = GetValue("LastRange", "今天"));
            }

            set
            {
                SetValue("LastRange", lastRange = value);
            }
        }

        static string lastPrinter;

        public static string LastPrinter
        {
            get
            {
                return lastPrinter ?? (lastPrinter = GetValue("LastPrinter"));
            }

            set
            {
                SetValue("LastPrinter", lastPrinter = value);
            }
        }

        static string lastPaper;

        public static string LastPaper
        {
            get
            {
                return lastPaper ?? (lastPaper = GetValue("LastPaper"));
            }

            set
            {
                SetValue("LastPaper", lastPaper = value);
            }
        }

        static string dbBackupDir;

        public static string DbBackupDir
        {
            get
            {
                return dbBackupDir ?? (dbBackupDir = GetValue("DbBackupDir"));
            }

            set
            {
                SetValue("DbBackupDir", dbBackupDir = value);
            }
        }

        /// <summary>
        /// A null count and a null day limit are both possible for backup retention: null keeps every
        /// backup.
        /// </summary>
        static int? dbBackupSaveCount;
        public static int? DbBackupSaveCount
        {
            set
            {
                SetValue("DbBackupSaveCount", (dbBackupSaveCount = value).ToString());
            }
            get
            {
                int v;
                // Setting 5 stores "5", which reads back as 5. A null value stores "", which fails
                // TryParse, so the field stays null and every read queries the database again.
                return dbBackupSaveCount ?? (dbBackupSaveCount = int.TryParse(GetValue("DbBackupSaveCount"), out v) ? v : (int?)null);
            }
        }

        static int? dbBackupSaveDays;
        public static int? DbBackupSaveDays
        {
            set
            {
                SetValue("DbBackupSaveDays", (dbBackupSaveDays = value).ToString());
            }
            get
            {
                int v;
                return dbBackupSaveDays ?? (dbBackupSaveDays = int.TryParse(GetValue("DbBackupSaveDays"), out v) ? v : (int?)null);
            }
        }

        public CustomConfig()
        {
        }

        /// <summary>
        /// One helper is shared by every property; GetValue opens it lazily.
        /// </summary>
        static DataProvider.SQLiteHelper db;

        private static string GetValue(string key, string defaultValue = "")
        {
            if (db == null)
            {
                // This is opened on the first read or write. The table is created if absent, with
                // Key as the primary key, so each key has at most one row.
                db = new DataProvider.SQLiteHelper(ClientContent.ConfigDataBase, null);
                db.ExecuteNonQuery("create table if not exists Config(Key text primary key, Value text)");
            }
            var value = db.ExecuteScalar("select Value from Config where Key=@Key", new System.Data.SQLite.SQLiteParameter("@Key", key));
            // A null result selects defaultValue; any other result, including a stored empty
            // string, is returned as text.
            return value == null ? defaultValue : value.ToString();
        }

        private static void SetValue(string key, string value)
        {
            // This is called only for its side effect: if a setter is the first access, it opens
            // db and creates the table before the write below.
            GetValue(key);
            // Replace into removes any row with the same Key and inserts the new one, so writes
            // overwrite earlier values; null is stored as empty text.
            db.ExecuteNonQuery("replace into Config(Key, Value) values(@Key, @Value)",
                new System.Data.SQLite.SQLiteParameter("@Key", key), new System.Data.SQLite.SQLiteParameter("@Value", value ?? ""));
        }
    }
}
