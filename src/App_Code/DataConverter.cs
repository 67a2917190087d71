/*
 * Converts loosely typed values, such as DataRow cells, to numbers, falling back to 0 instead of
 * throwing.
 */
namespace ZoomLa.Common
{
    public class DataConverter
    {
        /// <summary>
        /// 转换为整数，无法转换时返回 0
        /// </summary>
        public static int CLng(object input)
        {
            int result;
            // The ToString text is parsed: "12" gives 12, but "3.5", "" (a DBNull cell) or a value
            // past the Int32 range gives 0.
            if (input != null && int.TryParse(input.ToString(), out result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// 转换为双精度数，无法转换时返回 0
        /// </summary>
        public static double CDouble(object input)
        {
            double result;
            if (input != null && double.TryParse(input.ToString(), out result))
            {
                return result;
            }
            return 0;
        }
    }
}
