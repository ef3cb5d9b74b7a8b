using System;

namespace Data
{
    /// <summary>
    /// ポイント管理クラス
    /// </summary>
    [Serializable]
    public class PointData : DataBase
    {
        // 値
        public double Value { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointData()
        {
            // Zero is the default until a value is set.
            Value = 0.0f;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">値</param>
        public PointData(double value)
        {
            // Stored as given.
            Value = value;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="pointData">ポイントデータ</param>
        public PointData(PointData pointData)
        {
            // Copies the one double; a null source throws.
            Value = pointData.Value;
        }
    }
}
