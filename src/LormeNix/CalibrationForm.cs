/*
 * Runs one calibration on the instrument behind ExecutionCommand and reports the outcome through
 * DialogResult. The user picks Type-I or Type-II and presses Yes. That sends the setting
 * measurement mode and the chosen calibration voltage, waits for operation complete and reads the
 * calibration error. The error is stored in CalibrationError only if every step succeeded.
 * SetupControlStatus disables the inputs whenever ExecutionState is not IDLE, and FormClosing
 * refuses to close in that case.
 */
using System;
using System.Windows.Forms;
using Component;

namespace LormeNix
{
    /// <summary>
    /// キャリブレーションウィンドウ
    /// </summary>
    public partial class CalibrationForm : Form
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
        /// Written only by SetupControlStatus; FormClosing reads it to decide whether the window
        /// may close.
        /// </summary>
        protected EXECUTION_STATE ExecutionState;               //実行状態


        #region プロパティ

        /// <summary>
        /// Created in the constructor; the public setter lets a caller assign another instance
        /// before the dialog is shown.
        /// </summary>
        public Command.ExecutionCommand ExecutionCommand { get; set; }      //命令実行

        /// <summary>
        /// Assigned only when the whole calibration sequence succeeds, so after a No result it
        /// keeps its earlier value.
        /// </summary>
        public Data.DataBase.CALIBRATION_ERROR CalibrationError { get; set; }          //キャリブレーション実行結果

        #endregion


        /// <summary>
        /// 初期化処理
        /// </summary>
        public CalibrationForm()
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
        private void CalibrationForm_Load(object sender, EventArgs e)
        {
            // Type-II is the preselected calibration type each time the form loads.
            type2RadioButton.Checked = true;

            //コントロールの制御
            SetupControlStatus(EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// フォームの終了
        /// </summary>
        private void CalibrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any state other than IDLE cancels the close. YesButton_Click returns to IDLE before
            // it sets DialogResult, so its own result can close the form.
            if (ExecutionState != EXECUTION_STATE.IDLE)
            {
                //終了キャンセル
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// YESボタンのクリック
        /// </summary>
        private void YesButton_Click(object sender, EventArgs e)
        {
            Cursor cursor;
            Data.DataBase.CALIBRATION_TYPE type = Data.DataBase.CALIBRATION_TYPE.TYPE1;
            Data.DataBase.CALIBRATION_ERROR error = Data.DataBase.CALIBRATION_ERROR.NORMAL;
            bool result = true;

            //マウスカーソルの保存
            cursor = this.Cursor;

            //マウスカーソルを待機状態にして、キャリブレーション実行
            this.Cursor = Cursors.WaitCursor;

            //実行状態
            SetupControlStatus(EXECUTION_STATE.STARTUP);

            //計測モードの送信（設定用）
            if (ExecutionCommand.SendMeasurementMode(Data.DataBase.MEASUREMENT_MODE.SETTING) == false)
            {
                result = false;
            }
            else
            {
                //校正電圧
                if (type1RadioButton.Checked)
                {//Type-Iの場合
                    type = Data.DataBase.CALIBRATION_TYPE.TYPE1;
                }
                else
                {//Type-IIの場合
                    type = Data.DataBase.CALIBRATION_TYPE.TYPE2;
                }
                // The remaining calls form an else-if chain: the first one that returns false sets
                // result to false and skips every later step, so a failed mode switch never sends
                // a voltage.
                if (ExecutionCommand.SendCalibrationVoltage(type) == false)
                {
                    result = false;
                }
                //動作完了（変更待ち）
                else if (ExecutionCommand.ReceiveOperationComplete(Communication.CommunicationBase.TimeoutLongLong) == false)
                {
                    result = false;
                }
                //校正電圧エラー
                else if (ExecutionCommand.ReceiveCalibrationVoltageError(ref error) == false)
                {
                    result = false;
                }
                else
                {
                    // error is filled through ref by ReceiveCalibrationVoltageError, and only this
                    // branch passes it on to the property.
                    CalibrationError = error;
                }
            }

            //実行状態
            SetupControlStatus(EXECUTION_STATE.IDLE);

            //マウスカーソルを戻す
            this.Cursor = cursor;

            // Controls are re-enabled and the cursor restored whatever the outcome; Yes means
            // every command and reply succeeded, No means some step failed.
            if (result == true)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// NOボタンのクリック
        /// </summary>
        private void NoButton_Click(object sender, EventArgs e)
        {
            // No sends nothing to the instrument and leaves CalibrationError untouched.
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// 実行状態によるコントロールの制御
        /// </summary>
        private void SetupControlStatus(EXECUTION_STATE executionState)
        {
            // STARTUP and EXECUTING both lock the type choice and both buttons, and IDLE unlocks
            // them; any other value changes no control but is still stored as the state.
            switch (executionState)
            {
                case EXECUTION_STATE.STARTUP:
                case EXECUTION_STATE.EXECUTING:
                    calibrationTypeGroupBox.Enabled = false;
                    yesButton.Enabled = false;
                    noButton.Enabled = false;
                    break;
                case EXECUTION_STATE.IDLE:
                    calibrationTypeGroupBox.Enabled = true;
                    yesButton.Enabled = true;
                    noButton.Enabled = true;
                    break;
                default:
                    break;
            }

            ExecutionState = executionState;
        }
    }
}
