/*
 * Reads the instrument's table list. For each table number from DataBase.MinimumTableNumber to
 * MaximumTableNumber, it asks whether the table is saved and, if so, asks for its name, and it
 * adds one TableData per number. It then reads the currently selected table through
 * ReceiveTableSelect. A failed exchange, an unrecognised save state or any exception stops the
 * scan and makes the result false.
 */
using System;
using System.Collections.Generic;
using Communication;
using Data;
using General;
using Properties = LormeNix.Properties;

namespace Command
{
    [Serializable]
    public class TableCommand : ProperCommand
    {
        /// <summary>
        /// Hides CommandBase.ClassId inside this class, so error messages raised here carry 8 while
        /// inherited methods still pass 1.
        /// </summary>
        protected const int ClassId = 8;

        //BRATENIA-MT002特有

        public TableCommand() : base()
        {
        }

        public TableCommand(TableCommand tableCommand) : base(tableCommand.Communication)
        {
        }

        public TableCommand(CommunicationBase communication) : base(communication)
        {
        }

        /// <summary>
        /// MT2本体装置からテーブルの情報とテーブル番号を受信する
        /// </summary>
        /// <param name="tableDataList">[out]テーブルのデータ</param>
        /// <param name="selectTableNumber">[out]現在選択されているテーブルの番号</param>
        /// <returns>成否</returns>
        public bool ReceiveTableData(ref List<TableData> tableDataList, ref int selectTableNumber)
        {
            string sendString;
            string receiveString = "";
            string tableNumberString;
            DataBase.SAVE_STATE saveState = DataBase.SAVE_STATE.UNSAVED;
            int tableNumber = 0;
            string tableName = "";
            bool ret = true;

            // The caller's list is emptied first, so after a failure it holds only the tables read
            // before the stop.
            tableDataList.Clear();

            for (tableNumber = DataBase.MinimumTableNumber; tableNumber <= DataBase.MaximumTableNumber; tableNumber++)
            {
                try
                {
                    tableNumberString = tableNumber.ValueToString("D", true);
                    sendString = ":TABLe:SAVE? " + tableNumberString;
                    if (false == Communication.SendAndReceive(sendString, ref receiveString, CommunicationBase.TimeoutDefault)) { ret = false; break; }
                    // The trimmed reply is mapped back to SAVE_STATE through SaveStateDictionary;
                    // an unknown reply is reported and ends the scan.
                    if (false == Functions.SearchDictionaryByValue<DataBase.SAVE_STATE>(ref DataBase.SaveStateDictionary, receiveString.Trim(), ref saveState))
                    {
                        string errorMessage = string.Format(Properties.Resources.ErrorCommunicationError, ClassId, 1, 1);
                        Communication.ErrorProcessing(errorMessage);
                        ret = false;
                        break;
                    }
                    if (saveState == DataBase.SAVE_STATE.SAVED)
                    {
                        tableNumberString = tableNumber.ValueToString("D", true);
                        sendString = ":TABLe:NAME? " + tableNumberString;
                        if (false == Communication.SendAndReceive(sendString, ref receiveString, CommunicationBase.TimeoutDefault)) { ret = false; break; }
                        // The name reply is stored as received, without trimming, unlike the
                        // save-state reply.
                        tableName = receiveString;
                    }
                    else
                    {
                        // Unsaved tables still get an entry with an empty name, so a complete scan
                        // adds one entry per table number.
                        tableName = "";
                    }

                    var tableData = new TableData
                    {
                        Number = tableNumber,
                        State = saveState,
                        Name = tableName,
                    };
                    tableDataList.Add(tableData);
                }
                catch (Exception)
                {
                    ret = false;
                    break;
                }
            }
            if (ret)
            {
                if (false == ReceiveTableSelect(ref tableNumber)) { ret = false; }
            }
            // Written on every path: normally the number from ReceiveTableSelect, otherwise
            // whatever value the loop counter last held.
            selectTableNumber = tableNumber;

            return ret;
        }
    }
}
