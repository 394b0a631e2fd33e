/*
 * Owns the one SQLiteHelper that the providers use through baseProvider, and opens, creates and
 * upgrades the database file. DatabaseSet has to run before any provider call: it closes the
 * previous connection, clears ConfigProvider's caches, opens the new file, and for a file that did
 * not exist yet runs the schema script and stamps the current version. DatabaseUpdate applies the
 * upgrade script for an older version in one transaction, then stamps the new version.
 */
using System;
using Common;
using System.Data.SQLite;
using BaseProvider = DataProvider.SQLiteHelper;

namespace DataProvider
{
    public class ProviderFactory
    {
        internal static BaseProvider baseProvider;

        public static Version DatabaseVersion
        {
            get
            {
                return new Version(string.IsNullOrEmpty(ConfigProvider.DbVersion) ? "1.0.0" : ConfigProvider.DbVersion);
            }
        }

        public static void DatabaseSet(string dbPath, string dbPassword)
        {
            // Checked before connecting, because opening a missing SQLite file creates it.
            bool isNew = !System.IO.File.Exists(dbPath);
            DatabaseClose();
            // 换库后设置缓存作废
            foreach (var f in typeof(ConfigProvider).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)) f.SetValue(null, null);
            baseProvider = new BaseProvider(dbPath, dbPassword);
            // Forces the connection open now, so a file that cannot be opened or read fails here
            // rather than in a later provider call.
            baseProvider.ExecuteScalar("select count(*) from sqlite_master");
            if (!isNew) return;
            baseProvider.ExecuteNonQuery(SQLScript.ConfigDatabaseCreate);
            SetVersion(SQLScript.DBVERSION);
        }

        public static void DatabaseClose()
        {
            if (baseProvider != null) baseProvider.Close();
        }

        private static void SetVersion(Version version)
        {
            baseProvider.ExecuteNonQuery("replace into Config(Key, Value) values('DbVersion', @Value)", new SQLiteParameter("@Value", version.ToString()));
        }

        public static string DatabaseUpdate(Version current)
        {
            string sql = SQLScript.GetUpdateSql(current);
            // An empty script skips the transaction, but the version is stamped either way; the
            // returned text records the old version, the new one and the script.
            if (sql.Length > 0) baseProvider.ExecuteTransaction(new System.Collections.Generic.List<string> { sql });
            SetVersion(SQLScript.DBVERSION);
            return string.Format("数据库 {0} -> {1}\n{2}", current, SQLScript.DBVERSION, sql);
        }


    }
}
