using System;
using System.Collections.Generic;
using Common;

namespace DataProvider
{
    public class SQLScript
    {
        /// <summary>
        /// This is the schema version that the update scripts bring a database up to.
        /// </summary>
        public static Version DBVERSION = new Version(Version.VERSION_PLUS);

        public static string GetUpdateSql(Version current)
        {
            return null;
        }

        /// <summary>
        /// The update scripts are keyed by the version that each one targets.
        /// </summary>
        private static Dictionary<Version, string> GetUpdateSqlList(Version current)
        {
            return null;
        }

        internal static string ConfigDatabaseCreate = @"
            --DatabaseCreate
        ";
    }
}
