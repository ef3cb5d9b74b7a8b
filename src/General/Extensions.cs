using System;
using System.Globalization;

namespace General
{
    /// <summary>
    /// 数値と文字列の変換(測定器との送受信はカルチャに依存しない書式、表示は現在のカルチャ)
    /// </summary>
    public static class Extensions
    {
        #region 文字列から数値

        /// <summary>
        /// 文字列を byte 値に変換します。
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="value">変換結果(失敗時は 0)</param>
        /// <param name="invariant">true: カルチャに依存しない書式, false: 現在のカルチャ</param>
        /// <returns>成否</returns>
        public static bool StringToValue(this string text, out byte value, bool invariant = true)
        {
            return byte.TryParse(text, NumberStyles.Integer, GetCulture(invariant), out value);
        }

        /// <summary>
        /// 文字列を int 値に変換します。
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="value">変換結果(失敗時は 0)</param>
        /// <param name="invariant">true: カルチャに依存しない書式, false: 現在のカルチャ</param>
        /// <returns>成否</returns>
        public static bool StringToValue(this string text, out int value, bool invariant = true)
        {
            return int.TryParse(text, NumberStyles.Integer, GetCulture(invariant), out value);
        }

        /// <summary>
        /// 文字列を double 値に変換します(指数表記を含む)。
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="value">変換結果(失敗時は 0)</param>
        /// <param name="invariant">true: カルチャに依存しない書式, false: 現在のカルチャ</param>
        /// <returns>成否</returns>
        public static bool StringToValue(this string text, out double value, bool invariant = true)
        {
            return double.TryParse(text, NumberStyles.Float, GetCulture(invariant), out value);
        }

        #endregion

        #region 数値から文字列

        /// <summary>
        /// 値を書式に従って文字列に変換します。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="format">書式("D", "F2", "E3" …)</param>
        /// <param name="invariant">true: カルチャに依存しない書式, false: 現在のカルチャ</param>
        /// <returns>文字列</returns>
        public static string ValueToString<T>(this T value, string format, bool invariant = true) where T : IFormattable
        {
            return value.ToString(format, GetCulture(invariant));
        }

        /// <summary>
        /// 四捨五入して整数にします。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>整数</returns>
        public static int RoundToInteger(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        #endregion

        #region 内部関数

        private static CultureInfo GetCulture(bool invariant)
        {
            return invariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
        }

        #endregion
    }
}
