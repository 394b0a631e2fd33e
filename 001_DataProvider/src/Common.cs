/*
 * Spells a decimal amount in Chinese capital numerals for receipts. It walks the whole-yuan digits
 * from the left, then adds jiao and fen.
 */
namespace Common
{
    public static class MoneyHelper
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] Units = { "", "拾", "百", "千" };
        private static readonly string[] Groups = { "", "万", "亿", "万亿" };

        /// <summary>
        /// 金额的中文大写，如 656656 -> 陆拾伍万陆千陆百伍拾陆，有角分时加 元/角/分
        /// </summary>
        public static string ToHans(decimal amount)
        {
            // The sign is dropped, and rounding to two places fixes the cents. For 1005.3 the yuan
            // are 1005 and the cents 30, which gives 壹千零伍元叁角.
            amount = System.Math.Round(System.Math.Abs(amount), 2);
            long yuan = (long)amount;
            int cents = (int)((amount - yuan) * 100);
            string str = yuan.ToString(), result = "";
            bool zero = false;
            for (int i = 0; i < str.Length; i++)
            {
                int d = str[i] - '0', pos = str.Length - 1 - i;
                // A run of zeros is only remembered. It becomes a single 零 before the next nonzero
                // digit, so trailing zeros add nothing.
                if (d == 0) zero = true;
                else
                {
                    if (zero) result += "零";
                    zero = false;
                    result += Digits[d] + Units[pos % 4];
                }
                // At each four-digit boundary the group word is added only if the four digits
                // ending here are not all zero, so 100000000 gives 壹亿 and not 壹亿万.
                if (pos % 4 == 0 && pos > 0 && long.Parse(str.Substring(System.Math.Max(0, i - 3), System.Math.Min(4, i + 1))) > 0)
                    result += Groups[pos / 4];
            }
            if (result == "") result = "零";
            if (cents == 0) return result;
            result += "元";
            if (cents / 10 > 0) result += Digits[cents / 10] + "角";
            else if (yuan > 0) result += "零";
            if (cents % 10 > 0) result += Digits[cents % 10] + "分";
            return result;
        }
    }
}
