using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace DataProvider
{
    public class SQLiteHelper
    {
        /// <summary>
        /// The locker object is meant to serialize use of the single shared connection.
        /// </summary>
        private object locker = new object();
        private SQLiteConnection conn;
        /// <summary>
        /// The database path and password are both passed in when the helper is built.
        /// </summary>
        public SQLiteHelper(string dbPath, string dbPwd)
        {
        }
        public void Open()
        {

        }
        public void Close()
        {

        }
        public DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] prms)
        {
            return null;
        }
        public int ExecuteNonQuery(string cmdText, params SQLiteParameter[] prms)
        {
            return 0;
        }
        public object ExecuteScalar(string cmdText, params SQLiteParameter[] prms)
        {
            return null;
        }
        /// <summary>
        /// Runs a list of statements as one unit and binds the same parameters to each of them.
        /// </summary>
        public int ExecuteTransaction(List<string> cmdTextList, params SQLiteParameter[] prms)
        {
            return 0;
        }
    }
}
