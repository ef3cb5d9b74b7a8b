using System;

namespace Data
{
    /// <summary>
    /// 電圧値・放電値グリッドの1行(No, 時間, 基準波形と各パルスの値)
    /// </summary>
    [Serializable]
    public class GridData : DataBase
    {
        // 値(0: 基準波形, 1…32: パルス)、未設定は null
        private readonly double?[] values = new double?[MaximumAppliedPulseNumber + 1];

        // ポイント番号
        public int No { get; set; }
        // 時間[ns]
        public int Time { get; set; }

        /// <summary>
        /// 値(0: 基準波形, 1…32: パルス)
        /// </summary>
        public double? this[int index]
        {
            get { return this.values[index]; }
            set { this.values[index] = value; }
        }

        // 表示列のバインド用プロパティ
        public double? Value0 { get { return this[0]; } }
        public double? Value1 { get { return this[1]; } }
        public double? Value2 { get { return this[2]; } }
        public double? Value3 { get { return this[3]; } }
        public double? Value4 { get { return this[4]; } }
        public double? Value5 { get { return this[5]; } }
        public double? Value6 { get { return this[6]; } }
        public double? Value7 { get { return this[7]; } }
        public double? Value8 { get { return this[8]; } }
        public double? Value9 { get { return this[9]; } }
        public double? Value10 { get { return this[10]; } }
        public double? Value11 { get { return this[11]; } }
        public double? Value12 { get { return this[12]; } }
        public double? Value13 { get { return this[13]; } }
        public double? Value14 { get { return this[14]; } }
        public double? Value15 { get { return this[15]; } }
        public double? Value16 { get { return this[16]; } }
        public double? Value17 { get { return this[17]; } }
        public double? Value18 { get { return this[18]; } }
        public double? Value19 { get { return this[19]; } }
        public double? Value20 { get { return this[20]; } }
        public double? Value21 { get { return this[21]; } }
        public double? Value22 { get { return this[22]; } }
        public double? Value23 { get { return this[23]; } }
        public double? Value24 { get { return this[24]; } }
        public double? Value25 { get { return this[25]; } }
        public double? Value26 { get { return this[26]; } }
        public double? Value27 { get { return this[27]; } }
        public double? Value28 { get { return this[28]; } }
        public double? Value29 { get { return this[29]; } }
        public double? Value30 { get { return this[30]; } }
        public double? Value31 { get { return this[31]; } }
        public double? Value32 { get { return this[32]; } }
    }
}
