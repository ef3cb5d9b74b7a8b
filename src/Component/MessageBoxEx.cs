using System.Windows.Forms;

namespace Component
{
    /// <summary>
    /// オーナー画面の上に表示するメッセージボックス
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// メッセージボックスを表示します。
        /// </summary>
        /// <param name="owner">オーナー画面</param>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">タイトル</param>
        /// <param name="buttons">ボタン</param>
        /// <param name="icon">アイコン</param>
        /// <returns>押されたボタン</returns>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
