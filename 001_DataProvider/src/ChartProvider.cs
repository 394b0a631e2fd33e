using System;
using System.Data;
using Entity;

namespace DataProvider
{
    public class ChartProvider
    {
        /// <summary>
        /// The timeType argument selects the period grouping used for the line chart between
        /// timeStart and timeEnd.
        /// </summary>
        public static DataTable ChartLineByTime(string timeType, DateTime timeStart, DateTime timeEnd)
        {
            return null;
        }

        /// <summary>
        /// The chart methods below all take the same start and end times and return their result as
        /// a DataTable.
        /// </summary>
        public static DataTable ChartByPayType(DateTime timeStart, DateTime timeEnd)
        {
            return null;
        }

        public static DataTable ChartByPeople1(DateTime timeStart, DateTime timeEnd)
        {
            return null;
        }

        public static DataTable ChartByPeople2(DateTime timeStart, DateTime timeEnd)
        {
            return null;
        }

        public static DataTable ChartByKinder(DateTime timeStart, DateTime timeEnd)
        {
            return null;
        }

        public static DataTable ChartByClass(DateTime timeStart, DateTime timeEnd)
        {
            return null;
        }

        public static DataTable ChartByGoods(DateTime timeStart, DateTime timeEnd)
        {
            return null;
        }


        /// <summary>
        /// Yields, through two out parameters, a format string and the list of periods for the
        /// given time type and range.
        /// </summary>
        private static void getStrFANDPeriod(string timeType, DateTime timeStart, DateTime timeEnd, out string strF, out System.Collections.ArrayList arrayPeriod)
        {
            // Both out parameters must be assigned before returning, so they start as an empty
            // string and null.
            strF = ""; arrayPeriod = null;
        }
    }
}
