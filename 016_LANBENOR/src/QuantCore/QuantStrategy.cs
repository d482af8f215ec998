using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.QuantCore
{
    /// <summary>
    /// 量化策略实体
    /// </summary>
    public class QuantStrategy : IDisposable
    {
        #region Property

        private string strategyId;
        /// <summary>
        /// 策略ID
        /// </summary>
        public string StrategyId
        {
            get { return this.strategyId; }
        }

        /// <summary>
        /// 设置策略ID
        /// </summary>
        /// <param name="value"></param>
        internal void SetStrategyId(string value)
        {
            this.strategyId = value;
        }

        private string strategyName;
        /// <summary>
        /// 策略名称
        /// </summary>
        public string StrategyName
        {
            get { return this.strategyName; }
        }

        /// <summary>
        /// 设置策略名称
        /// </summary>
        /// <param name="value"></param>
        internal void SetStrategyName(string value)
        {
            this.strategyName = value;
        }

        private string filePath;
        /// <summary>
        /// 策略文件路径
        /// </summary>
        public string FilePath
        {
            get { return this.filePath; }
            set { this.filePath = value; }
        }

        private bool isRunning;
        /// <summary>
        /// 策略是否在运行
        /// </summary>
        public bool IsRunning
        {
            get { return this.isRunning; }
            private set { this.isRunning = value; }
        }

        private Process ProcessObj;

        private int processId = -1;

        private bool isStopped;

        #endregion

        #region public event 

        private EventHandler<BackResult> backResultEvent;
        /// <summary>
        /// 策略回测数据过来的事件
        /// </summary>
        public event EventHandler<BackResult> BackResultEvent
        {
            add { this.backResultEvent = (EventHandler<BackResult>)Delegate.Combine(this.backResultEvent, value); }
            remove { this.backResultEvent = (EventHandler<BackResult>)Delegate.Remove(this.backResultEvent, value); }
        }

        private EventHandler<StrategyLogModel> logEvent;
        /// <summary>
        /// 策略日志事件
        /// </summary>
        public event EventHandler<StrategyLogModel> LogEvent
        {
            add { this.logEvent = (EventHandler<StrategyLogModel>)Delegate.Combine(this.logEvent, value); }
            remove { this.logEvent = (EventHandler<StrategyLogModel>)Delegate.Remove(this.logEvent, value); }
        }

        private EventHandler<StrategyLogModel> startEvent;
        /// <summary>
        /// 策略开始事件
        /// </summary>
        public event EventHandler<StrategyLogModel> StartEvent
        {
            add { this.startEvent = (EventHandler<StrategyLogModel>)Delegate.Combine(this.startEvent, value); }
            remove { this.startEvent = (EventHandler<StrategyLogModel>)Delegate.Remove(this.startEvent, value); }
        }

        private EventHandler<StrategyLogModel> closeEvent;
        /// <summary>
        /// 策略关闭事件
        /// </summary>
        public event EventHandler<StrategyLogModel> CloseEvent
        {
            add { this.closeEvent = (EventHandler<StrategyLogModel>)Delegate.Combine(this.closeEvent, value); }
            remove { this.closeEvent = (EventHandler<StrategyLogModel>)Delegate.Remove(this.closeEvent, value); }
        }

        #endregion

        #region public method

        /// <summary>
        /// 开启策略
        /// </summary>
        /// <param name="runParams"></param>
        public void Run(StrategyRunParams runParams = null)
        {
            // Registration is keyed by StrategyId and happens before the process starts, so pushes
            // for this id that arrive as soon as the script starts already reach OnResponsed.
            Singleton<CommunicationContext>.Instance.RegisterOnResponsed(this.StrategyId, this.OnResponsed);
            this.isStopped = false;
            this.StartPythonRuntime(this.FilePath, Singleton<CommunicationContext>.Instance.CreateStrategyStartParams(this.StrategyId, runParams));
        }

        /// <summary>
        /// 关闭策略
        /// </summary>
        public void Stop(bool invokeStopEvent = true)
        {
            // The process is stopped before the callback is unregistered. Pass false to skip
            // CloseEvent; StopService does this for every cached strategy. The run's continuation
            // then raises no CloseEvent of its own.
            this.isStopped = true;
            this.StopPythonRuntime(invokeStopEvent);

            Singleton<CommunicationContext>.Instance.UnRegisterOnResponsed(this.StrategyId);
        }

        #endregion

        #region private method

        /// <summary>
        /// 收到策略通知时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="resp"></param>
        private void OnResponsed(object sender, Response<ProtocolTarsUniPacket> resp)
        {
            // A response with no packet is ignored.
            if (resp == null || resp.Data == null)
            {
                return;
            }

            var serial = resp.Data.RequestId;
            var resultCode = resp.Data.Get(string.Empty, -1);
            var funcName = resp.Data.FuncName;

            LoggerHelper.SocketLogger.Debug(string.Format("ServantName:{0}---FuncName:{1}----Seria:{2}",
                            resp.Data.ServantName, funcName, serial));

            // A function name that does not parse to E_QUANT_FUNCNAME is dropped. Of the names
            // that do parse, only pushclient_backresult is acted on.
            if (Enum.TryParse(funcName, out E_QUANT_FUNCNAME funcEnum))
            {
                switch (funcEnum)
                {
                    case E_QUANT_FUNCNAME.pushclient_backresult:
                        var data = this.GetData<BackResult>(Const.REQ, resp);
                        this.backResultEvent?.BeginInvokeEx(this, data);
                        break;
                }
            } 
        }

        /// <summary>
        /// 从响应中获取数据
        /// </summary>
        /// <param name="reqKey"></param>
        /// <param name="resp"></param>
        /// <returns></returns>
        private TRsp GetData<TRsp>(string reqKey, Response<ProtocolTarsUniPacket> resp)
          where TRsp : ProtocolStruct, new()
        {
            // For NullRsp the packet is not read, and the result is default, which is null for a
            // class.
            if (typeof(TRsp) == typeof(NullRsp))
            {
                return default;
            }
            else
            {
                return resp.Data.Get(reqKey, new TRsp());
            }
        }

        /// <summary>
        /// 启动Python
        /// </summary>
        /// <param name="pyPath"></param>
        /// <param name="args"></param>
        private void StartPythonRuntime(string pyPath, string[] args)
        {
            try
            {
                // When the runtime file is missing this returns without starting anything.
                // IsRunning stays false, no start or close event is raised, and the registration
                // made by Run stays in place.
                if (!File.Exists(QuantStrategyManager.PythonRuntimePath))
                {
                    return;
                }

                this.ProcessObj = new Process();
                this.ProcessObj.StartInfo.FileName = $"{QuantStrategyManager.PythonRuntimePath}";
                // Redirecting the standard streams requires UseShellExecute to be false.
                this.ProcessObj.StartInfo.UseShellExecute = false;
                this.ProcessObj.StartInfo.RedirectStandardInput = true;
                this.ProcessObj.StartInfo.RedirectStandardOutput = true;
                this.ProcessObj.StartInfo.RedirectStandardError = true;
                this.ProcessObj.StartInfo.CreateNoWindow = true;

                var sb = new System.Text.StringBuilder();

                if (args != null)
                {
                    foreach (var item in args)
                    {
                        // Each argument is prefixed with one space and is not quoted (the script
                        // path is). For example, s.py with ["--initial-cash", "1000"] gives
                        // "s.py" --initial-cash 1000.
                        // A value that contains a space reaches the script as separate tokens.
                        sb.Append($@" {item}");
                    }
                }

                this.ProcessObj.StartInfo.Arguments = $@"""{pyPath}""{sb.ToString()}";

                // The handlers are attached before the process starts, because BeginOutputReadLine
                // in the parameterless overload begins raising them.
                this.ProcessObj.OutputDataReceived += this.ProcessObj_OutputDataReceived;
                this.ProcessObj.ErrorDataReceived += this.ProcessObj_ErrorDataReceived;

                // The parameterless overload blocks a pool thread in WaitForExit. The continuation
                // runs when the script exits, when it is killed, or when Start throws; CloseEvent
                // fires from it in each case except a kill by Stop, which raises its own or none.
                Task.Factory.StartNew(this.StartPythonRuntime).ContinueWith(this.OnTaskCompleted);
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 接收output数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessObj_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Empty lines are skipped. A null Data marks the end of the stream.
            if (!string.IsNullOrEmpty(e.Data))
            {
                this.logEvent?.BeginInvokeEx(this, new StrategyLogModel(e.Data));
            }
        }

        /// <summary>
        /// 接收error数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessObj_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Data))
            {
                this.logEvent?.BeginInvokeEx(this, new StrategyLogModel(e.Data, LogLevel.Error));
            }
        }

        /// <summary>
        /// 终止策略运行
        /// </summary>
        /// <param name="invokeStopEvent"></param>
        private void StopPythonRuntime(bool invokeStopEvent)
        {
            try
            {
                // Kill and Dispose run only while the process is still alive. Stop also ends
                // WaitForExit, so OnTaskCompleted then calls this again with false.
                if (this.ProcessObj != null && !this.ProcessObj.HasExited)
                {
                    this.ProcessObj?.Kill();
                    this.ProcessObj?.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
            }
            finally
            {
                // The finally always clears IsRunning, even when HasExited or Kill throws.
                this.IsRunning = false;
                if (invokeStopEvent)
                {
                    this.closeEvent?.BeginInvokeEx(this, new StrategyLogModel("策略已被终止。", LogLevel.Info));
                }
            }
        }

        /// <summary>
        /// 启动Python
        /// </summary>
        private void StartPythonRuntime()
        {
            // Order matters. Id is only available after Start, and the output reads must begin
            // before WaitForExit blocks.
            this.ProcessObj.Start();
            this.processId = this.ProcessObj.Id;
            this.IsRunning = true;
            this.ProcessObj.StandardInput.AutoFlush = true;
            this.ProcessObj.BeginOutputReadLine();
            this.ProcessObj.BeginErrorReadLine();
            this.startEvent?.BeginInvokeEx(this, new StrategyLogModel("策略已启动。", LogLevel.Info));
            this.ProcessObj.WaitForExit();
        }

        /// <summary>
        /// 非阻塞异常情况下手动Kill掉该进程（当正常运结束则无需检测，任务自动结束）
        /// </summary>
        /// <param name="task"></param>
        private void OnTaskCompleted(Task task)
        {
            // This also runs on a normal exit, so CloseEvent is raised whenever the script ends,
            // unless Stop ended it.
            this.StopPythonRuntime(!this.isStopped);
        }

        #endregion


        #region IDisposable Support
        private bool disposedValue = false; // 要检测冗余调用

        /// <summary>
        /// 析构
        /// </summary>
        ~QuantStrategy()
        {
            // 不要更改此代码。请将清理代码放入以下 Dispose(bool disposing) 中。
            Dispose(false);
        }

        // 添加此代码以正确实现可处置模式。
        public void Dispose()
        {
            // 不要更改此代码。请将清理代码放入以下 Dispose(bool disposing) 中。
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path does any work and sets disposedValue, so the finalizer path
            // does nothing. Dispose clears the handlers and the registration but does not stop the
            // process.
            if (!disposedValue)
            {
                if (disposing)
                {
                    this.backResultEvent = null;
                    this.logEvent = null;
                    this.startEvent = null;
                    this.closeEvent = null;
                    Singleton<CommunicationContext>.Instance.UnRegisterOnResponsed(this.StrategyId);
                    disposedValue = true;
                }
            }
        }
        #endregion
    }
}
