/*
 * Builds an initial-letter code from text by appending GetFirstLetter's result for each character
 * in order.
 */
using System.Text;

namespace SytaTor
{
    /// <summary>
    /// 汉字转拼音首字母，生成菜品的助记码(nlu)。
    /// </summary>
    class ChineseSpell
    {
        // GB2312 一级汉字按拼音排序，每个字母的第一个区位码；I、U、V 没有汉字。
        private static readonly int[] areaCode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119,
            49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290 };

        /// <summary>
        /// 取每个汉字的大写拼音首字母，其他字符原样保留。例如 "宫保鸡丁" → "GBJD"。
        /// </summary>
        public static string GetChineseSpell(string strText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in strText)
            {
                sb.Append(GetFirstLetter(c));
            }
            return sb.ToString();
        }

        private static char GetFirstLetter(char c)
        {
            // ASCII characters pass through unchanged.
            if (c < 0x80)
            {
                return c;
            }
            byte[] bytes = Encoding.GetEncoding(936).GetBytes(c.ToString());
            if (bytes.Length != 2)
            {
                return c;
            }
            // Combines the two bytes into one code. For example, bytes 0xB0 0xA1 give 176*256+161
            // = 45217, which is areaCode[0] and so maps to 'A'.
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < 26; i++)
            {
                // Equal neighbouring entries, at indexes 8 and 9 and at 20 to 22, leave empty
                // ranges, so I, U and V never come out. Index 25 compares against the last entry,
                // which closes the Z range.
                if (code >= areaCode[i] && code < areaCode[i + 1])
                {
                    return (char)('A' + i);
                }
            }
            // 二级汉字按部首排序，无法由区位码得到拼音，原样保留。
            return c;
        }
    }
}
