/*
 * Starts the application and guards it against unhandled errors. The constructor starts a startup
 * timer and preloads work. The startup handler then takes the first command-line argument that
 * parses as Author2StatusEnum, hooks both global exception handlers, runs the start handler, logs
 * the elapsed time and shows the login window modally. Exceptions from any thread go through one
 * shared routine that logs them and may show an error window.
 */
using LANBENOR.App;
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;

namespace App.Launcher
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public sealed partial class MainApp : Application
    {
        public MainApp()
        {
            StartupStopwatch.Start();
            Singleton<AppStartHandler>.Instance.PreLoad();
        }

        /// <summary>
        /// Shared static timer: started in the constructor, stopped, logged and reset in the
        /// startup handler, then handed to the login window.
        /// </summary>
        public static Stopwatch StartupStopwatch = new Stopwatch();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<挂起>")]
        void OnAppLifecycle(object sender, StartupEventArgs e)
        {
            // Stays at the default when there are no arguments or none parse. A failed TryParse
            // also writes the default, so a bad last argument cannot leave a partial value.
            Author2StatusEnum setOutStatus = default(Author2StatusEnum);

            if (!e.Args.IsNull())
            {
                for (int i = 0; i < e.Args.Length; i++)
                {
                    // Enum.TryParse also accepts numeric strings, so an argument like "1" can
                    // select a member.
                    if (Enum.TryParse(e.Args[i], out setOutStatus))
                        break;
                }
            }

            ProcessHelper.KillSmallProcess(140);
            // Hooked before Start so that exceptions thrown during start-up reach the handlers.
            HandleException();
            Singleton<AppStartHandler>.Instance.Start(default(AppNameEnum), e);
            StartupStopwatch.Stop();
            LoggerHelper.DefaultLogger.Debug($"启动总时长:{StartupStopwatch.ElapsedMilliseconds}");
            // Reset zeroes and stops the timer, so the login window receives a fresh, stopped
            // instance.
            StartupStopwatch.Reset();
            LANBENOR.App.UserControls.Login.LoginWindow window = new LANBENOR.App.UserControls.Login.LoginWindow(StartupStopwatch);
            window.GotoRegisterPage(setOutStatus);
            // Closed without signing in, the window is gone and the program is ending (it was the
            // main window): nothing is left to activate.
            bool closed = false;
            window.Closed += (s, a) => closed = true;
            window.ShowDialog();
            if (!closed)
                window.Activate();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            if (QuantStrategyManager.HasInstallPython() && QuantStrategyManager.HasInstallPythonLib())
            {
                QuantStrategyManager.UpdatePythonPackage();
            }
            // Ends the process immediately once the optional package update returns.
            Process.GetCurrentProcess().Kill();
        }


        static void InnerHandleException(Exception exception, bool isDispatcher)
        {
            if (exception == null)
                return;
            // Exceptions whose stack trace points into WPF dispatcher code are only logged, with
            // no error window.
            if (exception.StackTrace != null && (exception.StackTrace.Contains("WindowsBase") || exception.StackTrace.Contains("DispatcherPriority")))
            {
                LoggerHelper.Logger.Error(exception);
                return;
            }

            // Queued onto the UI thread because the domain handler may run on a background thread.
            // It is skipped when there is no dispatcher.
            Current.Dispatcher?.BeginInvoke(new Action(() => new ExceptionWindow(exception).Show()));
            LoggerHelper.Logger.Warn(isDispatcher ? "UI线程发生异常错误" : "线程发生异常错误");
            LoggerHelper.Logger.Error(exception);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<挂起>")]
        void DomainUnHandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // An exception object that is not an Exception becomes null, and the inner routine
                // returns without doing anything.
                InnerHandleException(e?.ExceptionObject as Exception, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error("线程处理发生异常", ex);
            }
        }

        static void XamlUnHandledExceptionHandler(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                InnerHandleException(e?.Exception, true);
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error("UI线程发生异常错误", ex);
            }
            finally
            {
                // Set in finally, so UI-thread exceptions are always marked handled, even when
                // handling them throws.
                e.Handled = true;
            }
        }

        void HandleException()
        {
            AppDomain.CurrentDomain.UnhandledException += DomainUnHandledExceptionHandler;
            DispatcherUnhandledException += XamlUnHandledExceptionHandler;
        }
    }
}
