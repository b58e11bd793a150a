/*
 * Writes a decimal amount in Chinese capital numerals for display under the price box.
 * ConvertToChineseAmount splits the absolute value into a whole part and a fraction.
 * ConvertIntegerPartToChinese reads the whole part in four-digit groups through
 * ConvertGroupToChinese, and ConvertDecimalPartToChinese reads the fraction digit by digit up to
 * five places.
 */
namespace BidFileMaker.utils
{
    internal class NumberToRMB
    {
        private static string[] ChineseNumbers = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static string[] ChineseUnits = new string[] { "", "拾", "佰", "仟" };
        private static string[] ChineseGroupUnits = new string[] { "", "万", "亿", "万亿" };

        public static string ConvertToChineseAmount(decimal amount)
        {
            if (amount == 0)
            {
                return "零元整";
            }

            string result = "";
            long integerPart = (long)Math.Floor(Math.Abs(amount));

            // 处理整数部分
            result += ConvertIntegerPartToChinese(integerPart);

            // 处理小数部分
            decimal decimalPart = Math.Abs(amount) - integerPart;
            result += ConvertDecimalPartToChinese(decimalPart);

            return result;
        }

        private static string ConvertIntegerPartToChinese(long integerPart)
        {
            string result = "";
            int groupIndex = 0;

            // Groups are taken from the low end: for 10050 the first group, 50, gives 伍拾 and gets
            // a 零 prefix because a higher group follows. Group 1 then gives 壹万, yielding 壹万零伍拾元.
            while (integerPart > 0)
            {
                int group = (int)(integerPart % 10000);
                if (group > 0)
                {
                    result = ConvertGroupToChinese(group) + ChineseGroupUnits[groupIndex] + result;
                }
                integerPart /= 10000;
                //高位还有数字而本组不足千（含整组为零）时，两组之间读“零”
                if (integerPart > 0 && group < 1000 && result != "" && !result.StartsWith(ChineseNumbers[0]))
                {
                    result = ChineseNumbers[0] + result;
                }
                groupIndex++;
            }

            // A whole part of 0, as in 0.05, reads as 零元.
            return (result == "" ? ChineseNumbers[0] : result) + "元";
        }

        private static string ConvertGroupToChinese(int group)
        {
            string result = "";
            int unitIndex = 0;
            bool hasNonZero = false;

            // Digits are read from the ones place upward; a zero adds one 零 only after a nonzero
            // digit has been placed and then resets the flag, so 1005 gives 壹仟零伍 while the
            // trailing zero in 50 adds nothing.
            while (group > 0)
            {
                int digit = group % 10;
                if (digit > 0)
                {
                    result = ChineseNumbers[digit] + ChineseUnits[unitIndex] + result;
                    hasNonZero = true;
                }
                else
                {
                    if (hasNonZero)
                    {
                        result = ChineseNumbers[digit] + result;
                        hasNonZero = false;
                    }
                }
                group /= 10;
                unitIndex++;
            }

            return result;
        }

        private static string ConvertDecimalPartToChinese(decimal decimalPart)
        {
            if (decimalPart == 0)
            {
                return "整";
            }

            string result = "";
            // Each pass multiplies by ten and truncates to take the next digit, then keeps the
            // remainder; zero digits are skipped, so 0.05 gives only 伍分, and digits past the fifth
            // place are dropped.
            for (int i = 1; i <= 5; i++) // 限制到丝为止
            {
                int digit = (int)(decimalPart * 10);
                if (digit > 0)
                {
                    result += ChineseNumbers[digit] + GetDecimalUnit(i);
                }

                decimalPart = decimalPart * 10 - digit;
            }

            return result;
        }

        private static string GetDecimalUnit(int position)
        {
            // Positions 1 to 5 match the loop above; any other position yields no unit.
            switch (position)
            {
                case 1:
                    return "角";
                case 2:
                    return "分";
                case 3:
                    return "厘";
                case 4:
                    return "毫";
                case 5:
                    return "丝";
                default:
                    return "";
            }
        }

    }
}
