/*
 * Keeps the display settings (shown or hidden, plus colour) for four graphs: reference, test,
 * discharge and Lc/Rc. A new GraphData holds four null settings, and Generate fills them with
 * hidden black settings. Initialize then shows all four and gives each its colour, so it must run
 * after Generate or after a successful copy. For XML, each colour is stored as an ARGB int through
 * DataColorSerialize, because the Color property itself is excluded.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Data
{
    /// <summary>
    /// グラフ画面管理クラス
    /// </summary>
    [Serializable]
    public class GraphData : DataBase
    {
        /// <summary>
        /// 各波形表示切替
        /// </summary>
        public enum SHOW_HIDE_SWITCH
        {
            /// <summary>
            /// By declaration order SHOW is 0 and HIDE is 1, so default(SHOW_HIDE_SWITCH) is SHOW;
            /// that is why GraphCondition sets HIDE explicitly.
            /// </summary>
            SHOW,
            HIDE,
        };

        // リファレンスグラフ設定
        public GraphCondition ReferenceSetting { get; set; }
        // テストグラフ設定
        public GraphCondition TestSetting { get; set; }
        // 放電グラフ設定
        public GraphCondition DischargeSetting { get; set; }
        // LcRcグラフ設定
        public GraphCondition LcrcSetting { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GraphData()
        {
            ReferenceSetting = null;
            TestSetting = null;
            DischargeSetting = null;
            LcrcSetting = null;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="graphData">グラフ画面データ</param>
        public GraphData(GraphData graphData)
        {
            // If the source or any of its settings is null, the throw is caught. Settings copied
            // before that point keep their copies and the rest stay null. For example, a null
            // TestSetting leaves ReferenceSetting copied and TestSetting, DischargeSetting and
            // LcrcSetting null.
            try
            {
                // コピー実行
                ReferenceSetting = new GraphCondition(graphData.ReferenceSetting);
                TestSetting = new GraphCondition(graphData.TestSetting);
                DischargeSetting = new GraphCondition(graphData.DischargeSetting);
                LcrcSetting = new GraphCondition(graphData.LcrcSetting);
            }
            catch(Exception)
            {
                // Nop
            }
        }

        /// <summary>
        /// グラフ画面一式生成
        /// </summary>
        /// <returns>成否</returns>
        public bool Generate()
        {
            bool Result = true;
            try
            {
                ReferenceSetting = new GraphCondition();
                TestSetting = new GraphCondition();
                DischargeSetting = new GraphCondition();
                LcrcSetting = new GraphCondition();
            }
            catch (Exception)
            {
                // Result becomes false only if constructing a GraphCondition throws. Otherwise all
                // four settings are replaced and any earlier values are discarded.
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// グラフ画面データ初期化
        /// </summary>
        public void Initialize()
        {
            // All four settings start null, so this throws NullReferenceException unless Generate
            // or a successful copy has filled them first. The test and Lc/Rc graphs both use Cyan.
            ReferenceSetting.DataShow = SHOW_HIDE_SWITCH.SHOW;
            ReferenceSetting.DataColor = Color.Yellow;
            TestSetting.DataShow = SHOW_HIDE_SWITCH.SHOW;
            TestSetting.DataColor = Color.Cyan;
            DischargeSetting.DataShow = SHOW_HIDE_SWITCH.SHOW;
            DischargeSetting.DataColor = Color.Gray;
            LcrcSetting.DataShow = SHOW_HIDE_SWITCH.SHOW;
            LcrcSetting.DataColor = Color.Cyan;
        }

        /// <summary>
        /// グラフ画面設定クラス
        /// </summary>
        [Serializable]
        public class GraphCondition
        {
            // 波形表示/非表示切替
            public SHOW_HIDE_SWITCH DataShow { get; set; } = SHOW_HIDE_SWITCH.HIDE;
            // 色シリアライズ変数
            public int DataColorSerialize
            {
                // ToArgb packs alpha, red, green and blue into one int; for example, Color.Yellow
                // becomes 0xFFFFFF00, which is -256 as a signed int. FromArgb rebuilds an unnamed
                // colour with the same ARGB value, so compare restored colours by ToArgb rather
                // than with ==.
                get { return DataColor.ToArgb(); }
                set { DataColor = Color.FromArgb(value); }
            }
            // 波形表示色
            [XmlIgnore]
            public Color DataColor { get; set; } = Color.Black;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GraphCondition()
            {
                DataShow = SHOW_HIDE_SWITCH.HIDE;
                DataColor = Color.Black;
            }

            /// <summary>
            /// コピーコンストラクタ
            /// </summary>
            /// <param name="graphCondition">グラフ設定</param>
            public GraphCondition(GraphCondition graphCondition)
            {
                // Color is a struct, so the colour is copied by value. A null argument throws
                // here, and GraphData's copy constructor catches it.
                DataShow = graphCondition.DataShow;
                DataColor = graphCondition.DataColor;
            }
        }
    }
}
