/*
 * Reads and writes login accounts in the Account table through the shared
 * ProviderFactory.baseProvider, passing every value as a SQLite parameter. Check counts the rows
 * that match; the write methods succeed when at least one row changed.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DataProvider
{
    /// <summary>
    /// 登录账号，admin 为管理员
    /// </summary>
    public class AccountProvider
    {
        public static bool Check(string name, string password)
        {
            // Success needs exactly one match, because the count is compared as the text "1". Zero
            // matches, or two rows with the same name and password, give false. A null password is
            // sent as an empty string.
            return ProviderFactory.baseProvider.ExecuteScalar("select count(*) from Account where Name=@Name and Password=@Password",
                new SQLiteParameter("@Name", name), new SQLiteParameter("@Password", password ?? "")).ToString() == "1";
        }

        public static List<string> GetList()
        {
            var list = new List<string>();
            foreach (DataRow dr in ProviderFactory.baseProvider.ExecuteDataTable("select Name from Account order by Name").Rows) list.Add(dr[0].ToString());
            return list;
        }

        public static bool Insert(string name, string password)
        {
            // With insert or ignore, SQLite skips a row that breaks a constraint instead of
            // raising an error. No row changes and the result is false.
            return ProviderFactory.baseProvider.ExecuteNonQuery("insert or ignore into Account(Name, Password) values(@Name, @Password)",
                new SQLiteParameter("@Name", name), new SQLiteParameter("@Password", password)) > 0;
        }

        public static bool SetPassword(string name, string password)
        {
            return ProviderFactory.baseProvider.ExecuteNonQuery("update Account set Password=@Password where Name=@Name",
                new SQLiteParameter("@Name", name), new SQLiteParameter("@Password", password)) > 0;
        }

        public static bool Delete(string name)
        {
            return ProviderFactory.baseProvider.ExecuteNonQuery("delete from Account where Name=@Name", new SQLiteParameter("@Name", name)) > 0;
        }
    }
}
