namespace Client
{
    public class CustomConfig
    {
        static System.Collections.Generic.List<string> updateHosts;

        public static System.Collections.Generic.List<string> UpdateHosts
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        static System.Collections.Generic.List<string> licenses;

        public static System.Collections.Generic.List<string> Licenses
        {

            get
            {
                return null;
            }

            set
            {
            }
        }

        static string lastLoginAccount;

        public static string LastLoginAccount
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        static string lastLoginPass;

        public static string LastLoginPass
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// Nullable backing field, so "never set" can be told apart from false.
        /// </summary>
        static bool? desktopShortcut;

        public static bool DesktopShortcut
        {
            // As shown, this getter always reports true, whatever was assigned.
            get
            {
                return true;
            }

            set
            {
            }
        }

        static string notUpdatedVersion;

        public static string NotUpdatedVersion
        {
            get
            {
                return null;
            }

            set
            {
            }
        }
        /// <summary>
        /// Nullable for the same reason as desktopShortcut: unset differs from false.
        /// </summary>
        static bool? showBeginUse;

        public static bool ShowBeginUse
        {
            get
            {
                return true;
            }

            set
            {
            }
        }
        /// <summary>
        /// The last used login, printer, paper size and range are kept as plain strings with no
        /// format check here.
        /// </summary>
        static string lastRange;

        public static string LastRange
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        static string lastPrinter;

        public static string LastPrinter
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        static string lastPaper;

        public static string LastPaper
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        static string dbBackupDir;

        public static string DbBackupDir
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// A null count and a null day limit are both possible for backup retention; the count
        /// getter shown always returns 0.
        /// </summary>
        static int? dbBackupSaveCount;
        public static int? DbBackupSaveCount
        {
            set
            {
            }
            // Callers reading this get 0 rather than null, so 0 must be handled as a possible
            // retention count.
            get
            {
                return 0;
            }
        }

        static int? dbBackupSaveDays;
        public static int? DbBackupSaveDays
        {
            set
            {
            }
            get
            {
                return null;
            }
        }

        public CustomConfig()
        {
        }
    }
}
