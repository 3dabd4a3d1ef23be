/*
 * Clamps a numeric string into a range given by two integer bounds supplied in either order.
 */
using System;
using System.Linq;

namespace WELNORA.Common
{
    /// <summary>
    /// 检查取值范围类
    /// </summary>
    public class ValidateHelper
    {
        public static string ValidatedRange(string value, string range1, string range2)
        {
            try
            {
                // With range1 "100" and range2 "0", min is 0 and max is 100. A value of "150"
                // returns "100", "-5" returns "0", and an in-range "007" is returned unchanged.
                int min = Math.Min(Convert.ToInt32(range1), Convert.ToInt32(range2));
                int max = Math.Max(Convert.ToInt32(range1), Convert.ToInt32(range2));

                if (Convert.ToInt32(value) > max)
                {
                    value = max.ToString();
                }
                if (Convert.ToInt32(value) < min)
                {
                    value = min.ToString();
                }
            }
            catch (Exception)
            {
                // A non-integer or overflowing input, value or bound, returns an empty string.
                return string.Empty;
            }

            return value;
        }
    }
}
