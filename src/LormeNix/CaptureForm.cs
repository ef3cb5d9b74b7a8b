/*
 * Fetches a screen image from the instrument over ExecutionCommand.Communication and saves it to a
 * file the user names. SaveButton_Click locks the controls, asks for a target path and sends a
 * color or monochrome hard-copy query. It parses the reply as a definite-length block: a leading
 * character, one digit n, n digits giving the byte count, then the data plus the terminator. While
 * the data arrives, the communication layer is given UpdateProgress to move the progress bar.
 * FormClosing refuses to close until SetupControlStatus has set ExecutionState back to IDLE.
 */
using System;
using System.IO;
using General;
using System.Windows.Forms;
using Component;

namespace LormeNix
{
    /// <summary>
    /// 画像取得ウィンドウ
    /// </summary>
    public partial class CaptureForm : Form
    {
        /// <summary>
        /// アプリケーションでサポートしている実行状態
        /// </summary>
        protected enum EXECUTION_STATE
        {
            STARTUP = 0,                                        //立ち上げ中
            IDLE = 1,                                           //アイドル
            EXECUTING = 2,                                      //実行中
        }

        /// <summary>
        /// Set only through SetupControlStatus; FormClosing checks it.
        /// </summary>
        protected EXECUTION_STATE ExecutionState;               //実行状態


        #region プロパティ

        /// <summary>
        /// Created in the constructor and replaceable through the public setter; SaveButton_Click
        /// uses its Communication member for every send and receive.
        /// </summary>
        public Command.ExecutionCommand ExecutionCommand { get; set; }      //命令実行

        #endregion


        /// <summary>
        /// 初期化処理
        /// </summary>
        public CaptureForm()
        {
            //コンポーネント初期化
            InitializeComponent();

            ExecutionCommand = new Command.ExecutionCommand();

            //実行状態初期化
            ExecutionState = EXECUTION_STATE.IDLE;
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void CaptureForm_Load(object sender, EventArgs e)
        {
            // Color is the default image mode on each load, matching the designer setting.
            colorRadioButton.Checked = true;

            //コントロールの制御
            SetupControlStatus(EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// フォームの終了
        /// </summary>
        private void CaptureForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a save runs; SaveButton_Click sets IDLE again after all of
            // its branches.
            if (ExecutionState != EXECUTION_STATE.IDLE)
            {
                //終了キャンセル
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 日時取得ボタンのクリック
        /// </summary>
        private void DateTimeButton_Click(object sender, EventArgs e)
        {
            // The pattern separates date and time parts with hyphens and an underscore rather than
            // colons or slashes, so the text can serve as a file name.
            string datetime = Extensions.ValueToString(DateTime.Now, "yyyy-MM-dd_HH-mm-ss");
            filenameTextBox.Text = datetime;
        }

        /// <summary>
        /// 収集/保存ボタンのクリック
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // One fixed-size buffer is reused for every receive step below, and the announced data
            // length is checked against buffer.Length before the image is read.
            byte[] buffer = new byte[9999999];
            Cursor cursor;

            //マウスカーソルの保存
            cursor = this.Cursor;

            //実行状態
            SetupControlStatus(EXECUTION_STATE.STARTUP);

            //ファイル名チェック
            if (filenameTextBox.Text == "")
            {
                // Only an exactly empty box is rejected; control still falls through to the IDLE
                // reset at the end.
                MessageBoxEx.Show(this, Properties.Resources.NoFilename, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //画像ファイルの保存ダイアログ
                SaveFileDialog sfd = new SaveFileDialog();
                // The typed name is cleaned of invalid file name characters before it seeds the
                // dialog; the path the user confirms in the dialog is what gets written.
                sfd.FileName = ConvertValidFilename(filenameTextBox.Text);
                sfd.Filter = Properties.Resources.FilterBmpFile;
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() != DialogResult.Cancel)
                {
                    // Repaints the form once the dialog has closed, before the blocking transfer
                    // starts.
                    Refresh();

                    //マウスカーソルを待機状態にして、画像取得
                    this.Cursor = Cursors.WaitCursor;

                    // The terminator arrives with the data but is not saved, so its length is
                    // added to the receive count and subtracted again for the file.
                    int terminatorLength = ExecutionCommand.Communication.TerminateString.Length;     //終端文字長さ

                    //画像データ送受信
                    string command;
                    // The radio choice only decides the query text; the reply is parsed the same
                    // way for both.
                    if (colorRadioButton.Checked)
                    {//カラーファイルの場合
                        command = ":HCOPy:DATA? COLor";
                    }
                    else
                    {//モノクロファイルの場合
                        command = ":HCOPy:DATA? MONochrome";
                    }

                    if (ExecutionCommand.Communication.Send(command))
                    {
                        int digitCount, dataLength = 0;
                        int size = 0;
                        string lengthText = "";
                        
                        // This first single byte is the block's leading character and is not
                        // examined.
                        if (ExecutionCommand.Communication.Receive(ref buffer, 1, ref size))
                        {//#受信
                            // The second single byte is one ASCII digit telling how many length
                            // digits follow.
                            if (ExecutionCommand.Communication.Receive(ref buffer, 1, ref size))
                            {//バイト数受信
                                
                                //str→intに変換
                                Extensions.StringToValue(Convert.ToChar(buffer[0]).ToString(), out digitCount);

                                // A digit count of zero or below, or one larger than the buffer,
                                // skips the rest of the transfer.
                                if (digitCount > 0 && digitCount <= buffer.Length && ExecutionCommand.Communication.Receive(ref buffer, digitCount, ref size))
                                {//変換した数値分受信

                                    // The n ASCII digits form the decimal byte count. For example,
                                    // "#6123456" gives digitCount 6 and dataLength 123456.
                                    for (int counter = 0; counter <= digitCount - 1; counter++)
                                    {
                                        //ASCII→strに変換
                                        lengthText = lengthText + Convert.ToChar(buffer[counter]).ToString();
                                    }

                                    //str→intに変換
                                    Extensions.StringToValue(lengthText, out dataLength);

                                    // Bounding by buffer.Length - terminatorLength keeps the
                                    // addition below inside the buffer and within int range.
                                    if (dataLength >= 0 && dataLength <= buffer.Length - terminatorLength)
                                    {//バッファに収まるデータ長の場合
                                        // With a terminator of length 1, a block length of 123456
                                        // becomes 123457 bytes to receive, of which 123456 are
                                        // written.
                                        dataLength = dataLength + terminatorLength;

                                        //プログレスバーの初期化
                                        receiveProgressBar.Maximum = dataLength;
                                        // The maximum includes the terminator, so it matches the
                                        // count requested from Receive.
                                        receiveProgressBar.Value = 0;

                                        //プログレスバー更新を設定
                                        Communication.CommunicationDelegate receiveNotify = new Communication.CommunicationDelegate();
                                        // ReceiveNotify is set before the data receive so that the
                                        // receive can pass counts to UpdateProgress.
                                        receiveNotify.NotifyNumber = UpdateProgress;
                                        ExecutionCommand.Communication.ReceiveNotify = receiveNotify;

                                        if (ExecutionCommand.Communication.Receive(ref buffer, dataLength, ref size))
                                        {//指定分の数値分得る

                                            //ファイル保存
                                            FileStream file = null;
                                            // Tracks whether opening and writing both succeeded,
                                            // so the success message is shown only then.
                                            bool written = true;
                                            try
                                            {
                                                file = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                                                // Only the image bytes are written, from buffer
                                                // index 0; the trailing terminator is dropped.
                                                file.Write(buffer, 0, dataLength - terminatorLength);
                                            }
                                            catch (Exception)
                                            {
                                                // Open and write errors are caught here. An opened
                                                // stream is still closed below, and no success
                                                // message follows.
                                                MessageBoxEx.Show(this, Properties.Resources.ErrorFileWriteError, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                written = false;
                                            }

                                            // A failing FileStream constructor leaves file null,
                                            // hence the check before Close.
                                            if (file != null)
                                            {
                                                file.Close();
                                            }

                                            if (written)
                                            {
                                                MessageBoxEx.Show(this, Properties.Resources.ImageAcquireSuccess, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                // The bar is reset only after a successful save; on
                                                // failures it keeps the last reported count.
                                                receiveProgressBar.Value = 0;
                                            }
                                        }
                                        else
                                        {//失敗
                                        }
                                    }
                                    else
                                    {//失敗
                                    }
                                }
                                else
                                {//失敗
                                }
                            }
                            else
                            {//失敗
                            }
                        }
                        else
                        {//失敗
                        }
                    }
                    else
                    {//失敗
                    }


                }
            }

            //実行状態
            SetupControlStatus(EXECUTION_STATE.IDLE);

            //マウスカーソルを戻す
            this.Cursor = cursor;
        }

        /// <summary>
        /// 閉じるボタンのクリック
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close passes through CaptureForm_FormClosing, which allows it because this button
            // can only be clicked while IDLE.
            this.Close();
        }

        /// <summary>
        /// 実行状態によるコントロールの制御
        /// </summary>
        private void SetupControlStatus(EXECUTION_STATE executionState)
        {
            // STARTUP and EXECUTING lock the image options, Save and Close and enable the progress
            // bar, and IDLE reverses each of these; other values only update the stored state.
            switch (executionState)
            {
                case EXECUTION_STATE.STARTUP:
                case EXECUTION_STATE.EXECUTING:
                    imageGroupBox.Enabled = false;
                    saveButton.Enabled = false;
                    receiveProgressBar.Enabled = true;
                    closeButton.Enabled = false;
                    break;
                case EXECUTION_STATE.IDLE:
                    imageGroupBox.Enabled = true;
                    saveButton.Enabled = true;
                    receiveProgressBar.Enabled = false;
                    closeButton.Enabled = true;
                    break;
                default:
                    break;
            }

            ExecutionState = executionState;
        }

        /// <summary>
        /// 入力されたファイル名から有効なファイル名に変換する
        /// </summary>
        private string ConvertValidFilename(string filename)
        {
            // Each character from Path.GetInvalidFileNameChars is replaced with an underscore in
            // turn; on Windows, a:b?c becomes a_b_c. An empty string stays empty.
            string validFilename = filename;
            char[] invalidFilenameChars = Path.GetInvalidFileNameChars();

            foreach (char invalidFilenameChar in invalidFilenameChars)
            {
                // ファイル名に使用できない文字を、全てアンダーラインに変換する
                validFilename = validFilename.Replace(invalidFilenameChar, '_');
            }

            return validFilename;
        }

        /// <summary>
        /// プログレスバー更新イベントメソッド
        /// </summary>
        bool UpdateProgress(int count)
        {
            // The bar is updated only when the count changes, which avoids repainting for repeated
            // counts; Refresh repaints at once and the wait cursor is set again each time.
            if (receiveProgressBar.Value != count)
            {//更新する値が変わっていた場合
                receiveProgressBar.Value = count;
                Refresh();
                this.Cursor = Cursors.WaitCursor;
            }

            return (true);
        }
    }
}
