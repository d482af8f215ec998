using LANBENOR.Utility;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// The module's event log: writes to the program's log (LoggerHelper.Logger).
    /// </summary>
    public class Logger
    {
        private static readonly Logger _instance = new Logger();

        public static Logger Instance()
        {
            return _instance;
        }

        public void Debug(string message)
        {
            LoggerHelper.Logger.Debug(message);
        }
    }
}
