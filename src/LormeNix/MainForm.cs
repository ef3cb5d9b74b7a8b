/*
 * Drives the main window of an instrument front end. It opens a USB, LAN, RS-232C or GPIB link to
 * the instrument, runs a measurement or a table, setting, calibration or capture dialog over that
 * link, and shows the returned TestData on six tab pages. Each long action is wrapped in
 * SetupControlStatus(EXECUTING) and then IDLE, and the close and drag handlers refuse to act until
 * the state is IDLE again. A link exists only between OpenCommunicationPort and
 * CloseCommunicationPort inside one handler. ReadTestData clears every view and then redraws them
 * all from TestData, which a measurement, an XML load or a failed load replaces as a whole.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Xml.Serialization;

using General;
using Data;
using Communication;
using Command;

using Component;

#endregion

namespace LormeNix
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public class MainForm
        : System.Windows.Forms.Form
    {
        #region Enums

        /// <summary>
        /// 実行状態
        /// </summary>
        protected enum EXECUTION_STATE
        {
            /// <summary>
            /// 起動中
            /// </summary>
            STARTUP,

            /// <summary>
            /// 待機中
            /// </summary>
            IDLE,

            /// <summary>
            /// 実行中
            /// </summary>
            EXECUTING,
        }

        #endregion

        #region Fields

        #region クラス識別
        /// <summary>
        /// クラス識別
        /// </summary>
        protected const int ClassId = 99;
        #endregion

        #region 電圧値の表示範囲
        /// <summary>
        /// 電圧値の表示範囲
        /// </summary>
        protected const double VoltageAreaMagnificationY = 1.5;
        #endregion

        #region 放電値の表示範囲
        /// <summary>
        /// 放電値の表示範囲
        /// </summary>
        protected const double DischargeAreaMagnificationY = 6.0;
        #endregion

        #region 波形グラフの系列番号
        /// <summary>
        /// 放電値
        /// </summary>
        protected const int DischargeSeriesStart = 0;

        /// <summary>
        /// 標準波形
        /// </summary>
        protected const int ReferenceVoltageSeries = 32;

        /// <summary>
        /// 測定波形
        /// </summary>
        protected const int TestVoltageSeriesStart = 33;


        #endregion

        #region 通信インタフェース
        /// <summary>
        /// 通信インタフェース
        /// </summary>
        protected Communication.CommunicationBase Communication;
        #endregion

        #region デリゲート
        /// <summary>
        /// 送信デリゲート
        /// </summary>
        protected Communication.CommunicationDelegate SendNotify;

        /// <summary>
        /// 受信デリゲート
        /// </summary>
        protected Communication.CommunicationDelegate ReceiveNotify;
        #endregion

        #region 機種
        /// <summary>
        /// 機種
        /// </summary>
        protected DataBase.INSTRUMENT_MODEL InstrumentModel;
        #endregion

        #region 実行状態
        /// <summary>
        /// 前回の実行状態
        /// </summary>
        protected Functions.EXECUTION_STATE PreviousExecutionState;

        /// <summary>
        /// 実行状態
        /// </summary>
        protected MainForm.EXECUTION_STATE ExecutionState;
        #endregion

        #region バインドデータソース
        /// <summary>
        /// 電圧値バインドデータソース
        /// </summary>
        protected BindingSource VoltageValueBindingSource;

        /// <summary>
        /// 放電値バインドデータソース
        /// </summary>
        protected BindingSource DischargeDetectValueBindingSource;
        #endregion

        #region グリッドデータ
        /// <summary>
        /// 電圧値グリッドデータ
        /// </summary>
        protected List<GridData> VoltageValueGridData;

        /// <summary>
        /// 放電値グリッドデータ
        /// </summary>
        protected List<GridData> DischargeDetectValueGridData;
        #endregion

        /// <summary>
        /// LCRC表示範囲
        /// </summary>
        protected RangeData LcrcDisplayRange;

        #region グラフデータ

        /// <summary>
        /// グラフのデータ
        /// </summary>
        protected GraphData GraphData;
        #endregion

        #region 測定データ
        /// <summary>
        /// 測定データ
        /// </summary>
        protected TestData TestData;
        #endregion

        #region コンポーネント設計

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Menu bar holding the File, Tool and Help menus. InitializeComponent fills it, and
        /// SetupControlStatus enables or disables every item in it except the three top-level
        /// menus.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainBarMenuStrip;

        /// <summary>
        /// Page order matters here. SaveTabPageData picks what to export by SelectedIndex: 0 is the
        /// waveform chart, 1 the LCRC chart, 2 voltage, 3 discharge, 4 judgment and 5 condition, in
        /// the order InitializeComponent adds the pages.
        /// </summary>
        private System.Windows.Forms.TabControl measurementTabControl;
        private System.Windows.Forms.TabPage waveformGraphTabPage;
        private System.Windows.Forms.TabPage lcrcGraphTabPage;
        private System.Windows.Forms.TabPage voltageValueTabPage;
        private System.Windows.Forms.TabPage dischargeValueTabPage;
        private System.Windows.Forms.TabPage judgmentResultTabPage;

        /// <summary>
        /// Holds the overall verdict. The text and back colour come from the two overall-result
        /// tables, and ClearOverallResultLabel blanks the label to the control colour before each
        /// redraw.
        /// </summary>
        private System.Windows.Forms.Label overallResultLabel;           
                 
        /// <summary>
        /// Opens InterfaceForm. It does not change the execution state or open a link, but
        /// SetupControlStatus still disables it while another action runs.
        /// </summary>
        private System.Windows.Forms.Button interfaceButton;
        private System.Windows.Forms.Button settingButton;
        private System.Windows.Forms.Button calibrationButton;
        /// <summary>
        /// Starts a full measurement. SetupControlStatus disables it, like every other button, in
        /// STARTUP and EXECUTING, so two measurements cannot overlap.
        /// </summary>
        private System.Windows.Forms.Button testButton;
        /// <summary>
        /// Exports the selected tab. In IDLE it is enabled only when TestData is not null, because
        /// SaveTabPageData needs data for every tab.
        /// </summary>
        private System.Windows.Forms.Button saveButton;
        /// <summary>
        /// Calls Close. MainForm_FormClosing cancels that request unless the state is IDLE, and the
        /// button is disabled in every other state anyway.
        /// </summary>
        private System.Windows.Forms.Button exitButton;

        /// <summary>
        /// File menu. Its DropDownOpening handler re-checks the save item each time the menu opens,
        /// because SetupControlStatus enables that item in IDLE whether or not any data exists.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTestDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// Opens TableForm over a link opened with full instrument set-up, so the model is
        /// identified and checked before the dialog appears.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem selectTableToolStripMenuItem;
        /// <summary>
        /// Enabled by IDLE unconditionally, then narrowed to TestData not null each time the Tool
        /// menu opens. The click handler checks for null again before it uses TestData.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem setupGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

        /// <summary>
        /// SetupWaveformGraph rebuilds this chart at load into a fixed index layout. Indexes 0 to
        /// 31 hold discharge column series, index 32 holds the reference line, and one test-voltage
        /// line per possible pulse follows from index 33. Every later method addresses series by
        /// these indexes, not by name.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart waveformChart;
        /// <summary>
        /// Has a single point series, LcrcSeries, at index 0. It plots each Lc value on X against
        /// its Rc value on Y.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart lcrcChart;
        /// <summary>
        /// Voltage grid. Column 0 is the point number, column 1 the reference wave, and then one
        /// column per possible pulse. All columns are added by SetupVoltageValueGridView.
        /// </summary>
        private System.Windows.Forms.DataGridView voltageValueGridView;
        /// <summary>
        /// Discharge grid. Column 0 is the point number and one column per possible pulse follows.
        /// There is no reference column, so this grid has one column fewer than the voltage grid.
        /// </summary>
        private DataGridView dischargeDetecValueDataGridView;
        /// <summary>
        /// Judgment list. Each row covers one judgment method, and its back colour follows that
        /// method's result.
        /// </summary>
        private ListView judgmentResultListView;

        private ColumnHeader judgmentMethodColumnHeader;
        private ColumnHeader judgmentValueColumnHeader;
        private ColumnHeader judgmentResultColumnHeader;
        private ToolStripMenuItem screenCaptureToolStripMenuItem;
        private ToolStripMenuItem loadTestDataToolStripMenuItem;
        /// <summary>
        /// Leading column that the row builders never fill. Every row array leaves index 0 null and
        /// starts at index 1.
        /// </summary>
        private ColumnHeader judgmentResultDummyColumnHeader;
        private ColumnHeader judgmentLimitColumnHeader;
        private ColumnHeader judgmentEnableColumnHeader;

        /// <summary>
        /// Test-condition page, tab index 5. DisplayTestConditionList fills its list and
        /// SaveTabPageData exports it as CSV through TestData.
        /// </summary>
        private TabPage testConditionTabPage;
        private ListView testConditionListView;
        /// <summary>
        /// Leading column that DisplayTestConditionList leaves empty, as the judgment list does
        /// with its dummy column.
        /// </summary>
        private ColumnHeader testConditionDummyColumnHeader;
        private ColumnHeader testConditionColumnHeader1;
        private ColumnHeader testConditionColumnHeader2;
        private ColumnHeader testConditionColumnHeader3;
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // Must run first. It creates every control that the later steps and MainForm_Load use,
            // and it wires all event handlers, including Load, FormClosing and the drag events.
            this.InitializeComponent();

            // 通信
            this.Communication = null;
            // The two delegate objects are created here but get their NotifyText targets only in
            // MainForm_Load. OpenCommunicationPort attaches both to each new link after it opens.
            this.SendNotify = new CommunicationDelegate();
            this.ReceiveNotify = new CommunicationDelegate();

            // 機種
            this.InstrumentModel = DataBase.INSTRUMENT_MODEL.ST4030;            

            // 実行状態
            this.PreviousExecutionState = default(Functions.EXECUTION_STATE);
            // Starts as IDLE. MainForm_Load moves it through STARTUP and back to IDLE, and the
            // close, drag and drop-down handlers read this value.
            this.ExecutionState = MainForm.EXECUTION_STATE.IDLE;

            // バインドデータソース
            this.VoltageValueBindingSource = null;
            // The grid setup methods create both binding sources at load. Every clear and display
            // call then replaces them with new ones over the same field.
            this.DischargeDetectValueBindingSource = null;

            // グリッドデータ
            this.VoltageValueGridData = new List<Data.GridData>();
            // These lists are the grids' bound data. The clear methods empty them in place, and
            // TestData's grid builders receive them by ref to fill them before the grid is
            // rebound.
            this.DischargeDetectValueGridData = new List<Data.GridData>();

            // LCRC表示範囲
            this.LcrcDisplayRange = new RangeData();

            // グラフデータ
            this.GraphData = new GraphData();
            // GraphData is prepared by Generate and then Initialize before any use. This instance
            // is attached to each new measurement, and a loaded file's GraphData or the graph
            // dialog's result replaces it.
            this.GraphData.Generate();
            this.GraphData.Initialize();

            // 測定データ
            this.TestData = null;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// メイン画面のロード時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            //------------------//
            // メイン画面の設定 //
            //------------------//

            // タイトルアイコン
            this.Icon = Properties.Resources.LormeNix;            

            // 起動中
            SetupControlStatus(MainForm.EXECUTION_STATE.STARTUP);

            // スリープモードの禁止
            this.PreviousExecutionState = Functions.DisableSleepMode();                      

            // 波形グラフ
            this.SetupWaveformGraph();

            // LCRCグラフ
            this.SetupLcrcGraph();                       

            // 電圧値グリッド
            this.SetupVoltageValueGridView();

            // 放電データグリッド
            this.SetupDischargeDetectValueGridView();                        

            // 送信デリゲート
            this.SendNotify.NotifyText = OutputSendLog;

            // 受信デリゲート
            this.ReceiveNotify.NotifyText = OutputReceiveLog;

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);           
        }          

        /// <summary>
        /// メイン画面のクローズ時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any state other than IDLE cancels the close, so the window cannot be shut while a
            // measurement, a dialog flow or a file operation is running.
            if (this.ExecutionState != MainForm.EXECUTION_STATE.IDLE)
            {
                e.Cancel = true;

                // クローズ要求のキャンセル
                return;
            }                       

            // スリープモードの復帰
            if (default(Functions.EXECUTION_STATE) != this.PreviousExecutionState)
            {
                // Restores the sleep setting only when DisableSleepMode at load returned a
                // non-default value. A default value leaves the system setting untouched.
                Functions.SetSleepMode(this.PreviousExecutionState);
            }
        }              

        /// <summary>
        /// ドラッグドロップ時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // ドロップしたファイル名
            string[] namearray = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Loads the first dropped path whose extension matches ExtensionTestDataFile, ignoring
            // case. For example, dropping an image and then a data file loads the data file, and
            // dropping two data files loads only the first one.
            string filename = "";
            for (int index = 0; index < namearray.Length; index++)
            {
                if (0 == String.Compare(Path.GetExtension(namearray[index]), Properties.Resources.ExtensionTestDataFile, true))
                {
                    filename = namearray[index];
                    break;
                }
            }
            // No matching file: return before any state change, so the display keeps its current
            // data.
            if (filename == "")
            {
                return;
            }

            // 処理中
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            // A path is given, so LoadTestData shows no dialog and cannot return the cancel code
            // 1. Success (0) and failure (-1) both go on to redraw.
            int result = LoadTestData(filename);
            if (result != 1)
            {
                // On failure LoadTestData has already set TestData to null, so GraphData is kept
                // and ReadTestData only clears the views. On success the file's graph settings
                // become current, and later measurements also take them.
                if (TestData != null)
                { 
                    GraphData = TestData.GraphData;
                }
               
                // The wait cursor here covers only the redraw. LoadTestData sets and restores its
                // own wait cursor around the file read.
                System.Windows.Forms.Cursor precursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                {
                    // 測定データの読込
                    ReadTestData();
                }
                this.Cursor = precursor;
            }

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// マウスがウィンドウ上に来た時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Refuses drops while not IDLE, so MainForm_DragDrop never starts during another
            // action.
            if (this.ExecutionState != MainForm.EXECUTION_STATE.IDLE)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Accepts any file-list drag. The extension filter runs only when the files are
            // dropped, so a drop of non-matching files is accepted and then ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ファイルメニュー付属メニュー展開時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FileToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
        {
            // While busy, the save item keeps the disabled state that SetupControlStatus gave it.
            // When idle, saving is allowed only after a measurement or a load has produced
            // TestData.
            if (this.ExecutionState != MainForm.EXECUTION_STATE.IDLE)
            {
                return;
            }

            // 測定データが設定されていること
            saveTestDataToolStripMenuItem.Enabled = (this.TestData != null);
        }

        /// <summary>
        /// ツールメニュー付属メニュー展開時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ToolToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
        {
            // Same rule as the File menu: graph settings can be opened only when TestData exists,
            // because the dialog reads TestData's discharge licence.
            if (this.ExecutionState != MainForm.EXECUTION_STATE.IDLE)
            {
                return;
            }

            // グラフの設定が表示可能であること
            setupGraphToolStripMenuItem.Enabled = (this.TestData != null);
        }

        /// <summary>
        /// 測定データを読み込む時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void LoadTestDataToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 処理中
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            // Unlike a drop, the open dialog can return 1 for cancel. That skips the redraw and
            // keeps the current display. Both 0 and -1 redraw, and -1 redraws into empty views.
            int result = LoadTestData();
            if (result != 1)
            { 
                // Takes the loaded file's graph settings so that later graph edits and
                // measurements start from them.
                if (TestData != null)
                { 
                    GraphData = TestData.GraphData;
                }

                System.Windows.Forms.Cursor precursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                {
                    // 測定データの読込
                    ReadTestData();
                }
                this.Cursor = precursor;
            }

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// 測定データを保存する時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SaveTestDataToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 処理中
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            // 測定データの保存
            SaveTestData();

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// アプリケーションを終了する時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ExitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Goes through MainForm_FormClosing like any other close request, so the close is
            // refused unless the state is IDLE.
            this.Close();
        }

        /// <summary>
        /// テーブル情報が選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SelectTableToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 処理中
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            // true asks for identification and a supported-model check before the dialog opens. If
            // the open fails, no dialog is shown and the state still returns to IDLE.
            if (OpenCommunicationPort(true))
            {
                // テーブル情報選択画面表示
                TableForm tableForm = new TableForm();
                // The dialog's command object uses this form's link. ShowDialog is modal, so the
                // dialog has finished before CloseCommunicationPort drops the link.
                tableForm.TableCommand.Communication = this.Communication;
                tableForm.ShowDialog();
                tableForm.Dispose();
            }
            // Runs on both paths. A failed OpenCommunicationPort can leave a link object in the
            // field, open or not, and this call clears it.
            CloseCommunicationPort();

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// グラフの設定が選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SetupGraphToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // グラフの設定が表示可能であることが前提
            if (TestData == null)
            {
                // Checked again here because the method reads TestData.ConditionData just below.
                return;
            }

            // グラフの設定画面表示
            GraphForm graphForm = new GraphForm();
            // The dialog starts from the current GraphData and the loaded test's discharge
            // licence.
            graphForm.GraphData = this.GraphData;
            graphForm.DischargeLicense = TestData.ConditionData.DischargeLicense;

            // Only OK commits. The edited settings go into both this form and the loaded TestData,
            // so a later save writes them to the file and later measurements reuse them.
            if (graphForm.ShowDialog() == DialogResult.OK)
            {                
                this.GraphData = graphForm.GraphData;
                // UpdateGraph then recolours and shows or hides the series without adding or
                // removing points.
                TestData.GraphData = this.GraphData;

                // グラフを更新
                UpdateGraph(TestData);
            }
            // Disposed on every path, after the dialog's settings have been read.
            graphForm.Dispose();
            graphForm = null;
        }

        /// <summary>
        /// 画面キャプチャが選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ScreenCaptureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 処理中
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            // false skips identification and the model check, but the response terminator is still
            // queried and set before CaptureForm opens.
            if (OpenCommunicationPort(false))
            {
                CaptureForm captureForm = new CaptureForm();
                captureForm.ExecutionCommand.Communication = this.Communication;
                captureForm.ShowDialog();
                captureForm.Dispose();
            }
            CloseCommunicationPort();

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// オプションが選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OptionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // オプション画面表示
            OptionForm optionForm = new OptionForm();
            // Modal and needs no link, so the execution state is not changed here.
            optionForm.ShowDialog();
            optionForm.Dispose();
        }

        /// <summary>
        /// バージョン情報が選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void AboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // バージョン情報画面表示
            VersionForm versionForm = new VersionForm();
            versionForm.ShowDialog();
            versionForm.Dispose();
        }

        /// <summary>
        /// インタフェースが選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void InterfaceButton_Click(object sender, System.EventArgs e)
        {
            // インタフェース選択画面表示
            InterfaceForm interfaceForm = new InterfaceForm();
            // The form edits a copy of the shared application settings. They are written back only
            // on OK, and OpenCommunicationPort reads them afresh on its next call.
            interfaceForm.ApplicationSetting = Program.ApplicationVariable.ApplicationSetting;
            if (interfaceForm.ShowDialog() == DialogResult.OK)
            {
                Program.ApplicationVariable.ApplicationSetting = interfaceForm.ApplicationSetting;
            }
            interfaceForm.Dispose();
            interfaceForm = null;
        }

        /// <summary>
        /// 基本条件が選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SettingButton_Click(object sender, EventArgs e)
        {
            // 処理中
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            if (OpenCommunicationPort(true))
            {
                SettingForm settingForm = new SettingForm();
                // Receives the model that SetupInstrument found during the open just above,
                // because this open runs with instrument set-up.
                settingForm.InstrumentModel = this.InstrumentModel;
                settingForm.ConditionCommand.Communication = this.Communication;
                settingForm.ShowDialog();
                settingForm.Dispose();
            }
            CloseCommunicationPort();

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// キャリブレーションが選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CalibrationButton_Click(object sender, EventArgs e)
        {
            // 処理中
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            if (OpenCommunicationPort(true))
            {
                CalibrationForm calibrationForm = new CalibrationForm();
                calibrationForm.ExecutionCommand.Communication = this.Communication;
                // Only a Yes result reports an outcome. Any other way of closing the dialog shows
                // no message.
                if (calibrationForm.ShowDialog() == DialogResult.Yes)
                {
                    // Six codes count as success: NORMAL and its five NORMAL_ variants. Every
                    // other calibration code is reported as failure.
                    if (DataBase.CALIBRATION_ERROR.NORMAL == calibrationForm.CalibrationError ||
                        DataBase.CALIBRATION_ERROR.NORMAL_VOLTAGE_LOW == calibrationForm.CalibrationError ||
                        DataBase.CALIBRATION_ERROR.NORMAL_UNSTABLE == calibrationForm.CalibrationError ||
                        DataBase.CALIBRATION_ERROR.NORMAL_DISCHARGE == calibrationForm.CalibrationError ||
                        DataBase.CALIBRATION_ERROR.NORMAL_INCREASE == calibrationForm.CalibrationError ||
                        DataBase.CALIBRATION_ERROR.NORMAL_REDUCE == calibrationForm.CalibrationError)
                    {
                        MessageBoxEx.Show(this,
                                            Properties.Resources.VoltageCalibrationSuccess,
                                            Properties.Resources.AppName,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBoxEx.Show(this,
                                            Properties.Resources.VoltageCalibrationFailure,
                                            Properties.Resources.AppName,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                    }
                }
                // Disposed inside the successful-open branch. If the open fails, no calibration
                // form is created.
                calibrationForm.Dispose();
                calibrationForm = null;
            }
            CloseCommunicationPort();

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);
        }

        /// <summary>
        /// 測定が選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void TestButton_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole sequence, including opening the link, and is
            // restored only after the state is back to IDLE.
            System.Windows.Forms.Cursor precursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            // ビジー状態
            SetupControlStatus(MainForm.EXECUTION_STATE.EXECUTING);

            // If the open fails, nothing inside runs. The views are not cleared and TestData is
            // kept, so ReadTestData below redraws the previous result.
            if (OpenCommunicationPort(true))
            {
                // The command object is bound to this link. Each step that follows runs only when
                // the step before it succeeded.
                TestCommand testCommand = new TestCommand(this.Communication);

                // 波形グラフのクリア
                ClearWaveformGraph();

                // LCRCグラフのクリア
                ClearLcrcGraph();

                // 電圧値グリッドのクリア
                ClearVoltageValueGrid();

                // 放電値グリッドのクリア
                ClearDischargeDetectValueGrid();

                // 判定結果リストのクリア
                ClearJudgmentResultList();

                // 測定条件リストのクリア
                ClearTestConditionList();

                // 総合判定結果ラベルのクリア
                ClearOverallResultLabel();

                // 測定データ
                TestData = null;

                // 通常測定
                if (testCommand.SendMeasurementMode(DataBase.MEASUREMENT_MODE.GENERAL))
                {
                    // 基本条件およびトリガ開始
                    if (testCommand.SendSamplingTrigger())
                    {
                        // 測定完了
                        if (testCommand.ReceiveOperationComplete(CommunicationBase.TimeoutLong))
                        {
                            // Receive fills testCommand.TestData. If this step or any earlier one
                            // fails, TestData stays null from the reset above, and ReadTestData
                            // leaves every view empty.
                            if (testCommand.Receive(testCommand))
                            {
                                TestData = testCommand.TestData;
                                // Attaches the current graph settings, so the new result is drawn
                                // and later saved with them.
                                TestData.GraphData = this.GraphData;
                            }
                        }
                    }
                }
            }
            // Runs whatever the outcome, including after a failed open, so each measurement ends
            // with no link left in the field.
            CloseCommunicationPort();

            // 測定データの読込
            ReadTestData();

            // 実行待機
            SetupControlStatus(MainForm.EXECUTION_STATE.IDLE);

            // Restored last, after the controls are re-enabled.
            this.Cursor = precursor;

        }     
        
        /// <summary>
        /// 保存が選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // 現在表示されているタブページのデータを保存
            SaveTabPageData(measurementTabControl.SelectedIndex);
        }

        /// <summary>
        /// 終了が選択される時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ExitButton_Click(object sender, System.EventArgs e)
        {
            // Same path as the menu's Exit item; MainForm_FormClosing decides whether the window
            // actually closes.
            this.Close();
        }

        /// <summary>
        /// タブ画面を変更する時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MeasurementTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // タブを特定する
            TabControl tabControl = (TabControl)sender;
            // When its page is shown, the grid re-reads its bound list, so it reflects a list that
            // was refilled while another page was showing. The other four pages need no refresh.
            if (tabControl.SelectedTab == this.voltageValueTabPage)
            {
                // 電圧値グリッドのリフレッシュ
                this.VoltageValueBindingSource.ResetBindings(false);
            }
            else if (tabControl.SelectedTab == this.dischargeValueTabPage)
            {
                // 放電値グリッドのリフレッシュ
                this.DischargeDetectValueBindingSource.ResetBindings(false);
            }
        }                          

        /// <summary>
        /// ツールチップテキストの取得時の処理(波形グラフ)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void WaveformChart_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            // The culture's list separator joins X and Y. For example, with a comma, a test point
            // 125 at 3.4 reads as the pulse caption and number, " : 125, 3.40", and then the volt
            // unit.
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int index = e.HitTestResult.PointIndex;
                DataPoint dp = e.HitTestResult.Series.Points[index];

                // Series are told apart by the names SetupWaveformGraph gave them. For pulse
                // series, the number is read back from between the parentheses.
                if (e.HitTestResult.Series.Name == "ReferenceVoltageSeries")
                {
                    // 標準波形
                    e.Text = Properties.Resources.GraphCaptionStandardWave + " : " + 
                        Extensions.ValueToString(dp.XValue, "F0", false) + listSeparator + " " +
                        Extensions.ValueToString(dp.YValues[0], "F2", false) + Properties.Resources.UnitVolt;
                }
                else if (e.HitTestResult.Series.Name.IndexOf("TestVoltageSeries") == 0)
                {
                    // 測定波形
                    int startIndex = e.HitTestResult.Series.Name.IndexOf("(");
                    // Example: for "TestVoltageSeries(12)", "(" is at 17 and ")" at 20, so
                    // Substring(18, 2) gives "12". The same arithmetic works for any digit count.
                    int endIndex = e.HitTestResult.Series.Name.IndexOf(")");
                    string pulseNo = e.HitTestResult.Series.Name.Substring(startIndex + 1, endIndex - startIndex - 1);

                    e.Text = Properties.Resources.GraphCaptionPulseWave + " " + pulseNo + " : " +
                        Extensions.ValueToString(dp.XValue, "F0", false) + listSeparator + " " +
                        Extensions.ValueToString(dp.YValues[0], "F2", false) + Properties.Resources.UnitVolt;
                }
                else if (e.HitTestResult.Series.Name.IndexOf("DischargeSeries") == 0)
                {
                    // 放電波形
                    int startIndex = e.HitTestResult.Series.Name.IndexOf("(");
                    int endIndex = e.HitTestResult.Series.Name.IndexOf(")");
                    // Same parse for "DischargeSeries(n)". The number is 1-based, matching the
                    // name given at setup.
                    string pulseNo = e.HitTestResult.Series.Name.Substring(startIndex + 1, endIndex - startIndex - 1);

                    // The discharge unit follows the test's discharge mode: percent for FIXED,
                    // sigma for AUTO. In any other mode no tooltip text is set.
                    if (TestData.ConditionData.DischargeEnable == DataBase.OFF_FIXED_AUTO_SWITCH.FIXED)
                    {
                        e.Text = Properties.Resources.GraphCaptionPulseDischarge + " " + pulseNo + " : " +
                            Extensions.ValueToString(dp.XValue, "F0", false) + listSeparator + " " +
                            Extensions.ValueToString(dp.YValues[0], "F2", false) + Properties.Resources.UnitPercent;
                    }
                    else if (TestData.ConditionData.DischargeEnable == DataBase.OFF_FIXED_AUTO_SWITCH.AUTO)
                    {
                        e.Text = Properties.Resources.GraphCaptionPulseDischarge + " " + pulseNo + " : " +
                            Extensions.ValueToString(dp.XValue, "F0", false) + listSeparator + " " +
                            Extensions.ValueToString(dp.YValues[0], "F2", false) + Properties.Resources.UnitSigma;
                    }
                }
            }
        }

        /// <summary>
        /// ツールチップテキストの取得時の処理(LCRCグラフ)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LcrcChart_GetToolTipText(object sender, ToolTipEventArgs e)
        {            
            // Same separator rule as the waveform tooltip. Both values print in E3 exponent form,
            // matching the LCRC values in the judgment list.
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int index = e.HitTestResult.PointIndex;
                DataPoint dp = e.HitTestResult.Series.Points[index];

                if (e.HitTestResult.Series.Name == "LcrcSeries")
                {
                    // The point's index is shown 1-based, so the first plotted pair is numbered 1.
                    e.Text = Properties.Resources.GraphCaptionLcrc + " " + Extensions.ValueToString(index + 1, "D", true) + " : " +
                        Extensions.ValueToString(dp.XValue, "E3", false) + listSeparator + " " +
                        Extensions.ValueToString(dp.YValues[0], "E3", false);
                }
            }
        }

        /// <summary>
        /// LCRCグラフの表示位置が変更された時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LcrcChart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            // ズーム可のとき、ホイールにより表示領域がリセットされると、00000000000.0000000000e+000000000のような文字列が出力され、
            // 正常な値になるまでホイールを回すと、オーバーフローでexe終了してしまう場合があるための対応
            if (Double.IsNaN(e.NewPosition) || Double.IsNaN(e.NewSize))
            {
                // Resets the zoom on both axes, then restores the limits that DisplayLcrcGraph
                // stored in LcrcDisplayRange. Before any graph is drawn, that range holds whatever
                // a new RangeData starts with.
                this.lcrcChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                this.lcrcChart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

                this.lcrcChart.ChartAreas[0].AxisX.Minimum = LcrcDisplayRange.LoX;
                this.lcrcChart.ChartAreas[0].AxisX.Maximum = LcrcDisplayRange.HiX;
                this.lcrcChart.ChartAreas[0].AxisY.Minimum = LcrcDisplayRange.LoY;
                this.lcrcChart.ChartAreas[0].AxisY.Maximum = LcrcDisplayRange.HiY;

            }
        }


        #endregion

        #region メソッド

        #region 入力制御メソッド

        /// <summary>
        /// コントロールの状態設定
        /// </summary>
        /// <param name="executionState">実行状態</param>
        private void SetupControlStatus(MainForm.EXECUTION_STATE executionState)
        {
            // STARTUP and EXECUTING share one branch. Every menu item, the tab control and every
            // button are disabled, including both exit paths, so nothing can start or close
            // mid-action.
            switch (executionState)
            {
                case MainForm.EXECUTION_STATE.STARTUP:
                case MainForm.EXECUTION_STATE.EXECUTING:
                    {
                        // メニューストリップアイテムを無効化
                        this.loadTestDataToolStripMenuItem.Enabled = false;
                        this.saveTestDataToolStripMenuItem.Enabled = false;
                        this.exitToolStripMenuItem.Enabled = false;
                        this.selectTableToolStripMenuItem.Enabled = false;
                        this.setupGraphToolStripMenuItem.Enabled = false;
                        this.screenCaptureToolStripMenuItem.Enabled = false;
                        this.optionToolStripMenuItem.Enabled = false;
                        this.aboutToolStripMenuItem.Enabled = false;

                        // タブコントロールを無効化
                        this.measurementTabControl.Enabled = false;

                        // ボタンを無効化
                        this.interfaceButton.Enabled = false;
                        this.settingButton.Enabled = false;
                        this.calibrationButton.Enabled = false;
                        this.testButton.Enabled = false;
                        this.saveButton.Enabled = false;

                        this.exitButton.Enabled = false;
                    }
                    break;

                // IDLE re-enables everything. The save button alone depends on TestData here,
                // while the save and graph-setup menu items are narrowed later by the drop-down
                // handlers.
                case MainForm.EXECUTION_STATE.IDLE:
                    {
                        // メニューストリップアイテムを有効化
                        this.loadTestDataToolStripMenuItem.Enabled = true;
                        this.saveTestDataToolStripMenuItem.Enabled = true;
                        this.exitToolStripMenuItem.Enabled = true;
                        this.selectTableToolStripMenuItem.Enabled = true;
                        this.setupGraphToolStripMenuItem.Enabled = true;
                        this.screenCaptureToolStripMenuItem.Enabled = true;
                        this.optionToolStripMenuItem.Enabled = true;
                        this.aboutToolStripMenuItem.Enabled = true;

                        // タブコントロールを有効化
                        this.measurementTabControl.Enabled = true;

                        // ボタンを有効化
                        this.interfaceButton.Enabled = true;
                        this.settingButton.Enabled = true;
                        this.calibrationButton.Enabled = true;
                        this.testButton.Enabled = true;

                        // テストデータの有無でボタンを有効化制御
                        this.saveButton.Enabled = (this.TestData == null ? false : true);

                        this.exitButton.Enabled = true;
                    }
                    break;
            }

            // The state is stored after the controls change. The close, drag and drop-down
            // handlers all read this value.
            this.ExecutionState = executionState;
        }

        #endregion

        #region 初期化メソッド

        /// <summary>
        /// 波形グラフのセットアップ
        /// </summary>
        private void SetupWaveformGraph()
        {
            // Builds the chart from nothing. Clearing first removes the area, legend and series
            // that InitializeComponent added, so the fixed series indexes used everywhere else
            // start at zero.
            int index;

            // チャートを初期化
            this.waveformChart.ChartAreas.Clear();
            this.waveformChart.Legends.Clear();
            this.waveformChart.Series.Clear();

            // チャートエリア
            ChartArea chartArea = new ChartArea("WaveformChartArea");
            this.waveformChart.ChartAreas.Add(chartArea);

            // 凡例
            Legend legend = new Legend("WaveformLegend");
            this.waveformChart.Legends.Add(legend);

            // 放電データ
            for (index = DischargeSeriesStart; index < ReferenceVoltageSeries; index++)
            {
                // Adds discharge series from DischargeSeriesStart up to ReferenceVoltageSeries,
                // that is 32 series named DischargeSeries(1) to DischargeSeries(32). Each series'
                // position in the Series collection equals its 0-based pulse index.
                Series dischargeSeries = new Series("DischargeSeries(" + Extensions.ValueToString(index + 1, "D", false) + ")");
                this.waveformChart.Series.Add(dischargeSeries);
            }

            // 標準波形
            Series referenceSeries = new Series("ReferenceVoltageSeries");
            // Added after the discharge loop so that it lands exactly at index
            // ReferenceVoltageSeries.
            this.waveformChart.Series.Add(referenceSeries);

            // 測定波形
            for (index = 0; index < DataBase.MaximumAppliedPulseNumber; index++)
            {
                // Test series follow from TestVoltageSeriesStart, so pulse p (counting from 1)
                // sits at index 32 + p. For example, pulse 3 is at 35, and its discharge series is
                // at 2.
                Series testSeries = new Series("TestVoltageSeries(" + Extensions.ValueToString(index + 1, "D", false) + ")");
                this.waveformChart.Series.Add(testSeries);
            }

            // 標準波形
            this.waveformChart.Series[ReferenceVoltageSeries].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.waveformChart.Series[ReferenceVoltageSeries].Color = Color.Yellow;                        
            Font referenceLabelFont = new Font(Properties.Resources.GenericFont, 8.0f);
            this.waveformChart.Series[ReferenceVoltageSeries].Font = referenceLabelFont;
            this.waveformChart.Series[ReferenceVoltageSeries].Enabled = true;
            // Built-in legend entries are hidden for every series. SetupWaveformGraphLegend adds
            // custom items instead, one per kind of series rather than one per pulse.
            this.waveformChart.Series[ReferenceVoltageSeries].IsVisibleInLegend = false;
            // One pass styles both series of each pulse: pulse index i is Series[i] for discharge
            // and Series[TestVoltageSeriesStart + i] for the voltage line.
            for (index = 0; index < DataBase.MaximumAppliedPulseNumber; index++)
            {
                // 測定波形
                this.waveformChart.Series[TestVoltageSeriesStart + index].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;

                // 放電波形
                this.waveformChart.Series[index].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                // Discharge columns use the secondary Y axis, so their scale, set from the
                // discharge limit in DisplayWaveformGraph, is independent of the voltage axis.
                this.waveformChart.Series[index].YAxisType = AxisType.Secondary;

                // 測定波形
                this.waveformChart.Series[TestVoltageSeriesStart + index].Color = Color.Cyan;

                // 放電波形
                this.waveformChart.Series[index].Color = Color.Gray;
                // PointWidth 0.5 makes each discharge column half as wide as the spacing between
                // adjacent points.
                this.waveformChart.Series[index].SetCustomProperty(@"PointWidth", "0.5");

                // 測定波形
                Font testLabelFont = new Font(Properties.Resources.GenericFont, 8.0f); ;
                this.waveformChart.Series[TestVoltageSeriesStart + index].Font = testLabelFont;

                // 放電波形
                Font dischargeLabelFont = new Font(Properties.Resources.GenericFont, 8.0f); ;
                this.waveformChart.Series[index].Font = dischargeLabelFont;

                // 測定波形と放電波形の表示制御
                this.waveformChart.Series[TestVoltageSeriesStart + index].Enabled = true;
                this.waveformChart.Series[index].Enabled = true;

                // 測定波形と放電波形の凡例表示制御
                this.waveformChart.Series[TestVoltageSeriesStart + index].IsVisibleInLegend = false;
                this.waveformChart.Series[index].IsVisibleInLegend = false;
            }

            // 凡例
            this.waveformChart.Legends[0].Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;            
            
            // チャートの色
            this.waveformChart.BackColor = System.Drawing.Color.FromArgb(8, 4, 8);
            // Light-on-dark theme: a near-black chart background with a transparent area and
            // legend, and white axes, grid lines, ticks and labels. The scroll bars keep grey
            // tones.
            this.waveformChart.Legends[0].BackColor = Color.Transparent;
            this.waveformChart.Legends[0].ForeColor = Color.White;
            this.waveformChart.ChartAreas[0].BackColor = Color.Transparent;
            this.waveformChart.ChartAreas[0].BorderColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisX.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisX.MajorTickMark.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisX.MinorTickMark.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.Gainsboro;
            this.waveformChart.ChartAreas[0].AxisX.ScrollBar.ButtonColor = Color.Silver;
            this.waveformChart.ChartAreas[0].AxisX.ScrollBar.LineColor = Color.Black;
            this.waveformChart.ChartAreas[0].AxisX.TitleForeColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY.MajorTickMark.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY.MinorTickMark.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY.ScrollBar.BackColor = Color.Gainsboro;
            this.waveformChart.ChartAreas[0].AxisY.ScrollBar.ButtonColor = Color.Silver;
            this.waveformChart.ChartAreas[0].AxisY.ScrollBar.LineColor = Color.Black;
            this.waveformChart.ChartAreas[0].AxisY.TitleForeColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY2.LabelStyle.ForeColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY2.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY2.MajorGrid.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY2.MajorTickMark.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY2.MinorGrid.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY2.MinorTickMark.LineColor = Color.White;
            this.waveformChart.ChartAreas[0].AxisY2.TitleForeColor = Color.White;

            // 凡例のフォント
            Font legendFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.waveformChart.Legends[0].Font = legendFont;
            Font legendTitleFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.waveformChart.Legends[0].TitleFont = legendTitleFont;

            // 凡例(軸の数字)
            Font axisXLabelFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.waveformChart.ChartAreas[0].AxisX.LabelStyle.Font = axisXLabelFont;
            Font axisYLabelFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.waveformChart.ChartAreas[0].AxisY.LabelStyle.Font = axisYLabelFont;
            Font axisY2LabelFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.waveformChart.ChartAreas[0].AxisY2.LabelStyle.Font = axisY2LabelFont;

            // チャートエリア
            this.waveformChart.ChartAreas[0].CursorX.Position = Double.NaN;
            // NaN cursor positions and axis limits mean no cursor and automatic scaling until
            // DisplayWaveformGraph sets fixed limits.
            this.waveformChart.ChartAreas[0].CursorY.Position = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisX.Minimum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisX.Maximum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY2.Minimum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY2.Maximum = Double.NaN;

            this.waveformChart.ChartAreas[0].AxisX.IsLogarithmic = false;
            this.waveformChart.ChartAreas[0].AxisX.IsStartedFromZero = false;
            this.waveformChart.ChartAreas[0].AxisY.IsLogarithmic = false;
            this.waveformChart.ChartAreas[0].AxisY.IsStartedFromZero = false;
            this.waveformChart.ChartAreas[0].AxisY2.IsLogarithmic = false;
            this.waveformChart.ChartAreas[0].AxisY2.IsStartedFromZero = false;

            this.waveformChart.ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            this.waveformChart.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            this.waveformChart.ChartAreas[0].AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;

            this.waveformChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            this.waveformChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            // Only the primary axes draw grid lines. The secondary discharge axis has its grid
            // off, though its dash style is still set.
            this.waveformChart.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
            this.waveformChart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            this.waveformChart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            this.waveformChart.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;

            this.waveformChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            this.waveformChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = true;
            this.waveformChart.ChartAreas[0].AxisY2.MajorTickMark.Enabled = true;

            // X labels use the integer format "D" because X is the point number. The voltage axis
            // uses "F0", and the discharge axis uses "D".
            this.waveformChart.ChartAreas[0].AxisX.LabelStyle.Format = "D";
            this.waveformChart.ChartAreas[0].AxisY.LabelStyle.Format = "F0";
            this.waveformChart.ChartAreas[0].AxisY2.LabelStyle.Format = "D";

            this.waveformChart.ChartAreas[0].Visible = true;
            this.waveformChart.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            this.waveformChart.ChartAreas[0].AxisY.ScrollBar.Enabled = true;

            // Cursor and range selection stay off until data is shown. DisplayWaveformGraph turns
            // them on and ClearWaveformGraph turns them off again.
            this.waveformChart.ChartAreas[0].CursorX.IsUserEnabled = false;
            this.waveformChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            this.waveformChart.ChartAreas[0].CursorY.IsUserEnabled = false;
            this.waveformChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;

            // The first legend uses the same default colours just given to the series, with the
            // discharge entry shown.
            this.SetupWaveformGraphLegend(Color.Yellow, Color.Cyan, Color.Gray, true);
        }

        /// <summary>
        /// 波形グラフの凡例を設定する
        /// </summary>
        /// <param name="referenceWaveformColor">標準波形の線色</param>
        /// <param name="testWaveformColor">測定波形の線色</param>
        /// <param name="dischargeWaveformColor">放電波形の線色</param>
        private void SetupWaveformGraphLegend(System.Drawing.Color referenceWaveformColor, System.Drawing.Color testWaveformColor, System.Drawing.Color dischargeWaveformColor, bool showDischargeLegend)
        {
            // 凡例を作成
            this.waveformChart.Legends[0].CustomItems.Clear();

            // Rebuilt from scratch on every call, so the legend shows exactly the colours passed
            // in, whatever the series currently use.
            LegendItem legendItem;

            // 標準波形
            legendItem = new LegendItem();
            legendItem.Name = Properties.Resources.GraphCaptionStandardWave;
            legendItem.ImageStyle = LegendImageStyle.Line;
            legendItem.Color = referenceWaveformColor;
            legendItem.BorderWidth = 2;
            this.waveformChart.Legends[0].CustomItems.Add(legendItem);

            // 測定波形
            legendItem = new LegendItem();
            legendItem.Name = Properties.Resources.GraphCaptionPulseWave;
            legendItem.ImageStyle = LegendImageStyle.Line;
            legendItem.Color = testWaveformColor;
            legendItem.BorderWidth = 2;
            this.waveformChart.Legends[0].CustomItems.Add(legendItem);

            // 放電波形
            if (showDischargeLegend)
            {
                // The discharge item is added only on request. DisplayWaveformGraph and
                // UpdateWaveformGraph pass the same flag that decides whether the discharge series
                // are shown.
                legendItem = new LegendItem();
                legendItem.Name = Properties.Resources.GraphCaptionPulseDischarge;
                legendItem.ImageStyle = LegendImageStyle.Line;
                legendItem.Color = dischargeWaveformColor;
                legendItem.BorderWidth = 2;
                this.waveformChart.Legends[0].CustomItems.Add(legendItem);
            }

        }
        /// <summary>
        /// LCRCグラフのセットアップ
        /// </summary>
        private void SetupLcrcGraph()
        {
            // チャートを初期化
            this.lcrcChart.ChartAreas.Clear();
            // Same clear-and-rebuild as the waveform chart. The single series added next is index
            // 0, which every LCRC method addresses.
            this.lcrcChart.Legends.Clear();
            this.lcrcChart.Series.Clear();

            // チャートエリア
            ChartArea chartArea = new ChartArea("LcrcChartArea");
            this.lcrcChart.ChartAreas.Add(chartArea);

            // LCRC
            this.lcrcChart.Series.Add("LcrcSeries");

            // 凡例
            Legend legend = new Legend("LcrcLegend");
            this.lcrcChart.Legends.Add(legend);
            // Point chart type: each Lc/Rc pair is drawn as a separate marker, not as part of a
            // joined line.
            this.lcrcChart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            this.lcrcChart.Series[0].LegendText = Properties.Resources.GraphCaptionLcrc;
            this.lcrcChart.Legends[0].Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            
            // チャートの色
            this.lcrcChart.BackColor = System.Drawing.Color.FromArgb(8, 4, 8);
            this.lcrcChart.Legends[0].BackColor = Color.Transparent;
            this.lcrcChart.Legends[0].ForeColor = Color.White;
            this.lcrcChart.ChartAreas[0].BackColor = Color.Transparent;
            this.lcrcChart.ChartAreas[0].BorderColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisX.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisX.MajorTickMark.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisX.MinorTickMark.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.Gainsboro;
            this.lcrcChart.ChartAreas[0].AxisX.ScrollBar.ButtonColor = Color.Silver;
            this.lcrcChart.ChartAreas[0].AxisX.ScrollBar.LineColor = Color.Black;
            this.lcrcChart.ChartAreas[0].AxisX.TitleForeColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisY.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisY.MajorTickMark.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisY.MinorTickMark.LineColor = Color.White;
            this.lcrcChart.ChartAreas[0].AxisY.ScrollBar.BackColor = Color.Gainsboro;
            this.lcrcChart.ChartAreas[0].AxisY.ScrollBar.ButtonColor = Color.Silver;
            this.lcrcChart.ChartAreas[0].AxisY.ScrollBar.LineColor = Color.Black;
            this.lcrcChart.ChartAreas[0].AxisY.TitleForeColor = Color.White;

            // 凡例のフォント
            Font legendFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.lcrcChart.Legends[0].Font = legendFont;

            // 凡例(データ線)
            Font seriesFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.lcrcChart.Series[0].Font = seriesFont;

            // 凡例(軸の数字)
            Font axisXLabelFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.lcrcChart.ChartAreas[0].AxisX.LabelStyle.Font = axisXLabelFont;
            Font axisYLabelFont = new Font(Properties.Resources.GenericFont, 7.0f);
            this.lcrcChart.ChartAreas[0].AxisY.LabelStyle.Font = axisYLabelFont;

            // チャートエリア
            this.lcrcChart.ChartAreas[0].CursorX.Position = Double.NaN;
            this.lcrcChart.ChartAreas[0].CursorY.Position = Double.NaN;
            // The cursor interval is set to 0 on both axes, where the waveform chart keeps its
            // default.
            this.lcrcChart.ChartAreas[0].CursorX.Interval = 0;
            this.lcrcChart.ChartAreas[0].CursorY.Interval = 0;
            this.lcrcChart.ChartAreas[0].AxisX.Minimum = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisX.Maximum = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisX.IsLogarithmic = false;
            this.lcrcChart.ChartAreas[0].AxisX.IsStartedFromZero = false;
            this.lcrcChart.ChartAreas[0].AxisY.IsLogarithmic = false;
            this.lcrcChart.ChartAreas[0].AxisY.IsStartedFromZero = false;
            this.lcrcChart.ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            this.lcrcChart.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;

            this.lcrcChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            this.lcrcChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            this.lcrcChart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            this.lcrcChart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;

            this.lcrcChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            this.lcrcChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = true;

            // Both LCRC axes label in exponent form with two decimals, unlike the fixed and
            // integer formats of the waveform chart.
            this.lcrcChart.ChartAreas[0].AxisX.LabelStyle.Format = "E2";
            this.lcrcChart.ChartAreas[0].AxisY.LabelStyle.Format = "E2";

            this.lcrcChart.Series[0].Color = Color.Cyan;
            this.lcrcChart.ChartAreas[0].Visible = true;
            this.lcrcChart.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            this.lcrcChart.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            this.lcrcChart.Series[0].Enabled = true;
            this.lcrcChart.Series[0].IsVisibleInLegend = true;

            // Cursors start disabled, as on the waveform chart, and are turned on once points are
            // drawn.
            this.lcrcChart.ChartAreas[0].CursorX.IsUserEnabled = false;
            this.lcrcChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            this.lcrcChart.ChartAreas[0].CursorY.IsUserEnabled = false;
            this.lcrcChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
        }

        /// <summary>
        /// 電圧値グリッドのセットアップ
        /// </summary>
        private void SetupVoltageValueGridView()
        {
            // ダブルバッファリングの設定
            Functions.EnableDoubleBuffering(this.voltageValueGridView);

            // 入力を禁止
            this.voltageValueGridView.AllowUserToAddRows = false;
            // Users can neither add nor delete rows. Columns are defined by hand because
            // AutoGenerateColumns is off, so only the listed GridData properties appear.
            this.voltageValueGridView.AllowUserToDeleteRows = false;
            this.voltageValueGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            this.voltageValueGridView.AutoGenerateColumns = false;
            this.voltageValueGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.voltageValueGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.voltageValueGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.voltageValueGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.voltageValueGridView.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // グリッドデータのバインド
            this.VoltageValueBindingSource = new BindingSource(this.VoltageValueGridData, string.Empty);
            // Each column added below maps to a GridData property through DataPropertyName, so a
            // renamed property shows up as an empty column.
            this.voltageValueGridView.DataSource = this.VoltageValueBindingSource;

            DataGridViewTextBoxColumn textColumn;
            DataGridViewCellStyle cellStyle;

            // 詳細データ
            cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle.DataSourceNullValue = "";
            cellStyle.Format = "D";

            textColumn = new DataGridViewTextBoxColumn();
            // Column 0 binds the No property and formats it as an integer.
            textColumn.DataPropertyName = "No";
            textColumn.DefaultCellStyle = cellStyle;
            textColumn.HeaderText = Properties.Resources.GridCaptionPointNo;
            textColumn.Name = "No";
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Each column takes a tenth of the grid's width as it is at setup, so more than ten
            // columns overflow the visible area.
            textColumn.Width = Extensions.RoundToInteger(this.voltageValueGridView.Width * 0.1);
            this.voltageValueGridView.Columns.Add(textColumn);

            // 詳細データ
            cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle.DataSourceNullValue = "";
            cellStyle.Format = "F2";

            textColumn = new DataGridViewTextBoxColumn();
            // Column 1 binds Value0, the reference waveform.
            textColumn.DataPropertyName = String.Format("Value0");
            textColumn.DefaultCellStyle = cellStyle;
            textColumn.HeaderText = Properties.Resources.GridCaptionStandardWave;
            textColumn.Name = String.Format("Reference");
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.Width = Extensions.RoundToInteger(this.voltageValueGridView.Width * 0.1);
            this.voltageValueGridView.Columns.Add(textColumn);
          
            // Pulse i (0-based) binds Value{i+1}, so the first pulse uses Value1 and the reference
            // keeps Value0. This gives MaximumAppliedPulseNumber + 2 columns, the count that the
            // clear and display methods index over.
            for (int index = 0; index < DataBase.MaximumAppliedPulseNumber; index++)
            {
                // 詳細データ
                cellStyle = new DataGridViewCellStyle();
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.DataSourceNullValue = "";
                cellStyle.Format = "F2";

                textColumn = new DataGridViewTextBoxColumn();
                textColumn.DataPropertyName = String.Format("Value{0:D}", index + 1);
                textColumn.DefaultCellStyle = cellStyle;
                textColumn.HeaderText = String.Format(Properties.Resources.GridCaptionPulseWave, index + 1);
                textColumn.Name = String.Format("Pulse {0:D}", index + 1);
                textColumn.ReadOnly = true;
                textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                textColumn.Width = Extensions.RoundToInteger(this.voltageValueGridView.Width * 0.1);
                this.voltageValueGridView.Columns.Add(textColumn);
            }
        }

        /// <summary>
        /// 放電値グリッドのセットアップ
        /// </summary>
        private void SetupDischargeDetectValueGridView()
        {
            // ダブルバッファリングの設定
            Functions.EnableDoubleBuffering(this.dischargeDetecValueDataGridView);

            // 入力を禁止
            this.dischargeDetecValueDataGridView.AllowUserToAddRows = false;
            // Same settings as the voltage grid, without the reference column.
            this.dischargeDetecValueDataGridView.AllowUserToDeleteRows = false;
            this.dischargeDetecValueDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            this.dischargeDetecValueDataGridView.AutoGenerateColumns = false;
            this.dischargeDetecValueDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.dischargeDetecValueDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dischargeDetecValueDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dischargeDetecValueDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dischargeDetecValueDataGridView.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // グリッドデータのバインド
            this.DischargeDetectValueBindingSource = new BindingSource(this.DischargeDetectValueGridData, string.Empty);
            this.dischargeDetecValueDataGridView.DataSource = this.DischargeDetectValueBindingSource;

            DataGridViewTextBoxColumn textColumn;
            DataGridViewCellStyle cellStyle;

            // 詳細データ
            cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle.DataSourceNullValue = "";
            cellStyle.Format = "D";

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "No";
            textColumn.DefaultCellStyle = cellStyle;
            textColumn.HeaderText = Properties.Resources.GridCaptionPointNo;
            textColumn.Name = "No";
            textColumn.ReadOnly = true;
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.Width = Extensions.RoundToInteger(this.dischargeDetecValueDataGridView.Width * 0.1);
            this.dischargeDetecValueDataGridView.Columns.Add(textColumn);

            // Pulse i binds Value{i+1} here too, at column i + 1, so this grid has
            // MaximumAppliedPulseNumber + 1 columns.
            for (int index = 0; index < DataBase.MaximumAppliedPulseNumber; index++)
            {
                // 詳細データ
                cellStyle = new DataGridViewCellStyle();
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.DataSourceNullValue = "";
                cellStyle.Format = "F2";

                textColumn = new DataGridViewTextBoxColumn();
                textColumn.DataPropertyName = String.Format("Value{0:D}", index + 1);
                textColumn.DefaultCellStyle = cellStyle;
                textColumn.HeaderText = String.Format(Properties.Resources.GridCaptionPulseDischarge, index + 1);
                textColumn.Name = String.Format("Pulse {0:D}", index + 1);
                textColumn.ReadOnly = true;
                textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                textColumn.Width = Extensions.RoundToInteger(this.dischargeDetecValueDataGridView.Width * 0.1);
                this.dischargeDetecValueDataGridView.Columns.Add(textColumn);
            }
        }

        #endregion

        #region 測定データメソッド

        /// <summary>
        /// 測定データ読込                              
        /// </summary>
        private void ReadTestData()
        {
            // 波形グラフのクリア
            ClearWaveformGraph();

            // LCRCグラフのクリア
            ClearLcrcGraph();

            // 電圧値グリッドのクリア
            ClearVoltageValueGrid();

            // 放電値グリッドのクリア
            ClearDischargeDetectValueGrid();

            // 判定結果リストのクリア
            ClearJudgmentResultList();

            // 測定条件リストのクリア
            ClearTestConditionList();

            // 総合判定結果ラベルのクリア
            ClearOverallResultLabel();

            // Every view is cleared first, so a null TestData from a failed load or measurement
            // leaves an empty window instead of the last result. The display methods that follow
            // each return a status, and none of those is checked here.
            if (this.TestData == null)
            {
                return;
            }

            // 波形グラフの表示
            DisplayWaveformGraph(this.TestData);

            // LCRCグラフの表示
            DisplayLcrcGraph(this.TestData);

            // 電圧グリッドの表示
            DisplayVoltageValueGrid(this.TestData);

            // 放電値グリッドの表示
            DisplayDischargeDetectValueGrid(this.TestData);

            // 判定結果リストの表示
            DisplayJudgmentResultList(this.TestData);

            // 測定条件リストの表示
            DisplayTestConditionList(this.TestData);

            // 総合判定結果ラベルの表示
            DisplayOverallResultLabel(this.TestData);
        }

        #endregion

        #region 通信制御メソッド

        /// <summary>
        /// 通信ポートを開く
        /// </summary>
        /// <param name="setupInstrument">機器セットアップの有無</param>
        /// <returns>実行結果(true=成功/false=失敗)</returns>
        private bool OpenCommunicationPort(bool setupInstrument = true)
        {
            // Builds a new link object for the configured interface. result turns false on an
            // unknown interface, a failed Open, a failed terminator set-up or a failed instrument
            // set-up.
            bool result = true;

            // 通信インタフェース
            CommunicationBase.INTERFACE_TYPE interfaceType = Program.ApplicationVariable.ApplicationSetting.InterfaceType;
            switch (interfaceType)
            {
                case CommunicationBase.INTERFACE_TYPE.USB:
                    {
                        // Pulls the COM port name out of the stored USB device description. For
                        // example, a description ending in "(COM4)" gives "COM4"; with no match an
                        // empty port name is passed on.
                        Regex regexObj = new Regex(@"\((COM\d+)\)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        Match match = regexObj.Match(Program.ApplicationVariable.ApplicationSetting.UsbPortName);
                        string portName;
                        if (match.Success == true && match.Groups.Count >= 2)
                        {
                            portName = match.Groups[1].Value;
                        }
                        else
                        {
                            portName = "";
                        }

                        // USB is driven as a serial port with fixed framing: 9600 baud, no flow
                        // control, no parity, 8 data bits and one stop bit.
                        this.Communication = new CommunicationSerial(CommunicationBase.INTERFACE_TYPE.USB,
                                                                     CommunicationBase.TERMINATOR_TYPE.ANY,
                                                                     portName, 9600,
                                                                     CommunicationBase.FLOW_CONTROL.NONE,
                                                                     CommunicationBase.PARITY_CHECK.NONE, 8,
                                                                     CommunicationBase.STOP_BIT.ONE);
                    }
                    break;

                case CommunicationBase.INTERFACE_TYPE.LAN:
                    {
                        // LAN takes the address and port number straight from the settings.
                        this.Communication = new CommunicationLan(CommunicationBase.INTERFACE_TYPE.LAN,
                                                                  CommunicationBase.TERMINATOR_TYPE.ANY,
                                                                  Program.ApplicationVariable.ApplicationSetting.LanIpAddress,
                                                                  Program.ApplicationVariable.ApplicationSetting.LanPortNumber);
                    }
                    break;

                case CommunicationBase.INTERFACE_TYPE.RS232C:
                    {
                        // RS-232C uses the configured port and speed, with the same framing as
                        // USB.
                        this.Communication = new CommunicationSerial(CommunicationBase.INTERFACE_TYPE.RS232C,
                                                                     CommunicationBase.TERMINATOR_TYPE.ANY,
                                                                     Program.ApplicationVariable.ApplicationSetting.Rs232cPortName,
                                                                     Program.ApplicationVariable.ApplicationSetting.Rs232cSpeed,
                                                                     CommunicationBase.FLOW_CONTROL.NONE,
                                                                     CommunicationBase.PARITY_CHECK.NONE,
                                                                     8,
                                                                     CommunicationBase.STOP_BIT.ONE);
                    }
                    break;

                case CommunicationBase.INTERFACE_TYPE.GPIB:
                    {
                        // GPIB uses EOI termination and the configured address cast to byte. The
                        // cast keeps only the low eight bits of the setting.
                        this.Communication = new CommunicationNiGpib(CommunicationBase.INTERFACE_TYPE.GPIB,
                                                                     CommunicationBase.TERMINATOR_TYPE.ANY,
                                                                     0,
                                                                     CommunicationBase.TERMINATION_METHOD.EOI,
                                                                     (byte)Program.ApplicationVariable.ApplicationSetting.GpibAddress);

                        // デフォルトは約15秒
                        this.Communication.SendAndReceiveTimeout = 10000;
                    }
                    break;

                // Unknown or unset interface: warn and fail without creating a link, so the field
                // keeps its earlier value, which is null after the previous
                // CloseCommunicationPort.
                default:
                    {
                        // インタフェース未選択
                        MessageBoxEx.Show(this,
                                            Properties.Resources.ErrorUnselectedInterface,
                                            Properties.Resources.AppName,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                        result = false;
                    }
                    break;
            }

            if (result == true)
            {
                // The application name and timeout message are set on the new link before Open is
                // called.
                this.Communication.ApplicationName = Properties.Resources.AppName;
                this.Communication.ReceiveTimeoutMessage = Properties.Resources.ErrorReceiveTimeout;

                // インタフェースオープン
                if (!this.Communication.Open())
                {
                    // A failed Open leaves the link object in the field. The caller's
                    // CloseCommunicationPort sees that it is not open and just clears it.
                    result = false;
                }
                else
                {
                    // 通信コマンドに設定
                    this.Communication.SendNotify = this.SendNotify;
                    // Attaches the logging delegates so that sends and receives on this link reach
                    // OutputSendLog and OutputReceiveLog.
                    this.Communication.ReceiveNotify = this.ReceiveNotify;

                    // レスポンス終端文字設定
                    if (result == true)
                    {
                        // The terminator step runs for every caller, with or without instrument
                        // set-up, so all later exchanges use the terminator it sets.
                        result = GetResponseTerminator();
                    }

                    if (result == true)
                    {
                        if (setupInstrument)
                        {
                            // 機器セットアップ
                            result = SetupInstrument();
                            // On set-up failure the link is closed and cleared here. The caller's
                            // own CloseCommunicationPort then finds no link and only clears the
                            // field again.
                            if (!result)
                            {
                                // インタフェースクローズ
                                CloseCommunicationPort();
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 通信ポートを閉じる
        /// </summary>
        /// <returns>実行結果(true=成功/false=失敗)</returns>
        private bool CloseCommunicationPort()
        {
            // Handles no link or a closed one. Close runs only on an open link, and the field is
            // cleared on every path. The method returns false only when Close itself fails.
            bool result = true;

            // インタフェースオープン中
            // 通信インタフェースクローズ
            if (this.Communication != null &&
                this.Communication.InterfaceOpen == true)
            {
                if (!this.Communication.Close())
                {
                    result = false;
                }
            }

            // 通信クラスの解放
            this.Communication = null;

            return result;
        }

        /// <summary>
        /// 機器のセットアップ
        /// </summary>
        /// <returns>実行結果(true=成功/false=失敗)</returns>
        private bool SetupInstrument()
        {
            // Discards pending input, asks for identity, checks that the model is supported, then
            // turns long-form responses off. Any failed step returns false.
            CommonCommand commonCommand = new CommonCommand(this.Communication);

            // 機種判定用
            string manufacturer = "";
            string model = "";
            string serial = "";
            string version = "";

            bool result = false;

            // ID応答受信
            if (this.Communication.DiscardReceive())
            {
                // The returned model string is looked up by value in InstrumentModelDictionary and
                // written into this.InstrumentModel. A lookup miss or the OHTER entry counts as
                // unsupported, and the message shows the model text in parentheses.
                if (commonCommand.ReceiveIdentify(ref manufacturer, ref model, ref serial, ref version))
                {
                    // 機種判定
                    if (Functions.SearchDictionaryByValue(ref DataBase.InstrumentModelDictionary,
                                                            model,
                                                            ref this.InstrumentModel) == false ||
                        this.InstrumentModel == DataBase.INSTRUMENT_MODEL.OHTER)
                    {
                        // 未サポート機種
                        string text = string.Format("{0:S}({1:S})",
                                                    Properties.Resources.ErrorUnsupportedModel,
                                                    model);

                        // 未サポート機種
                        MessageBoxEx.Show(this,
                                            text,
                                            Properties.Resources.AppName,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    }
                    else
                    {
                        // 長形式選択
                        if (commonCommand.SendFormatLong(DataBase.OFF_ON_SWITCH.OFF))
                        {
                            // Success needs the format command to go through as well; a supported
                            // model alone is not enough.
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// レスポンス文字列系終端文字の設定
        /// </summary>
        /// <returns>実行結果(true=成功/false=失敗)</returns>
        private bool GetResponseTerminator()
        {
            // Two steps: turn response headers off, then query the instrument's terminator code
            // and map it to a local terminator type for this interface.
            bool result = false;

            // レスポンス長形式設定(ON/OFF) OFF固定

            // 共通コマンドインスタンス化
            CommonCommand commonCommand = new CommonCommand(this.Communication);

            // レスポンス長形式設定
            string headerCommand = "";
            string headerValue = "";
            Data.DataBase.OffOnSwitchDictionary.TryGetValue(DataBase.OFF_ON_SWITCH.OFF, out headerValue);
            // The command is ":HEADer " followed by the text that OffOnSwitchDictionary holds for
            // OFF.
            headerCommand = ":HEADer " + headerValue;
            if (commonCommand.Communication.Send(headerCommand))
            {
                // レスポンス文字列終端文字送信
                this.Communication.TerminatorType = CommunicationBase.TERMINATOR_TYPE.ANY;
                // The query runs with terminator type ANY, set just above, because the
                // instrument's terminator is not yet known.
                string buffer = "";
                if (commonCommand.Communication.SendAndReceive(":TRANsmit:TERMinator?", ref buffer))
                {
                    // The reply is trimmed before parsing, so surrounding whitespace does not stop
                    // it from reading as a number.
                    buffer = buffer.Trim();

                    // クエリ応答の例外処理
                    int terminatorCode = 0;
                    // A non-numeric reply is reported through ErrorProcessing, with ClassId and
                    // the pair 1, 1 in the message, and the method returns false.
                    if (Extensions.StringToValue(buffer, out terminatorCode) == false)
                    {
                        string errMsg = string.Format(Properties.Resources.ErrorCommunicationError, MainForm.ClassId, 1, 1);
                        commonCommand.Communication.ErrorProcessing(errMsg);
                        return result;
                    }

                    // 終端文字設定
                    CommunicationBase.INTERFACE_TYPE interfaceType = this.Communication.InterfaceType;
                    switch (interfaceType)
                    {
                        case CommunicationBase.INTERFACE_TYPE.GPIB:
                            {
                                // Mapping: on GPIB, code 0 gives LF and any other code gives CRLF.
                                // On every other interface, code 0 gives CRLF and any other code
                                // gives CR.
                                if (terminatorCode == 0)
                                {
                                    this.Communication.TerminatorType = CommunicationBase.TERMINATOR_TYPE.LF;
                                }
                                else
                                {
                                    this.Communication.TerminatorType = CommunicationBase.TERMINATOR_TYPE.CRLF;
                                }
                            }

                            break;

                        default:
                            {
                                if (terminatorCode == 0)
                                {
                                    this.Communication.TerminatorType = CommunicationBase.TERMINATOR_TYPE.CRLF;
                                }
                                else
                                {
                                    this.Communication.TerminatorType = CommunicationBase.TERMINATOR_TYPE.CR;
                                }
                            }

                            break;
                    }
                    // The terminator string is derived from the chosen type, so later sends and
                    // receives use the matching characters.
                    this.Communication.TerminateString = this.Communication.GetTerminateString(this.Communication.TerminatorType);

                    result = true;
                }
            }

            return result;
        }

        #endregion

        #region 波形グラフメソッド

        /// <summary>
        /// 波形グラフのクリア
        /// </summary>
        private void ClearWaveformGraph()
        {
            // 標準波形
            this.waveformChart.Series[ReferenceVoltageSeries].Points.Clear();
            // The series stay in place; only their points are cleared and they are hidden. This
            // keeps the fixed index layout intact.
            this.waveformChart.Series[ReferenceVoltageSeries].Enabled = false;

            // 測定波形，放電値
            for (int index = 0; index < DataBase.MaximumAppliedPulseNumber; index++)
            {
                // 測定波形
                this.waveformChart.Series[TestVoltageSeriesStart + index].Points.Clear();

                // 放電値
                this.waveformChart.Series[index].Points.Clear();

                // 測定波形，放電値ともデフォは表示しない
                this.waveformChart.Series[TestVoltageSeriesStart + index].Enabled = false;
                this.waveformChart.Series[index].Enabled = false;
            }

            // Zoom is reset before the limits return to NaN, so a zoomed view of the last result
            // does not carry over.
            this.waveformChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            this.waveformChart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            // カーソル機能を無効にする
            this.waveformChart.ChartAreas[0].CursorX.IsUserEnabled = false;
            this.waveformChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            this.waveformChart.ChartAreas[0].CursorY.IsUserEnabled = false;
            this.waveformChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;

            // チャートエリア
            this.waveformChart.ChartAreas[0].CursorX.Position = Double.NaN;
            this.waveformChart.ChartAreas[0].CursorY.Position = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisX.Minimum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisX.Maximum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY2.Minimum = Double.NaN;
            this.waveformChart.ChartAreas[0].AxisY2.Maximum = Double.NaN;
        }

        /// <summary>
        /// 波形グラフの表示
        /// </summary>
        /// <param name="testData">表示データ</param>
        /// <returns>true=成功/false=失敗</returns>
        private bool DisplayWaveformGraph(TestData testData)
        {
            // Returns false if anything throws, for example when TestData holds fewer values than
            // RecordLength or AppliedPulseNumber imply. ReadTestData does not check the result.
            bool result = true;

            try
            {
                // 標準放電値および放電波形の制御
                bool referenceVoltageDisplay, pulseVoltageDisplay, pulseDischargeDisplay;

                // 標準波形の表示制御
                referenceVoltageDisplay = (testData.GraphData.ReferenceSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);

                // 測定波形の表示制御
                pulseVoltageDisplay = (testData.GraphData.TestSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);
                Color pulseVoltageWaveformColor = testData.GraphData.TestSetting.DataColor;

                // 放電波形の表示制御
                pulseDischargeDisplay = (testData.ConditionData.DischargeLicense == DataBase.OFF_ON_SWITCH.ON) && (testData.ConditionData.DischargeEnable != DataBase.OFF_FIXED_AUTO_SWITCH.OFF) && (testData.GraphData.DischargeSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);
                // Discharge is shown only when it is licensed, not OFF, and set to SHOW. For
                // example, a licensed FIXED test with discharge hidden in the graph settings draws
                // no columns and leaves the discharge item out of the legend.
                Color pulseDischargeWaveformColor = testData.GraphData.DischargeSetting.DataColor;

                // 凡例を作成
                SetupWaveformGraphLegend(testData.GraphData.ReferenceSetting.DataColor, testData.GraphData.TestSetting.DataColor, testData.GraphData.DischargeSetting.DataColor, pulseDischargeDisplay);

                // 波形グラフの表示
                this.waveformChart.ChartAreas[0].AxisX.Minimum = 1;
                // X runs from 1 to RecordLength because points are numbered from 1; for example,
                // RecordLength 1000 gives an axis from 1 to 1000.
                this.waveformChart.ChartAreas[0].AxisX.Maximum = testData.ConditionData.RecordLength;
                this.waveformChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
                this.waveformChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
                this.waveformChart.ChartAreas[0].AxisY2.Minimum = Double.NaN;
                this.waveformChart.ChartAreas[0].AxisY2.Maximum = Double.NaN;

                // 標準波形の表示
                for (int index = 0; index < testData.ConditionData.RecordLength; index++)
                {
                    // The reference is plotted from ReferenceVoltageData whatever the measurement
                    // status, and its series is filled even when it will be hidden.
                    DataPoint dataPoint = new DataPoint(index + 1, testData.ReferenceVoltageData[index].Value);
                    this.waveformChart.Series[ReferenceVoltageSeries].Points.Add(dataPoint);
                }
                this.waveformChart.Series[ReferenceVoltageSeries].Color = testData.GraphData.ReferenceSetting.DataColor;
                this.waveformChart.Series[ReferenceVoltageSeries].Enabled = referenceVoltageDisplay;

                // 測定波形および放電波形の表示
                for (int pulseIdx = 0; pulseIdx < testData.ConditionData.AppliedPulseNumber; pulseIdx++)
                {
                    for (int recordIndex = 0; recordIndex < testData.ConditionData.RecordLength; recordIndex++)
                    {
                        double y;

                        // Statuses other than NORMAL and OPEN_ERROR plot a flat zero line for
                        // every applied pulse, so the traces still have RecordLength points.
                        if (testData.JudgmentData.MeasurementStatus == DataBase.MEASUREMENT_STATUS.NORMAL ||
                            testData.JudgmentData.MeasurementStatus == DataBase.MEASUREMENT_STATUS.OPEN_ERROR)
                        {
                            y = testData.TestVoltageData[pulseIdx][recordIndex].Value;
                        }
                        else
                        {
                            y = 0;
                        }

                        DataPoint dataPoint = new DataPoint(recordIndex + 1, y);
                        this.waveformChart.Series[TestVoltageSeriesStart + pulseIdx].Points.Add(dataPoint);

                        // Discharge points are added whenever there is discharge data, shown or
                        // not, since UpdateWaveformGraph later changes colour and visibility only.
                        if (testData.DischargeData != null)
                        {
                            if (testData.JudgmentData.MeasurementStatus == DataBase.MEASUREMENT_STATUS.NORMAL ||
                                testData.JudgmentData.MeasurementStatus == DataBase.MEASUREMENT_STATUS.OPEN_ERROR)
                            {
                                y = testData.DischargeData[pulseIdx][recordIndex].Value;
                            }
                            else
                            {
                                y = 0;
                            }

                            dataPoint = new DataPoint(recordIndex + 1, y);
                            // Discharge for pulse index p goes to Series[p], the column series at
                            // the same index.
                            this.waveformChart.Series[pulseIdx].Points.Add(dataPoint);
                        }
                    }

                    // 測定波形
                    this.waveformChart.Series[TestVoltageSeriesStart + pulseIdx].Color = pulseVoltageWaveformColor;
                    // Colour and visibility are set only for applied pulses. Slots beyond
                    // AppliedPulseNumber stay empty and hidden from ClearWaveformGraph.
                    this.waveformChart.Series[TestVoltageSeriesStart + pulseIdx].Enabled = pulseVoltageDisplay;

                    // 放電波形
                    this.waveformChart.Series[pulseIdx].Color = pulseDischargeWaveformColor;
                    this.waveformChart.Series[pulseIdx].Enabled = pulseDischargeDisplay;
                }

                // The voltage axis is symmetric at 1.5 times the applied voltage; for example,
                // 1000 gives -1500 to 1500.
                this.waveformChart.ChartAreas[0].AxisY.Minimum = testData.ConditionData.AppliedVoltage * -1 * VoltageAreaMagnificationY;
                this.waveformChart.ChartAreas[0].AxisY.Maximum = testData.ConditionData.AppliedVoltage * VoltageAreaMagnificationY;

                // 放電値設定が存在する場合は初期表示に含める
                if (pulseDischargeDisplay == true)
                {
                    if (testData.ConditionData.DischargeEnable == Data.DataBase.OFF_FIXED_AUTO_SWITCH.FIXED)
                    {                        
                        // The discharge axis starts at 0 and reaches six times the active limit.
                        // For example, a FIXED limit of 10 gives 0 to 60, and an AUTO limit of 3
                        // gives 0 to 18. When discharge is hidden, the secondary axis keeps NaN
                        // limits and scales itself.
                        this.waveformChart.ChartAreas[0].AxisY2.Minimum = 0;
                        this.waveformChart.ChartAreas[0].AxisY2.Maximum = testData.ConditionData.DischargeFixedLimit * DischargeAreaMagnificationY;
                    }
                    else if (testData.ConditionData.DischargeEnable == Data.DataBase.OFF_FIXED_AUTO_SWITCH.AUTO)
                    {                        
                        this.waveformChart.ChartAreas[0].AxisY2.Minimum = 0;
                        this.waveformChart.ChartAreas[0].AxisY2.Maximum = testData.ConditionData.DischargeAutoLimit * DischargeAreaMagnificationY;
                    }
                }

                // カーソル機能を有効にする
                this.waveformChart.ChartAreas[0].CursorX.IsUserEnabled = true;
                // Cursor and drag selection come on only once data has been drawn.
                this.waveformChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                this.waveformChart.ChartAreas[0].CursorY.IsUserEnabled = true;
                this.waveformChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }
        #endregion

        #region LCRCグラフメソッド

        /// <summary>
        /// LCRCグラフのクリア
        /// </summary>
        private void ClearLcrcGraph()
        {
            // LCRC
            this.lcrcChart.Series[0].Points.Clear();

            // Clears the single LCRC series, resets the zoom, then turns cursors off and restores
            // automatic limits, in the same order as ClearWaveformGraph.
            this.lcrcChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            this.lcrcChart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            // カーソル機能を無効にする
            this.lcrcChart.ChartAreas[0].CursorX.IsUserEnabled = false;
            this.lcrcChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            this.lcrcChart.ChartAreas[0].CursorY.IsUserEnabled = false;
            this.lcrcChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;

            // チャートエリア
            this.lcrcChart.ChartAreas[0].CursorX.Position = Double.NaN;
            this.lcrcChart.ChartAreas[0].CursorY.Position = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisX.Minimum = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisX.Maximum = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
            this.lcrcChart.ChartAreas[0].AxisY.Maximum = Double.NaN;

        }

        /// <summary>
        /// LCRCグラフの表示
        /// </summary>
        /// <param name="testData">表示データ</param>
        /// <returns>true=成功/false=失敗</returns>
        private bool DisplayLcrcGraph(TestData testData)
        {
            // Plots each Lc/Rc pair and tracks the data's minimum and maximum. It then uses
            // TestData's stored range for the axes unless the data falls outside that range.
            bool result = true;

            try
            {
                // チャートエリア
                this.lcrcChart.ChartAreas[0].AxisX.Minimum = Double.NaN;
                this.lcrcChart.ChartAreas[0].AxisX.Maximum = Double.NaN;
                this.lcrcChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
                this.lcrcChart.ChartAreas[0].AxisY.Maximum = Double.NaN;

                // 表示データ範囲取得
                double loX = Double.MaxValue, hiX = Double.MinValue;
                // The start values are the opposite extremes, so the first point sets both bounds.
                // With no points they stay that way, the outside-range test below is false, and
                // the stored range is used unchanged.
                double loY = Double.MaxValue, hiY = Double.MinValue;

                // LCRCグラフ
                for (int index = 0; index < testData.JudgmentData.AreaLcRcValue.Count; index++)
                {
                    double x, y;

                    if (testData.JudgmentData.MeasurementStatus == DataBase.MEASUREMENT_STATUS.NORMAL ||
                        testData.JudgmentData.MeasurementStatus == DataBase.MEASUREMENT_STATUS.OPEN_ERROR)
                    {
                        x = testData.JudgmentData.AreaLcRcValue[index].Lc;
                        y = testData.JudgmentData.AreaLcRcValue[index].Rc;
                    }
                    else
                    {
                        // An abnormal status plots every pair at the origin, so the data range is
                        // 0 to 0 on both axes, and the zero-span margin applies if the stored
                        // range excludes 0.
                        x = y = 0;
                    }

                    DataPoint dataPoint = new DataPoint(x, y);
                    this.lcrcChart.Series[0].Points.Add(dataPoint);

                    // 表示データ範囲更新
                    loX = Math.Min(loX, x);
                    hiX = Math.Max(hiX, x);
                    loY = Math.Min(loY, y);
                    hiY = Math.Max(hiY, y);
                }

                this.lcrcChart.Series[0].Color = testData.GraphData.LcrcSetting.DataColor;
                // Colour and visibility come from the graph settings. The series is filled even
                // when hidden, so UpdateLcrcGraph can show it without redrawing.
                this.lcrcChart.Series[0].Enabled = (testData.GraphData.LcrcSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);

                // 取得したLCRCデータが表示上限範囲外の場合
                double loXDisplay = testData.LcrcRangeData.LoX;
                double hiXDisplay = testData.LcrcRangeData.HiX;
                double loYDisplay = testData.LcrcRangeData.LoY;
                double hiYDisplay = testData.LcrcRangeData.HiY;

                // If any single bound falls outside the stored range, all four limits are replaced
                // by the data range plus a margin of a twentieth of its span on each side. For
                // example, X data from 2 to 4 gives a margin of 0.1 and an axis from 1.9 to 4.1.
                if (loXDisplay > loX || hiXDisplay < hiX || loYDisplay > loY || hiYDisplay < hiY)
                {
                    // 表示上限範囲をデータの最大最小値にする
                    double marginX = (hiX - loX) / 20;
                    double marginY = (hiY - loY) / 20;

                    // リングが完全な円(X軸=Y軸)のとき
                    if (marginX == 0)
                    {
                        // A zero span would give zero margin, so 0.00001 is used instead; for
                        // example, every X at 5 gives an axis from 4.99999 to 5.00001.
                        marginX = 0.00001;
                    }
                    if (marginY == 0)
                    {
                        marginY = 0.00001;
                    }
                    loXDisplay = loX - marginX;
                    hiXDisplay = hiX + marginX;
                    loYDisplay = loY - marginY;
                    hiYDisplay = hiY + marginY;                    
                }

                this.lcrcChart.ChartAreas[0].AxisX.Minimum = loXDisplay;
                this.lcrcChart.ChartAreas[0].AxisX.Maximum = hiXDisplay;
                this.lcrcChart.ChartAreas[0].AxisY.Minimum = loYDisplay;
                this.lcrcChart.ChartAreas[0].AxisY.Maximum = hiYDisplay;

                // ズーム用に現在の表示範囲を保持する
                LcrcDisplayRange.LoX = this.lcrcChart.ChartAreas[0].AxisX.Minimum;
                LcrcDisplayRange.HiX = this.lcrcChart.ChartAreas[0].AxisX.Maximum;
                LcrcDisplayRange.LoY = this.lcrcChart.ChartAreas[0].AxisY.Minimum;
                LcrcDisplayRange.HiY = this.lcrcChart.ChartAreas[0].AxisY.Maximum;
   
                // カーソル機能を有効にする
                this.lcrcChart.ChartAreas[0].CursorX.IsUserEnabled = true;
                // Cursor and selection are enabled only after a successful draw; if an exception
                // is thrown earlier, they stay off.
                this.lcrcChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                this.lcrcChart.ChartAreas[0].CursorY.IsUserEnabled = true;
                this.lcrcChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;

            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        #endregion

        #region 電圧値グリッドメソッド

        /// <summary>
        /// 電圧値グリッドのクリア
        /// </summary>
        private void ClearVoltageValueGrid()
        {
            // 詳細データ
            for (int index = 0; index < DataBase.MaximumAppliedPulseNumber + 2; index++)
            {
                // Hides all MaximumAppliedPulseNumber + 2 columns (No, reference and every pulse).
                // DisplayVoltageValueGrid then shows only the ones needed for the applied pulses.
                this.voltageValueGridView.Columns[index].Visible = false;
            }

            // Cleared in place and bound to a new BindingSource, so the grid shows no rows until
            // the next display.
            this.VoltageValueGridData.Clear();

            // グリッドデータのバインド
            this.VoltageValueBindingSource = new BindingSource(this.VoltageValueGridData, string.Empty);
            this.voltageValueGridView.DataSource = this.VoltageValueBindingSource;
            this.VoltageValueBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// 電圧値の表示
        /// </summary>
        /// <param name="testData">表示データ</param>
        /// <returns>true=成功/false=失敗</returns>
        private bool DisplayVoltageValueGrid(TestData testData)
        {
            bool result = true;

            // Shows the No and reference columns plus one per applied pulse; for example, 3 pulses
            // show columns 0 to 4.
            for (int index = 0; index < testData.ConditionData.AppliedPulseNumber + 2; index++)
            {
                this.voltageValueGridView.Columns[index].Visible = true;
            }

            // TestData fills the bound list, which is passed by ref. A false return still rebinds
            // whatever the list now holds and makes this method return false.
            if (!testData.CreateVoltageValueGrid(ref this.VoltageValueGridData))
            {
                result = false;
            }

            // グリッドデータのバインド
            this.VoltageValueBindingSource = new BindingSource(this.VoltageValueGridData, string.Empty);
            this.voltageValueGridView.DataSource = this.VoltageValueBindingSource;
            // Binding a new source to the filled list and resetting it makes the grid read the new
            // rows.
            this.VoltageValueBindingSource.ResetBindings(false);

            return result;
        }
        #endregion

        #region 放電検知値グリッドメソッド

        /// <summary>
        /// 放電値グリッドのクリア
        /// </summary>
        private void ClearDischargeDetectValueGrid()
        {
            // 詳細データ
            for (int index = 0; index < DataBase.MaximumAppliedPulseNumber + 1; index++)
            {
                // One column fewer than the voltage grid: No plus every pulse.
                this.dischargeDetecValueDataGridView.Columns[index].Visible = false;
            }

            // Same empty-and-rebind step as the voltage grid.
            this.DischargeDetectValueGridData.Clear();

            // グリッドデータのバインド
            this.DischargeDetectValueBindingSource = new BindingSource(this.DischargeDetectValueGridData, string.Empty);
            this.dischargeDetecValueDataGridView.DataSource = this.DischargeDetectValueBindingSource;
            this.DischargeDetectValueBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// 放電値の表示
        /// </summary>
        /// <param name="testData">表示データ</param>
        /// <returns>true=成功/false=失敗</returns>
        private bool DisplayDischargeDetectValueGrid(TestData testData)
        {
            bool result = true;

            // 放電の有無
            if (testData.ConditionData.DischargeLicense == DataBase.OFF_ON_SWITCH.OFF || testData.ConditionData.DischargeEnable == DataBase.OFF_FIXED_AUTO_SWITCH.OFF)
            {
                // No licence or discharge OFF: return success with every column hidden and the
                // list left empty by the clear, so the tab shows an empty grid.
                return true;
            }

            // Shows No plus one column per applied pulse; for example, 3 pulses show columns 0 to
            // 3.
            for (int index = 0; index < testData.ConditionData.AppliedPulseNumber + 1; index++)
            {
                this.dischargeDetecValueDataGridView.Columns[index].Visible = true;
            }

            if (!testData.CreateDischargeDetectValueGrid(ref this.DischargeDetectValueGridData))
            {
                result = false;
            }

            // グリッドデータのバインド
            this.DischargeDetectValueBindingSource = new BindingSource(this.DischargeDetectValueGridData, string.Empty);
            this.dischargeDetecValueDataGridView.DataSource = this.DischargeDetectValueBindingSource;
            this.DischargeDetectValueBindingSource.ResetBindings(false);

            return result;
        }
        #endregion

        #region 判定結果リストメソッド

        /// <summary>
        /// 判定結果リストのクリア
        /// </summary>
        private void ClearJudgmentResultList()
        {
            // 判定結果
            this.judgmentResultListView.Items.Clear();
        }

        /// <summary>
        /// 判定結果リストの表示
        /// </summary>
        /// <param name="testData">表示データ</param>
        /// <returns>true=成功/false=失敗</returns>
        private bool DisplayJudgmentResultList(TestData testData)
        {
            // 表示文字列
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            // Six slots for the six list columns. Index 0 belongs to the leading column and is
            // never set, so each row's first cell is empty.
            string[] cols = new string[6];

            string enable;
            string limit;
            string value;
            string result;
            System.Drawing.Color listColor;

            // Rows are added in a fixed order: LcRc, discharge (only when licensed), area, area
            // difference, flutter, Laplacian. Anything thrown stops the filling and returns false,
            // and rows already added stay.
            bool ret = true;
            try
            {
                // ●●●●●●●                
                // 判定方法(LcRc)
                // ●●●●●●
                if (testData.ConditionData.LcrcAreaEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    enable = Properties.Resources.On;
                }
                else
                {
                    enable = Properties.Resources.Off;
                }

                // The limit cell shows the four area points in E3 form, each value followed by the
                // culture list separator and a space except the last. With a comma this reads
                // "Lc1, Rc1, Lc2, Rc2" and so on up to Rc4.
                limit = String.Format(
                    "{0:S}{1:S} {2:S}{3:S} {4:S}{5:S} {6:S}{7:S} {8:S}{9:S} {10:S}{11:S} {12:S}{13:S} {14:S}",
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint1Lc, "E3", false),
                    listSeparator,
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint1Rc, "E3", false),
                    listSeparator,
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint2Lc, "E3", false),
                    listSeparator,
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint2Rc, "E3", false),
                    listSeparator,
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint3Lc, "E3", false),
                    listSeparator,
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint3Rc, "E3", false),
                    listSeparator,
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint4Lc, "E3", false),
                    listSeparator,
                    Extensions.ValueToString(testData.ConditionData.LcrcAreaPoint4Rc, "E3", false));
                    
                // LCRC値数
                value = "";
                // The measured cell lists every Lc/Rc pair in the same joined form, with a
                // separator and space between pairs. An empty list leaves the cell empty.
                for (int index = 0; index < testData.JudgmentData.AreaLcRcValue.Count; index++)
                {
                    if (index > 0)
                    {
                        value += listSeparator + " ";
                    }
                    value += Extensions.ValueToString(testData.JudgmentData.AreaLcRcValue[index].Lc, "E3", false) + listSeparator + " " +
                        Extensions.ValueToString(testData.JudgmentData.AreaLcRcValue[index].Rc, "E3", false);
                }

                // 面積判定結果
                if (!JudgeResultTextDictionary.TryGetValue(testData.JudgmentData.AreaLcrcResult, out result))
                {
                    // A result missing from the tables falls back to empty text and the control
                    // colour, the same pair that NONE maps to.
                    result = "";
                }

                // 判定結果色
                if (!JudgeResultColorDictionary.TryGetValue(testData.JudgmentData.AreaLcrcResult, out listColor))
                {
                    listColor = SystemColors.Control;
                }

                cols[1] = Properties.Resources.JudgmentMethodLcRc;
                cols[2] = enable;
                cols[3] = limit;
                cols[4] = value;
                cols[5] = result;
                this.judgmentResultListView.Items.Add(new ListViewItem(cols));
                // Colours the row just added, which is the last item in the list.
                this.judgmentResultListView.Items[this.judgmentResultListView.Items.Count - 1].BackColor = listColor;

                // ●●●●●●●
                // 判定方法(放電)
                // ●●●●●●
                if (testData.ConditionData.DischargeLicense == DataBase.OFF_ON_SWITCH.ON)
                {
                    // Licensed with mode OFF still adds a row, showing Off with an empty limit and
                    // value.
                    if (testData.ConditionData.DischargeEnable == Data.DataBase.OFF_FIXED_AUTO_SWITCH.FIXED)
                    {
                        enable = Properties.Resources.Fixed;
                        // The limit prints as a whole number and the measured value with two
                        // decimals, both with the percent unit for FIXED and the sigma unit for
                        // AUTO.
                        limit = Extensions.ValueToString(testData.ConditionData.DischargeFixedLimit, "D", false) + Properties.Resources.UnitPercent;
                        value = Extensions.ValueToString(testData.JudgmentData.DischargeValue, "F2", false) + Properties.Resources.UnitPercent;
                    }
                    else if (testData.ConditionData.DischargeEnable == Data.DataBase.OFF_FIXED_AUTO_SWITCH.AUTO)
                    {
                        enable = Properties.Resources.Auto;
                        limit = Extensions.ValueToString(testData.ConditionData.DischargeAutoLimit, "D", false) + Properties.Resources.UnitSigma;
                        value = Extensions.ValueToString(testData.JudgmentData.DischargeValue, "F2", false) + Properties.Resources.UnitSigma;
                    }
                    else
                    {
                        enable = Properties.Resources.Off;
                        limit = "";
                        value = "";
                    }
                
                    // 放電判定結果
                    if (!JudgeResultTextDictionary.TryGetValue(testData.JudgmentData.DischargeResult, out result))
                    {
                        result = "";
                    }

                    // 判定結果色
                    if (!JudgeResultColorDictionary.TryGetValue(testData.JudgmentData.DischargeResult, out listColor))
                    {
                        listColor = SystemColors.Control;
                    }

                    cols[1] = Properties.Resources.JudgmentMethodDischarge;
                    cols[2] = enable;
                    cols[3] = limit;
                    cols[4] = value;
                    cols[5] = result;
                    this.judgmentResultListView.Items.Add(new ListViewItem(cols));
                    this.judgmentResultListView.Items[this.judgmentResultListView.Items.Count - 1].BackColor = listColor;
                }

                // ●●●●●●●
                // 判定方法(面積)
                // ●●●●●●
                if (testData.ConditionData.AreaEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    enable = Properties.Resources.On;
                }
                else
                {
                    enable = Properties.Resources.Off;
                }

                // The limit cell shows Off whenever the limit switch is off, even if the method
                // itself is on. The same pattern repeats for area difference, flutter and
                // Laplacian.
                if (testData.ConditionData.AreaLimitEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    limit = Extensions.ValueToString(testData.ConditionData.AreaLimit, "F2", false) + Properties.Resources.UnitPercent;
                }
                else
                {
                    limit = Properties.Resources.Off;
                }

                value = Extensions.ValueToString(testData.JudgmentData.WaveAreaValue, "F2", false) + Properties.Resources.UnitPercent;

                // 面積判定結果
                if (!JudgeResultTextDictionary.TryGetValue(testData.JudgmentData.WaveAreaResult, out result))
                {
                    result = "";
                }

                // 判定結果色
                if (!JudgeResultColorDictionary.TryGetValue(testData.JudgmentData.WaveAreaResult, out listColor))
                {
                    listColor = SystemColors.Control;
                }

                cols[1] = Properties.Resources.JudgmentMethodArea;
                cols[2] = enable;
                cols[3] = limit;
                cols[4] = value;
                cols[5] = result;
                this.judgmentResultListView.Items.Add(new ListViewItem(cols));
                this.judgmentResultListView.Items[this.judgmentResultListView.Items.Count - 1].BackColor = listColor;           

                // ●●●●●●●
                // 判定方法(面積差)
                // ●●●●●●   
                if (testData.ConditionData.DiffAreaEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    enable = Properties.Resources.On;
                }
                else
                {
                    enable = Properties.Resources.Off;
                }

                if (testData.ConditionData.DiffAreaLimitEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    limit = Extensions.ValueToString(testData.ConditionData.DiffAreaLimit, "F2", false) + Properties.Resources.UnitPercent;
                }
                else
                {
                    limit = Properties.Resources.Off;
                }

                value = Extensions.ValueToString(testData.JudgmentData.WaveDiffValue, "F2", false) + Properties.Resources.UnitPercent;

                // 面積判定結果
                if (!JudgeResultTextDictionary.TryGetValue(testData.JudgmentData.WaveDiffResult, out result))
                {
                    result = "";
                }

                // 判定結果色
                if (!JudgeResultColorDictionary.TryGetValue(testData.JudgmentData.WaveDiffResult, out listColor))
                {
                    listColor = SystemColors.Control;
                }

                cols[1] = Properties.Resources.JudgmentMethodDiff;
                cols[2] = enable;
                cols[3] = limit;
                cols[4] = value;
                cols[5] = result;
                this.judgmentResultListView.Items.Add(new ListViewItem(cols));
                this.judgmentResultListView.Items[this.judgmentResultListView.Items.Count - 1].BackColor = listColor;

                // ●●●●●●●
                // 判定方法(ゆらぎ)
                // ●●●●●●
                if (testData.ConditionData.FlutterEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    enable = Properties.Resources.On;
                }
                else
                {
                    enable = Properties.Resources.Off;
                }

                if (testData.ConditionData.FlutterLimitEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    // Flutter and Laplacian limits and values print without decimals and without a
                    // unit, unlike the percent-based area rows.
                    limit = Extensions.ValueToString(testData.ConditionData.FlutterLimit, "D", false);
                }
                else
                {
                    limit = Properties.Resources.Off;
                }

                value = Extensions.ValueToString(testData.JudgmentData.WaveFltrValue, "F0", false);

                // ゆらぎ判定結果
                if (!JudgeResultTextDictionary.TryGetValue(testData.JudgmentData.WaveFltrResult, out result))
                {
                    result = "";
                }

                // 判定結果色
                if (!JudgeResultColorDictionary.TryGetValue(testData.JudgmentData.WaveFltrResult, out listColor))
                {
                    listColor = SystemColors.Control;
                }

                cols[1] = Properties.Resources.JudgmentMethodFlutter;
                cols[2] = enable;
                cols[3] = limit;
                cols[4] = value;
                cols[5] = result;
                this.judgmentResultListView.Items.Add(new ListViewItem(cols));
                this.judgmentResultListView.Items[this.judgmentResultListView.Items.Count - 1].BackColor = listColor;

                // ●●●●●●●
                // 判定方法(ラプラシアン)
                // ●●●●●●
                if (testData.ConditionData.LaplacianEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    enable = Properties.Resources.On;
                }
                else
                {
                    enable = Properties.Resources.Off;
                }

                if (testData.ConditionData.LaplacianLimitEnable == DataBase.OFF_ON_SWITCH.ON)
                {
                    limit = Extensions.ValueToString(testData.ConditionData.LaplacianLimit, "D", false);
                }
                else
                {
                    limit = Properties.Resources.Off;
                }

                value = Extensions.ValueToString(testData.JudgmentData.WaveLapcValue, "F0", false);

                // ラプラシアン判定結果
                if (!JudgeResultTextDictionary.TryGetValue(testData.JudgmentData.WaveLapcResult, out result))
                {
                    result = "";
                }

                // 判定結果色
                if (!JudgeResultColorDictionary.TryGetValue(testData.JudgmentData.WaveLapcResult, out listColor))
                {
                    listColor = SystemColors.Control;
                }

                cols[1] = Properties.Resources.JudgmentMethodLaplacian;
                cols[2] = enable;
                cols[3] = limit;
                cols[4] = value;
                cols[5] = result;
                this.judgmentResultListView.Items.Add(new ListViewItem(cols));
                this.judgmentResultListView.Items[this.judgmentResultListView.Items.Count - 1].BackColor = listColor;
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region 測定条件リストメソッド

        /// <summary>
        /// 測定条件リストのクリア
        /// </summary>
        private void ClearTestConditionList()
        {
            // 測定条件
            this.testConditionListView.Items.Clear();
        }

        /// <summary>
        /// 測定条件リストの表示
        /// </summary>
        /// <param name="testData">表示データ</param>
        /// <returns>true=成功/false=失敗</returns>
        private bool DisplayTestConditionList(TestData testData)
        {
            // 表示文字列
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            // Four slots: index 0 stays empty for the leading column, then the item name, its
            // value, and a unit or second value.
            string[] cols = new string[4];

            bool ret = true;
            try
            {
                // ●●●●●
                // テーブル番号
                // ●●●●●
                cols[1] = Properties.Resources.TableNo;
                // Table row: the table number, then the table name in the last column where other
                // rows show a unit.
                cols[2] = Extensions.ValueToString(testData.ConditionData.TableNumber, "D", false);
                cols[3] = testData.ConditionData.TableName;
                this.testConditionListView.Items.Add(new ListViewItem(cols));

                // ●●●
                // 電圧
                // ●●●
                cols[1] = Properties.Resources.Voltage;
                cols[2] = Extensions.ValueToString(testData.ConditionData.AppliedVoltage, "F0", false);
                cols[3] = Properties.Resources.UnitVolt;
                this.testConditionListView.Items.Add(new ListViewItem(cols));

                // ●●●●●●●
                // パルス数
                // ●●●●●●
                cols[1] = Properties.Resources.PulseNum;
                cols[2] = Extensions.ValueToString(testData.ConditionData.AppliedPulseNumber, "D", false);
                // The pulse row puts the degauss pulse count in the column where other rows show a
                // unit.
                cols[3] = Extensions.ValueToString(testData.ConditionData.DegaussPulseNumber, "D", false);
                this.testConditionListView.Items.Add(new ListViewItem(cols));

                // ●●●●●●●
                // サンプリング速度
                // ●●●●●●
                cols[1] = Properties.Resources.SamplingSpeed;
                // Sampling speed is shown in exponent form with no decimals, followed by the hertz
                // unit.
                cols[2] = Extensions.ValueToString(testData.ConditionData.SamplingSpeed, "E0", false);
                cols[3] = Properties.Resources.UnitHertz;
                this.testConditionListView.Items.Add(new ListViewItem(cols));

                // ●●●●
                // 長さ
                // ●●●●
                cols[1] = Properties.Resources.RecordLength;
                cols[2] = Extensions.ValueToString(testData.ConditionData.RecordLength, "D", false);
                cols[3] = Properties.Resources.UnitPoint;
                this.testConditionListView.Items.Add(new ListViewItem(cols));

                // ●●●●
                // 遅延時間
                // ●●●●
                cols[1] = Properties.Resources.TriggerDelay;
                // Trigger delay is shown with three decimals, followed by the microsecond unit.
                cols[2] = Extensions.ValueToString(testData.ConditionData.TriggerDelay, "F3", false);
                cols[3] = Properties.Resources.UnitMicroSecond;
                this.testConditionListView.Items.Add(new ListViewItem(cols));

            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        #endregion

        #region 総合判定結果ラベルメソッド

        /// <summary>
        /// 総合判定結果ラベルのクリア
        /// </summary>
        private void ClearOverallResultLabel()
        {            
            this.overallResultLabel.Text = "";
            this.overallResultLabel.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// 総合判定結果ラベルの表示
        /// </summary>
        /// <param name="testData">表示データ</param>
        private void DisplayOverallResultLabel(TestData testData)
        {
            string result;
            // An unknown result shows empty text on the control colour, the same as NONE.
            if (!OverallJudgeResultTextDictionary.TryGetValue(testData.JudgmentData.OverallResult, out result))
            {
                result = "";
            }

            System.Drawing.Color color;
            if (!OverallJudgeResultColorDictionary.TryGetValue(testData.JudgmentData.OverallResult, out color))
            {
                color = SystemColors.Control;
            }

            this.overallResultLabel.Text = result;
            this.overallResultLabel.BackColor = color;

        }
        #endregion

        #region ファイルメソッド

        /// <summary>
        /// グラフを更新
        /// </summary>
        /// <param name="testData"></param>
        private void UpdateGraph(TestData testData)
        {           
            // Re-applies only colour, visibility and legend. Points already drawn are left as they
            // are, which is why the display methods fill even hidden series.
            UpdateWaveformGraph(testData);            
            UpdateLcrcGraph(testData);            
        }

        /// <summary>
        /// 波形グラフを更新
        /// </summary>
        /// <param name="testData"></param>
        private void UpdateWaveformGraph(TestData testData)
        {          
            // 標準放電値および放電波形の制御
            bool referenceVoltageDisplay, pulseVoltageDisplay, pulseDischargeDisplay;

            // 標準波形の表示制御
            referenceVoltageDisplay = (testData.GraphData.ReferenceSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);

            // 測定波形の表示制御
            pulseVoltageDisplay = (testData.GraphData.TestSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);
            // Computes the same three visibility flags as DisplayWaveformGraph, so both paths
            // agree on when discharge is shown.
            Color pulseVoltageWaveformColor = testData.GraphData.TestSetting.DataColor;

            // 放電波形の表示制御
            pulseDischargeDisplay = (testData.ConditionData.DischargeLicense == DataBase.OFF_ON_SWITCH.ON) && (testData.ConditionData.DischargeEnable != DataBase.OFF_FIXED_AUTO_SWITCH.OFF) && (testData.GraphData.DischargeSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);
            Color pulseDischargeWaveformColor = testData.GraphData.DischargeSetting.DataColor;

            // 凡例を作成
            SetupWaveformGraphLegend(testData.GraphData.ReferenceSetting.DataColor, testData.GraphData.TestSetting.DataColor, testData.GraphData.DischargeSetting.DataColor, pulseDischargeDisplay);

            // 標準波形の表示
            this.waveformChart.Series[ReferenceVoltageSeries].Color = testData.GraphData.ReferenceSetting.DataColor;
            // Reference colour and visibility follow the new settings; its points are not touched.
            this.waveformChart.Series[ReferenceVoltageSeries].Enabled = referenceVoltageDisplay;

            // 測定波形および放電波形の表示
            for (int pulseIdx = 0; pulseIdx < DataBase.MaximumAppliedPulseNumber; pulseIdx++)
            {
                // 測定波形
                this.waveformChart.Series[TestVoltageSeriesStart + pulseIdx].Color = pulseVoltageWaveformColor;
                // Applies to every pulse slot up to MaximumAppliedPulseNumber, not only the
                // applied pulses. Slots with no points draw nothing even when enabled.
                this.waveformChart.Series[TestVoltageSeriesStart + pulseIdx].Enabled = pulseVoltageDisplay;

                // 放電波形
                this.waveformChart.Series[pulseIdx].Color = pulseDischargeWaveformColor;
                this.waveformChart.Series[pulseIdx].Enabled = pulseDischargeDisplay;
            }
        }

        /// <summary>
        /// LCRCグラフを更新
        /// </summary>
        /// <param name="testData"></param>
        private void UpdateLcrcGraph(TestData testData)
        {            
            // LCRC counterpart: only colour and visibility change.
            this.lcrcChart.Series[0].Color = testData.GraphData.LcrcSetting.DataColor;
            this.lcrcChart.Series[0].Enabled = (testData.GraphData.LcrcSetting.DataShow == GraphData.SHOW_HIDE_SWITCH.SHOW);
        }

        /// <summary>
        /// 測定データ読込
        /// </summary>
        /// <param name="pathname">ファイル名(""=未指定)</param>
        /// <returns>0=成功/1=取消/-1=失敗</returns>
        private int LoadTestData(string pathname = "")
        {
            // The dialog is created up front but shown only when no path is given.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // ファイル名が未指定の場合
            if (pathname == "")
            {
                // ファイルオープンダイアログ表示
                openFileDialog.Filter = Properties.Resources.FilterTestDataFile;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                {
                    // 1 reports cancel, which lets callers skip the redraw and keep the current
                    // display.
                    return 1;
                }
                pathname = openFileDialog.FileName;
            }

            int ret = 0;

            System.Windows.Forms.Cursor precursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            {
                // XML形式読込
                if (Functions.XmlRead<TestData>(Properties.Resources.AppName, pathname, out this.TestData) == false)
                {
                    // The read writes straight into the field. A failed read sets it to null, so
                    // the earlier data is gone and the next ReadTestData shows empty views.
                    this.TestData = null;
                    ret = -1;
                }
            }
            this.Cursor = precursor;

            return ret;
        }

        /// <summary>
        /// 測定データ保存
        /// </summary>
        /// <param name="pathname">ファイル名(""=未指定)</param>
        /// <returns>0=成功/1=取消/-1=失敗</returns>
        private int SaveTestData(string pathname = "")
        {
            // テストデータがない場合は保存できない
            if (this.TestData == null)
            {
                // Returns -1 with no data. The File menu's drop-down handler normally disables the
                // item in that case.
                return -1;
            }

            if (pathname == "")
            {
                // デフォルト
                string defaultFilename = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");

                // ファイルオープンダイアログ表示
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The default file name is the current local time in
                // year-month-day_hour-minute-second form, so repeated saves suggest different
                // names.
                saveFileDialog.FileName = defaultFilename;
                saveFileDialog.Filter = Properties.Resources.FilterTestDataFile;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return 1;
                }
                pathname = saveFileDialog.FileName;
            }

            int ret = 0;
            System.Windows.Forms.Cursor precursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            {
                // XML方式保存
                if (Functions.XmlWrite<TestData>(Properties.Resources.AppName, pathname, ref this.TestData) == false)
                { 
                    // -1 when the XML writer reports failure. TestData is passed to it by ref.
                    ret = -1;
                }
            }
            this.Cursor = precursor;

            return ret;
        }

        /// <summary>
        /// 現在表示されているタブページのデータを保存
        /// </summary>
        /// <param name="tabIndex">タブページのインデックス</param>
        /// <returns>true=成功/false=失敗</returns>
        private bool SaveTabPageData(int tabIndex)
        {
            // テストデータがない場合は保存できない
            if (this.TestData == null)
            {
                // Saves only the selected page: an image for the two chart tabs, and a CSV written
                // by TestData for the four table tabs.
                return false;
            }

            // 放電データがない場合は保存できない
            if (tabIndex == 3 && (this.TestData.ConditionData.DischargeLicense == DataBase.OFF_ON_SWITCH.OFF || this.TestData.ConditionData.DischargeEnable == DataBase.OFF_FIXED_AUTO_SWITCH.OFF))
            { 
                // The discharge tab, index 3, exports nothing when discharge is unlicensed or OFF,
                // which matches the empty grid shown there.
                return false;
            }

            // ファイルの種類
            string filter;
            if (tabIndex == 0 || tabIndex == 1)
            {
                // グラフ
                filter = Properties.Resources.FilterImageFile;
            }
            else if (tabIndex == 2 || tabIndex == 3 || tabIndex == 4 || tabIndex == 5)
            {
                // グリッド
                filter = Properties.Resources.FilterCsvFile;
            }
            else
            {
                // Any index past 5 has no exporter and returns before the dialog opens.
                return false;

            }            
            // デフォルト
            string defaultFilename = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");

            // ファイルオープンダイアログ表示
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = defaultFilename;
            saveFileDialog.Filter = filter;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // 拡張子ごとに処理
            string pathname = saveFileDialog.FileName;
            // FilterIndex counts from 1 (BMP, PNG, JPEG as FilterImageFile lists them); Jpeg is used
            // unless the chosen filter index matches a case below.
            ChartImageFormat chartImageFormat = ChartImageFormat.Jpeg;
            // Only the chart tabs use the image format; the CSV tabs ignore it.
            if (tabIndex == 0 || tabIndex == 1)
            {
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        chartImageFormat = ChartImageFormat.Bmp;
                        break;

                    case 2:
                        chartImageFormat = ChartImageFormat.Png;
                        break;
                }
            }

            System.Windows.Forms.Cursor precursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            {
                // The table tabs write from TestData, not from the on-screen grid or list, so
                // hidden columns do not affect the file.
                switch (tabIndex)
                {
                    case 0:
                        {
                            // 波形グラフ
                            this.waveformChart.SaveImage(pathname, chartImageFormat);
                        }
                        break;

                    case 1:
                        {
                            // LCRCグラフ
                            this.lcrcChart.SaveImage(pathname, chartImageFormat);
                        }
                        break;

                    case 2:
                        {
                            // 電圧値
                            this.TestData.SaveVoltageData(pathname);
                        }
                        break;

                    case 3:
                        {
                            // 放電値
                            this.TestData.SaveDischargeData(pathname);
                        }
                        break;

                    case 4:
                        {
                            // 判定結果
                            this.TestData.SaveJudgementData(pathname);
                        }
                        break;

                    case 5:
                        {
                            // 測定条件
                            this.TestData.SaveTestConditionData(pathname);
                        }
                        break;
                }
            }
            this.Cursor = precursor;

            return false;
        }

        #endregion

        /// <summary>
        /// 送信文字のログ出力
        /// </summary>
        /// <param name="sendData">送信文字</param>
        /// <returns>実行結果(true=成功/false=失敗)</returns>
        private bool OutputSendLog(string sendData)
        {
            return true;
        }

        /// <summary>
        /// 受信文字のログ出力
        /// </summary>
        /// <param name="receiveData">受信文字</param>
        /// <returns>実行結果(true=成功/false=失敗)</returns>
        private bool OutputReceiveLog(string receiveData)
        {
            return true;
        }
        #endregion 

        #region コンポーネント設計

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when disposing is true. base.Dispose then
            // releases the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mainBarMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTestDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTestDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenCaptureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementTabControl = new System.Windows.Forms.TabControl();
            this.waveformGraphTabPage = new System.Windows.Forms.TabPage();
            this.waveformChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lcrcGraphTabPage = new System.Windows.Forms.TabPage();
            this.lcrcChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.voltageValueTabPage = new System.Windows.Forms.TabPage();
            this.voltageValueGridView = new System.Windows.Forms.DataGridView();
            this.dischargeValueTabPage = new System.Windows.Forms.TabPage();
            this.dischargeDetecValueDataGridView = new System.Windows.Forms.DataGridView();
            this.judgmentResultTabPage = new System.Windows.Forms.TabPage();
            this.judgmentResultListView = new System.Windows.Forms.ListView();
            this.judgmentResultDummyColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.judgmentMethodColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.judgmentEnableColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.judgmentLimitColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.judgmentValueColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.judgmentResultColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.testConditionTabPage = new System.Windows.Forms.TabPage();
            this.testConditionListView = new System.Windows.Forms.ListView();
            this.testConditionDummyColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.testConditionColumnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.testConditionColumnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.testConditionColumnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.overallResultLabel = new System.Windows.Forms.Label();
            this.interfaceButton = new System.Windows.Forms.Button();
            this.settingButton = new System.Windows.Forms.Button();
            this.calibrationButton = new System.Windows.Forms.Button();
            this.testButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.mainBarMenuStrip.SuspendLayout();
            this.measurementTabControl.SuspendLayout();
            this.waveformGraphTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waveformChart)).BeginInit();
            this.lcrcGraphTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcrcChart)).BeginInit();
            this.voltageValueTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.voltageValueGridView)).BeginInit();
            this.dischargeValueTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dischargeDetecValueDataGridView)).BeginInit();
            this.judgmentResultTabPage.SuspendLayout();
            this.testConditionTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainBarMenuStrip
            // 
            this.mainBarMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainBarMenuStrip, "mainBarMenuStrip");
            this.mainBarMenuStrip.Name = "mainBarMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadTestDataToolStripMenuItem,
            this.saveTestDataToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.FileToolStripMenuItem_DropDownOpening);
            // 
            // loadTestDataToolStripMenuItem
            // 
            this.loadTestDataToolStripMenuItem.Name = "loadTestDataToolStripMenuItem";
            resources.ApplyResources(this.loadTestDataToolStripMenuItem, "loadTestDataToolStripMenuItem");
            this.loadTestDataToolStripMenuItem.Click += new System.EventHandler(this.LoadTestDataToolStripMenuItem_Click);
            // 
            // saveTestDataToolStripMenuItem
            // 
            this.saveTestDataToolStripMenuItem.Name = "saveTestDataToolStripMenuItem";
            resources.ApplyResources(this.saveTestDataToolStripMenuItem, "saveTestDataToolStripMenuItem");
            this.saveTestDataToolStripMenuItem.Click += new System.EventHandler(this.SaveTestDataToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectTableToolStripMenuItem,
            this.setupGraphToolStripMenuItem,
            this.screenCaptureToolStripMenuItem,
            this.optionToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            this.toolToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ToolToolStripMenuItem_DropDownOpening);
            // 
            // selectTableToolStripMenuItem
            // 
            this.selectTableToolStripMenuItem.Name = "selectTableToolStripMenuItem";
            resources.ApplyResources(this.selectTableToolStripMenuItem, "selectTableToolStripMenuItem");
            this.selectTableToolStripMenuItem.Click += new System.EventHandler(this.SelectTableToolStripMenuItem_Click);
            // 
            // setupGraphToolStripMenuItem
            // 
            this.setupGraphToolStripMenuItem.Name = "setupGraphToolStripMenuItem";
            resources.ApplyResources(this.setupGraphToolStripMenuItem, "setupGraphToolStripMenuItem");
            this.setupGraphToolStripMenuItem.Click += new System.EventHandler(this.SetupGraphToolStripMenuItem_Click);
            // 
            // screenCaptureToolStripMenuItem
            // 
            this.screenCaptureToolStripMenuItem.Name = "screenCaptureToolStripMenuItem";
            resources.ApplyResources(this.screenCaptureToolStripMenuItem, "screenCaptureToolStripMenuItem");
            this.screenCaptureToolStripMenuItem.Click += new System.EventHandler(this.ScreenCaptureToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.OptionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // measurementTabControl
            // 
            resources.ApplyResources(this.measurementTabControl, "measurementTabControl");
            this.measurementTabControl.Controls.Add(this.waveformGraphTabPage);
            this.measurementTabControl.Controls.Add(this.lcrcGraphTabPage);
            this.measurementTabControl.Controls.Add(this.voltageValueTabPage);
            this.measurementTabControl.Controls.Add(this.dischargeValueTabPage);
            this.measurementTabControl.Controls.Add(this.judgmentResultTabPage);
            this.measurementTabControl.Controls.Add(this.testConditionTabPage);
            this.measurementTabControl.Name = "measurementTabControl";
            this.measurementTabControl.SelectedIndex = 0;
            this.measurementTabControl.SelectedIndexChanged += new System.EventHandler(this.MeasurementTabControl_SelectedIndexChanged);
            // 
            // waveformGraphTabPage
            // 
            this.waveformGraphTabPage.Controls.Add(this.waveformChart);
            resources.ApplyResources(this.waveformGraphTabPage, "waveformGraphTabPage");
            this.waveformGraphTabPage.Name = "waveformGraphTabPage";
            this.waveformGraphTabPage.UseVisualStyleBackColor = true;
            // 
            // waveformChart
            // 
            resources.ApplyResources(this.waveformChart, "waveformChart");
            chartArea1.Name = "ChartArea1";
            this.waveformChart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.waveformChart.Legends.Add(legend1);
            this.waveformChart.Name = "waveformChart";
            series1.ChartArea = "ChartArea1";
            series1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.waveformChart.Series.Add(series1);
            this.waveformChart.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.WaveformChart_GetToolTipText);
            // 
            // lcrcGraphTabPage
            // 
            this.lcrcGraphTabPage.Controls.Add(this.lcrcChart);
            resources.ApplyResources(this.lcrcGraphTabPage, "lcrcGraphTabPage");
            this.lcrcGraphTabPage.Name = "lcrcGraphTabPage";
            this.lcrcGraphTabPage.UseVisualStyleBackColor = true;
            // 
            // lcrcChart
            // 
            resources.ApplyResources(this.lcrcChart, "lcrcChart");
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F);
            chartArea2.AxisX2.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F);
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F);
            chartArea2.AxisY2.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F);
            chartArea2.Name = "ChartArea1";
            this.lcrcChart.ChartAreas.Add(chartArea2);
            legend2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            legend2.IsTextAutoFit = false;
            legend2.Name = "Legend1";
            legend2.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.lcrcChart.Legends.Add(legend2);
            this.lcrcChart.Name = "lcrcChart";
            series2.ChartArea = "ChartArea1";
            series2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.lcrcChart.Series.Add(series2);
            this.lcrcChart.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.LcrcChart_GetToolTipText);
            this.lcrcChart.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.LcrcChart_AxisViewChanged);
            // 
            // voltageValueTabPage
            // 
            this.voltageValueTabPage.Controls.Add(this.voltageValueGridView);
            resources.ApplyResources(this.voltageValueTabPage, "voltageValueTabPage");
            this.voltageValueTabPage.Name = "voltageValueTabPage";
            this.voltageValueTabPage.UseVisualStyleBackColor = true;
            // 
            // voltageValueGridView
            // 
            resources.ApplyResources(this.voltageValueGridView, "voltageValueGridView");
            this.voltageValueGridView.Name = "voltageValueGridView";
            this.voltageValueGridView.RowTemplate.Height = 21;
            // 
            // dischargeValueTabPage
            // 
            this.dischargeValueTabPage.Controls.Add(this.dischargeDetecValueDataGridView);
            resources.ApplyResources(this.dischargeValueTabPage, "dischargeValueTabPage");
            this.dischargeValueTabPage.Name = "dischargeValueTabPage";
            this.dischargeValueTabPage.UseVisualStyleBackColor = true;
            // 
            // dischargeDetecValueDataGridView
            // 
            resources.ApplyResources(this.dischargeDetecValueDataGridView, "dischargeDetecValueDataGridView");
            this.dischargeDetecValueDataGridView.Name = "dischargeDetecValueDataGridView";
            this.dischargeDetecValueDataGridView.RowTemplate.Height = 21;
            // 
            // judgmentResultTabPage
            // 
            this.judgmentResultTabPage.Controls.Add(this.judgmentResultListView);
            resources.ApplyResources(this.judgmentResultTabPage, "judgmentResultTabPage");
            this.judgmentResultTabPage.Name = "judgmentResultTabPage";
            this.judgmentResultTabPage.UseVisualStyleBackColor = true;
            // 
            // judgmentResultListView
            // 
            resources.ApplyResources(this.judgmentResultListView, "judgmentResultListView");
            this.judgmentResultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.judgmentResultDummyColumnHeader,
            this.judgmentMethodColumnHeader,
            this.judgmentEnableColumnHeader,
            this.judgmentLimitColumnHeader,
            this.judgmentValueColumnHeader,
            this.judgmentResultColumnHeader});
            this.judgmentResultListView.FullRowSelect = true;
            this.judgmentResultListView.GridLines = true;
            this.judgmentResultListView.Name = "judgmentResultListView";
            this.judgmentResultListView.ShowItemToolTips = true;
            this.judgmentResultListView.UseCompatibleStateImageBehavior = false;
            this.judgmentResultListView.View = System.Windows.Forms.View.Details;
            // 
            // judgmentResultDummyColumnHeader
            // 
            resources.ApplyResources(this.judgmentResultDummyColumnHeader, "judgmentResultDummyColumnHeader");
            // 
            // judgmentMethodColumnHeader
            // 
            resources.ApplyResources(this.judgmentMethodColumnHeader, "judgmentMethodColumnHeader");
            // 
            // judgmentEnableColumnHeader
            // 
            resources.ApplyResources(this.judgmentEnableColumnHeader, "judgmentEnableColumnHeader");
            // 
            // judgmentLimitColumnHeader
            // 
            resources.ApplyResources(this.judgmentLimitColumnHeader, "judgmentLimitColumnHeader");
            // 
            // judgmentValueColumnHeader
            // 
            resources.ApplyResources(this.judgmentValueColumnHeader, "judgmentValueColumnHeader");
            // 
            // judgmentResultColumnHeader
            // 
            resources.ApplyResources(this.judgmentResultColumnHeader, "judgmentResultColumnHeader");
            // 
            // testConditionTabPage
            // 
            this.testConditionTabPage.Controls.Add(this.testConditionListView);
            resources.ApplyResources(this.testConditionTabPage, "testConditionTabPage");
            this.testConditionTabPage.Name = "testConditionTabPage";
            this.testConditionTabPage.UseVisualStyleBackColor = true;
            // 
            // testConditionListView
            // 
            resources.ApplyResources(this.testConditionListView, "testConditionListView");
            this.testConditionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.testConditionDummyColumnHeader,
            this.testConditionColumnHeader1,
            this.testConditionColumnHeader2,
            this.testConditionColumnHeader3});
            this.testConditionListView.FullRowSelect = true;
            this.testConditionListView.GridLines = true;
            this.testConditionListView.Name = "testConditionListView";
            this.testConditionListView.ShowItemToolTips = true;
            this.testConditionListView.UseCompatibleStateImageBehavior = false;
            this.testConditionListView.View = System.Windows.Forms.View.Details;
            // 
            // testConditionDummyColumnHeader
            // 
            resources.ApplyResources(this.testConditionDummyColumnHeader, "testConditionDummyColumnHeader");
            // 
            // testConditionColumnHeader1
            // 
            resources.ApplyResources(this.testConditionColumnHeader1, "testConditionColumnHeader1");
            // 
            // testConditionColumnHeader2
            // 
            resources.ApplyResources(this.testConditionColumnHeader2, "testConditionColumnHeader2");
            // 
            // testConditionColumnHeader3
            // 
            resources.ApplyResources(this.testConditionColumnHeader3, "testConditionColumnHeader3");
            // 
            // overallResultLabel
            // 
            resources.ApplyResources(this.overallResultLabel, "overallResultLabel");
            this.overallResultLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.overallResultLabel.Name = "overallResultLabel";
            // 
            // interfaceButton
            // 
            resources.ApplyResources(this.interfaceButton, "interfaceButton");
            this.interfaceButton.Name = "interfaceButton";
            this.interfaceButton.UseVisualStyleBackColor = true;
            this.interfaceButton.Click += new System.EventHandler(this.InterfaceButton_Click);
            // 
            // settingButton
            // 
            resources.ApplyResources(this.settingButton, "settingButton");
            this.settingButton.Name = "settingButton";
            this.settingButton.UseVisualStyleBackColor = true;
            this.settingButton.Click += new System.EventHandler(this.SettingButton_Click);
            // 
            // calibrationButton
            // 
            resources.ApplyResources(this.calibrationButton, "calibrationButton");
            this.calibrationButton.Name = "calibrationButton";
            this.calibrationButton.UseVisualStyleBackColor = true;
            this.calibrationButton.Click += new System.EventHandler(this.CalibrationButton_Click);
            // 
            // testButton
            // 
            resources.ApplyResources(this.testButton, "testButton");
            this.testButton.Name = "testButton";
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new System.EventHandler(this.TestButton_Click);
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.Name = "exitButton";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.testButton);
            this.Controls.Add(this.calibrationButton);
            this.Controls.Add(this.settingButton);
            this.Controls.Add(this.interfaceButton);
            this.Controls.Add(this.overallResultLabel);
            this.Controls.Add(this.measurementTabControl);
            this.Controls.Add(this.mainBarMenuStrip);
            this.MainMenuStrip = this.mainBarMenuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.mainBarMenuStrip.ResumeLayout(false);
            this.mainBarMenuStrip.PerformLayout();
            this.measurementTabControl.ResumeLayout(false);
            this.waveformGraphTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waveformChart)).EndInit();
            this.lcrcGraphTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcrcChart)).EndInit();
            this.voltageValueTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.voltageValueGridView)).EndInit();
            this.dischargeValueTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dischargeDetecValueDataGridView)).EndInit();
            this.judgmentResultTabPage.ResumeLayout(false);
            this.testConditionTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 
      
        #region テーブル

        /// <summary>
        /// 総合判定結果テキスト表示(テーブル)
        /// </summary>
        private static System.Collections.Generic.Dictionary<DataBase.OVERALL_JUDGE_RESULT, string> OverallJudgeResultTextDictionary = new System.Collections.Generic.Dictionary<DataBase.OVERALL_JUDGE_RESULT, string>
        {
            { DataBase.OVERALL_JUDGE_RESULT.PASS, Properties.Resources.OverallJudgeResultPass },
            { DataBase.OVERALL_JUDGE_RESULT.FAIL, Properties.Resources.OverallJudgeResultFail },
            { DataBase.OVERALL_JUDGE_RESULT.NONE, "" }
        };

        /// <summary>
        /// 総合判定結果色(テーブル)
        /// </summary>
        private static System.Collections.Generic.Dictionary<DataBase.OVERALL_JUDGE_RESULT, Color> OverallJudgeResultColorDictionary = new System.Collections.Generic.Dictionary<DataBase.OVERALL_JUDGE_RESULT, Color>
        {
            { DataBase.OVERALL_JUDGE_RESULT.PASS, Color.GreenYellow },
            { DataBase.OVERALL_JUDGE_RESULT.FAIL, Color.Red },
            { DataBase.OVERALL_JUDGE_RESULT.NONE, SystemColors.Control }
        };

        /// <summary>
        /// 判定結果テキスト表示(テーブル)
        /// </summary>
        private static System.Collections.Generic.Dictionary<DataBase.JUDGE_RESULT, string> JudgeResultTextDictionary = new System.Collections.Generic.Dictionary<DataBase.JUDGE_RESULT, string>
        {
            { DataBase.JUDGE_RESULT.IN, Properties.Resources.JudgeResultIn },
            { DataBase.JUDGE_RESULT.OUT, Properties.Resources.JudgeResultOut },
            { DataBase.JUDGE_RESULT.NONE, "" }
        };

        /// <summary>
        /// 判定結果色(テーブル)
        /// </summary>
        private static System.Collections.Generic.Dictionary<DataBase.JUDGE_RESULT, Color> JudgeResultColorDictionary = new System.Collections.Generic.Dictionary<DataBase.JUDGE_RESULT, Color>
        {
            { DataBase.JUDGE_RESULT.IN, Color.GreenYellow },
            { DataBase.JUDGE_RESULT.OUT, Color.Red },
            { DataBase.JUDGE_RESULT.NONE, SystemColors.Control }
        };
        #endregion
    }
}
