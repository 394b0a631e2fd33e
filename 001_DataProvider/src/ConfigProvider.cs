using System.Collections.Generic;
using Common;
using System.Drawing;

namespace DataProvider
{
    public class ConfigProvider
    {
        /// <summary>
        /// These static fields back the properties below. Nullable and reference types leave null
        /// free to mark a value not yet read.
        /// </summary>
        private static List<string> nounPeoples = null;
        private static List<string> nounPayTypes = null;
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
        private static Font fontCompany = null;
        private static Font fontTitle = null;
        private static Font fontNo = null;
        private static Font fontTableLabel = null;
        private static Font fontTableValue = null;
        private static Font fontOutLabel = null;
        private static Font fontOutValue = null;
        private static Font fontBottomText = null;
        private static Font fontRightText = null;
        /// <summary>
        /// The line widths are int? so that a null value can be told apart from a stored width of
        /// zero.
        /// </summary>
        private static int? lineOutWidth = null;
        private static int? lineInWidth = null;

        public static string DbVersion
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// NextNo can be both read and written, so callers can set the next receipt number.
        /// </summary>
        public static string NextNo
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// This is the list of people names offered in the receipt form.
        /// </summary>
        public static List<string> NounPeoples
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// This is the list of payment type names offered in the receipt form.
        /// </summary>
        public static List<string> NounPayTypes
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// This flag controls whether a new kinder value is kept for later use.
        /// </summary>
        public static bool IsAutoSaveKinder
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// This flag controls whether new goods entries are kept for later use.
        /// </summary>
        public static bool IsAutoSaveGoods
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public static bool ClickShowDetail
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// This prefix, together with NoPreDateFormat, is used to build receipt numbers.
        /// </summary>
        public static string NoPreString
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// This date format string is combined with NoPreString when a number is built.
        /// </summary>
        public static string NoPreDateFormat
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// The Last* properties keep the most recent label and text values, so the next receipt
        /// starts with them.
        /// </summary>
        public static string LastCompany
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastTitle
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastBottomText
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastRightText
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastDateTimeLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastNoLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastAmountLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastPayType
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastPayTypeLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastClassLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastKinderLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastAmountHansLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastColNameLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastColTypeLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastColDescLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastColPriceLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastColAmountLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastColRemarkLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastUnitLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastPeople1
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastPeople1Label
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastPeople2
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static string LastPeople2Label
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// This flag controls whether the time is printed next to the date.
        /// </summary>
        public static bool ShowTimeWithDate
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// There is one font for each printed region of the receipt. Each font is stored as a
        /// string and read back through FontFromString.
        /// </summary>
        public static Font FontCompany
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontTitle
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontNo
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontTableLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontTableValue
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontOutLabel
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontOutValue
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontBottomText
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static Font FontRightText
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// LineOutWidth sets the width of the outer border line, and LineInWidth sets the width of
        /// the inner table lines.
        /// </summary>
        public static int LineOutWidth
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public static int LineInWidth
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }



        /// <summary>
        /// Falls back to defaultValue when the stored text cannot be turned into a font.
        /// </summary>
        private static Font FontFromString(string str, Font defaultValue)
        {
            return null;
        }

        /// <summary>
        /// This must produce text that FontFromString can parse back into a font.
        /// </summary>
        private static string FontToString(Font font)
        {
            return null;
        }



        /// <summary>
        /// Reads a stored setting by key. When the key is missing, the default of an empty string
        /// is returned.
        /// </summary>
        private static string GetValue(string key, string defaultValue = "")
        {
            return null;
        }

        /// <summary>
        /// Writes a setting by key; the result reports whether the write worked.
        /// </summary>
        private static bool SetValue(string key, string value)
        {
            return true;
        }
    }
}
