/*
 * A TextBox that limits typing and pasting to digits, plus any extra characters set through
 * SetAllowKeyChars, and keeps a decimal NumericValue. KeyPress filters typed characters, and
 * WndProc inspects clipboard text before letting a paste through. When focus leaves, the text must
 * parse as a decimal or validation is cancelled. A successful parse is stored through
 * NumericValue, which rewrites Text using NumericFormat.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Component
{
    public class NumericTextBox : TextBox
    {
        #region --- フィールド ---

        /// <summary>
        /// Null allows only digits, backspace and the copy, paste and cut keys.
        /// </summary>
        private Char[] allowKeyChars;

        #endregion

        #region --- プロパティ ---
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new ImeMode ImeMode
        {
            get { return base.ImeMode; }
            // The assignment is ignored, so the Disable mode set in the constructor cannot be
            // changed.
            set { }
        }
        [System.ComponentModel.Description("書式")]
        public string NumericFormat { get; set; }
        [System.ComponentModel.Description("数値")]
        public decimal NumericValue
        {
            get { return numericValue; }
            set
            {
                numericValue = value;
                // Text always shows the formatted value, e.g. 12 with "F2" becomes "12.00".
                Text = numericValue.ToString(NumericFormat);
            }
        }
        private decimal numericValue = 0.0M;
        #endregion

        #region --- 初期化 ---
        public NumericTextBox()
        {
            base.ImeMode = ImeMode.Disable; //入力ﾓｰﾄﾞ
            this.allowKeyChars = null;      //入力できない文字(全部)

            // The format must be set before NumericValue, because the setter formats with it.
            this.NumericFormat = "F0"; //書式
            this.NumericValue = 0.0M;   //初期化
        }
        protected void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // NumericTextBox
            //
            this.ResumeLayout(false);

        }
        #endregion

        #region --- イベント ---
        //--- 内容の確定 ---
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // キーがBackSpaceかクリップボード操作(Ctrl+C/Ctrl+V/Ctrl+X)かどうか調べる
            if (e.KeyChar != '\b' && e.KeyChar != '\u0003' && e.KeyChar != '\u0016' && e.KeyChar != '\u0018' && !char.IsDigit(e.KeyChar))
            {//BackSpace、クリップボード操作と数字以外は入力しないようにする
                // A null array means no extra characters. After SetAllowKeyChars(new[]{'-'}), '-'
                // is accepted while 'a' is marked handled and dropped.
                if (allowKeyChars == null || Array.IndexOf(allowKeyChars, e.KeyChar) < 0)
                {//allowKeyCharsに登録されていないキーだった場合は無視する
                    e.Handled = true;
                }
            }
        }
        //--- 入力チェック ---
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            decimal dResult;
            // NumberStyles.Any with a null provider parses by the current culture and accepts
            // signs, group separators and currency symbols. Empty text fails, so a cleared box
            // keeps focus.
            if (!decimal.TryParse(this.Text, System.Globalization.NumberStyles.Any, null, out dResult))
            {
                e.Cancel = true;
            }
        }
        //--- チェック完了 ---
        protected override void OnValidated(EventArgs e)
        {
            decimal dResult;
            if (decimal.TryParse(this.Text, System.Globalization.NumberStyles.Any, null, out dResult))
            {
                // The text is normalised here: under a culture with comma grouping and "F0",
                // "1,234" becomes "1234".
                this.NumericValue = dResult;
            }
        }

        //--- Windowｸﾒｯｾｰｼﾞ ---
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            if(m.Msg == 770)
            {//文字列の貼り付けが行われた
                IDataObject iData = Clipboard.GetDataObject();
                if (iData != null)
                {
                    // Non-text clipboard data skips the checks and is passed on to the base
                    // handler.
                    if(iData.GetDataPresent(DataFormats.Text))
                    {
                        string pasteString = (string)iData.GetData(DataFormats.Text);
                        for (int ii = 0; ii <= pasteString.Length - 1; ii++)
                        {
                            if (pasteString[ii] != '\b' && !char.IsDigit(pasteString[ii]))
                            {//BackSpaceと数字以外は入力しないようにする
                                if (allowKeyChars == null || Array.IndexOf(allowKeyChars, pasteString[ii]) < 0)
                                {
                                    // Returning without calling the base handler drops the whole
                                    // paste, so "12a" inserts nothing.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region --- メソッド ---
        /// <summary>
        /// The array is kept by reference, so later edits by the caller change what is allowed.
        /// Null restores digits only.
        /// </summary>
        public void SetAllowKeyChars(Char[] keyChars)
        {
            this.allowKeyChars = keyChars;
        }
        public Char[] GetAllowKeyChars()
        {
            return (this.allowKeyChars);
        }
        #endregion
    }
}
