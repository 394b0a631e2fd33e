/*
 * Reads and writes rows of the Class table as MyClass objects. Two filter shapes feed the same
 * query: a MyClass matches Id and Name exactly, a MyClassFilter matches Name as a substring. Each
 * ApplyFilter overload turns its filter into a where clause plus parameter list, which the private
 * GetList runs, ordered by Name. Insert and Update share one private method that binds Id and Name
 * to whichever statement they pass.
 */
using System.Collections.Generic;
using System.Data;
using Entity;
using System.Data.SQLite;

namespace DataProvider
{
    public class ClassProvider
    {



        #region 查询
        public static int GetCount()
        {
            return System.Convert.ToInt32(ProviderFactory.baseProvider.ExecuteScalar("select count(*) from Class"));
        }

        public static MyClass GetOne(MyClass filter)
        {
            // Asking for one row adds "limit 1"; an empty result gives null.
            var list = GetList(filter, 1);
            return list.Count > 0 ? list[0] : null;
        }

        public static List<MyClass> GetList(MyClass filter, int count = 0)
        {
            string where; List<SQLiteParameter> paras;
            ApplyFilter(filter, out where, out paras);
            return GetList(where, paras, count);
        }

        public static List<MyClass> GetList(MyClassFilter filter, int count = 0)
        {
            string where; List<SQLiteParameter> paras;
            ApplyFilter(filter, out where, out paras);
            return GetList(where, paras, count);
        }

        private static void ApplyFilter(MyClass filter, out string @where, out System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter> paras)
        {
            // Starting from "1=1" lets each set property append " and ..." without checking
            // whether it is the first condition; a null filter, or one with both properties empty,
            // returns every row.
            @where = " where 1=1"; paras = new List<SQLiteParameter>();
            if (filter == null) return;
            if (!string.IsNullOrEmpty(filter.Id)) { @where += " and Id=@Id"; paras.Add(new SQLiteParameter("@Id", filter.Id)); }
            if (!string.IsNullOrEmpty(filter.Name)) { @where += " and Name=@Name"; paras.Add(new SQLiteParameter("@Name", filter.Name)); }
        }

        private static void ApplyFilter(MyClassFilter filter, out string @where, out System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter> paras)
        {
            @where = " where 1=1"; paras = new List<SQLiteParameter>();
            // The name is wrapped in % for LIKE, so "A" finds both "Class A" and "A2"; a % or _
            // inside the name also acts as a wildcard.
            if (filter != null && !string.IsNullOrEmpty(filter.Name)) { @where += " and Name like @Name"; paras.Add(new SQLiteParameter("@Name", "%" + filter.Name + "%")); }
        }

        private static List<MyClass> GetList(string where, System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter> paras, int count)
        {
            var list = new List<MyClass>();
            // A count of 0 or less leaves out the limit clause and returns all matches.
            string sql = "select * from Class" + where + " order by Name" + (count > 0 ? " limit " + count : "");
            foreach (DataRow dr in ProviderFactory.baseProvider.ExecuteDataTable(sql, paras.ToArray()).Rows) list.Add(GetEntryFromRow(dr));
            return list;
        }

        internal static MyClass GetEntryFromRow(DataRow dr)
        {
            return new MyClass { Id = dr["Id"].ToString(), Name = dr["Name"].ToString() };
        }
        #endregion

        #region 增删改
        public static bool Insert(MyClass entry)
        {
            // An empty Id is replaced with a new 32-hex-digit Guid and written back into the
            // entry, so the caller can see the key that was stored.
            if (string.IsNullOrEmpty(entry.Id)) entry.Id = System.Guid.NewGuid().ToString("N");
            return Update(entry, "insert into Class(Id, Name) values(@Id, @Name)");
        }

        public static bool Update(MyClass entry)
        {
            return Update(entry, "update Class set Name=@Name where Id=@Id");
        }

        private static bool Update(MyClass entry, string sql)
        {
            // Returns true only when at least one row changed, so Update for an Id not in the
            // table gives false.
            return ProviderFactory.baseProvider.ExecuteNonQuery(sql, new SQLiteParameter("@Id", entry.Id), new SQLiteParameter("@Name", entry.Name)) > 0;
        }

        public static bool Delete(string id)
        {
            return ProviderFactory.baseProvider.ExecuteNonQuery("delete from Class where Id=@Id", new SQLiteParameter("@Id", id)) > 0;
        }
        #endregion
    }

}
