/*
 * Empties the receipt data: all detail lines, all print records and all daily number counters,
 * while the settings, classes, kinders, goods and accounts stay in place. Init reads the distinct
 * keys of each table and issues one parameterised delete per key, details first, then records,
 * then counters. Each delete runs on its own, outside any transaction, and an exception from any
 * of them ends the method before it returns true.
 */
using Common;
using Entity;
using System.Data;
using System.Data.SQLite;

namespace DataProvider
{
    public class InitProvider
    {
        protected static string sql_clear_PrintRecord = @"

            delete from PrintRecord where ClassId = @ClassId
        ";

        protected static string sql_clear_PrintRecordDetail = @"

            delete from PrintRecordDetail where PrintRecordId=@PrintRecordId
        ";

        protected static string sql_clear_No = @"

            delete from PurchaseNo where year=@year and month=@month and day=@day and ClassId = @ClassId
        ";

        public static bool Init()
        {
            var db = ProviderFactory.baseProvider;
            foreach (DataRow dr in db.ExecuteDataTable("select distinct PrintRecordId from PrintRecordDetail").Rows)
                db.ExecuteNonQuery(sql_clear_PrintRecordDetail, new SQLiteParameter("@PrintRecordId", dr[0]));
            foreach (DataRow dr in db.ExecuteDataTable("select distinct ClassId from PrintRecord").Rows)
                db.ExecuteNonQuery(sql_clear_PrintRecord, new SQLiteParameter("@ClassId", dr[0]));
            foreach (DataRow dr in db.ExecuteDataTable("select year, month, day, ClassId from PurchaseNo").Rows)
                db.ExecuteNonQuery(sql_clear_No, new SQLiteParameter("@year", dr[0]), new SQLiteParameter("@month", dr[1]),
                    new SQLiteParameter("@day", dr[2]), new SQLiteParameter("@ClassId", dr[3]));
            return true;
        }


    }
}
