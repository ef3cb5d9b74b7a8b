/*
 * Shows a dialog that lists the stored tables and lets the user choose the active one. When the
 * form is shown, TableCommand switches the device to setting mode and fetches the table list and
 * the current selection, then the list view is filled, unsaved rows are greyed and the active row
 * is marked. A double-click or the select button sends the chosen number, and for an unsaved row
 * it fetches that row's save state and name again to redraw it. ExecutionState changes only
 * through SetupControlStatus; it disables the controls and blocks closing unless it is IDLE. Table
 * numbers start at one, while list rows start at zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using General;

namespace LormeNix
{
    public partial class TableForm : Form
    {
        /// <summary>
        /// STARTUP and EXECUTING disable every control; IDLE enables them and is the only state in
        /// which the form may close.
        /// </summary>
        protected enum EXECUTION_STATE
        {
            STARTUP,
            IDLE,
            EXECUTING,
        }

        protected EXECUTION_STATE ExecutionState;

        /// <summary>
        /// Shown cancels the dialog when this is null, so a caller can replace or clear it after
        /// construction and before showing the form.
        /// </summary>
        public Command.TableCommand TableCommand
        {
            get;
            set;
        }
        /// <summary>
        /// ReceiveTableData fills this, and ReadTableData reads entries 0 to MaximumTableNumber -
        /// 1, so it must hold at least that many entries.
        /// </summary>
        protected List<Data.TableData> TableDataList;

        /// <summary>
        /// One-based number of the active table, 0 until received; ReadTableData uses it minus one
        /// as a row index.
        /// </summary>
        protected int SelectTableNumber;

        public TableForm()
        {
            InitializeComponent();

            TableCommand = new Command.TableCommand();

            ExecutionState = EXECUTION_STATE.IDLE;

            TableDataList = new List<Data.TableData>(Data.DataBase.MaximumTableNumber);

            SelectTableNumber = 0;
        }

        private void TableForm_Load(object sender, EventArgs e)
        {
            // Controls stay disabled until Shown has finished loading the data.
            SetupControlStatus(EXECUTION_STATE.STARTUP);
        }

        private void TableForm_Shown(object sender, EventArgs e)
        {
            Cursor currentCursor;
            bool boResult = true;

            if (TableCommand == null)
            {
                SetupControlStatus(EXECUTION_STATE.IDLE);

                this.DialogResult = DialogResult.Cancel;

                return;
            }

            currentCursor = Cursor;

            Cursor = Cursors.WaitCursor;
            
            // The mode switch must succeed before the table data is requested; any failure skips
            // ReadTableData and leaves the list empty.
            if (!TableCommand.SendMeasurementMode(Data.DataBase.MEASUREMENT_MODE.SETTING))
            {
                boResult = false;
            }
            else
            if (!TableCommand.ReceiveTableData(ref TableDataList, ref SelectTableNumber))
            {
                boResult = false;
            }
            else
            {
                ReadTableData();
            }

            // The controls are enabled even after a failure, so the Cancel result below can close
            // the modal dialog past the FormClosing check.
            SetupControlStatus(EXECUTION_STATE.IDLE);

            tableListView.Focus();
            
            Cursor = currentCursor;
            
            if (!boResult)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void TableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while startup or a command is still running.
            if (ExecutionState != EXECUTION_STATE.IDLE)
            {
                e.Cancel = true;

                return;
            }
        }

        #region Control Event

        private void TableListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int itemIndex = tableListView.SelectedIndices[0];

            SelectTable(itemIndex);
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            if (tableListView.SelectedIndices.Count == 0)
            {
                return;
            }

            int itemIndex = tableListView.SelectedIndices[0];

            SelectTable(itemIndex);

            tableListView.Focus();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Control Setup

        private void SetupControlStatus(EXECUTION_STATE executionState)
        {
            switch (executionState)
            {
                case EXECUTION_STATE.STARTUP:
                case EXECUTION_STATE.EXECUTING:
                    tableListView.Enabled = false;
                    selectButton.Enabled = false;
                    closeButton.Enabled = false;
                    break;
                case EXECUTION_STATE.IDLE:
                    tableListView.Enabled = true;
                    selectButton.Enabled = true;
                    closeButton.Enabled = true;
                    break;
                default:
                    break;
            }

            ExecutionState = executionState;
        }

        private void ReadTableData()
        {
            // Element 0 is never set, so the first column stays empty; elements 1 and 2 fill the
            // number and name columns.
            string[] subItemStr = new string[3];

            tableListView.Items.Clear();
            
            // Table numbers run from 1, so table 3 is stored in entry 2 and shown in row 2.
            for (int index = 1; index <= Data.DataBase.MaximumTableNumber; index++)
            {
                subItemStr[1] = TableDataList[index - 1].Number.ValueToString("D", false);
                subItemStr[2] = TableDataList[index - 1].Name;
                tableListView.Items.Add(new ListViewItem(subItemStr));

                if (TableDataList[index - 1].State == Data.DataBase.SAVE_STATE.SAVED)
                {
                    tableListView.Items[index - 1].BackColor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    tableListView.Items[index - 1].BackColor = System.Drawing.Color.LightGray;
                }
            }
            
            // If SelectTableNumber is 5, for example, row 4 is selected and focused.
            tableListView.Items[SelectTableNumber - 1].Selected = true;
            tableListView.Items[SelectTableNumber - 1].Focused = true ;
            tableListView.Select();

            selectTableNumberLabel.Text = SelectTableNumber.ValueToString("D", false);
        }

        /// <summary>
        /// Returns false when the chosen table is already active or a device call fails; index is
        /// the zero-based row.
        /// </summary>
        private bool SelectTable(int index)
        {
            Data.DataBase.SAVE_STATE saveState = Data.DataBase.SAVE_STATE.UNSAVED;
            string name = "";
            string[] subItemStr = new string[3];

            if ((index + 1) == SelectTableNumber)
            {
                return false;
            }

            // If the device rejects the choice, the previously active row is selected again.
            if (!TableCommand.SendTableSelect(index + 1))
            {
                tableListView.Items[SelectTableNumber - 1].Selected = true;

                return false;
            }
            else
            {
                // The active number changes only after the device has accepted the choice.
                SelectTableNumber = index + 1;
                selectTableNumberLabel.Text = SelectTableNumber.ValueToString("D", false);
            }

            // Only unsaved rows are fetched again; saved rows keep their cached name and state.
            if (TableDataList[index].State == Data.DataBase.SAVE_STATE.UNSAVED)
            {
                // Save state and name are both fetched before either is stored, so a failure
                // leaves the entry unchanged even though the active number has already moved.
                if (!TableCommand.ReceiveTableSave(SelectTableNumber, ref saveState))
                {
                    return false;
                }

                if (!TableCommand.ReceiveTableName(SelectTableNumber, ref name))
                {
                    return false;
                }

                TableDataList[index].State = saveState;
                TableDataList[index].Name = name;
                
                subItemStr[1] = TableDataList[index].Number.ValueToString("D", false);
                subItemStr[2] = TableDataList[index].Name;
                // The row is replaced so the new number and name show, coloured by its save state.
                tableListView.Items[index] = new ListViewItem(subItemStr);
                tableListView.Items[index].BackColor = saveState == Data.DataBase.SAVE_STATE.SAVED ? System.Drawing.SystemColors.Control : System.Drawing.Color.LightGray;
                tableListView.Items[index].Selected = true;
                tableListView.Items[index].Focused = true;
            }

            return true;
        }

        #endregion
    }
}
