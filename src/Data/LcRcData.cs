using System;

namespace Data
{
    /// <summary>
    /// Lc/Rc値管理クラス
    /// </summary>
    [Serializable]
    public class LcRcData : DataBase
    {
        // Lc値
        public double Lc { get; set; }
        // Rc値
        public double Rc { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LcRcData()
        {
            // The float literal widens exactly to 0.0 double.
            Lc = 0.0f;
            Rc = 0.0f;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lc">Lc値</param>
        /// <param name="rc">Rc値</param>
        public LcRcData(double lc, double rc)
        {
            // Stored as given with no range check.
            Lc = lc;
            Rc = rc;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="lcRcData">Lc/Rcデータ</param>
        public LcRcData(LcRcData lcRcData)
        {
            // コピー実行
            Lc = lcRcData.Lc;
            // Only doubles are copied, so the copy is fully independent.
            Rc = lcRcData.Rc;
        }
    }
}
