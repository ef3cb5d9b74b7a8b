using System;

namespace Data
{
    /// <summary>
    /// 範囲管理クラス
    /// </summary>
    [Serializable]
    public class RangeData : DataBase
    {
        // 規格X最小値
        public double LoX { get; set; }
        // 規格X最大値
        public double HiX { get; set; }
        // 規格Y最小値
        public double LoY { get; set; }
        // 規格Y最大値
        public double HiY { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RangeData()
        {
            // 初期化
            LoX = 0.0f;
            // All four bounds start at zero, an empty range.
            HiX = 0.0f;
            LoY = 0.0f;
            HiY = 0.0f;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="loX">規格X最小値</param>
        /// <param name="hiX">規格X最大値</param>
        /// <param name="loY">規格Y最小値</param>
        /// <param name="hiY">規格Y最大値</param>
        public RangeData(double loX, double hiX, double loY, double hiY)
        {
            //設定
            LoX = loX;
            // No check that lo is at most hi; the caller must give bounds in order.
            HiX = hiX;
            LoY = loY;
            HiY = hiY;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="rangeData">矩形データ</param>
        public RangeData(RangeData rangeData)
        {
            // コピー実行
            LoX = rangeData.LoX;
            // Field-by-field copy of doubles; a null source throws.
            HiX = rangeData.HiX;
            LoY = rangeData.LoY;
            HiY = rangeData.HiY;
        }
    }
}
