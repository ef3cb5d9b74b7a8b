/*
 * Command type with no state of its own: its three constructors only pass a communication object,
 * given directly or taken from another CommonCommand, to CommandBase.
 */
using System;
using Communication;

namespace Command

{
    /// <summary>
    ///     コモンコマンドクラス
    /// </summary>
    [Serializable]
    public class CommonCommand : CommandBase
    {
        #region コンストラクタ

        public CommonCommand()
        {
        }

        public CommonCommand(CommonCommand commonCommand)
            : base(commonCommand.Communication)
        {
        }

        public CommonCommand(CommunicationBase communication)
            : base(communication)
        {
        }

        #endregion
    }
}
