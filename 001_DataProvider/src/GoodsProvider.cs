/*
 * Reads and writes the Goods table of charge items. Insert gives an entry without an Id a new GUID
 * in 32-digit hex form. Insert and Update then share one private method, which binds the same four
 * parameters to either statement.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Entity;

namespace DataProvider
{
    public class GoodsProvider
    {
        public static List<MyGoods> GetList()
        {
            var list = new List<MyGoods>();
            // Sorted by type and then by name, so items of one type sit together.
            foreach (DataRow dr in ProviderFactory.baseProvider.ExecuteDataTable("select * from Goods order by Type, Name").Rows)
                list.Add(new MyGoods { Id = dr["Id"].ToString(), Name = dr["Name"].ToString(), Type = dr["Type"].ToString(), Price = System.Convert.ToDouble(dr["Price"]) });
            return list;
        }

        public static bool Insert(MyGoods entry)
        {
            if (string.IsNullOrEmpty(entry.Id)) entry.Id = System.Guid.NewGuid().ToString("N");
            return Update(entry, "insert into Goods(Id, Name, Type, Price) values(@Id, @Name, @Type, @Price)");
        }

        public static bool Update(MyGoods entry)
        {
            return Update(entry, "update Goods set Name=@Name, Type=@Type, Price=@Price where Id=@Id");
        }

        private static bool Update(MyGoods entry, string sql)
        {
            // Returns true when a row changed, so an update whose Id matches no row gives false. A
            // null Type is stored as an empty string.
            return ProviderFactory.baseProvider.ExecuteNonQuery(sql, new SQLiteParameter("@Id", entry.Id), new SQLiteParameter("@Name", entry.Name),
                new SQLiteParameter("@Type", entry.Type ?? ""), new SQLiteParameter("@Price", entry.Price)) > 0;
        }

        public static bool Delete(string id)
        {
            return ProviderFactory.baseProvider.ExecuteNonQuery("delete from Goods where Id=@Id", new SQLiteParameter("@Id", id)) > 0;
        }
    }
}
