/*
 * Builds two-column Name/Amount tables of summed receipt amounts for charts, grouped either by a
 * record or detail column or by time period. ChartBy is the shared query: each caller passes a
 * select with a Name alias and a group-by expression, and ChartBy adds the filter that drops
 * disabled records, the date range and the ordering. ChartLineByTime first gets a date format and
 * the full list of period keys from getStrFANDPeriod, groups by the leading characters of the
 * stored DateTime text, then lays the sums over that list.
 */
using System;
using System.Data;
using Entity;

namespace DataProvider
{
    public class ChartProvider
    {
        public static DataTable ChartLineByTime(string timeType, DateTime timeStart, DateTime timeEnd)
        {
            string strF; System.Collections.ArrayList arrayPeriod;
            getStrFANDPeriod(timeType, timeStart, timeEnd, out strF, out arrayPeriod);
            // The prefix length comes from the format pattern: "yyyy" keeps 4 characters,
            // "yyyy-MM" keeps 7 and "yyyy-MM-dd" keeps 10, and period keys match only while the
            // stored text begins in that same layout.
            var sums = ChartBy("select substr(r.DateTime, 1, " + strF.Length + ") as Name, sum(r.Amount) as Amount from PrintRecord r", "Name", timeStart, timeEnd);
            var dt = sums.Clone();
            foreach (string period in arrayPeriod)
            {
                var found = sums.Select("Name='" + period + "'");
                // A period with no matching group still gets a row, with Amount 0, so a line chart
                // has one point per period.
                dt.Rows.Add(period, found.Length > 0 ? found[0]["Amount"] : 0d);
            }
            return dt;
        }

        /// <summary>
        /// 作废的收据不计
        /// </summary>
        private static DataTable ChartBy(string select, string groupBy, DateTime timeStart, DateTime timeEnd)
        {
            // Both bounds are bound as formatted strings, so between compares text, inclusive at
            // both ends.
            return ProviderFactory.baseProvider.ExecuteDataTable(select + " where r.IsDisabled=0 and r.DateTime between @TimeStart and @TimeEnd group by " + groupBy + " order by Name",
                new System.Data.SQLite.SQLiteParameter("@TimeStart", timeStart.ToString(PrintRecordProvider.TimeFormat)),
                new System.Data.SQLite.SQLiteParameter("@TimeEnd", timeEnd.ToString(PrintRecordProvider.TimeFormat)));
        }

        public static DataTable ChartByPayType(DateTime timeStart, DateTime timeEnd)
        {
            return ChartBy("select r.PayType as Name, sum(r.Amount) as Amount from PrintRecord r", "r.PayType", timeStart, timeEnd);
        }

        public static DataTable ChartByPeople1(DateTime timeStart, DateTime timeEnd)
        {
            return ChartBy("select r.People1 as Name, sum(r.Amount) as Amount from PrintRecord r", "r.People1", timeStart, timeEnd);
        }

        public static DataTable ChartByPeople2(DateTime timeStart, DateTime timeEnd)
        {
            return ChartBy("select r.People2 as Name, sum(r.Amount) as Amount from PrintRecord r", "r.People2", timeStart, timeEnd);
        }

        public static DataTable ChartByKinder(DateTime timeStart, DateTime timeEnd)
        {
            return ChartBy("select r.KinderName as Name, sum(r.Amount) as Amount from PrintRecord r", "r.KinderName", timeStart, timeEnd);
        }

        public static DataTable ChartByClass(DateTime timeStart, DateTime timeEnd)
        {
            return ChartBy("select r.ClassName as Name, sum(r.Amount) as Amount from PrintRecord r", "r.ClassName", timeStart, timeEnd);
        }

        public static DataTable ChartByGoods(DateTime timeStart, DateTime timeEnd)
        {
            return ChartBy("select d.Name as Name, sum(d.Amount) as Amount from PrintRecordDetail d join PrintRecord r on d.PrintRecordId=r.Id", "d.Name", timeStart, timeEnd);
        }


        /// <summary>
        /// The loop steps from timeStart, so monthly steps from day 31 can jump past timeEnd's
        /// period: a start of Jan 31 and an end of Feb 15 gives only the January key from the loop,
        /// and the final check adds the February key.
        /// </summary>
        private static void getStrFANDPeriod(string timeType, DateTime timeStart, DateTime timeEnd, out string strF, out System.Collections.ArrayList arrayPeriod)
        {
            // timeType: "year", "month", 其余按天
            strF = timeType == "year" ? "yyyy" : timeType == "month" ? "yyyy-MM" : "yyyy-MM-dd";
            arrayPeriod = new System.Collections.ArrayList();
            for (var t = timeStart; t <= timeEnd; t = timeType == "year" ? t.AddYears(1) : timeType == "month" ? t.AddMonths(1) : t.AddDays(1))
                if (!arrayPeriod.Contains(t.ToString(strF))) arrayPeriod.Add(t.ToString(strF));
            if (!arrayPeriod.Contains(timeEnd.ToString(strF))) arrayPeriod.Add(timeEnd.ToString(strF));
        }
    }
}
