using System;

namespace TR5xS
{
    /// <summary>
    /// 自プロジェクト用のValidationチェッククラス
    /// </summary>
    public sealed class MyValidation
    {
        /// <summary>
        /// 指定された文字列が数値に変換できるかどうかを判定する
        /// </summary>
        /// <param name="stTarget">判定の対象となる文字列</param>
        /// <returns>
        /// 数値に変換できる場合はTrue、出来ない場合はFalseを戻します。
        /// </returns>
        public static bool IsNumeric(string stTarget)
        {
            double dTest;
            return System.Double.TryParse
                (stTarget, System.Globalization.NumberStyles.Any, null, out dTest);
        }

        /// <summary>
        /// 指定された文字列が数値に変換できるかどうかを判定する（オーバーロード版）
        /// </summary>
        /// <param name="oTarget">判定の対象となるオブジェクト</param>
        /// <returns>
        /// 数値に変換できる場合はTrue、出来ない場合はFalseを戻します。
        /// </returns>
        public static bool IsNumeric(object oTarget)
        {
            // A null argument throws here.
            return IsNumeric(oTarget.ToString());
        }

    }
}
