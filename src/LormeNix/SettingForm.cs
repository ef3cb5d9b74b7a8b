/*
 * A modal dialog that reads the instrument's measurement and judgement conditions, lets the user
 * edit them, and sends them back when it is closed with OK. Load builds the option lists and
 * spinner ranges while ExecutionState is STARTUP. Shown puts the instrument into setting mode,
 * receives the conditions, copies them into the controls and only then moves to IDLE. Change
 * handlers keep each scope begin at or below its end, refresh the time read-outs beside the scope
 * spinners, and enable or hide controls from the current selections. FormClosing copies the
 * controls back into ConditionData and sends them, and keeps the dialog open while a transfer runs
 * or after a failed send.
 */
using Command;
using General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

// ============================================================================
//【文 件 名】SettingForm.cs
//【バージョン】1.0.2.0
//【概    要】測定条件設定ダイアログ
//【作    成】2017-02-03
//【更    新】2017-09-04
// ============================================================================
namespace LormeNix
{
    /// <summary>
    /// 測定条件設定ダイアログ
    /// </summary>
    public partial class SettingForm : Form
    {
        /// <summary>
        /// 機器名
        /// </summary>
        public Data.DataBase.INSTRUMENT_MODEL InstrumentModel;
        /// <summary>
        /// 実行状態
        /// </summary>
        protected enum EXECUTION_STATE
        {
            /// <summary>
            /// 初期状態
            /// </summary>
            STARTUP,
            /// <summary>
            /// 待機中
            /// </summary>
            IDLE,
            /// <summary>
            /// 通信実行中
            /// </summary>
            EXECUTING
        }
        /// <summary>
        /// 実行状態
        /// </summary>
        protected EXECUTION_STATE ExecutionState;
        /// <summary>
        /// サンプリング分解能リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.SAMPLING_RANGE>> SamplingRangeList;
        /// <summary>
        /// 記録長リスト
        /// </summary>
        protected List<KeyValuePair<string, int>> RecordLengthList;
        /// <summary>
        /// 放電電流データ長リスト
        /// </summary>
        protected List<KeyValuePair<string, int>> DischargeDataLengthList;
        /// <summary>
        /// 自動設定リスト（オフ／オン）
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> AutoSetList;
        /// <summary>
        /// LCRC面積有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> LcrcAreaEnableList;
        /// <summary>
        /// LCRC面積拡張レンジリスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> LcrcAreaExtraRangeList;
        /// <summary>
        /// LCRC面積判定リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> LcrcAreaJudgeList;
        /// <summary>
        /// 放電電流有効（無効／固定／自動設定）リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_FIXED_AUTO_SWITCH>> DischargeEnableList;
        /// <summary>
        /// 放電電流判定リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> DischargeJudgeList;
        /// <summary>
        /// 面積有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> AreaEnableList;
        /// <summary>
        /// 面積限界値有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> AreaLimitEnableList;
        /// <summary>
        /// 面積リミット値自動設定リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> AreaAutoSetList;
        /// <summary>
        /// 微分面積有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> DiffAreaEnableList;
        /// <summary>
        /// 微分面積限界値有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> DiffAreaLimitEnableList;
        /// <summary>
        /// 微分面積リミット値自動設定リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> DiffAreaAutoSetList;
        /// <summary>
        /// フラッター有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> FlutterEnableList;
        /// <summary>
        /// フラッター限界値有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> FlutterLimitEnableList;
        /// <summary>
        /// フラッターリミット値自動設定リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> FlutterAutoSetList;
        /// <summary>
        /// ラプラシアン有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> LaplacianEnableList;
        /// <summary>
        /// ラプラシアン限界値有効リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> LaplacianLimitEnableList;
        /// <summary>
        /// ラプラシアンリミット値自動設定リスト
        /// </summary>
        protected List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>> LaplacianAutoSetList;
        /// <summary>
        /// 測定条件コマンドオブジェクト
        /// </summary>
        public ConditionCommand ConditionCommand { get; set; }
        /// <summary>
        /// 測定条件データオブジェクト
        /// </summary>
        public Data.ConditionData ConditionData { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingForm()
        {
            // InitializeComponent creates the controls and wires the Load, Shown, FormClosing,
            // Click, ValueChanged and SelectedIndexChanged handlers used below, so it has to run
            // before any other member touches a control.
            InitializeComponent();
            // ST4030 is only a default; SetupControlProperty reads InstrumentModel during Load to
            // pick the applied-voltage ceiling, so a caller that targets another model must assign
            // the field after construction and before the dialog is shown.
            InstrumentModel = Data.DataBase.INSTRUMENT_MODEL.ST4030;
            ConditionCommand = new ConditionCommand();
            ConditionData = new Data.ConditionData();
            ConditionCommand.ConditionData = ConditionData;         // 測定条件データオブジェクトを測定条件コマンドオブジェクトに引き渡す
            // IDLE is only the value held between construction and Load; SettingForm_Load replaces
            // it with STARTUP before any control is bound, and Shown returns it to IDLE once the
            // received conditions are in the controls.
            ExecutionState = EXECUTION_STATE.IDLE;
            // No code in this class reads the lists before SetupControlProperty rebuilds every one
            // of them during Load, so these assignments only give them a defined starting value.
            SamplingRangeList = null;
            RecordLengthList = null;
            DischargeDataLengthList = null;
            AutoSetList = null;
            LcrcAreaEnableList = null;
            LcrcAreaExtraRangeList = null;
            LcrcAreaJudgeList = null;
            DischargeEnableList = null;
            DischargeJudgeList = null;
            AreaEnableList = null;
            AreaLimitEnableList = null;
            AreaAutoSetList = null;
            DiffAreaEnableList = null;
            DiffAreaLimitEnableList = null;
            DiffAreaAutoSetList = null;
            FlutterEnableList = null;
            FlutterLimitEnableList = null;
            FlutterAutoSetList = null;
            LaplacianEnableList = null;
            LaplacianLimitEnableList = null;
            LaplacianAutoSetList = null;
        }
        /// <summary>
        /// フォーム ロード時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_Load(object sender, EventArgs e)
        {
            // STARTUP is entered before the controls are bound, so the tab control and buttons are
            // disabled, and SetupControlEnable, which returns unless the state is IDLE, ignores
            // the SelectedIndexChanged events that data binding raises.
            SetupControlStatus(EXECUTION_STATE.STARTUP);
            // Builds the option lists, binds each combo box to its own list and sets the spinner
            // ranges and defaults; the values received from the instrument overwrite these
            // defaults later, in SettingForm_Shown.
            SetupControlProperty();
        }
        /// <summary>
        /// フォーム 開示時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_Shown(object sender, EventArgs e)
        {
            Cursor cursor;
            bool commStatus = true;

            if (ConditionCommand == null)
            {
                // With no command object nothing can be received, so the form returns to IDLE
                // first and then sets Cancel; the order matters because FormClosing refuses to
                // close while the state is not IDLE, and the Cancel result makes it skip the send.
                SetupControlStatus(EXECUTION_STATE.IDLE);
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                // The current cursor is saved and a wait cursor shown for the blocking exchange
                // with the instrument; the saved cursor is restored on both the success and the
                // failure path below.
                cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                // The instrument is put into setting mode first; a false return marks a
                // communication failure, and the receive step is then skipped entirely.
                if (!ConditionCommand.SendMeasurementMode(Data.DataBase.MEASUREMENT_MODE.SETTING))
                {
                    commStatus = false;
                }
                else
                {
                    // Receive is handed the command object itself; only when it succeeds are the
                    // controls filled, otherwise they keep the defaults from SetupControlProperty
                    // and the dialog is cancelled below.
                    if (!ConditionCommand.Receive(ConditionCommand))
                    {
                        commStatus = false;
                    }
                    else
                    {
                        // The scope spinners' Maximum is moved from the Load value of 8001 to the
                        // received record length before ReadConditionData assigns their values,
                        // because a NumericUpDown rejects a Value outside its current range with
                        // an ArgumentOutOfRangeException.
                        UpdateNumericUpDownMaximumValue(ConditionData.RecordLength);
                        // The state is still STARTUP here, so the ValueChanged handler skips the
                        // begin/end ordering check and the SelectedIndexChanged handler returns
                        // early while the received values are written one control at a time.
                        ReadConditionData();
                        // ReadConditionData empties the scope read-outs at its end, so this pass
                        // is what fills every time read-out and the negative area limit from the
                        // final control values and the received sampling range.
                        UpdateNumericUpDownBuddyControl(null);  // 関連テキストボックスなしで、全部を更新する
                    }
                }
                // IDLE has to be set before SetupControlEnable, which does nothing in any other
                // state, and before DialogResult is set, because FormClosing refuses to close the
                // form while the state is not IDLE.
                SetupControlStatus(EXECUTION_STATE.IDLE);
                // Applies the enable and visibility rules once for the freshly loaded selections,
                // since the combo box events raised while loading were ignored.
                SetupControlEnable();
                this.Cursor = cursor;
                // On a failed exchange Cancel closes the dialog when it runs modally, and
                // FormClosing then returns without sending anything back.
                if (!commStatus)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
        }
        /// <summary>
        /// フォーム 終了中時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Cursor cursor;
            bool commStatus = true;

            // While a transfer is running, in STARTUP or EXECUTING, closing is refused outright
            // whatever asked for it; the buttons themselves are already disabled in those states
            // by SetupControlStatus.
            if (ExecutionState != EXECUTION_STATE.IDLE)
            {
                e.Cancel = true;
            }
            else
            {
                // A Cancel result can come from the Cancel button or from Shown after a failed or
                // impossible exchange; in each case ConditionData is neither written from the
                // controls nor sent.
                if (DialogResult == DialogResult.Cancel)
                {
                    // 取消時は、以下の通信シーケンスを実行しない
                    return;
                }
                // The cursor is saved and a wait cursor shown while the blocking send runs; it is
                // restored before the result decides whether the form may close.
                cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                // EXECUTING disables the tab control and both buttons for the duration of the
                // send, and a close request arriving meanwhile is refused by the first check of
                // this handler.
                SetupControlStatus(EXECUTION_STATE.EXECUTING);
                // The control values are copied into ConditionData, with the LCRC points limited,
                // before Send is called, so Send runs with the values that were on screen when OK
                // was pressed.
                WriteConditionData();
                if (!ConditionCommand.Send(ConditionCommand))
                {
                    commStatus = false;
                }
                // The state returns to IDLE whatever Send returned, so after a failure the user
                // can edit again and press OK for another attempt.
                SetupControlStatus(EXECUTION_STATE.IDLE);
                this.Cursor = cursor;
                // Setting e.Cancel keeps the dialog open after a failed send, with the edited
                // values still in the controls.
                if (!commStatus)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // For a modal form, setting DialogResult to OK starts closing; the write and the send
            // happen in SettingForm_FormClosing, not here.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without any exchange, because FormClosing returns early on
            // this result; ConditionData keeps whatever was last received.
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// NumericUpDownの値変更（数値増減ボタン、矢印キー以外は非対応）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // A form that is not yet shown cannot take focus. Values assigned while Load binds and
            // initialises the controls therefore never reach this handler. Mono reports CanFocus
            // during Load too, so an unbound sampling range also marks that time.
            if (this.CanFocus == false || samplingRangeComboBox.SelectedIndex < 0)
            {
                // フォーカスのないフォームで発生させない
                return;
            }
            // During STARTUP the ordering check is skipped because values arrive one spinner at a
            // time: loading a begin of 100 while its end still holds the default 1 would otherwise
            // force the begin down to 1 before the received end of 500 arrives.
            if (ExecutionState != EXECUTION_STATE.STARTUP)
            {
                // Each scope pair keeps begin at or below end by moving the spinner the user just
                // changed, never its partner; for example, raising area begin to 600 with area end
                // at 500 sets begin back to 500.
                if (sender == areaScopeBeginNumericUpDown)
                {
                    if (areaScopeBeginNumericUpDown.Value > areaScopeEndNumericUpDown.Value)
                    {
                        // Assigning Value here raises ValueChanged again for the same spinner; the
                        // nested call finds begin equal to end, changes nothing and refreshes the
                        // read-out, so the recursion stops after one level.
                        areaScopeBeginNumericUpDown.Value = areaScopeEndNumericUpDown.Value;
                    }
                }
                else if (sender == areaScopeEndNumericUpDown)
                {
                    // The end spinner follows the mirror rule: lowering end below begin lifts it
                    // back to begin, so a pair can meet but never cross.
                    if (areaScopeEndNumericUpDown.Value < areaScopeBeginNumericUpDown.Value)
                    {
                        areaScopeEndNumericUpDown.Value = areaScopeBeginNumericUpDown.Value;
                    }
                }
                else if (sender == diffAreaScopeBeginNumericUpDown)
                {
                    // The differential area, flutter and Laplacian pairs below repeat the same two
                    // rules, each only against its own partner spinner.
                    if (diffAreaScopeBeginNumericUpDown.Value > diffAreaScopeEndNumericUpDown.Value)
                    {
                        diffAreaScopeBeginNumericUpDown.Value = diffAreaScopeEndNumericUpDown.Value;
                    }
                }
                else if (sender == diffAreaScopeEndNumericUpDown)
                {
                    if (diffAreaScopeEndNumericUpDown.Value < diffAreaScopeBeginNumericUpDown.Value)
                    {
                        diffAreaScopeEndNumericUpDown.Value = diffAreaScopeBeginNumericUpDown.Value;
                    }
                }
                else if (sender == flutterScopeBeginNumericUpDown)
                {
                    if (flutterScopeBeginNumericUpDown.Value > flutterScopeEndNumericUpDown.Value)
                    {
                        flutterScopeBeginNumericUpDown.Value = flutterScopeEndNumericUpDown.Value;
                    }
                }
                else if (sender == flutterScopeEndNumericUpDown)
                {
                    if (flutterScopeEndNumericUpDown.Value < flutterScopeBeginNumericUpDown.Value)
                    {
                        flutterScopeEndNumericUpDown.Value = flutterScopeBeginNumericUpDown.Value;
                    }
                }
                else if (sender == laplacianScopeBeginNumericUpDown)
                {
                    if (laplacianScopeBeginNumericUpDown.Value > laplacianScopeEndNumericUpDown.Value)
                    {
                        laplacianScopeBeginNumericUpDown.Value = laplacianScopeEndNumericUpDown.Value;
                    }
                }
                else if (sender == laplacianScopeEndNumericUpDown)
                {
                    if (laplacianScopeEndNumericUpDown.Value < laplacianScopeBeginNumericUpDown.Value)
                    {
                        laplacianScopeEndNumericUpDown.Value = laplacianScopeBeginNumericUpDown.Value;
                    }
                }
            }
            // The read-out next to the sender is recalculated in every state, STARTUP included;
            // spinners without a read-out, such as applied voltage, match none of the branches
            // there, and nothing changes.
            UpdateNumericUpDownBuddyControl(sender);
        }
        /// <summary>
        /// コンボボックスの選択値変更（矢印キー、リストクリック以外は非対応）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the spinner handler there is no sampling-range test here, so binding-time
            // events are filtered only by CanFocus and by the STARTUP test below.
            if (this.CanFocus == false)
            {
                // フォーカスのないフォームで発生させない
                return;
            }
            // The enable and visibility rules are reapplied on every selection change from any
            // bound combo box; SetupControlEnable itself returns at once unless the state is IDLE.
            SetupControlEnable();
            // While loading only the enable pass above is attempted; the cross-control updates
            // below would otherwise react to half-loaded values, such as a record length written
            // before the discharge data length.
            if (ExecutionState == EXECUTION_STATE.STARTUP)
            {
                return;
            }
            if (sender == samplingRangeComboBox)
            {
                // A new sampling range changes the time per sample point, so the eight scope
                // read-outs are recalculated; the spinner values themselves and the negative area
                // limit read-out stay as they are.
                UpdateNumericUpDownBuddyControl(areaScopeBeginNumericUpDown);
                UpdateNumericUpDownBuddyControl(areaScopeEndNumericUpDown);
                UpdateNumericUpDownBuddyControl(diffAreaScopeBeginNumericUpDown);
                UpdateNumericUpDownBuddyControl(diffAreaScopeEndNumericUpDown);
                UpdateNumericUpDownBuddyControl(flutterScopeBeginNumericUpDown);
                UpdateNumericUpDownBuddyControl(flutterScopeEndNumericUpDown);
                UpdateNumericUpDownBuddyControl(laplacianScopeBeginNumericUpDown);
                UpdateNumericUpDownBuddyControl(laplacianScopeEndNumericUpDown);
            }
            else if (sender == recordLengthComboBox)
            {
                // The discharge data length follows any change of record length, upward too:
                // moving the record length from 2000 to 4000 sets the discharge length to 4000 as
                // well. Assigning it raises this handler again for the discharge combo box, whose
                // own check then passes.
                if ((int)recordLengthComboBox.SelectedValue != (int)dischargeDataLengthComboBox.SelectedValue)
                {
                    dischargeDataLengthComboBox.SelectedValue = recordLengthComboBox.SelectedValue;
                }
                // 変更後の記録長を取得
                int recordLength=(int)recordLengthComboBox.SelectedValue;
                // 算出範囲を変更前のものから確保
                int areaBegin = (int)areaScopeBeginNumericUpDown.Value;
                int areaEnd = (int)areaScopeEndNumericUpDown.Value;
                int diffAreaBegin = (int)diffAreaScopeBeginNumericUpDown.Value;
                int diffAreaEnd = (int)diffAreaScopeEndNumericUpDown.Value;
                int flutterBegin = (int)flutterScopeBeginNumericUpDown.Value;
                int flutterEnd = (int)flutterScopeEndNumericUpDown.Value;
                int laplacianBegin = (int)laplacianScopeBeginNumericUpDown.Value;
                int laplacianEnd = (int)laplacianScopeEndNumericUpDown.Value;
                // The eight scope values are limited to the new length: with a record length of
                // 1000, an area end of 1500 becomes 1000 while an area begin of 200 is kept. The
                // casts from decimal above lose nothing because the scope spinners have no decimal
                // places and step by 1.
                if (UpdateCalculationScope(recordLength, ref areaBegin, ref areaEnd, ref diffAreaBegin, ref diffAreaEnd,
                                           ref flutterBegin, ref flutterEnd, ref laplacianBegin, ref laplacianEnd))
                {
                    // 変更が1つでもあったときのみ更新
                    areaScopeBeginNumericUpDown.Value = areaBegin;
                    // Values are written while the old Maximum is still in force; each is either
                    // unchanged or lowered to the new length, so it stays within range, and each
                    // assignment runs the ordering check and read-out refresh in
                    // NumericUpDown_ValueChanged.
                    areaScopeEndNumericUpDown.Value = areaEnd;
                    diffAreaScopeBeginNumericUpDown.Value = diffAreaBegin;
                    diffAreaScopeEndNumericUpDown.Value = diffAreaEnd;
                    flutterScopeBeginNumericUpDown.Value = flutterBegin;
                    flutterScopeEndNumericUpDown.Value = flutterEnd;
                    laplacianScopeBeginNumericUpDown.Value = laplacianBegin;
                    laplacianScopeEndNumericUpDown.Value = laplacianEnd;
                }
                // The Maximum is changed last; raising it lets the user widen the scopes up to the
                // new length, and lowering it happens only after the values already fit below it.
                UpdateNumericUpDownMaximumValue(recordLength);
            }
            else if (sender == dischargeDataLengthComboBox)
            {
                // A discharge data length chosen above the record length is pulled back to the
                // record length; a shorter one is accepted, so the discharge length may be less
                // than the record length but never more.
                if ((int)dischargeDataLengthComboBox.SelectedValue > (int)recordLengthComboBox.SelectedValue)
                {
                    dischargeDataLengthComboBox.SelectedValue = recordLengthComboBox.SelectedValue;
                }
            }
        }
        /// <summary>
        /// コントロール制御状態設定処理
        /// </summary>
        /// <param name="executionState"></param>
        private void SetupControlStatus(EXECUTION_STATE executionState)
        {
            // STARTUP and EXECUTING share one layout: the whole tab control and both buttons are
            // disabled, so no edit and no button press can start while values are loaded or sent.
            switch (executionState)
            {
                case EXECUTION_STATE.STARTUP:
                case EXECUTION_STATE.EXECUTING:
                    settingTabControl.Enabled = false;
                    okButton.Enabled = false;
                    cancelButton.Enabled = false;
                    break;
                case EXECUTION_STATE.IDLE:
                    settingTabControl.Enabled = true;
                    okButton.Enabled = true;
                    cancelButton.Enabled = true;
                    break;
                default:
                    break;
            }
            // The state is stored after the controls are switched, and for any value, so
            // ExecutionState always matches the last call even when the switch matched no case.
            ExecutionState = executionState;
        }
        /// <summary>
        /// 有効状態切替処理
        /// </summary>
        private void SetupControlEnable()
        {
            // The rules are applied only in IDLE; during STARTUP and EXECUTING the tab control is
            // disabled as a whole, and the combo boxes may still hold values from a half-finished
            // load.
            if (ExecutionState != EXECUTION_STATE.IDLE)
            {
                return;
            }

            // 測定条件
            if ((Data.DataBase.OFF_ON_SWITCH)autoSetComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                // With automatic setting off the user picks sampling range and record length by
                // hand; with it on both combo boxes are locked but keep their current values,
                // which are still written back on OK.
                samplingRangeComboBox.Enabled = true;
                recordLengthComboBox.Enabled = true;
            }
            else
            {
                samplingRangeComboBox.Enabled = false;
                recordLengthComboBox.Enabled = false;
            }

            // 判定条件
            // LCRC面積
            if ((Data.DataBase.OFF_ON_SWITCH)lcrcAreaEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                // LCRC area off disables its judge choice and all eight point boxes; the values
                // stay in the boxes and WriteConditionData still copies them.
                lcrcAreaJudgeComboBox.Enabled = false;
                lcrcAreaPoint1LcNumericTextBox.Enabled = false;
                lcrcAreaPoint1RcNumericTextBox.Enabled = false;
                lcrcAreaPoint2LcNumericTextBox.Enabled = false;
                lcrcAreaPoint2RcNumericTextBox.Enabled = false;
                lcrcAreaPoint3LcNumericTextBox.Enabled = false;
                lcrcAreaPoint3RcNumericTextBox.Enabled = false;
                lcrcAreaPoint4LcNumericTextBox.Enabled = false;
                lcrcAreaPoint4RcNumericTextBox.Enabled = false;
            }
            else if ((Data.DataBase.OFF_ON_SWITCH)lcrcAreaJudgeComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                // LCRC area on with judging off leaves the judge choice available but keeps the
                // eight point boxes locked; only the third case, area on and judge on, unlocks
                // them.
                lcrcAreaJudgeComboBox.Enabled = true;
                lcrcAreaPoint1LcNumericTextBox.Enabled = false;
                lcrcAreaPoint1RcNumericTextBox.Enabled = false;
                lcrcAreaPoint2LcNumericTextBox.Enabled = false;
                lcrcAreaPoint2RcNumericTextBox.Enabled = false;
                lcrcAreaPoint3LcNumericTextBox.Enabled = false;
                lcrcAreaPoint3RcNumericTextBox.Enabled = false;
                lcrcAreaPoint4LcNumericTextBox.Enabled = false;
                lcrcAreaPoint4RcNumericTextBox.Enabled = false;
            }
            else
            {
                lcrcAreaJudgeComboBox.Enabled = true;
                lcrcAreaPoint1LcNumericTextBox.Enabled = true;
                lcrcAreaPoint1RcNumericTextBox.Enabled = true;
                lcrcAreaPoint2LcNumericTextBox.Enabled = true;
                lcrcAreaPoint2RcNumericTextBox.Enabled = true;
                lcrcAreaPoint3LcNumericTextBox.Enabled = true;
                lcrcAreaPoint3RcNumericTextBox.Enabled = true;
                lcrcAreaPoint4LcNumericTextBox.Enabled = true;
                lcrcAreaPoint4RcNumericTextBox.Enabled = true;
            }

            // 放電電流(V)
            if (ConditionData.DischargeLicense == Data.DataBase.OFF_ON_SWITCH.ON)
            {
                // Discharge controls are touched only when the license is on; otherwise
                // ReadConditionData has disabled the whole tab. With the license on the enable
                // choice picks one of three layouts, and FIXED shows the fixed limit spinner and
                // its unit, hides the automatic ones and keeps the shared limit label visible.
                if ((Data.DataBase.OFF_FIXED_AUTO_SWITCH)dischargeEnableComboBox.SelectedValue == Data.DataBase.OFF_FIXED_AUTO_SWITCH.FIXED)
                {
                    dischargeJudgeComboBox.Enabled = true;
                    dischargeAutoLimitNumericUpDown.Enabled = false;
                    dischargeLimitLabel.Visible = true;
                    dischargeFixedLimitNumericUpDown.Visible = true;
                    dischargeFixedLimitUnitLabel.Visible = true;
                    dischargeAutoLimitNumericUpDown.Visible = false;
                    dischargeAutoLimitUnitLabel.Visible = false;
                    // The visible limit spinner is editable only when judging is on; with judging
                    // off its value stays visible but locked, in both the FIXED and the AUTO
                    // layout.
                    if ((Data.DataBase.OFF_ON_SWITCH)dischargeJudgeComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.ON)
                    {
                        dischargeFixedLimitNumericUpDown.Enabled = true;
                    }
                    else
                    {
                        dischargeFixedLimitNumericUpDown.Enabled = false;
                    }
                    dischargeDataLengthComboBox.Enabled = true;
                }
                else if ((Data.DataBase.OFF_FIXED_AUTO_SWITCH)dischargeEnableComboBox.SelectedValue == Data.DataBase.OFF_FIXED_AUTO_SWITCH.AUTO)
                {
                    // AUTO is the mirror image of FIXED: the automatic limit spinner and its unit
                    // are shown, the fixed ones hidden, and the data length stays selectable.
                    dischargeJudgeComboBox.Enabled = true;
                    dischargeFixedLimitNumericUpDown.Enabled = false;
                    dischargeLimitLabel.Visible = true;
                    dischargeFixedLimitNumericUpDown.Visible = false;
                    dischargeFixedLimitUnitLabel.Visible = false;
                    dischargeAutoLimitNumericUpDown.Visible = true;
                    dischargeAutoLimitUnitLabel.Visible = true;
                    if ((Data.DataBase.OFF_ON_SWITCH)dischargeJudgeComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.ON)
                    {
                        dischargeAutoLimitNumericUpDown.Enabled = true;
                    }
                    else
                    {
                        dischargeAutoLimitNumericUpDown.Enabled = false;
                    }
                    dischargeDataLengthComboBox.Enabled = true;
                }
                else
                {
                    // OFF hides both limit spinners, their units and the shared label, and
                    // disables the judge and data length choices; the hidden values are still
                    // copied back by WriteConditionData.
                    dischargeJudgeComboBox.Enabled = false;
                    dischargeFixedLimitNumericUpDown.Enabled = false;
                    dischargeAutoLimitNumericUpDown.Enabled = false;
                    dischargeLimitLabel.Visible = false;
                    dischargeFixedLimitNumericUpDown.Visible = false;
                    dischargeFixedLimitUnitLabel.Visible = false;
                    dischargeAutoLimitNumericUpDown.Visible = false;
                    dischargeAutoLimitUnitLabel.Visible = false;
                    dischargeDataLengthComboBox.Enabled = false;
                }
            }
            // 面積(V2s)
            if ((Data.DataBase.OFF_ON_SWITCH)areaEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                // The area, differential area, flutter and Laplacian pages share a three-step
                // rule: measurement off locks every control on the page, measurement on with limit
                // off unlocks all but the limit, and both on unlocks everything. For area the
                // read-only negative limit box follows the limit spinner.
                areaLimitEnableComboBox.Enabled = false;
                areaLimitNumericUpDown.Enabled = false;
                areaLimitLoTextBox.Enabled = false;
                areaAutoSetComboBox.Enabled = false;
                areaScopeBeginNumericUpDown.Enabled = false;
                areaScopeEndNumericUpDown.Enabled = false;
            }
            else if ((Data.DataBase.OFF_ON_SWITCH)areaLimitEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                areaLimitEnableComboBox.Enabled = true;
                areaLimitNumericUpDown.Enabled = false;
                areaLimitLoTextBox.Enabled = false;
                areaAutoSetComboBox.Enabled = true;
                areaScopeBeginNumericUpDown.Enabled = true;
                areaScopeEndNumericUpDown.Enabled = true;
            }
            else
            {
                areaLimitEnableComboBox.Enabled = true;
                areaLimitNumericUpDown.Enabled = true;
                areaLimitLoTextBox.Enabled = true;
                areaAutoSetComboBox.Enabled = true;
                areaScopeBeginNumericUpDown.Enabled = true;
                areaScopeEndNumericUpDown.Enabled = true;
            }
            // 微分面積(V2s2)
            if ((Data.DataBase.OFF_ON_SWITCH)diffAreaEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                // Differential area follows the same three steps as area, without a negative limit
                // box.
                diffAreaLimitEnableComboBox.Enabled = false;
                diffAreaLimitNumericUpDown.Enabled = false;
                diffAreaAutoSetComboBox.Enabled = false;
                diffAreaScopeBeginNumericUpDown.Enabled = false;
                diffAreaScopeEndNumericUpDown.Enabled = false;
            }
            else if ((Data.DataBase.OFF_ON_SWITCH)diffAreaLimitEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                diffAreaLimitEnableComboBox.Enabled = true;
                diffAreaLimitNumericUpDown.Enabled = false;
                diffAreaAutoSetComboBox.Enabled = true;
                diffAreaScopeBeginNumericUpDown.Enabled = true;
                diffAreaScopeEndNumericUpDown.Enabled = true;
            }
            else
            {
                diffAreaLimitEnableComboBox.Enabled = true;
                diffAreaLimitNumericUpDown.Enabled = true;
                diffAreaAutoSetComboBox.Enabled = true;
                diffAreaScopeBeginNumericUpDown.Enabled = true;
                diffAreaScopeEndNumericUpDown.Enabled = true;
            }
            // フラッター(mV/10us)
            if ((Data.DataBase.OFF_ON_SWITCH)flutterEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                // Flutter follows the same three steps.
                flutterLimitEnableComboBox.Enabled = false;
                flutterLimitNumericUpDown.Enabled = false;
                flutterAutoSetComboBox.Enabled = false;
                flutterScopeBeginNumericUpDown.Enabled = false;
                flutterScopeEndNumericUpDown.Enabled = false;
            }
            else if ((Data.DataBase.OFF_ON_SWITCH)flutterLimitEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                flutterLimitEnableComboBox.Enabled = true;
                flutterLimitNumericUpDown.Enabled = false;
                flutterAutoSetComboBox.Enabled = true;
                flutterScopeBeginNumericUpDown.Enabled = true;
                flutterScopeEndNumericUpDown.Enabled = true;
            }
            else
            {
                flutterLimitEnableComboBox.Enabled = true;
                flutterLimitNumericUpDown.Enabled = true;
                flutterAutoSetComboBox.Enabled = true;
                flutterScopeBeginNumericUpDown.Enabled = true;
                flutterScopeEndNumericUpDown.Enabled = true;
            }
            // ラプラシアン(mV/10us2)
            if ((Data.DataBase.OFF_ON_SWITCH)laplacianEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                // Laplacian follows the same three steps; as on the other pages, disabled controls
                // keep their values and WriteConditionData still copies them.
                laplacianLimitEnableComboBox.Enabled = false;
                laplacianLimitNumericUpDown.Enabled = false;
                laplacianAutoSetComboBox.Enabled = false;
                laplacianScopeBeginNumericUpDown.Enabled = false;
                laplacianScopeEndNumericUpDown.Enabled = false;
            }
            else if ((Data.DataBase.OFF_ON_SWITCH)laplacianLimitEnableComboBox.SelectedValue == Data.DataBase.OFF_ON_SWITCH.OFF)
            {
                laplacianLimitEnableComboBox.Enabled = true;
                laplacianLimitNumericUpDown.Enabled = false;
                laplacianAutoSetComboBox.Enabled = true;
                laplacianScopeBeginNumericUpDown.Enabled = true;
                laplacianScopeEndNumericUpDown.Enabled = true;
            }
            else
            {
                laplacianLimitEnableComboBox.Enabled = true;
                laplacianLimitNumericUpDown.Enabled = true;
                laplacianAutoSetComboBox.Enabled = true;
                laplacianScopeBeginNumericUpDown.Enabled = true;
                laplacianScopeEndNumericUpDown.Enabled = true;
            }
        }
        /// <summary>
        /// コントロールプロパティ設定処理
        /// </summary>
        private void SetupControlProperty()
        {
            // Captions come from the resources and values from the enum; the order matters because
            // CalculateSamplingTime indexes Data.DataBase.SamplingInterval with the combo box's
            // SelectedIndex, so position n in this list must match entry n of that array.
            SamplingRangeList = new List<KeyValuePair<string, Data.DataBase.SAMPLING_RANGE>>()
            {
                new KeyValuePair<string, Data.DataBase.SAMPLING_RANGE>(Properties.Resources.SettingCaption10MHz, Data.DataBase.SAMPLING_RANGE.RANGE10MHZ),
                new KeyValuePair<string, Data.DataBase.SAMPLING_RANGE>(Properties.Resources.SettingCaption20MHz, Data.DataBase.SAMPLING_RANGE.RANGE20MHZ),
                new KeyValuePair<string, Data.DataBase.SAMPLING_RANGE>(Properties.Resources.SettingCaption50MHz, Data.DataBase.SAMPLING_RANGE.RANGE50MHZ),
                new KeyValuePair<string, Data.DataBase.SAMPLING_RANGE>(Properties.Resources.SettingCaption100MHz, Data.DataBase.SAMPLING_RANGE.RANGE100MHZ),
                new KeyValuePair<string, Data.DataBase.SAMPLING_RANGE>(Properties.Resources.SettingCaption200MHz, Data.DataBase.SAMPLING_RANGE.RANGE200MHZ)
            };
            RecordLengthList = new List<KeyValuePair<string, int>>();
            // One entry per step from the minimum to the maximum record length inclusive, shown as
            // its decimal string and valued as the int itself; the maximum appears only if it lies
            // a whole number of steps above the minimum.
            for (int length = Data.DataBase.MinimumRecordLength; length <= Data.DataBase.MaximumRecordLength; length += Data.DataBase.RecordNumberStep)
            {
                RecordLengthList.Add(new KeyValuePair<string, int>(Extensions.ValueToString(length, "D"), length));
            }
            DischargeDataLengthList = new List<KeyValuePair<string, int>>();
            // The discharge data length list has its own bounds but the same step as the record
            // length; ComboBox_SelectedIndexChanged compares and assigns the two selections as
            // ints.
            for (int length = Data.DataBase.MinimumDischargeDataLength; length <= Data.DataBase.MaximumDischargeDataLength; length += Data.DataBase.RecordNumberStep)
            {
                DischargeDataLengthList.Add(new KeyValuePair<string, int>(Extensions.ValueToString(length, "D"), length));
            }
            AutoSetList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>()
            {
                new KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>(Properties.Resources.SettingCaptionOff, Data.DataBase.OFF_ON_SWITCH.OFF),
                new KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>(Properties.Resources.SettingCaptionOn, Data.DataBase.OFF_ON_SWITCH.ON)
            };
            // Each OFF/ON combo box gets its own copy of AutoSetList: combo boxes bound to one
            // shared list object share one CurrencyManager through the form's BindingContext, so
            // their selections would move together.
            LcrcAreaEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            LcrcAreaExtraRangeList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            LcrcAreaJudgeList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            // The discharge enable list has three states, and SetupControlEnable picks the fixed
            // or the automatic limit layout from the selected value.
            DischargeEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_FIXED_AUTO_SWITCH>>()
            {
                new KeyValuePair<string, Data.DataBase.OFF_FIXED_AUTO_SWITCH>(Properties.Resources.SettingCaptionOff, Data.DataBase.OFF_FIXED_AUTO_SWITCH.OFF),
                new KeyValuePair<string, Data.DataBase.OFF_FIXED_AUTO_SWITCH>(Properties.Resources.SettingCaptionFixed, Data.DataBase.OFF_FIXED_AUTO_SWITCH.FIXED),
                new KeyValuePair<string, Data.DataBase.OFF_FIXED_AUTO_SWITCH>(Properties.Resources.SettingCaptionAuto, Data.DataBase.OFF_FIXED_AUTO_SWITCH.AUTO)
            };
            DischargeJudgeList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            AreaEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            AreaLimitEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            AreaAutoSetList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            DiffAreaEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            DiffAreaLimitEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            DiffAreaAutoSetList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            FlutterEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            FlutterLimitEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            FlutterAutoSetList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            LaplacianEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            LaplacianLimitEnableList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);
            LaplacianAutoSetList = new List<KeyValuePair<string, Data.DataBase.OFF_ON_SWITCH>>(AutoSetList);

            // NumericUpDown
            // 測定条件
            appliedVoltageNumericUpDown.DecimalPlaces = 0;
            // Each Value assignment must lie inside the Minimum and Maximum the spinner holds at
            // that moment, or NumericUpDown throws ArgumentOutOfRangeException; a later Minimum
            // above the Value raises the Value instead, so reordering these lines can change the
            // outcome.
            appliedVoltageNumericUpDown.Increment = 10;
            appliedVoltageNumericUpDown.Value = 100;
            appliedVoltageNumericUpDown.Minimum = (decimal)Data.DataBase.MinimumAppliedVoltage;
            // InstrumentModel is read here, during Load, so the applied-voltage ceiling follows
            // whatever model the caller assigned before showing the dialog; any model other than
            // ST4030 gets the ST4030A ceiling.
            if (InstrumentModel == Data.DataBase.INSTRUMENT_MODEL.ST4030)
            {
                appliedVoltageNumericUpDown.Maximum = (decimal)Data.DataBase.MaximumAppliedVoltageST4030;
            }
            else
            {
                appliedVoltageNumericUpDown.Maximum = (decimal)Data.DataBase.MaximumAppliedVoltageST4030A;
            }
            appliedVoltageNumericUpDown.ImeMode = ImeMode.Disable;
            appliedVoltageNumericUpDown.TextAlign = HorizontalAlignment.Right;
            appliedPulseNumericUpDown.DecimalPlaces = 0;
            appliedPulseNumericUpDown.Increment = 1;
            appliedPulseNumericUpDown.Value = 1;
            appliedPulseNumericUpDown.Minimum = Data.DataBase.MinimumAppliedPulseNumber;
            appliedPulseNumericUpDown.Maximum = Data.DataBase.MaximumAppliedPulseNumber;
            appliedPulseNumericUpDown.ImeMode = ImeMode.Disable;
            appliedPulseNumericUpDown.TextAlign = HorizontalAlignment.Right;
            degaussPulseNumericUpDown.DecimalPlaces = 0;
            degaussPulseNumericUpDown.Increment = 1;
            // For the degauss pulse count the Maximum is set before the value 0 and the Minimum
            // after it, so the Minimum raises the value if it lies above 0.
            degaussPulseNumericUpDown.Maximum = Data.DataBase.MaximumDegaussPulseNumber;
            degaussPulseNumericUpDown.Value = 0;
            degaussPulseNumericUpDown.Minimum = Data.DataBase.MinimumDegaussPulseNumber;
            degaussPulseNumericUpDown.ImeMode = ImeMode.Disable;
            degaussPulseNumericUpDown.TextAlign = HorizontalAlignment.Right;
            appliedIntervalNumericUpDown.DecimalPlaces = 3;
            // With three decimal places and a 0.001 increment the interval, and likewise the
            // trigger delay below, is edited in thousandths; WriteConditionData converts it to
            // double.
            appliedIntervalNumericUpDown.Increment = 0.001m;
            appliedIntervalNumericUpDown.Maximum = (decimal)Data.DataBase.MaximumAppliedInterval;
            appliedIntervalNumericUpDown.Value = 0.05m;
            appliedIntervalNumericUpDown.Minimum = (decimal)Data.DataBase.MinimumAppliedInterval;
            appliedIntervalNumericUpDown.ImeMode = ImeMode.Disable;
            appliedIntervalNumericUpDown.TextAlign = HorizontalAlignment.Right;
            // 判定条件
            triggerDelayNumericUpDown.DecimalPlaces = 3;
            triggerDelayNumericUpDown.Increment = 0.001m;
            triggerDelayNumericUpDown.Maximum = (decimal)Data.DataBase.MaximumTriggerDelay;
            triggerDelayNumericUpDown.Value = 0;
            triggerDelayNumericUpDown.Minimum = (decimal)Data.DataBase.MinimumTriggerDelay;
            triggerDelayNumericUpDown.ImeMode = ImeMode.Disable;
            triggerDelayNumericUpDown.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint1LcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            // The LCRC point boxes use exponent notation ("E3") and are given the sign characters,
            // both exponent letters and the first character of the current culture's decimal
            // separator, so a value such as 5.000E-001 can be typed directly.
            lcrcAreaPoint1LcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint1LcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint1LcNumericTextBox.NumericValue = 0;
            lcrcAreaPoint1RcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint1RcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint1RcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint1RcNumericTextBox.NumericValue = 0;
            lcrcAreaPoint2LcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint2LcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint2LcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint2LcNumericTextBox.NumericValue = 0;
            lcrcAreaPoint2RcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint2RcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint2RcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint2RcNumericTextBox.NumericValue = 0;
            lcrcAreaPoint3LcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint3LcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint3LcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint3LcNumericTextBox.NumericValue = 0;
            lcrcAreaPoint3RcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint3RcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint3RcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint3RcNumericTextBox.NumericValue = 0;
            lcrcAreaPoint4LcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint4LcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint4LcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint4LcNumericTextBox.NumericValue = 0;
            lcrcAreaPoint4RcNumericTextBox.TextAlign = HorizontalAlignment.Right;
            lcrcAreaPoint4RcNumericTextBox.SetAllowKeyChars(new char[] { '+', '-', 'E', 'e', System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] });
            lcrcAreaPoint4RcNumericTextBox.NumericFormat = "E3";
            lcrcAreaPoint4RcNumericTextBox.NumericValue = 0;
            dischargeFixedLimitNumericUpDown.DecimalPlaces = 0;
            dischargeFixedLimitNumericUpDown.Increment = 1;
            dischargeFixedLimitNumericUpDown.Maximum = Data.DataBase.MaximumDischargeFixedLimit;
            dischargeFixedLimitNumericUpDown.Value = 0;
            dischargeFixedLimitNumericUpDown.Minimum = Data.DataBase.MinimumDischargeFixedLimit;
            dischargeFixedLimitNumericUpDown.ImeMode = ImeMode.Disable;
            dischargeFixedLimitNumericUpDown.TextAlign = HorizontalAlignment.Right;
            dischargeAutoLimitNumericUpDown.DecimalPlaces = 0;
            dischargeAutoLimitNumericUpDown.Increment = 1;
            dischargeAutoLimitNumericUpDown.Maximum = Data.DataBase.MaximumDischargeAutoLimit;
            // The automatic discharge limit starts at 3 and the fixed one at 0; ReadConditionData
            // overwrites both when the license is on.
            dischargeAutoLimitNumericUpDown.Value = 3;
            dischargeAutoLimitNumericUpDown.Minimum = Data.DataBase.MinimumDischargeAutoLimit;
            dischargeAutoLimitNumericUpDown.ImeMode = ImeMode.Disable;
            dischargeAutoLimitNumericUpDown.TextAlign = HorizontalAlignment.Right;
            // Area and differential area limits carry two decimals in steps of 0.01; the area
            // limit also feeds the read-only negative read-out through
            // UpdateNumericUpDownBuddyControl.
            areaLimitNumericUpDown.DecimalPlaces = 2;
            areaLimitNumericUpDown.Increment = 0.01m;
            areaLimitNumericUpDown.Maximum = (decimal)Data.DataBase.MaximumAreaLimit;
            areaLimitNumericUpDown.Value = 0;
            areaLimitNumericUpDown.Minimum = (decimal)Data.DataBase.MinimumAreaLimit;
            areaLimitNumericUpDown.ImeMode = ImeMode.Disable;
            areaLimitNumericUpDown.TextAlign = HorizontalAlignment.Right;
            areaScopeBeginNumericUpDown.DecimalPlaces = 0;
            areaScopeBeginNumericUpDown.Increment = 1;
            // The eight scope spinners start with a Maximum of 8001 and value 1; Shown replaces
            // the Maximum with the received record length, and the Minimum of 1 matches
            // CalculateSamplingTime showing point 1 as time zero.
            areaScopeBeginNumericUpDown.Maximum = 8001;
            areaScopeBeginNumericUpDown.Value = 1;
            areaScopeBeginNumericUpDown.Minimum = 1;
            areaScopeBeginNumericUpDown.ImeMode = ImeMode.Disable;
            areaScopeBeginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            areaScopeEndNumericUpDown.DecimalPlaces = 0;
            areaScopeEndNumericUpDown.Increment = 1;
            areaScopeEndNumericUpDown.Maximum = 8001;
            areaScopeEndNumericUpDown.Value = 1;
            areaScopeEndNumericUpDown.Minimum = 1;
            areaScopeEndNumericUpDown.ImeMode = ImeMode.Disable;
            areaScopeEndNumericUpDown.TextAlign = HorizontalAlignment.Right;
            diffAreaLimitNumericUpDown.DecimalPlaces = 2;
            diffAreaLimitNumericUpDown.Increment = 0.01m;
            diffAreaLimitNumericUpDown.Maximum = (decimal)Data.DataBase.MaximumDiffAreaLimit;
            diffAreaLimitNumericUpDown.Value = 0;
            diffAreaLimitNumericUpDown.Minimum = (decimal)Data.DataBase.MinimumDiffAreaLimit;
            diffAreaLimitNumericUpDown.ImeMode = ImeMode.Disable;
            diffAreaLimitNumericUpDown.TextAlign = HorizontalAlignment.Right;
            diffAreaScopeBeginNumericUpDown.DecimalPlaces = 0;
            diffAreaScopeBeginNumericUpDown.Increment = 1;
            diffAreaScopeBeginNumericUpDown.Maximum = 8001;
            diffAreaScopeBeginNumericUpDown.Value = 1;
            diffAreaScopeBeginNumericUpDown.Minimum = 1;
            diffAreaScopeBeginNumericUpDown.ImeMode = ImeMode.Disable;
            diffAreaScopeBeginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            diffAreaScopeEndNumericUpDown.DecimalPlaces = 0;
            diffAreaScopeEndNumericUpDown.Increment = 1;
            diffAreaScopeEndNumericUpDown.Maximum = 8001;
            diffAreaScopeEndNumericUpDown.Value = 1;
            diffAreaScopeEndNumericUpDown.Minimum = 1;
            diffAreaScopeEndNumericUpDown.ImeMode = ImeMode.Disable;
            diffAreaScopeEndNumericUpDown.TextAlign = HorizontalAlignment.Right;
            flutterLimitNumericUpDown.DecimalPlaces = 0;
            flutterLimitNumericUpDown.Increment = 1;
            flutterLimitNumericUpDown.Maximum = Data.DataBase.MaximumFlutterLimit;
            flutterLimitNumericUpDown.Value = 0;
            flutterLimitNumericUpDown.Minimum = Data.DataBase.MinimumFlutterLimit;
            flutterLimitNumericUpDown.ImeMode = ImeMode.Disable;
            flutterLimitNumericUpDown.TextAlign = HorizontalAlignment.Right;
            flutterScopeBeginNumericUpDown.DecimalPlaces = 0;
            flutterScopeBeginNumericUpDown.Increment = 1;
            flutterScopeBeginNumericUpDown.Maximum = 8001;
            flutterScopeBeginNumericUpDown.Value = 1;
            flutterScopeBeginNumericUpDown.Minimum = 1;
            flutterScopeBeginNumericUpDown.ImeMode = ImeMode.Disable;
            flutterScopeBeginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            flutterScopeEndNumericUpDown.DecimalPlaces = 0;
            flutterScopeEndNumericUpDown.Increment = 1;
            flutterScopeEndNumericUpDown.Maximum = 8001;
            flutterScopeEndNumericUpDown.Value = 1;
            flutterScopeEndNumericUpDown.Minimum = 1;
            flutterScopeEndNumericUpDown.ImeMode = ImeMode.Disable;
            flutterScopeEndNumericUpDown.TextAlign = HorizontalAlignment.Right;
            laplacianLimitNumericUpDown.DecimalPlaces = 0;
            laplacianLimitNumericUpDown.Increment = 1;
            laplacianLimitNumericUpDown.Maximum = Data.DataBase.MaximumLaplacianLimit;
            laplacianLimitNumericUpDown.Value = 0;
            laplacianLimitNumericUpDown.Minimum = Data.DataBase.MinimumLaplacianLimit;
            laplacianLimitNumericUpDown.ImeMode = ImeMode.Disable;
            laplacianLimitNumericUpDown.TextAlign = HorizontalAlignment.Right;
            laplacianScopeBeginNumericUpDown.DecimalPlaces = 0;
            laplacianScopeBeginNumericUpDown.Increment = 1;
            laplacianScopeBeginNumericUpDown.Maximum = 8001;
            laplacianScopeBeginNumericUpDown.Value = 1;
            laplacianScopeBeginNumericUpDown.Minimum = 1;
            laplacianScopeBeginNumericUpDown.ImeMode = ImeMode.Disable;
            laplacianScopeBeginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            laplacianScopeEndNumericUpDown.DecimalPlaces = 0;
            laplacianScopeEndNumericUpDown.Increment = 1;
            laplacianScopeEndNumericUpDown.Maximum = 8001;
            laplacianScopeEndNumericUpDown.Value = 1;
            laplacianScopeEndNumericUpDown.Minimum = 1;
            laplacianScopeEndNumericUpDown.ImeMode = ImeMode.Disable;
            laplacianScopeEndNumericUpDown.TextAlign = HorizontalAlignment.Right;
            // ComboBox
            // 測定条件
            samplingRangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList stops free text entry, so the user can only pick one of the bound list
            // entries.
            samplingRangeComboBox.Items.Clear();
            // Assigning DataSource selects the first entry and raises SelectedIndexChanged, which
            // at this point is filtered out by CanFocus or by the STARTUP state.
            samplingRangeComboBox.DataSource = SamplingRangeList;
            // DisplayMember and ValueMember point at the KeyValuePair's Key and Value properties,
            // so the caption is shown and SelectedValue yields the enum or int that every cast of
            // SelectedValue in this class expects.
            samplingRangeComboBox.DisplayMember = "Key";
            samplingRangeComboBox.ValueMember = "Value";
            recordLengthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            recordLengthComboBox.Items.Clear();
            recordLengthComboBox.DataSource = RecordLengthList;
            recordLengthComboBox.DisplayMember = "Key";
            recordLengthComboBox.ValueMember = "Value";
            autoSetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            autoSetComboBox.Items.Clear();
            autoSetComboBox.DataSource = AutoSetList;
            autoSetComboBox.DisplayMember = "Key";
            autoSetComboBox.ValueMember = "Value";
            // 判定条件
            // LCRC面積
            lcrcAreaEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            lcrcAreaEnableComboBox.Items.Clear();
            lcrcAreaEnableComboBox.DataSource = LcrcAreaEnableList;
            lcrcAreaEnableComboBox.DisplayMember = "Key";
            lcrcAreaEnableComboBox.ValueMember = "Value";
            lcrcAreaJudgeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            lcrcAreaJudgeComboBox.Items.Clear();
            lcrcAreaJudgeComboBox.DataSource = LcrcAreaJudgeList;
            lcrcAreaJudgeComboBox.DisplayMember = "Key";
            lcrcAreaJudgeComboBox.ValueMember = "Value";
            // 放電電流(V)
            dischargeEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            dischargeEnableComboBox.Items.Clear();
            dischargeEnableComboBox.DataSource = DischargeEnableList;
            dischargeEnableComboBox.DisplayMember = "Key";
            dischargeEnableComboBox.ValueMember = "Value";
            dischargeJudgeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            dischargeJudgeComboBox.Items.Clear();
            dischargeJudgeComboBox.DataSource = DischargeJudgeList;
            dischargeJudgeComboBox.DisplayMember = "Key";
            dischargeJudgeComboBox.ValueMember = "Value";
            dischargeDataLengthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            dischargeDataLengthComboBox.Items.Clear();
            dischargeDataLengthComboBox.DataSource = DischargeDataLengthList;
            dischargeDataLengthComboBox.DisplayMember = "Key";
            dischargeDataLengthComboBox.ValueMember = "Value";
            // 面積(V2s)
            areaEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            areaEnableComboBox.Items.Clear();
            areaEnableComboBox.DataSource = AreaEnableList;
            areaEnableComboBox.DisplayMember = "Key";
            areaEnableComboBox.ValueMember = "Value";
            areaLimitEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            areaLimitEnableComboBox.Items.Clear();
            areaLimitEnableComboBox.DataSource = AreaLimitEnableList;
            areaLimitEnableComboBox.DisplayMember = "Key";
            areaLimitEnableComboBox.ValueMember = "Value";
            // The negative area limit box is display-only; UpdateNumericUpDownBuddyControl writes
            // it from the area limit spinner.
            areaLimitLoTextBox.ReadOnly = true;
            areaLimitLoTextBox.TextAlign = HorizontalAlignment.Right;
            areaAutoSetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            areaAutoSetComboBox.Items.Clear();
            areaAutoSetComboBox.DataSource = AreaAutoSetList;
            areaAutoSetComboBox.DisplayMember = "Key";
            areaAutoSetComboBox.ValueMember = "Value";
            // The scope time boxes on each page are display-only too; their text and unit label
            // are produced by CalculateSamplingTime from the neighbouring spinner and the sampling
            // range.
            areaScopeBeginTextBox.ReadOnly = true;
            areaScopeBeginTextBox.TextAlign = HorizontalAlignment.Right;
            areaScopeEndTextBox.ReadOnly = true;
            areaScopeEndTextBox.TextAlign = HorizontalAlignment.Right;
            // 微分面積(V2s2)
            diffAreaEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            diffAreaEnableComboBox.Items.Clear();
            diffAreaEnableComboBox.DataSource = DiffAreaEnableList;
            diffAreaEnableComboBox.DisplayMember = "Key";
            diffAreaEnableComboBox.ValueMember = "Value";
            diffAreaLimitEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            diffAreaLimitEnableComboBox.Items.Clear();
            diffAreaLimitEnableComboBox.DataSource = DiffAreaLimitEnableList;
            diffAreaLimitEnableComboBox.DisplayMember = "Key";
            diffAreaLimitEnableComboBox.ValueMember = "Value";
            diffAreaAutoSetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            diffAreaAutoSetComboBox.Items.Clear();
            diffAreaAutoSetComboBox.DataSource = DiffAreaAutoSetList;
            diffAreaAutoSetComboBox.DisplayMember = "Key";
            diffAreaAutoSetComboBox.ValueMember = "Value";
            diffAreaScopeBeginTextBox.ReadOnly = true;
            diffAreaScopeBeginTextBox.TextAlign = HorizontalAlignment.Right;
            diffAreaScopeEndTextBox.ReadOnly = true;
            diffAreaScopeEndTextBox.TextAlign = HorizontalAlignment.Right;
            // フラッター(mV/10us)
            flutterEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            flutterEnableComboBox.Items.Clear();
            flutterEnableComboBox.DataSource = FlutterEnableList;
            flutterEnableComboBox.DisplayMember = "Key";
            flutterEnableComboBox.ValueMember = "Value";
            flutterLimitEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            flutterLimitEnableComboBox.Items.Clear();
            flutterLimitEnableComboBox.DataSource = FlutterLimitEnableList;
            flutterLimitEnableComboBox.DisplayMember = "Key";
            flutterLimitEnableComboBox.ValueMember = "Value";
            flutterAutoSetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            flutterAutoSetComboBox.Items.Clear();
            flutterAutoSetComboBox.DataSource = FlutterAutoSetList;
            flutterAutoSetComboBox.DisplayMember = "Key";
            flutterAutoSetComboBox.ValueMember = "Value";
            flutterScopeBeginTextBox.ReadOnly = true;
            flutterScopeBeginTextBox.TextAlign = HorizontalAlignment.Right;
            flutterScopeEndTextBox.ReadOnly = true;
            flutterScopeEndTextBox.TextAlign = HorizontalAlignment.Right;
            // ラプラシアン(mV/10us2)
            laplacianEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            laplacianEnableComboBox.Items.Clear();
            laplacianEnableComboBox.DataSource = LaplacianEnableList;
            laplacianEnableComboBox.DisplayMember = "Key";
            laplacianEnableComboBox.ValueMember = "Value";
            laplacianLimitEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            laplacianLimitEnableComboBox.Items.Clear();
            laplacianLimitEnableComboBox.DataSource = LaplacianLimitEnableList;
            laplacianLimitEnableComboBox.DisplayMember = "Key";
            laplacianLimitEnableComboBox.ValueMember = "Value";
            laplacianAutoSetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            laplacianAutoSetComboBox.Items.Clear();
            laplacianAutoSetComboBox.DataSource = LaplacianAutoSetList;
            laplacianAutoSetComboBox.DisplayMember = "Key";
            laplacianAutoSetComboBox.ValueMember = "Value";
            laplacianScopeBeginTextBox.ReadOnly = true;
            laplacianScopeBeginTextBox.TextAlign = HorizontalAlignment.Right;
            laplacianScopeEndTextBox.ReadOnly = true;
            laplacianScopeEndTextBox.TextAlign = HorizontalAlignment.Right;

        }
        /// <summary>
        /// 読込測定条件データ処理
        /// </summary>
        private void ReadConditionData()
        {
            // 読み込んだ算出範囲を記録長の最大値に制限
            if (ConditionData.AreaScopeBegin > ConditionData.RecordLength)
            {
                // Received scopes are limited to the received record length in ConditionData
                // itself before any control sees them; Shown has already set each scope spinner's
                // Maximum to that length, so an end of 8001 with a record length of 4000 is stored
                // and shown as 4000.
                ConditionData.AreaScopeBegin = ConditionData.RecordLength;
            }
            if (ConditionData.AreaScopeEnd > ConditionData.RecordLength)
            {
                ConditionData.AreaScopeEnd = ConditionData.RecordLength;
            }
            if (ConditionData.DiffAreaScopeBegin > ConditionData.RecordLength)
            {
                ConditionData.DiffAreaScopeBegin = ConditionData.RecordLength;
            }
            if (ConditionData.DiffAreaScopeEnd > ConditionData.RecordLength)
            {
                ConditionData.DiffAreaScopeEnd = ConditionData.RecordLength;
            }
            if (ConditionData.FlutterScopeBegin > ConditionData.RecordLength)
            {
                ConditionData.FlutterScopeBegin = ConditionData.RecordLength;
            }
            if (ConditionData.FlutterScopeEnd > ConditionData.RecordLength)
            {
                ConditionData.FlutterScopeEnd = ConditionData.RecordLength;
            }
            if (ConditionData.LaplacianScopeBegin > ConditionData.RecordLength)
            {
                ConditionData.LaplacianScopeBegin = ConditionData.RecordLength;
            }
            if (ConditionData.LaplacianScopeEnd > ConditionData.RecordLength)
            {
                ConditionData.LaplacianScopeEnd = ConditionData.RecordLength;
            }
            // The discharge data length is limited the same way, keeping the rule of
            // ComboBox_SelectedIndexChanged that it never exceeds the record length.
            if (ConditionData.DischargeDataLength > ConditionData.RecordLength)
            {
                ConditionData.DischargeDataLength = ConditionData.RecordLength;
            }

            // 測定条件
            appliedVoltageNumericUpDown.Value = (Decimal)ConditionData.AppliedVoltage;
            // Spinner values are written before the combo box selections; the int and double
            // fields are converted to decimal for NumericUpDown.Value, which must fall within each
            // spinner's range set in Load.
            appliedPulseNumericUpDown.Value = (Decimal)ConditionData.AppliedPulseNumber;
            degaussPulseNumericUpDown.Value = (Decimal)ConditionData.DegaussPulseNumber;
            appliedIntervalNumericUpDown.Value = (Decimal)ConditionData.AppliedInterval;
            // SelectedValue is matched against the bound list's Value member; the combo box events
            // this raises are ignored while the state is STARTUP.
            samplingRangeComboBox.SelectedValue = ConditionData.SamplingRange;
            // The record length is set here without adjusting the discharge data length, because
            // the STARTUP check in the handler returns first; the limit applied above has already
            // made the pair consistent.
            recordLengthComboBox.SelectedValue = ConditionData.RecordLength;
            autoSetComboBox.SelectedValue = ConditionData.AutoSet;

            // 判定条件
            triggerDelayNumericUpDown.Value = (Decimal)ConditionData.TriggerDelay;
            // LCRC面積
            lcrcAreaEnableComboBox.SelectedValue = ConditionData.LcrcAreaEnable;
            lcrcAreaJudgeComboBox.SelectedValue = ConditionData.LcrcAreaJudge;
            // NumericValue takes a decimal, so each double coordinate is converted;
            // WriteConditionData converts back and limits each coordinate to -1..1.
            lcrcAreaPoint1LcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint1Lc;
            lcrcAreaPoint1RcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint1Rc;
            lcrcAreaPoint2LcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint2Lc;
            lcrcAreaPoint2RcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint2Rc;
            lcrcAreaPoint3LcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint3Lc;
            lcrcAreaPoint3RcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint3Rc;
            lcrcAreaPoint4LcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint4Lc;
            lcrcAreaPoint4RcNumericTextBox.NumericValue = (Decimal)ConditionData.LcrcAreaPoint4Rc;
            // 放電電流(V)
            if (ConditionData.DischargeLicense == Data.DataBase.OFF_ON_SWITCH.ON)
            {
                // Only with the license on is the discharge tab enabled and filled; otherwise the
                // tab is disabled and its controls keep their Load defaults, which
                // WriteConditionData then leaves out.
                dischargeTabPage.Enabled = true;
                dischargeEnableComboBox.SelectedValue = ConditionData.DischargeEnable;
                dischargeJudgeComboBox.SelectedValue = ConditionData.DischargeJudge;
                dischargeFixedLimitNumericUpDown.Value = (Decimal)ConditionData.DischargeFixedLimit;
                dischargeAutoLimitNumericUpDown.Value = (Decimal)ConditionData.DischargeAutoLimit;
                dischargeDataLengthComboBox.SelectedValue = ConditionData.DischargeDataLength;
            }
            else
            {
                dischargeTabPage.Enabled = false;
            }
            // 面積(V2s)
            areaEnableComboBox.SelectedValue = ConditionData.AreaEnable;
            areaLimitEnableComboBox.SelectedValue = ConditionData.AreaLimitEnable;
            areaLimitNumericUpDown.Value = (Decimal)ConditionData.AreaLimit;
            areaAutoSetComboBox.SelectedValue = ConditionData.AreaAutoSet;
            // Begin is written before end while STARTUP suspends the ordering check, so a received
            // begin above the default end of 1 is not pulled down.
            areaScopeBeginNumericUpDown.Value = (Decimal)ConditionData.AreaScopeBegin;
            areaScopeEndNumericUpDown.Value = (Decimal)ConditionData.AreaScopeEnd;
            // The scope read-outs are emptied here; Shown refills all of them afterwards with
            // UpdateNumericUpDownBuddyControl(null), once the sampling range selection is in
            // place.
            areaScopeBeginTextBox.Text = "";
            areaScopeBeginUnitLabel.Text = "";
            areaScopeEndTextBox.Text = "";
            areaScopeEndUnitLabel.Text = "";
            // 微分面積(V2s2)
            diffAreaEnableComboBox.SelectedValue = ConditionData.DiffAreaEnable;
            diffAreaLimitEnableComboBox.SelectedValue = ConditionData.DiffAreaLimitEnable;
            diffAreaLimitNumericUpDown.Value = (Decimal)ConditionData.DiffAreaLimit;
            diffAreaAutoSetComboBox.SelectedValue = ConditionData.DiffAreaAutoSet;
            diffAreaScopeBeginNumericUpDown.Value = (Decimal)ConditionData.DiffAreaScopeBegin;
            diffAreaScopeEndNumericUpDown.Value = (Decimal)ConditionData.DiffAreaScopeEnd;
            diffAreaScopeBeginTextBox.Text = "";
            diffAreaScopeBeginUnitLabel.Text = "";
            diffAreaScopeEndTextBox.Text = "";
            diffAreaScopeEndUnitLabel.Text = "";
            // フラッター(mV/10us)
            flutterEnableComboBox.SelectedValue = ConditionData.FlutterEnable;
            flutterLimitEnableComboBox.SelectedValue = ConditionData.FlutterLimitEnable;
            flutterLimitNumericUpDown.Value = (Decimal)ConditionData.FlutterLimit;
            flutterAutoSetComboBox.SelectedValue = ConditionData.FlutterAutoSet;
            flutterScopeBeginNumericUpDown.Value = (Decimal)ConditionData.FlutterScopeBegin;
            flutterScopeEndNumericUpDown.Value = (Decimal)ConditionData.FlutterScopeEnd;
            flutterScopeBeginTextBox.Text = "";
            flutterScopeBeginUnitLabel.Text = "";
            flutterScopeEndTextBox.Text = "";
            flutterScopeEndUnitLabel.Text = "";
            // ラプラシアン(mV/10us2)
            laplacianEnableComboBox.SelectedValue = ConditionData.LaplacianEnable;
            laplacianLimitEnableComboBox.SelectedValue = ConditionData.LaplacianLimitEnable;
            laplacianLimitNumericUpDown.Value = (Decimal)ConditionData.LaplacianLimit;
            laplacianAutoSetComboBox.SelectedValue = ConditionData.LaplacianAutoSet;
            laplacianScopeBeginNumericUpDown.Value = (Decimal)ConditionData.LaplacianScopeBegin;
            laplacianScopeEndNumericUpDown.Value = (Decimal)ConditionData.LaplacianScopeEnd;
            laplacianScopeBeginTextBox.Text = "";
            laplacianScopeBeginUnitLabel.Text = "";
            laplacianScopeEndTextBox.Text = "";
            laplacianScopeEndUnitLabel.Text = "";
        }
        /// <summary>
        /// 書込測定条件データ処理
        /// </summary>
        private void WriteConditionData()
        {
            // 測定条件
            ConditionData.AppliedVoltage = (Double)appliedVoltageNumericUpDown.Value;
            // Spinner values are cast back to the field types; the int casts drop no fraction
            // because those spinners have zero decimal places.
            ConditionData.AppliedPulseNumber = (int)appliedPulseNumericUpDown.Value;
            ConditionData.DegaussPulseNumber = (int)degaussPulseNumericUpDown.Value;
            ConditionData.AppliedInterval = (Double)appliedIntervalNumericUpDown.Value;
            // The casts of SelectedValue rely on each combo box being bound to its list with
            // ValueMember "Value", set in SetupControlProperty.
            ConditionData.SamplingRange = (Data.DataBase.SAMPLING_RANGE)samplingRangeComboBox.SelectedValue;
            ConditionData.RecordLength = (int)recordLengthComboBox.SelectedValue;
            ConditionData.AutoSet = (Data.DataBase.OFF_ON_SWITCH)autoSetComboBox.SelectedValue;
            // 判定条件
            ConditionData.TriggerDelay = (Double)triggerDelayNumericUpDown.Value;
            // LCRC面積
            ConditionData.LcrcAreaEnable = (Data.DataBase.OFF_ON_SWITCH)lcrcAreaEnableComboBox.SelectedValue;
            ConditionData.LcrcAreaJudge = (Data.DataBase.OFF_ON_SWITCH)lcrcAreaJudgeComboBox.SelectedValue;
            // The eight LCRC coordinates are copied first and limited afterwards, each one
            // independently of the others.
            ConditionData.LcrcAreaPoint1Lc = (Double)lcrcAreaPoint1LcNumericTextBox.NumericValue;
            ConditionData.LcrcAreaPoint1Rc = (Double)lcrcAreaPoint1RcNumericTextBox.NumericValue;
            ConditionData.LcrcAreaPoint2Lc = (Double)lcrcAreaPoint2LcNumericTextBox.NumericValue;
            ConditionData.LcrcAreaPoint2Rc = (Double)lcrcAreaPoint2RcNumericTextBox.NumericValue;
            ConditionData.LcrcAreaPoint3Lc = (Double)lcrcAreaPoint3LcNumericTextBox.NumericValue;
            ConditionData.LcrcAreaPoint3Rc = (Double)lcrcAreaPoint3RcNumericTextBox.NumericValue;
            ConditionData.LcrcAreaPoint4Lc = (Double)lcrcAreaPoint4LcNumericTextBox.NumericValue;
            ConditionData.LcrcAreaPoint4Rc = (Double)lcrcAreaPoint4RcNumericTextBox.NumericValue;
            // Each coordinate is limited to the range -1 to 1; a typed 1.5 is stored as 1 and -2
            // as -1, and the box is set to the limited value so the screen shows what will be
            // sent.
            if (ConditionData.LcrcAreaPoint1Lc < -1)
            {
                ConditionData.LcrcAreaPoint1Lc = -1;
                lcrcAreaPoint1LcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint1Lc > 1)
            {
                ConditionData.LcrcAreaPoint1Lc = 1;
                lcrcAreaPoint1LcNumericTextBox.NumericValue = 1;
            }
            if (ConditionData.LcrcAreaPoint1Rc < -1)
            {
                ConditionData.LcrcAreaPoint1Rc = -1;
                lcrcAreaPoint1RcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint1Rc > 1)
            {
                ConditionData.LcrcAreaPoint1Rc = 1;
                lcrcAreaPoint1RcNumericTextBox.NumericValue = 1;
            }
            if (ConditionData.LcrcAreaPoint2Lc < -1)
            {
                ConditionData.LcrcAreaPoint2Lc = -1;
                lcrcAreaPoint2LcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint2Lc > 1)
            {
                ConditionData.LcrcAreaPoint2Lc = 1;
                lcrcAreaPoint2LcNumericTextBox.NumericValue = 1;
            }
            if (ConditionData.LcrcAreaPoint2Rc < -1)
            {
                ConditionData.LcrcAreaPoint2Rc = -1;
                lcrcAreaPoint2RcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint2Rc > 1)
            {
                ConditionData.LcrcAreaPoint2Rc = 1;
                lcrcAreaPoint2RcNumericTextBox.NumericValue = 1;
            }
            if (ConditionData.LcrcAreaPoint3Lc < -1)
            {
                ConditionData.LcrcAreaPoint3Lc = -1;
                lcrcAreaPoint3LcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint3Lc > 1)
            {
                ConditionData.LcrcAreaPoint3Lc = 1;
                lcrcAreaPoint3LcNumericTextBox.NumericValue = 1;
            }
            if (ConditionData.LcrcAreaPoint3Rc < -1)
            {
                ConditionData.LcrcAreaPoint3Rc = -1;
                lcrcAreaPoint3RcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint3Rc > 1)
            {
                ConditionData.LcrcAreaPoint3Rc = 1;
                lcrcAreaPoint3RcNumericTextBox.NumericValue = 1;
            }
            if (ConditionData.LcrcAreaPoint4Lc < -1)
            {
                ConditionData.LcrcAreaPoint4Lc = -1;
                lcrcAreaPoint4LcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint4Lc > 1)
            {
                ConditionData.LcrcAreaPoint4Lc = 1;
                lcrcAreaPoint4LcNumericTextBox.NumericValue = 1;
            }
            if (ConditionData.LcrcAreaPoint4Rc < -1)
            {
                ConditionData.LcrcAreaPoint4Rc = -1;
                lcrcAreaPoint4RcNumericTextBox.NumericValue = -1;
            }
            else if (ConditionData.LcrcAreaPoint4Rc > 1)
            {
                ConditionData.LcrcAreaPoint4Rc = 1;
                lcrcAreaPoint4RcNumericTextBox.NumericValue = 1;
            }
            // 放電電流(V)
            if (ConditionData.DischargeLicense == Data.DataBase.OFF_ON_SWITCH.ON)
            {
                // Discharge settings are written only with the license on; otherwise ConditionData
                // keeps the discharge values that were received.
                ConditionData.DischargeEnable = (Data.DataBase.OFF_FIXED_AUTO_SWITCH)dischargeEnableComboBox.SelectedValue;
                ConditionData.DischargeJudge = (Data.DataBase.OFF_ON_SWITCH)dischargeJudgeComboBox.SelectedValue;
                ConditionData.DischargeFixedLimit = (int)dischargeFixedLimitNumericUpDown.Value;
                ConditionData.DischargeAutoLimit = (int)dischargeAutoLimitNumericUpDown.Value;
                // The data length combo box is kept at or below the record length by
                // ComboBox_SelectedIndexChanged, so no extra limit is applied here.
                ConditionData.DischargeDataLength = (int)dischargeDataLengthComboBox.SelectedValue;
            }
            // 面積(V2s)
            ConditionData.AreaEnable = (Data.DataBase.OFF_ON_SWITCH)areaEnableComboBox.SelectedValue;
            ConditionData.AreaLimitEnable = (Data.DataBase.OFF_ON_SWITCH)areaLimitEnableComboBox.SelectedValue;
            ConditionData.AreaLimit = (Double)areaLimitNumericUpDown.Value;
            ConditionData.AreaAutoSet = (Data.DataBase.OFF_ON_SWITCH)areaAutoSetComboBox.SelectedValue;
            // Scope values get no check here: NumericUpDown_ValueChanged keeps each begin at or
            // below its end, and the spinners' Maximum holds them within the record length.
            ConditionData.AreaScopeBegin = (int)areaScopeBeginNumericUpDown.Value;
            ConditionData.AreaScopeEnd = (int)areaScopeEndNumericUpDown.Value;
            // 微分面積(V2s2)
            ConditionData.DiffAreaEnable = (Data.DataBase.OFF_ON_SWITCH)diffAreaEnableComboBox.SelectedValue;
            ConditionData.DiffAreaLimitEnable = (Data.DataBase.OFF_ON_SWITCH)diffAreaLimitEnableComboBox.SelectedValue;
            ConditionData.DiffAreaLimit = (Double)diffAreaLimitNumericUpDown.Value;
            ConditionData.DiffAreaAutoSet = (Data.DataBase.OFF_ON_SWITCH)diffAreaAutoSetComboBox.SelectedValue;
            ConditionData.DiffAreaScopeBegin = (int)diffAreaScopeBeginNumericUpDown.Value;
            ConditionData.DiffAreaScopeEnd = (int)diffAreaScopeEndNumericUpDown.Value;
            // フラッター(mV/10us)
            ConditionData.FlutterEnable = (Data.DataBase.OFF_ON_SWITCH)flutterEnableComboBox.SelectedValue;
            ConditionData.FlutterLimitEnable = (Data.DataBase.OFF_ON_SWITCH)flutterLimitEnableComboBox.SelectedValue;
            // Flutter and Laplacian limits have zero decimal places and are stored as int, unlike
            // the area limits stored as double.
            ConditionData.FlutterLimit = (int)flutterLimitNumericUpDown.Value;
            ConditionData.FlutterAutoSet = (Data.DataBase.OFF_ON_SWITCH)flutterAutoSetComboBox.SelectedValue;
            ConditionData.FlutterScopeBegin = (int)flutterScopeBeginNumericUpDown.Value;
            ConditionData.FlutterScopeEnd = (int)flutterScopeEndNumericUpDown.Value;
            // ラプラシアン(mV/10us2)
            ConditionData.LaplacianEnable = (Data.DataBase.OFF_ON_SWITCH)laplacianEnableComboBox.SelectedValue;
            ConditionData.LaplacianLimitEnable = (Data.DataBase.OFF_ON_SWITCH)laplacianLimitEnableComboBox.SelectedValue;
            ConditionData.LaplacianLimit = (int)laplacianLimitNumericUpDown.Value;
            ConditionData.LaplacianAutoSet = (Data.DataBase.OFF_ON_SWITCH)laplacianAutoSetComboBox.SelectedValue;
            ConditionData.LaplacianScopeBegin = (int)laplacianScopeBeginNumericUpDown.Value;
            ConditionData.LaplacianScopeEnd = (int)laplacianScopeEndNumericUpDown.Value;
        }
        /// <summary>
        /// NumericUpDown.Maximum更新処理
        /// </summary>
        /// <param name="MaximumValue"></param>
        private void UpdateNumericUpDownMaximumValue(int MaximumValue)
        {
            // All eight scope spinners share one ceiling, the record length; Shown calls this
            // before the values are loaded, and the record length handler calls it after the
            // values have been limited to the new length.
            areaScopeBeginNumericUpDown.Maximum = MaximumValue;
            areaScopeEndNumericUpDown.Maximum = MaximumValue;
            diffAreaScopeBeginNumericUpDown.Maximum = MaximumValue;
            diffAreaScopeEndNumericUpDown.Maximum = MaximumValue;
            flutterScopeBeginNumericUpDown.Maximum = MaximumValue;
            flutterScopeEndNumericUpDown.Maximum = MaximumValue;
            laplacianScopeBeginNumericUpDown.Maximum = MaximumValue;
            laplacianScopeEndNumericUpDown.Maximum = MaximumValue;
        }
        /// <summary>
        /// 関連テキストボックス更新処理
        /// </summary>
        /// <param name="component"></param>
        private void UpdateNumericUpDownBuddyControl(Object component)
        {
            // The two strings are reused for every read-out; each CalculateSamplingTime call
            // overwrites both, so no text carries over from one read-out to the next.
            String strText = "";
            String strUnit = "";

            // 判定条件
            // 面積(V2s)
            if ((component == null) || (component == areaLimitNumericUpDown))
            {
                // With a null component every read-out is refreshed, otherwise only the one paired
                // with the given spinner. The area limit box shows the negated limit with two
                // decimals, so a limit of 1.25 appears as -1.25.
                areaLimitLoTextBox.Text = (-areaLimitNumericUpDown.Value).ValueToString("F2");
            }
            if ((component == null) || (component == areaScopeBeginNumericUpDown))
            {
                // The sampling range index is read at call time, so each read-out reflects the
                // range selected now, and begin and end are computed separately for their own
                // spinners.
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, areaScopeBeginNumericUpDown.Value, ref strText, ref strUnit);
                areaScopeBeginTextBox.Text = strText;
                areaScopeBeginUnitLabel.Text = strUnit;
            }
            if ((component == null) || (component == areaScopeEndNumericUpDown))
            {
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, areaScopeEndNumericUpDown.Value, ref strText, ref strUnit);
                areaScopeEndTextBox.Text = strText;
                areaScopeEndUnitLabel.Text = strUnit;
            }
            // 微分面積(V2s2)
            if ((component == null) || (component == diffAreaScopeBeginNumericUpDown))
            {
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, diffAreaScopeBeginNumericUpDown.Value, ref strText, ref strUnit);
                diffAreaScopeBeginTextBox.Text = strText;
                diffAreaScopeBeginUnitLabel.Text = strUnit;
            }
            if ((component == null) || (component == diffAreaScopeEndNumericUpDown))
            {
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, diffAreaScopeEndNumericUpDown.Value, ref strText, ref strUnit);
                diffAreaScopeEndTextBox.Text = strText;
                diffAreaScopeEndUnitLabel.Text = strUnit;
            }
            // フラッター(mV/10us)
            if ((component == null) || (component == flutterScopeBeginNumericUpDown))
            {
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, flutterScopeBeginNumericUpDown.Value, ref strText, ref strUnit);
                flutterScopeBeginTextBox.Text = strText;
                flutterScopeBeginUnitLabel.Text = strUnit;
            }
            if ((component == null) || (component == flutterScopeEndNumericUpDown))
            {
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, flutterScopeEndNumericUpDown.Value, ref strText, ref strUnit);
                flutterScopeEndTextBox.Text = strText;
                flutterScopeEndUnitLabel.Text = strUnit;
            }
            // ラプラシアン(mV/10us2)
            if ((component == null) || (component == laplacianScopeBeginNumericUpDown))
            {
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, laplacianScopeBeginNumericUpDown.Value, ref strText, ref strUnit);
                laplacianScopeBeginTextBox.Text = strText;
                laplacianScopeBeginUnitLabel.Text = strUnit;
            }
            if ((component == null) || (component == laplacianScopeEndNumericUpDown))
            {
                CalculateSamplingTime(samplingRangeComboBox.SelectedIndex, laplacianScopeEndNumericUpDown.Value, ref strText, ref strUnit);
                laplacianScopeEndTextBox.Text = strText;
                laplacianScopeEndUnitLabel.Text = strUnit;
            }
        }
        /// <summary>
        /// サンプリング時間計算処理
        /// </summary>
        /// <param name="samplingRangeIndex"></param>
        /// <param name="samplingPoint"></param>
        /// <param name="samplingTime"></param>
        /// <param name="samplingTimeUnit"></param>
        private void CalculateSamplingTime(Int32 samplingRangeIndex, Decimal samplingPoint, ref String samplingTime, ref String samplingTimeUnit)
        {
            // 算出範囲はサンプリングポイント1をサンプリング時間0sで表示する
            Decimal timeValue = (Decimal)Data.DataBase.SamplingInterval[samplingRangeIndex] * (samplingPoint - 1);

            // Point 1 gives exactly zero and takes the plain second unit, so the first sample
            // shows as 0.000 with seconds rather than nanoseconds.
            if (timeValue == 0)
            {
                samplingTimeUnit = Properties.Resources.UnitSecond;
            }
            else if (timeValue < 1000)
            {
                // The product is the interval entry for the selected range times the distance from
                // point 1. For example, an entry of 5 at point 51 gives 5 × 50 = 250, shown as
                // 250.000 nanoseconds; the same entry at point 401 gives 2000, which takes the
                // branch below.
                samplingTimeUnit = Properties.Resources.UnitNanoSecond;
            }
            else
            {
                // From 1000 upward the value is divided by 1000 and labelled in microseconds, so
                // 2000 becomes 2.000; no larger unit exists, so long ranges still appear in
                // microseconds.
                timeValue = timeValue / 1000;
                samplingTimeUnit = Properties.Resources.UnitMicroSecond;
            }
            // Every branch reaches this line and formats with three decimals, so both ref strings
            // are always assigned.
            samplingTime = timeValue.ValueToString("F3");
        }
        /// <summary>
        /// 算出範囲再チェック処理
        /// </summary>
        /// <param name="recordLength"></param>
        /// <param name="areaBegin"></param>
        /// <param name="areaEnd"></param>
        /// <param name="diffAreaBegin"></param>
        /// <param name="diffAreaEnd"></param>
        /// <param name="flutterBegin"></param>
        /// <param name="flutterEnd"></param>
        /// <param name="laplacianBegin"></param>
        /// <param name="laplacianEnd"></param>
        /// <returns></returns>
        private bool UpdateCalculationScope(int recordLength, ref int areaBegin, ref int areaEnd, ref int diffAreaBegin, ref int diffAreaEnd,
                                            ref int flutterBegin, ref int flutterEnd, ref int laplacianBegin, ref int laplacianEnd)
        {
            // Each of the eight values is compared with the record length on its own and lowered
            // to it if larger; smaller values are kept. For example, with a length of 1000, a
            // begin of 1200 and an end of 1500 both become 1000.
            int lengthMax = recordLength;
            // The result is true when at least one value was lowered, telling the caller to write
            // the values back; a false result leaves the spinners untouched and raises no
            // ValueChanged events.
            bool rangeChangeStatus = false;

            if (areaBegin > lengthMax)
            {
                areaBegin = lengthMax;
                rangeChangeStatus = true;
            }
            if (areaEnd > lengthMax)
            {
                areaEnd = lengthMax;
                rangeChangeStatus = true;
            }
            if (diffAreaBegin > lengthMax)
            {
                diffAreaBegin = lengthMax;
                rangeChangeStatus = true;
            }
            if (diffAreaEnd > lengthMax)
            {
                diffAreaEnd = lengthMax;
                rangeChangeStatus = true;
            }
            if (flutterBegin > lengthMax)
            {
                flutterBegin = lengthMax;
                rangeChangeStatus = true;
            }
            if (flutterEnd > lengthMax)
            {
                flutterEnd = lengthMax;
                rangeChangeStatus = true;
            }
            if (laplacianBegin > lengthMax)
            {
                laplacianBegin = lengthMax;
                rangeChangeStatus = true;
            }
            if (laplacianEnd > lengthMax)
            {
                laplacianEnd = lengthMax;
                rangeChangeStatus = true;
            }
            // Values are never raised, so a longer record length leaves every scope as it was.
            return rangeChangeStatus;
        }
    }
}
