/*
 * Reads and writes the Kinder table of students. Insert fills a missing Id with a new GUID. Insert
 * and Update both go through one private method that binds Id, Name and Category.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Entity;

namespace DataProvider
{
    public class KinderProvider
    {
        /// <summary>
        /// filter.Category 不为空时只取该班级的学生
        /// </summary>
        public static List<MyKinder> GetList(MyKinder filter = null)
        {
            var list = new List<MyKinder>();
            // The class condition is added only for a non-null filter with a non-empty Category.
            // The @Category parameter is always passed, with an empty value when the query text
            // doesn't use it.
            bool byClass = filter != null && !string.IsNullOrEmpty(filter.Category);
            string sql = "select * from Kinder" + (byClass ? " where Category=@Category" : "") + " order by Name";
            foreach (DataRow dr in ProviderFactory.baseProvider.ExecuteDataTable(sql, new SQLiteParameter("@Category", byClass ? filter.Category : "")).Rows)
                list.Add(new MyKinder { Id = dr["Id"].ToString(), Name = dr["Name"].ToString(), Category = dr["Category"].ToString() });
            return list;
        }

        public static bool Insert(MyKinder entry)
        {
            if (string.IsNullOrEmpty(entry.Id)) entry.Id = System.Guid.NewGuid().ToString("N");
            return Update(entry, "insert into Kinder(Id, Name, Category) values(@Id, @Name, @Category)");
        }

        public static bool Update(MyKinder entry)
        {
            return Update(entry, "update Kinder set Name=@Name, Category=@Category where Id=@Id");
        }

        private static bool Update(MyKinder entry, string sql)
        {
            // A null Category is stored as an empty string. SaveKinders writes the same value when
            // no class name matches.
            return ProviderFactory.baseProvider.ExecuteNonQuery(sql, new SQLiteParameter("@Id", entry.Id),
                new SQLiteParameter("@Name", entry.Name), new SQLiteParameter("@Category", entry.Category ?? "")) > 0;
        }

        public static bool Delete(string id)
        {
            return ProviderFactory.baseProvider.ExecuteNonQuery("delete from Kinder where Id=@Id", new SQLiteParameter("@Id", id)) > 0;
        }
    }
}
