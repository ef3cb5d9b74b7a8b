using System;
using Communication;

namespace Command
{
    /// <summary>
    /// 実行コマンド
    /// </summary>
    [Serializable]
    public class ExecutionCommand : ProperCommand
    {
        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public ExecutionCommand()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="executionCommand"></param>
        public ExecutionCommand(ExecutionCommand executionCommand)
            : base(executionCommand.Communication)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="communication"></param>
        public ExecutionCommand(ref CommunicationBase communication)
            : base(communication)
        {
        }

        #endregion
    }
}
