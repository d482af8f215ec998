/*
 * A test panel that runs a Python strategy backtest and writes all of its output into tb_Result.
 * The run button sets the Python runtime path, creates a strategy with a new GUID id, subscribes
 * its four events and runs it with 1,000,000 initial cash up to the current time. Each back-result
 * event saves the strategy id and result time into fields. The close event later uses those fields
 * to query the stored back results. A second button updates the Python packages and streams their
 * output lines into the same box.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter;

namespace LANBENOR.Modules.QuantPlatform
{
    public partial class TestMainPanel : LANBENOR.DataCenter.AIModuleBase
    {

        /// <summary>
        /// These are set by the latest back-result event and read by the close handler. They keep
        /// their defaults if the strategy closes before any back result arrives.
        /// </summary>
        private string _strategyId;
        private long _resultTime;

        public TestMainPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            // The strategy service is started once, when the panel is constructed, before either
            // button can be used.
            QuantStrategyManager.StartService();
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }

        /// <summary>
        /// 把一条日志或结果追加到结果框
        /// </summary>
        private void printLog(object log)
        {
            // A log model contributes only its LogInfo, any other object uses ToString, and null
            // appends an empty line. Each call rebuilds the whole Text string.
            tb_Result.Text += ((log as StrategyLogModel)?.LogInfo ?? log?.ToString()) + Environment.NewLine;
        }

        private void button_RunBackTest_Click(object sender, RoutedEventArgs e)
        {
            decimal cash = 1000000;
            // This clears earlier output. Each click creates a new strategy with fresh handlers,
            // and strategies from earlier clicks keep their own subscriptions to this panel.
            tb_Result.Text = string.Empty;
            QuantStrategyManager.PythonRuntimePath = txt_Path_PythonRuntime.Path;
            var strategy = QuantStrategyManager.CreateStrategy(Guid.NewGuid().ToString(), "测试", txt_Path_Python.Path);
            strategy.BackResultEvent += Strategy_BackResultEvent;
            strategy.LogEvent += Strategy_LogEvent;
            strategy.StartEvent += Strategy_StartEvent;
            strategy.CloseEvent += Strategy_CloseEvent;
            strategy.Run(new StrategyRunParams
            {
                StartTime = new DateTime(2018, 1, 1),
                EndTime = DateTime.Now,
                InitialCash = cash,
            });
        }

        private void Strategy_LogEvent(object sender, StrategyLogModel e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                this.printLog(e);
            }));
        }

        private void Strategy_CloseEvent(object sender, StrategyLogModel e)
        {
            // Uses the id and time saved by the last back-result event. Each returned back result
            // is printed only when ErrorCode is 0, and other codes print nothing.
            QuantService.QueryBackResultAsync(_strategyId, _resultTime, (resp) =>
            {
                if (resp.ErrorCode == 0)
                {
                    resp.Data?.vcBackresult?.ForEach(m => printLog(m));
                }
            });
        }

        private void Strategy_StartEvent(object sender, StrategyLogModel e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.printLog(e);
            }));
        }

        private void Strategy_BackResultEvent(object sender, BackResult e)
        {
            _strategyId = e.sStrategyId;
            _resultTime = e.lResultTime;
            // The block is built before dispatching, so the UI thread appends it in one call. Each
            // line reads "TradingDay : <time> Info : <message>".
            StringBuilder builder = new StringBuilder();
            e?.vcLogInfo?.ForEach(m =>
            {
                builder.AppendLine($"TradingDay : {m.sTime} Info : {m.sMsg}");
            });
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.printLog(builder.ToString());
            }));
        }

        private void button_Click_UpdatePython(object sender, RoutedEventArgs e)
        {
            tb_Result.Text = string.Empty;
            StringBuilder builder = new StringBuilder();
            // Both callbacks have the same body. Each one clears the shared builder, then rebuilds
            // the box text plus one new line. Null data is skipped. Because both run on the
            // dispatcher, they never use the builder at the same time.
            QuantStrategyManager.UpdatePythonPackage((s, args) =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    builder.Clear();
                    if (ObjectExtensions.IsNull(args.Data))
                    {
                        return;
                    }
                    builder.Append(tb_Result.Text);
                    builder.AppendLine(args.Data);
                    tb_Result.Text = builder.ToString();
                }));
            }, (s, args) =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    builder.Clear();
                    if (ObjectExtensions.IsNull(args.Data))
                    {
                        return;
                    }
                    builder.Append(tb_Result.Text);
                    builder.AppendLine(args.Data);
                    tb_Result.Text = builder.ToString();
                }));
            });
        }

    }
}
