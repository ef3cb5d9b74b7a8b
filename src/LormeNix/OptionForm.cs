using System;
using System.Windows.Forms;

namespace LormeNix
{
    /// <summary>
    /// オプション設定ウィンドウ
    /// </summary>
    public partial class OptionForm : Form
    {
        #region 定数

        /// <summary>
        /// 言語の選択肢(languageComboBoxの項目順)
        /// </summary>
        private static readonly ApplicationSetting.LANGUAGE_TYPE[] LanguageList =
        {
            ApplicationSetting.LANGUAGE_TYPE.AUTO,
            ApplicationSetting.LANGUAGE_TYPE.JAPANESE,
            ApplicationSetting.LANGUAGE_TYPE.ENGLISH
        };

        #endregion

        /// <summary>
        /// 初期化処理
        /// </summary>
        public OptionForm()
        {
            //コンポーネント初期化
            InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void OptionForm_Load(object sender, EventArgs e)
        {
            // The "Auto" entry names the culture captured at start, which it stands for.
            string defaultCulture = Program.ApplicationVariable.DefaultCulture;
            if (!string.IsNullOrEmpty(defaultCulture))
            {
                this.languageComboBox.Items[0] = this.languageComboBox.Items[0] + " (" + defaultCulture + ")";
            }

            //現在の設定を選択(範囲外の値は自動)
            int index = Array.IndexOf(LanguageList, Program.ApplicationVariable.ApplicationSetting.Language);
            this.languageComboBox.SelectedIndex = Math.Max(index, 0);
        }

        /// <summary>
        /// OKボタンのクリック
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Program.Main sets the culture once at start, so the choice applies from the next
            // start; the setting is written to the file at exit.
            Program.ApplicationVariable.ApplicationSetting.Language = LanguageList[this.languageComboBox.SelectedIndex];
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンのクリック
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
