/*
 * Holds one table entry, its number, save state and name, on top of the enums, limits and
 * dictionaries inherited from DataBase.
 */
using System;

namespace Data
{
  [Serializable]
  public class TableData : DataBase
  {
    /// <summary>テーブル番号</summary>
    public int Number { get; set; }
    /// <summary>保存状態</summary>
    public SAVE_STATE State { get; set; }
    /// <summary>テーブルデータ名称</summary>
    public string Name { get; set; } = "";

    /// <summary>
    /// デフォルトコンストラクタ
    /// TableData関係のデフォルト値使う
    /// </summary>
    public TableData()
    {
      // 初期化
      Number = 0;
      State = SAVE_STATE.UNSAVED;
      Name = "";
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="tableData">TableData情報</param>
    public TableData(TableData tableData)
    {
      // 初期化
      Number = tableData.Number;
      // Copies field by field; a null tableData throws NullReferenceException, and because strings
      // are immutable, sharing Name keeps the copy independent.
      State = tableData.State;
      Name = tableData.Name;
    }
  }
}
