using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets.Wrappers;
using System;
using System.Diagnostics;

namespace LANBENOR.Utility
{
    /// <summary>
    ///   <para>对NLog框架的封装.</para>
    /// </summary>
    public class NLogger
    {
        private readonly Logger _logger;

        private readonly string _loggerKey;

        private Process _process;

        private NLogger(Logger logger)
        {
            _logger = logger;
        }

        /// <param name="name">Logger name</param>
        public NLogger(string name)
            : this(LogManager.GetLogger(name))
        {
            _loggerKey = name;
        }

        /// <summary>
        /// 默认日志，用于应用系统日志
        /// </summary>
        /// <value>The logger name.</value>
        private static readonly NLogger _defaultLogger = new NLogger(LogManager.GetCurrentClassLogger());
        /// <summary>
        /// 默认日志，用于应用系统日志
        /// </summary>
        /// <value>The logger name.</value>
        public static NLogger Default
        {
            get { return _defaultLogger; }
        }

        /// <summary>
        /// 是否启用Trace级别
        /// </summary>
        public bool IsTraceEnabled
        {
            get { return _logger.IsTraceEnabled; }
        }

        /// <summary>
        /// 等待日志组件就绪：阻塞到NLog载入配置为止，至多等 timeoutMs 毫秒（没有配置文件时不再死等）
        /// </summary>
        public bool WaitForComponentReady(int timeoutMs = 5000)
        {
            var deadline = Stopwatch.StartNew();
            while (LogManager.Configuration == null)
            {
                if (deadline.ElapsedMilliseconds >= timeoutMs)
                {
                    return false;
                }
                System.Threading.Thread.Sleep(100);
            }
            return true;
        }
        #region 更新配置

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="userName"></param>
        public void UpdateConfig(string userName)
        {
            ResetLogDirectory(userName, _loggerKey);
            ResetLogDirectory(userName, _loggerKey + "Error");
            ResetLogDirectory(userName, _loggerKey + "Performance");
        }

        /// <summary>
        /// 重置日志路径
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="key"></param>
        private void ResetLogDirectory(string userName, string key)
        {
            NLog.Targets.Target target = LogManager.Configuration.FindTargetByName(key);

            if (target == null)
            {
                return;
            }

            NLog.Targets.FileTarget fileTarget = null;
            if (target is WrapperTargetBase)
            {
                fileTarget = (target as WrapperTargetBase).WrappedTarget as NLog.Targets.FileTarget;
            }
            else
            {
                fileTarget = target as NLog.Targets.FileTarget;
            }

            // A layout's ToString() quotes its text ('...'), which made the path invalid: take the text.
            fileTarget.FileName = ((SimpleLayout)fileTarget.FileName).Text
                .Replace("userName", userName)
                .Replace(@"\\", string.Empty);

            fileTarget.ArchiveFileName = ((SimpleLayout)fileTarget.ArchiveFileName).Text
                .Replace("userName", userName)
                .Replace(@"\\", string.Empty);
        }
        #endregion
        #region 自定义日志
        /// <summary>
        /// 服务异常
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="errorCode"></param>
        /// <param name="errorMessage"></param>
        public void ServiceError(int functionId, int errorCode, string errorMessage)
        {
            _logger.Error("ServiceError:{0},{1},{2}", functionId, errorCode, errorMessage);
        }

        /// <summary>
        /// 计算运行时间并进行日志记录
        /// </summary>
        /// <param name="action"></param>
        /// <param name="stringFromat"></param>
        /// <param name="isTrace"></param>
        public void CalcTimeLogger(Action action, string stringFromat, bool isTrace = true)
        {
            Stopwatch watch = new Stopwatch();
            watch.Restart();
            action?.Invoke();
            watch.Stop();
            if (isTrace)
                _logger.Trace(stringFromat, watch.ElapsedMilliseconds);
            else
                _logger.Debug(stringFromat, watch.ElapsedMilliseconds);
        }

        /// <summary>
        /// 调式模式计算运行时间并进行日志记录
        /// </summary>
        /// <param name="action"></param>
        /// <param name="stringFromat"></param>
        public void DebugModeCalcTimeLogger(Action action, string stringFromat)
        {
            action?.Invoke();
        }
        #endregion

        #region DebugMode
        /// <summary>
        /// 调式模式日志记录
        /// </summary>
        /// <param name="message"></param>
        public void DebugMode(object message)
        {
#if DEBUG
            _logger.Debug(message);
#endif
        }
        /// <summary>
        /// 调式模式日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void DebugMode(string message, Exception exception)
        {
#if DEBUG
            _logger.Debug(exception, message);
#endif
        }
        /// <summary>
        /// 调式模式日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void DebugModeFormat(string format, params object[] args)
        {
#if DEBUG
            _logger.Debug(format, args);
#endif
        }
#if DEBUG
        /// <summary>
        /// Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="formatProvider"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        internal void DebugMode(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Debug(formatProvider, message, args);
        }
#endif
        #endregion
        #region DebugModeTrace
        /// <summary>
        /// 调式模式跟踪日志记录
        /// </summary>
        /// <param name="message"></param>
        public void DebugModeTrace(object message)
        {
#if DEBUG
            _logger.Trace(message);
#endif
        }
        /// <summary>
        /// 调式模式跟踪日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void DebugModeTrace(string message, Exception exception)
        {
#if DEBUG
            _logger.Trace(exception, message);
#endif
        }

        /// <summary>
        /// 调式模式跟踪日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void DebugModeTraceFormat(string format, params object[] args)
        {
#if DEBUG
            _logger.Trace(format, args);
#endif
        }

#if DEBUG
        /// <summary>
        /// Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="formatProvider"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        internal void DebugModeTrace(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Trace(formatProvider, message, args);
        }
#endif
        #endregion

        #region Trace
        /// <summary>
        /// 跟踪日志记录
        /// </summary>
        /// <param name="message"></param>
        public void Trace(object message)
        {
            _logger.Trace(message);
        }
        /// <summary>
        /// 跟踪日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Trace(string message, Exception exception)
        {
            _logger.Trace(exception, message);
        }
        /// <summary>
        /// 跟踪日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void TraceFormat(string format, params object[] args)
        {
            _logger.Trace(format, args);
        }
        internal void Trace(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Trace(formatProvider, message, args);
        }
        #endregion

        #region Debug
        /// <summary>
        /// 调试日志记录
        /// </summary>
        /// <param name="message"></param>
        public void Debug(object message)
        {
            _logger.Debug(message);
        }
        /// <summary>
        /// 调试日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Debug(string message, Exception exception)
        {
            _logger.Debug(exception, message);
        }
        /// <summary>
        /// 调试日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void DebugFormat(string format, params object[] args)
        {
            _logger.Debug(format, args);
        }
        internal void Debug(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Debug(formatProvider, message, args);
        }
        #endregion

        #region Info
        /// <summary>
        /// 信息日志记录
        /// </summary>
        /// <param name="message"></param>
        public void Info(object message)
        {
            _logger.Info(message);
        }
        /// <summary>
        /// 信息日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Info(string message, Exception exception)
        {
            _logger.Info(exception, message);
        }
        /// <summary>
        /// 信息日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void InfoFormat(string format, params object[] args)
        {
            _logger.Info(format, args);
        }
        internal void Info(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Info(formatProvider, message, args);
        }
        #endregion

        #region Warn
        /// <summary>
        /// 警告日志记录
        /// </summary>
        /// <param name="message"></param>
        public void Warn(object message)
        {
            _logger.Warn(message);
        }
        /// <summary>
        /// 警告日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Warn(string message, Exception exception)
        {
            _logger.Warn(exception, message);
        }
        /// <summary>
        /// 警告日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void WarnFormat(string format, params object[] args)
        {
            _logger.Warn(format, args);
        }
        internal void Warn(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Warn(formatProvider, message, args);
        }
        #endregion

        #region Error
        /// <summary>
        /// 错误日志记录
        /// </summary>
        /// <param name="message"></param>
        public void Error(object message)
        {
            var exception = message as OutOfMemoryException;
            if (exception != null)
            {
                //处理OutOfMemoryException
                if (_process == null)
                {
                    _process = Process.GetCurrentProcess();
                }
                var errorInfo = string.Format(
                    ":PrivateMemorySize64:{0},WorkingSet64:{1},VirtualMemorySize64:{2}",
                    _process.PrivateMemorySize64,
                    _process.WorkingSet64,
                    _process.VirtualMemorySize64);
                _logger.Error(errorInfo, message);
                return;
            }

            _logger.Error(message);
        }
        /// <summary>
        /// 错误日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Error(string message, Exception exception)
        {
            if (exception is OutOfMemoryException)
            {//处理OutOfMemoryException
                if (_process == null)
                {
                    _process = Process.GetCurrentProcess();
                }
                message +=
                    string.Format(
                        ",PrivateMemorySize64:{0},WorkingSet64:{1},VirtualMemorySize64:{2}",
                        _process.PrivateMemorySize64,
                        _process.WorkingSet64,
                        _process.VirtualMemorySize64);
            }

            _logger.Error(exception, message);
        }
        /// <summary>
        /// 错误日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void ErrorFormat(string format, params object[] args)
        {
            _logger.Error(format, args);
        }
        internal void Error(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Error(formatProvider, message, args);
        }
        #endregion

        #region Fatal
        /// <summary>
        /// 致命日志记录
        /// </summary>
        /// <param name="message"></param>
        public void Fatal(object message)
        {
            _logger.Fatal(message);
        }
        /// <summary>
        /// 致命日志记录
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Fatal(string message, Exception exception)
        {
            _logger.Fatal(exception, message);
        }
        /// <summary>
        /// 致命日志记录
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void FatalFormat(string format, params object[] args)
        {
            _logger.Fatal(format, args);
        }
        internal void Fatal(IFormatProvider formatProvider, string message, object[] args)
        {
            _logger.Fatal(formatProvider, message, args);
        }
        #endregion
    }
}
