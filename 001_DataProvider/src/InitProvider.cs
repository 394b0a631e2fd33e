using Common;
using Entity;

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

        /// <summary>
        /// Clears the stored number for one calendar day of one class; all four parameters must be
        /// bound.
        /// </summary>
        protected static string sql_clear_No = @"

            delete from PurchaseNo where year=@year and month=@month and day=@day and ClassId = @ClassId
        ";

        public static bool Init()
        {
            return true;
        }


    }
}
