/*
 * Numeric helpers: they test whether text is a number, count decimal places, sum arrays, and round
 * up, down or half away from zero at a given number of digits. They also find array maxima and
 * minima, draw random numbers, count Shift_JIS bytes and format seconds and padded values. No
 * state is kept apart from one shared Random, which the random overloads use when the seed is -1.
 * SecondToHour and ValueFormat build on ToRoundDown and ToHalfAdjust.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace AnalysisMD
{
    public class clsCulc
    {
        /// <summary>
        /// Shared across calls and instances, so calls without a seed continue one sequence instead
        /// of each starting a new generator.
        /// </summary>
        private static readonly Random sharedRandom = new Random();

        #region -- MSユーザーフォームの階調関数

        /// <summary>
        /// 引数が数値かを判断(文字列用
        /// </summary>
        /// <param name="stTarget"></param>
        /// <returns></returns>
        public bool IsNumeric(string stTarget)
        {
            
            double dNullable;
            // NumberStyles.Any with a null provider follows the current culture and also accepts
            // currency symbols, thousands separators, exponents, parentheses and surrounding
            // spaces, so "(1,000)" counts as numeric.
            return double.TryParse(
                stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out dNullable);
        }

        /// <summary>
        /// 引数が数値かを判断(オブジェクト用
        /// </summary>
        /// <param name="oTarget"></param>
        /// <returns></returns>
        public bool IsNumeric(object oTarget)
        {
            // A null oTarget throws NullReferenceException at the ToString call.
            return IsNumeric(oTarget.ToString());
        }


        /// <summary>
        /// 価格の小数点以下の桁数を求めます
        /// </summary>
        /// <param name="price">価格</param>
        /// <returns>桁数</returns>
        public int GetPrecision(decimal price)
        {
            //末尾の0を取り除く
            string s = price.ToString().TrimEnd(new char[] { '0' });

            //小数点の位置を取得
            int idx = s.IndexOf(Convert.ToChar("."));

            //桁数を取得して返す
            if (idx == -1)
            {
                // 100m trims to "1" and has no point, so 0; 1.2300m trims to "1.23", giving 2;
                // 10.0m trims to "10.", giving 0. A culture that writes ',' as the separator
                // always lands here with 0.
                return 0;
            }
            else
            {
                return s.Substring(idx + 1).Length;
            }
        }

        /// <summary>
        /// 配列合計
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public double SumValue(String[] value)
        {
            int i;
            double Sum;
            Sum = 0;
            for (i = 0; i < value.Length; i++)
            {
                // Each string is parsed with the current culture; a non-numeric element throws
                // FormatException.
                Sum = Sum + Convert.ToDouble(value[i]);
            }
            return Sum;
        }

        /// <summary>
        /// 配列合計
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public double SumValue(int[] value)
        {
            int i;
            double Sum;
            Sum = 0;
            for (i = 0; i < value.Length; i++)
            {
                Sum = Sum + value[i];
            }
            return Sum;
        }

        /// <summary>
        /// 切り上げ
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iDigits"></param>
        /// <returns></returns>
        public double ToRoundUp(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            if (dValue > 0)
            {
                // Works in decimal: 1.231 with 2 digits gives 123.1, ceiling 124, result 1.24.
                // Negatives round away from zero, so -1.231 gives -1.24; values too large for
                // decimal throw OverflowException.
                return (double)(System.Math.Ceiling((decimal)dValue * (decimal)dCoef) / (decimal)dCoef);
            }
            else
            {
                return (double)(System.Math.Floor((decimal)dValue * (decimal)dCoef) / (decimal)dCoef);
            }
        }
        /// <summary>
        /// 切り上げ
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iDigits"></param>
        /// <returns></returns>
        public double ToRoundUp(int dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            if (dValue > 0)
            {
                // Unlike the double overload, iDigits here picks the power of ten to round up to:
                // 123 with 1 gives ceiling(12.3) = 13, times 10, so 130; -123 gives -130.
                return System.Math.Ceiling(dValue / dCoef) * dCoef;
            }
            else
            {
                return System.Math.Floor(dValue / dCoef) * dCoef;
            }
        }

        /// <summary>
        /// 切捨て
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iDigits"></param>
        /// <returns></returns>
        public double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            // Rounds toward zero: 1.239 with 2 digits gives floor(123.9)/100 = 1.23, and -1.239
            // gives -1.23.
            if (dValue > 0)
            {
                return System.Math.Floor(dValue * dCoef) / dCoef;
            }
            else
            {
                return System.Math.Ceiling(dValue * dCoef) / dCoef;
            }
        }


        /// <summary>
        /// 四捨五入
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iDigits"></param>
        /// <returns></returns>
        public double ToHalfAdjust(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            if (dValue > 0)
            {
                // Rounds half away from zero: 1.25 with 1 digit gives floor(12.5 + 0.5)/10 = 1.3,
                // and -1.25 gives ceiling(-13)/10 = -1.3.
                return System.Math.Floor((dValue * dCoef) + 0.5) / dCoef;
            }
            else
            {
                return System.Math.Ceiling((dValue * dCoef) - 0.5) / dCoef;
            }
        }

        public double MaxArray(short[] array, short data)
        {
            // data seeds the result, so an empty array returns data, and data wins when it exceeds
            // every element; the int overload still takes a short seed.
            int value = data;
            foreach (short d in array)
            {
                value = Math.Max(d, value);
            }
            return value;

        }
        public double MaxArray(int[] array, short data)
        {
            int value = data;
            foreach (int d in array)
            {
                value = Math.Max(d, value);
            }
            return value;

        }
        public double MaxArray(double[] array, double data)
        {
            double value = data;
            foreach (double d in array)
            {
                value = Math.Max(d, value);
            }
            return value;
        }
        public double MinArray(short[] array, short data)
        {
            // Same seeding as MaxArray: an empty array returns data unchanged.
            int value = data;
            foreach (short d in array)
            {
                value = Math.Min(d, value);
            }
            return value;
        }
        public double MinArray(double[] array, double data)
        {
            double value = data;
            foreach (double d in array)
            {
                value = Math.Min(d, value);
            }
            return value;
        }

        public double RandomData(int min, int max)
        {
            // A seed of -1 selects sharedRandom in the overload below.
            return RandomData(min, max, -1);
        }
        public double RandomData(int min, int max, Int16 seed)
        {

            Random ro = new Random();

            // Any other seed builds a new generator, so the same seed always gives the same
            // result.
            if (seed == -1)
            {
                ro = sharedRandom;
            }
            else
            {
                ro = new Random(seed);
            }
            // Next yields min up to max-1 and NextDouble adds [0, 1), so the result lies in [min,
            // max): min 1 and max 3 give a value from 1 to just under 3. min equal to max gives
            // min plus a fraction, and min greater than max throws ArgumentOutOfRangeException.
            int left = ro.Next(min, max);
            return ro.NextDouble() + left;
        }

        public int LenB(string stTarget)
        {
            // In Shift_JIS half-width characters take 1 byte and full-width ones 2, so "aあ" gives
            // 3.
            return (Encoding.GetEncoding("Shift_JIS").GetByteCount(stTarget));
        }

        public double RandomData(int min, int max, bool pointon)
        {
            return RandomData(min, max, pointon, -1);
        }
        public double RandomData(int min, int max, bool pointon, Int16 seed)
        {

            Random ro = new Random();
            double right = 0;
            if (seed == -1)
            {
                ro = sharedRandom;
            }
            else
            {
                ro = new Random(seed);
            }

            int left = ro.Next(min, max);
            // With pointon false the result is a whole number from min to max-1.
            if (pointon)
            {
                right = ro.NextDouble();
            }
            else
            {
                right = 0;
            }
            return left + right;
        }
        #endregion

        #region -- 時分秒⇒秒

        /// <summary>
        /// 秒を時に変換
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public double SecondToHour(double sec, int digits)
        {
            double Hour = 0;
            Hour = sec / 3600;
            // Truncates: 5400 seconds with 1 digit gives 1.5, and 5000 seconds (1.388…) gives 1.3.
            Hour = ToRoundDown(Hour, digits);
            return Hour;
        }
        public int HourToSeconds(double hour)
        {
            // The cast truncates toward zero, so 1.9999 hours gives 7199 seconds.
            return (int)(hour * 3600);
        }
        public string TimeFormat(int secTime)
        {
            int hour = 0;
            int min = 0;
            int sec = 0;

            // Integer division already drops the remainder before Floor: 3725 gives hour 1, min 2,
            // sec 5 and the text "1:02:05". Hours are not padded and are not limited to 24.
            hour = (int)Math.Floor((decimal)(secTime / 60 / 60));
            min = (int)Math.Floor((decimal)((secTime - hour * 60 * 60) / 60));
            sec = secTime - hour * 60 * 60 - min * 60;

            return string.Format("{0}:{1}:{2}", hour.ToString(), min.ToString().PadLeft(2, '0'), sec.ToString().PadLeft(2, '0'));
        }


        public string ValueFormat(int value, int length)
        {
            // PadLeft only widens: 7 with length 3 gives "007", while a number already longer than
            // length comes back whole.
            return value.ToString().PadLeft(length, '0');



        }
        public string ValueFormat(double value, int length)
        {
            double wVal = 0;
            // Rounds half away from zero first, so 7.5 with length 3 gives "008".
            wVal = ToHalfAdjust(value, 0);

            return wVal.ToString().PadLeft(length, '0');
        }


        #endregion
    }
}
