/*
 * Converts longs to and from digit strings in base 32 (digits 0-9, then A-V) and base 62 (0-9,
 * a-z, A-Z). To32 pairs with To10, and To62 pairs with Code62To10. To10 upper-cases its input
 * first, so base-32 text is read without regard to case, while base-62 text keeps its case.
 */
namespace ZENDENOR
{
    /// <summary>
    /// 进制转换：uid 与显示用的32进制ID、订单号用的62进制
    /// </summary>
    public class ConvertGenericBinary
    {
        private const string Code32 = "0123456789ABCDEFGHIJKLMNOPQRSTUV";
        private const string Code62 = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string To32(long value)
        {
            return ToCode(value, Code32);
        }

        public static long To10(string value)
        {
            return ToNumber(value.ToUpperInvariant(), Code32);
        }

        public static string To62(long value)
        {
            return ToCode(value, Code62);
        }

        public static long Code62To10(string value)
        {
            return ToNumber(value, Code62);
        }

        private static string ToCode(long value, string code)
        {
            // The do-while emits at least one digit, so 0 becomes "0". 1000 in base 32 is 31*32+8,
            // which gives "V8".
            string s = string.Empty;
            do
            {
                s = code[(int)(value % code.Length)] + s;
                value /= code.Length;
            } while (value > 0);
            return s;
        }

        private static long ToNumber(string value, string code)
        {
            long n = 0;
            foreach (char c in value)
            {
                // IndexOf is case-sensitive, which is why To10 upper-cases before calling this.
                // Empty input returns 0.
                int d = code.IndexOf(c);
                // 不是该进制的字符或超出long：不可能是ID，返回0（查无此人）
                if (d < 0 || n > (long.MaxValue - d) / code.Length) return 0;
                n = n * code.Length + d;
            }
            return n;
        }
    }
}
