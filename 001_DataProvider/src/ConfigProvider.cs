/*
 * Exposes the Config table's key/value rows as typed static settings with a per-process cache.
 * Each getter reads its key through GetValue only while its backing field is null, converts the
 * text to a bool, int, newline list or Font, and keeps the result. Each setter writes through
 * SetValue and updates the field only when the write reports an affected row.
 * ProviderFactory.DatabaseSet nulls the static non-public fields by reflection when the database
 * changes, so a null field means "load again". NextNo and DbVersion are not cached and query on
 * every read.
 */
using System.Collections.Generic;
using Common;
using System.Drawing;
using System.Data.SQLite;
using System.Globalization;

namespace DataProvider
{
    public class ConfigProvider
    {
        private static List<string> nounPeoples = null;
        private static List<string> nounPayTypes = null;
        /// <summary>
        /// Nullable so that null can mean not loaded while a loaded false or 0 stays cached.
        /// </summary>
        private static bool? isAutoSaveKinder = null;
        private static bool? isAutoSaveGoods = null;
        private static bool? clickShowDetail = null;
        private static string noPreString = null;
        private static string noPreDateFormat = null;
        private static string lastCompany = null;
        private static string lastTitle = null;
        private static string lastBottomText = null;
        private static string lastRightText = null;
        private static string lastDateTimeLabel = null;
        private static string lastNoLabel = null;
        private static string lastAmountLabel = null;
        private static string lastPayType = null;
        private static string lastPayTypeLabel = null;
        private static string lastClassLabel = null;
        private static string lastKinderLabel = null;
        private static string lastAmountHansLabel = null;
        private static string lastColNameLabel = null;
        private static string lastColTypeLabel = null;
        private static string lastColDescLabel = null;
        private static string lastColPriceLabel = null;
        private static string lastColAmountLabel = null;
        private static string lastColRemarkLabel = null;
        private static string lastUnitLabel = null;
        private static string lastPeople1 = null;
        private static string lastPeople1Label = null;
        private static string lastPeople2 = null;
        private static string lastPeople2Label = null;
        private static bool? showTimeWithDate = null;
        /// <summary>
        /// The Font caches hold the instance handed out by the getter, so all callers share one
        /// Font object; disposing it elsewhere disposes the cached value too.
        /// </summary>
        private static Font fontCompany = null;
        private static Font fontTitle = null;
        private static Font fontNo = null;
        private static Font fontTableLabel = null;
        private static Font fontTableValue = null;
        private static Font fontOutLabel = null;
        private static Font fontOutValue = null;
        private static Font fontBottomText = null;
        private static Font fontRightText = null;
        private static int? lineOutWidth = null;
        private static int? lineInWidth = null;

        /// <summary>
        /// Read fresh each time; an absent or empty row gives "", which
        /// ProviderFactory.DatabaseVersion turns into 1.0.0.
        /// </summary>
        public static string DbVersion
        {
            get
            {
                return GetValue("DbVersion");
            }
        }

        public static string NextNo
        {
            get
            {
                // The counter lives in PurchaseNo under today's local year, month and day with an
                // empty ClassId; the @No value from TodayParas is bound but this select does not
                // refer to it.
                var no = ProviderFactory.baseProvider.ExecuteScalar("select No from PurchaseNo where year=@year and month=@month and day=@day and ClassId=@ClassId", TodayParas(0));
                // A missing row counts as 0, so numbering starts at 1. The counter is padded to at
                // least three digits: with prefix "R", format yyyyMMdd and stored No 41, the
                // result is "R", then today's date, then "042"; past 999 it grows to four digits.
                return NoPreString + System.DateTime.Now.ToString(NoPreDateFormat) + (System.Convert.ToInt32(no ?? 0) + 1).ToString("000");
            }
            set
            {
                // The setter only accepts a value built from the current prefix and today's date;
                // anything else, or a non-numeric tail, is ignored without error.
                string pre = NoPreString + System.DateTime.Now.ToString(NoPreDateFormat);
                int no;
                if (value.StartsWith(pre) && int.TryParse(value.Substring(pre.Length), out no))
                    ProviderFactory.baseProvider.ExecuteNonQuery("replace into PurchaseNo(year, month, day, ClassId, No) values(@year, @month, @day, @ClassId, @No)", TodayParas(no - 1));
            }
        }

        private static SQLiteParameter[] TodayParas(int no)
        {
            // Date parts come from the local clock at call time, so the getter and setter work on
            // the same row only when called on the same day.
            var now = System.DateTime.Now;
            return new[] { new SQLiteParameter("@year", now.Year), new SQLiteParameter("@month", now.Month), new SQLiteParameter("@day", now.Day),
                new SQLiteParameter("@ClassId", ""), new SQLiteParameter("@No", no) };
        }

        public static List<string> NounPeoples
        {
            get
            {
                // The list is stored as one newline-joined string; blank lines are dropped on
                // reading, and an entry that itself contains a newline comes back as two entries.
                return nounPeoples ?? (nounPeoples = new List<string>(GetValue("NounPeoples").Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries)));
            }
            set
            {
                // The cache keeps the caller's own list instance, so later changes to that list
                // show up through the getter without being written to the database.
                if (SetValue("NounPeoples", string.Join("\n", value))) nounPeoples = value;
            }
        }

        public static List<string> NounPayTypes
        {
            get
            {
                return nounPayTypes ?? (nounPayTypes = new List<string>(GetValue("NounPayTypes").Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries)));
            }
            set
            {
                if (SetValue("NounPayTypes", string.Join("\n", value))) nounPayTypes = value;
            }
        }

        public static bool IsAutoSaveKinder
        {
            get
            {
                // Booleans are stored as bool.ToString text, and only the exact text "True" reads
                // as true, so a missing key or any other text means false.
                return (isAutoSaveKinder ?? (isAutoSaveKinder = GetValue("IsAutoSaveKinder") == "True")).Value;
            }
            set
            {
                if (SetValue("IsAutoSaveKinder", value.ToString())) isAutoSaveKinder = value;
            }
        }

        public static bool IsAutoSaveGoods
        {
            get
            {
                return (isAutoSaveGoods ?? (isAutoSaveGoods = GetValue("IsAutoSaveGoods") == "True")).Value;
            }
            set
            {
                if (SetValue("IsAutoSaveGoods", value.ToString())) isAutoSaveGoods = value;
            }
        }

        public static bool ClickShowDetail
        {
            get
            {
                return (clickShowDetail ?? (clickShowDetail = GetValue("ClickShowDetail") == "True")).Value;
            }
            set
            {
                if (SetValue("ClickShowDetail", value.ToString())) clickShowDetail = value;
            }
        }

        public static string NoPreString
        {
            get
            {
                // GetValue returns "" for a missing key, so the cache becomes "" rather than
                // staying null, and the key is not queried again until the next reset.
                return noPreString ?? (noPreString = GetValue("NoPreString"));
            }
            set
            {
                if (SetValue("NoPreString", value)) noPreString = value;
            }
        }

        public static string NoPreDateFormat
        {
            get
            {
                // An empty or missing stored format falls back to "yyyyMMdd". Setting "" stores
                // the empty text and caches it, so it applies until the cache is reset, after
                // which the default comes back.
                return noPreDateFormat ?? (noPreDateFormat = GetValue("NoPreDateFormat", "yyyyMMdd"));
            }
            set
            {
                if (SetValue("NoPreDateFormat", value)) noPreDateFormat = value;
            }
        }

        public static string LastCompany
        {
            get
            {
                // The Last* settings below follow this same pattern. Assigning null leaves the
                // cache null, so the next read queries again, and a NULL or empty stored value
                // reads back as "".
                return lastCompany ?? (lastCompany = GetValue("LastCompany"));
            }
            set
            {
                if (SetValue("LastCompany", value)) lastCompany = value;
            }
        }

        public static string LastTitle
        {
            get
            {
                return lastTitle ?? (lastTitle = GetValue("LastTitle"));
            }
            set
            {
                if (SetValue("LastTitle", value)) lastTitle = value;
            }
        }

        public static string LastBottomText
        {
            get
            {
                return lastBottomText ?? (lastBottomText = GetValue("LastBottomText"));
            }
            set
            {
                if (SetValue("LastBottomText", value)) lastBottomText = value;
            }
        }

        public static string LastRightText
        {
            get
            {
                return lastRightText ?? (lastRightText = GetValue("LastRightText"));
            }
            set
            {
                if (SetValue("LastRightText", value)) lastRightText = value;
            }
        }

        public static string LastDateTimeLabel
        {
            get
            {
                return lastDateTimeLabel ?? (lastDateTimeLabel = GetValue("LastDateTimeLabel"));
            }
            set
            {
                if (SetValue("LastDateTimeLabel", value)) lastDateTimeLabel = value;
            }
        }

        public static string LastNoLabel
        {
            get
            {
                return lastNoLabel ?? (lastNoLabel = GetValue("LastNoLabel"));
            }
            set
            {
                if (SetValue("LastNoLabel", value)) lastNoLabel = value;
            }
        }

        public static string LastAmountLabel
        {
            get
            {
                return lastAmountLabel ?? (lastAmountLabel = GetValue("LastAmountLabel"));
            }
            set
            {
                if (SetValue("LastAmountLabel", value)) lastAmountLabel = value;
            }
        }

        public static string LastPayType
        {
            get
            {
                // Only a stored string; nothing here checks it against NounPayTypes.
                return lastPayType ?? (lastPayType = GetValue("LastPayType"));
            }
            set
            {
                if (SetValue("LastPayType", value)) lastPayType = value;
            }
        }

        public static string LastPayTypeLabel
        {
            get
            {
                return lastPayTypeLabel ?? (lastPayTypeLabel = GetValue("LastPayTypeLabel"));
            }
            set
            {
                if (SetValue("LastPayTypeLabel", value)) lastPayTypeLabel = value;
            }
        }

        public static string LastClassLabel
        {
            get
            {
                return lastClassLabel ?? (lastClassLabel = GetValue("LastClassLabel"));
            }
            set
            {
                if (SetValue("LastClassLabel", value)) lastClassLabel = value;
            }
        }

        public static string LastKinderLabel
        {
            get
            {
                return lastKinderLabel ?? (lastKinderLabel = GetValue("LastKinderLabel"));
            }
            set
            {
                if (SetValue("LastKinderLabel", value)) lastKinderLabel = value;
            }
        }

        public static string LastAmountHansLabel
        {
            get
            {
                return lastAmountHansLabel ?? (lastAmountHansLabel = GetValue("LastAmountHansLabel"));
            }
            set
            {
                if (SetValue("LastAmountHansLabel", value)) lastAmountHansLabel = value;
            }
        }

        public static string LastColNameLabel
        {
            get
            {
                return lastColNameLabel ?? (lastColNameLabel = GetValue("LastColNameLabel"));
            }
            set
            {
                if (SetValue("LastColNameLabel", value)) lastColNameLabel = value;
            }
        }

        public static string LastColTypeLabel
        {
            get
            {
                return lastColTypeLabel ?? (lastColTypeLabel = GetValue("LastColTypeLabel"));
            }
            set
            {
                if (SetValue("LastColTypeLabel", value)) lastColTypeLabel = value;
            }
        }

        public static string LastColDescLabel
        {
            get
            {
                return lastColDescLabel ?? (lastColDescLabel = GetValue("LastColDescLabel"));
            }
            set
            {
                if (SetValue("LastColDescLabel", value)) lastColDescLabel = value;
            }
        }

        public static string LastColPriceLabel
        {
            get
            {
                return lastColPriceLabel ?? (lastColPriceLabel = GetValue("LastColPriceLabel"));
            }
            set
            {
                if (SetValue("LastColPriceLabel", value)) lastColPriceLabel = value;
            }
        }

        public static string LastColAmountLabel
        {
            get
            {
                return lastColAmountLabel ?? (lastColAmountLabel = GetValue("LastColAmountLabel"));
            }
            set
            {
                if (SetValue("LastColAmountLabel", value)) lastColAmountLabel = value;
            }
        }

        public static string LastColRemarkLabel
        {
            get
            {
                return lastColRemarkLabel ?? (lastColRemarkLabel = GetValue("LastColRemarkLabel"));
            }
            set
            {
                if (SetValue("LastColRemarkLabel", value)) lastColRemarkLabel = value;
            }
        }

        public static string LastUnitLabel
        {
            get
            {
                return lastUnitLabel ?? (lastUnitLabel = GetValue("LastUnitLabel"));
            }
            set
            {
                if (SetValue("LastUnitLabel", value)) lastUnitLabel = value;
            }
        }

        public static string LastPeople1
        {
            get
            {
                return lastPeople1 ?? (lastPeople1 = GetValue("LastPeople1"));
            }
            set
            {
                if (SetValue("LastPeople1", value)) lastPeople1 = value;
            }
        }

        public static string LastPeople1Label
        {
            get
            {
                return lastPeople1Label ?? (lastPeople1Label = GetValue("LastPeople1Label"));
            }
            set
            {
                if (SetValue("LastPeople1Label", value)) lastPeople1Label = value;
            }
        }

        public static string LastPeople2
        {
            get
            {
                return lastPeople2 ?? (lastPeople2 = GetValue("LastPeople2"));
            }
            set
            {
                if (SetValue("LastPeople2", value)) lastPeople2 = value;
            }
        }

        public static string LastPeople2Label
        {
            get
            {
                return lastPeople2Label ?? (lastPeople2Label = GetValue("LastPeople2Label"));
            }
            set
            {
                if (SetValue("LastPeople2Label", value)) lastPeople2Label = value;
            }
        }

        public static bool ShowTimeWithDate
        {
            get
            {
                // Same exact-"True" rule as the other booleans.
                return (showTimeWithDate ?? (showTimeWithDate = GetValue("ShowTimeWithDate") == "True")).Value;
            }
            set
            {
                if (SetValue("ShowTimeWithDate", value.ToString())) showTimeWithDate = value;
            }
        }

        public static Font FontCompany
        {
            get
            {
                // The default Font is constructed on every load, before FontFromString runs, and
                // is discarded when the stored text parses.
                return fontCompany ?? (fontCompany = FontFromString(GetValue("FontCompany"), new Font("微软雅黑", 16F, FontStyle.Bold)));
            }
            set
            {
                // FontToString reads Name, Size and Style from value, so a null font throws here
                // before anything is written.
                if (SetValue("FontCompany", FontToString(value))) fontCompany = value;
            }
        }

        public static Font FontTitle
        {
            get
            {
                return fontTitle ?? (fontTitle = FontFromString(GetValue("FontTitle"), new Font("微软雅黑", 18F, FontStyle.Bold)));
            }
            set
            {
                if (SetValue("FontTitle", FontToString(value))) fontTitle = value;
            }
        }

        public static Font FontNo
        {
            get
            {
                return fontNo ?? (fontNo = FontFromString(GetValue("FontNo"), new Font("微软雅黑", 10.5F, FontStyle.Regular)));
            }
            set
            {
                if (SetValue("FontNo", FontToString(value))) fontNo = value;
            }
        }

        public static Font FontTableLabel
        {
            get
            {
                return fontTableLabel ?? (fontTableLabel = FontFromString(GetValue("FontTableLabel"), new Font("微软雅黑", 10.5F, FontStyle.Bold)));
            }
            set
            {
                if (SetValue("FontTableLabel", FontToString(value))) fontTableLabel = value;
            }
        }

        public static Font FontTableValue
        {
            get
            {
                return fontTableValue ?? (fontTableValue = FontFromString(GetValue("FontTableValue"), new Font("微软雅黑", 10.5F, FontStyle.Regular)));
            }
            set
            {
                if (SetValue("FontTableValue", FontToString(value))) fontTableValue = value;
            }
        }

        public static Font FontOutLabel
        {
            get
            {
                return fontOutLabel ?? (fontOutLabel = FontFromString(GetValue("FontOutLabel"), new Font("微软雅黑", 10.5F, FontStyle.Bold)));
            }
            set
            {
                if (SetValue("FontOutLabel", FontToString(value))) fontOutLabel = value;
            }
        }

        public static Font FontOutValue
        {
            get
            {
                return fontOutValue ?? (fontOutValue = FontFromString(GetValue("FontOutValue"), new Font("微软雅黑", 10.5F, FontStyle.Regular)));
            }
            set
            {
                if (SetValue("FontOutValue", FontToString(value))) fontOutValue = value;
            }
        }

        public static Font FontBottomText
        {
            get
            {
                return fontBottomText ?? (fontBottomText = FontFromString(GetValue("FontBottomText"), new Font("微软雅黑", 9F, FontStyle.Regular)));
            }
            set
            {
                if (SetValue("FontBottomText", FontToString(value))) fontBottomText = value;
            }
        }

        public static Font FontRightText
        {
            get
            {
                return fontRightText ?? (fontRightText = FontFromString(GetValue("FontRightText"), new Font("微软雅黑", 9F, FontStyle.Regular)));
            }
            set
            {
                if (SetValue("FontRightText", FontToString(value))) fontRightText = value;
            }
        }

        public static int LineOutWidth
        {
            get
            {
                // Missing or non-integer stored text gives a width of 2 here and 1 for
                // LineInWidth; parsed values are not range-checked, so 0 or a negative number is
                // returned as stored.
                return (lineOutWidth ?? (lineOutWidth = int.TryParse(GetValue("LineOutWidth"), out int v) ? v : 2)).Value;
            }
            set
            {
                if (SetValue("LineOutWidth", value.ToString())) lineOutWidth = value;
            }
        }

        public static int LineInWidth
        {
            get
            {
                return (lineInWidth ?? (lineInWidth = int.TryParse(GetValue("LineInWidth"), out int v) ? v : 1)).Value;
            }
            set
            {
                if (SetValue("LineInWidth", value.ToString())) lineInWidth = value;
            }
        }



        private static Font FontFromString(string str, Font defaultValue)
        {
            // Expects "name|size|style"; for example "Arial|10.5|1" gives Arial 10.5pt Bold, since
            // FontStyle.Bold is 1. An empty string, a font name containing '|', or a size that is
            // not an invariant-culture number makes the part count or parse fail, and the default
            // is returned.
            var parts = str.Split('|');
            float size;
            if (parts.Length != 3 || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out size)) return defaultValue;
            // The style part goes through int.Parse with no fallback, so non-numeric style text
            // throws FormatException instead of returning the default.
            return new Font(parts[0], size, (FontStyle)int.Parse(parts[2]));
        }

        private static string FontToString(Font font)
        {
            // Size is written with the invariant culture, so a saved "10.5" still parses on a
            // machine whose decimal separator is a comma; the style is the flags value as an
            // integer, e.g. 3 for Bold plus Italic.
            return font.Name + "|" + font.Size.ToString(CultureInfo.InvariantCulture) + "|" + (int)font.Style;
        }



        private static string GetValue(string key, string defaultValue = "")
        {
            // ExecuteScalar gives null when the key has no row.
            var value = ProviderFactory.baseProvider.ExecuteScalar("select Value from Config where Key=@Key", new SQLiteParameter("@Key", key));
            // A missing row, a NULL value and an empty string all map to defaultValue, so an empty
            // setting cannot be told apart from an absent one.
            return value == null || value is System.DBNull || value.ToString() == "" ? defaultValue : value.ToString();
        }

        private static bool SetValue(string key, string value)
        {
            // replace into relies on Key being the Config primary key: an existing row for the key
            // is replaced rather than duplicated, and a successful write reports at least one
            // changed row.
            return ProviderFactory.baseProvider.ExecuteNonQuery("replace into Config(Key, Value) values(@Key, @Value)",
                new SQLiteParameter("@Key", key), new SQLiteParameter("@Value", value)) > 0;
        }
    }
}
