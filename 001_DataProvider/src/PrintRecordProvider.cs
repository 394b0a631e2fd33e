/*
 * Stores receipts in PrintRecord and their lines in PrintRecordDetail, joined by the receipt Id.
 * Times are written and compared as text in TimeFormat, so the range in GetList works on the same
 * strings Save writes. Save replaces a receipt's lines wholesale: it deletes them and inserts the
 * given list in the same ExecuteTransaction call as the header write. Print count and void flag
 * change only through AddPrinted and SetDisabled, never through Save.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Entity;

namespace DataProvider
{
    public class PrintRecordProvider
    {
        /// <summary>
        /// The fields are zero-padded and run from year down to second, so as text they sort in
        /// time order. That lets between on the stored strings act as a time range.
        /// </summary>
        internal const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 时间范围内的收据，新的在前
        /// </summary>
        public static List<MyPrintRecord> GetList(MyPrintRecordFilter filter)
        {
            // Between is inclusive at both ends, so a receipt stamped exactly at TimeEnd is
            // listed.
            string sql = "select * from PrintRecord where DateTime between @TimeStart and @TimeEnd";
            if (!string.IsNullOrEmpty(filter.ClassId)) sql += " and ClassId=@ClassId";
            if (!string.IsNullOrEmpty(filter.KinderName)) sql += " and KinderName=@KinderName";
            var list = new List<MyPrintRecord>();
            // Newest first; receipts with the same time are ordered by number, descending. ClassId
            // and KinderName are always bound, even when the query text leaves them out.
            foreach (DataRow dr in ProviderFactory.baseProvider.ExecuteDataTable(sql + " order by DateTime desc, No desc",
                new SQLiteParameter("@TimeStart", filter.TimeStart.ToString(TimeFormat)), new SQLiteParameter("@TimeEnd", filter.TimeEnd.ToString(TimeFormat)),
                new SQLiteParameter("@ClassId", filter.ClassId), new SQLiteParameter("@KinderName", filter.KinderName)).Rows)
                list.Add(new MyPrintRecord
                {
                    Id = dr["Id"].ToString(), No = dr["No"].ToString(), DateTime = System.DateTime.Parse(dr["DateTime"].ToString()),
                    ClassId = dr["ClassId"].ToString(), ClassName = dr["ClassName"].ToString(), KinderName = dr["KinderName"].ToString(),
                    Amount = System.Convert.ToDouble(dr["Amount"]), PayType = dr["PayType"].ToString(), People1 = dr["People1"].ToString(),
                    People2 = dr["People2"].ToString(), User = dr["User"].ToString(), Printed = System.Convert.ToInt32(dr["Printed"]),
                    IsDisabled = System.Convert.ToInt32(dr["IsDisabled"])
                });
            return list;
        }

        public static List<MyPrintRecordDetail> GetDetailList(string printRecordId)
        {
            var list = new List<MyPrintRecordDetail>();
            // Idx keeps lines in their entered order. Index maps that column, and PrintRecordId is
            // copied from the argument rather than read from the row.
            foreach (DataRow dr in ProviderFactory.baseProvider.ExecuteDataTable("select * from PrintRecordDetail where PrintRecordId=@Id order by Idx",
                new SQLiteParameter("@Id", printRecordId)).Rows)
                list.Add(new MyPrintRecordDetail
                {
                    PrintRecordId = printRecordId, Index = System.Convert.ToInt32(dr["Idx"]), Name = dr["Name"].ToString(), Type = dr["Type"].ToString(),
                    Price = System.Convert.ToDouble(dr["Price"]), Quantity = System.Convert.ToDouble(dr["Quantity"]),
                    DePrice = System.Convert.ToDouble(dr["DePrice"]), DeQuantity = System.Convert.ToDouble(dr["DeQuantity"])
                });
            return list;
        }

        /// <summary>
        /// 新增或修改收据及其明细，作为一个事务
        /// </summary>
        public static bool Save(MyPrintRecord entry, List<MyPrintRecordDetail> details)
        {
            // An empty Id marks a new receipt. The generated Id is written back into entry, so the
            // caller sees it after saving.
            bool isNew = string.IsNullOrEmpty(entry.Id);
            if (isNew) entry.Id = System.Guid.NewGuid().ToString("N");
            // Deleting the old lines first lets one path serve both cases. A new receipt has none
            // to remove; an edited one is cleared before its current lines are inserted.
            var sqls = new List<string> { "delete from PrintRecordDetail where PrintRecordId=@Id", isNew
                ? "insert into PrintRecord(Id, No, DateTime, ClassId, ClassName, KinderName, Amount, PayType, People1, People2, User) values(@Id, @No, @DateTime, @ClassId, @ClassName, @KinderName, @Amount, @PayType, @People1, @People2, @User)"
                : "update PrintRecord set No=@No, DateTime=@DateTime, ClassId=@ClassId, ClassName=@ClassName, KinderName=@KinderName, Amount=@Amount, PayType=@PayType, People1=@People1, People2=@People2, User=@User where Id=@Id" };
            var paras = new List<SQLiteParameter> { new SQLiteParameter("@Id", entry.Id), new SQLiteParameter("@No", entry.No),
                new SQLiteParameter("@DateTime", entry.DateTime.ToString(TimeFormat)), new SQLiteParameter("@ClassId", entry.ClassId ?? ""),
                new SQLiteParameter("@ClassName", entry.ClassName), new SQLiteParameter("@KinderName", entry.KinderName), new SQLiteParameter("@Amount", entry.Amount),
                new SQLiteParameter("@PayType", entry.PayType), new SQLiteParameter("@People1", entry.People1), new SQLiteParameter("@People2", entry.People2),
                new SQLiteParameter("@User", entry.User) };
            // Each line gets parameter names suffixed with its index so all lines share one
            // parameter array. Two lines use @Idx0 to @Amount0 and @Idx1 to @Amount1, while @Id is
            // shared.
            for (int i = 0; i < details.Count; i++)
            {
                var d = details[i];
                // The stored Amount is the value MyPrintRecordDetail computes, not one entered
                // separately.
                sqls.Add(string.Format("insert into PrintRecordDetail(PrintRecordId, Idx, Name, Type, Price, Quantity, DePrice, DeQuantity, Amount) values(@Id, @Idx{0}, @Name{0}, @Type{0}, @Price{0}, @Quantity{0}, @DePrice{0}, @DeQuantity{0}, @Amount{0})", i));
                paras.AddRange(new[] { new SQLiteParameter("@Idx" + i, d.Index), new SQLiteParameter("@Name" + i, d.Name), new SQLiteParameter("@Type" + i, d.Type ?? ""),
                    new SQLiteParameter("@Price" + i, d.Price), new SQLiteParameter("@Quantity" + i, d.Quantity), new SQLiteParameter("@DePrice" + i, d.DePrice),
                    new SQLiteParameter("@DeQuantity" + i, d.DeQuantity), new SQLiteParameter("@Amount" + i, d.Amount) });
            }
            // The result is true whenever ExecuteTransaction returns without throwing; its return
            // value is not used.
            ProviderFactory.baseProvider.ExecuteTransaction(sqls, paras.ToArray());
            return true;
        }

        public static bool Delete(string id)
        {
            // Lines are deleted first, then the header, both bound to the same @Id.
            return ProviderFactory.baseProvider.ExecuteTransaction(new List<string> { "delete from PrintRecordDetail where PrintRecordId=@Id",
                "delete from PrintRecord where Id=@Id" }, new SQLiteParameter("@Id", id)) > 0;
        }

        public static bool SetDisabled(string id, int isDisabled)
        {
            return ProviderFactory.baseProvider.ExecuteNonQuery("update PrintRecord set IsDisabled=@IsDisabled where Id=@Id",
                new SQLiteParameter("@Id", id), new SQLiteParameter("@IsDisabled", isDisabled)) > 0;
        }

        public static bool AddPrinted(string id)
        {
            // The increment runs in SQL, so it builds on the stored count rather than on one held
            // by the caller.
            return ProviderFactory.baseProvider.ExecuteNonQuery("update PrintRecord set Printed=Printed+1 where Id=@Id", new SQLiteParameter("@Id", id)) > 0;
        }
    }
}
