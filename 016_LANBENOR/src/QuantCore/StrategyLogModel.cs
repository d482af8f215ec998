/*
 * Holds one line of strategy output or a lifecycle message with its level. The level defaults to
 * Info, so only stderr lines are created as Error.
 */
namespace LANBENOR.QuantCore
{
    public class StrategyLogModel
    {
        public StrategyLogModel(string msg, LogLevel level = LogLevel.Info)
        {
            this.LogInfo = msg;
            this.Level = level;
        }

        private string logInfo;
        public string LogInfo
        {
            get { return this.logInfo; }
            set { this.logInfo = value; }
        }

        private LogLevel level;
        public LogLevel Level
        {
            get { return this.level; }
            set { this.level = value; }
        }
    }
}
