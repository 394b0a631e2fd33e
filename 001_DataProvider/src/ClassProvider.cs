using System.Collections.Generic;
using System.Data;
using Entity;

namespace DataProvider
{
    public class ClassProvider
    {



        #region 查询
        /// <summary>
        /// Returns the total number of class records.
        /// </summary>
        public static int GetCount()
        {
            return 0;
        }

        public static MyClass GetOne(MyClass filter)
        {
            return null;
        }

        /// <summary>
        /// A count of 0 is the default value for how many rows to return.
        /// </summary>
        public static List<MyClass> GetList(MyClass filter, int count = 0)
        {
            return null;
        }

        /// <summary>
        /// This overload takes the filter type instead of an entity, but it has the same count
        /// rule.
        /// </summary>
        public static List<MyClass> GetList(MyClassFilter filter, int count = 0)
        {
            return null;
        }

        /// <summary>
        /// Builds the where clause and its matching SQLite parameters from the given entity filter.
        /// </summary>
        private static void ApplyFilter(MyClass filter, out string @where, out System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter> paras)
        {
            @where = ""; paras = null;
        }

        private static void ApplyFilter(MyClassFilter filter, out string @where, out System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter> paras)
        {
            @where = ""; paras = null;
        }

        /// <summary>
        /// Shared query path used by both public GetList overloads once their filters are applied.
        /// </summary>
        private static List<MyClass> GetList(string where, System.Collections.Generic.List<System.Data.SQLite.SQLiteParameter> paras, int count)
        {
            return null;
        }

        /// <summary>
        /// Maps one DataRow to a MyClass entity. It is internal so that other providers can reuse
        /// it.
        /// </summary>
        internal static MyClass GetEntryFromRow(DataRow dr)
        {
            return null;
        }
        #endregion

        #region 增删改
        public static bool Insert(MyClass entry)
        {
            return true;
        }

        public static bool Update(MyClass entry)
        {
            return true;
        }

        /// <summary>
        /// Deletes the class record that has the given string id.
        /// </summary>
        public static bool Delete(string id)
        {
            return true;
        }
        #endregion
    }

}
