/*
 * Shows a strategy's back-test log in a list and can save the same log to a text file.
 * HandleBackResult copies the result's entries into logInfos and binds one display row per entry
 * to lstLog. ExportResult then writes logInfos to a file the user picks. Both paths turn the
 * numeric level into a label through getLevelStr, so the list and the file use the same "time
 * level  message" layout.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using static LANBENOR.Utility.LoggerHelper;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Windows;
using System.Text;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// OutputLog.xaml 的交互逻辑
    /// </summary>
    public partial class OutputLog : UserControl, IStrategyResult
    {
        /// <summary>
        /// Holds the entries of the latest non-empty result, which ExportResult writes out. It
        /// stays null until the first result with entries arrives.
        /// </summary>
        private List<LogInfo> logInfos;
        Brush brushTip = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#B3B3B3"));
        Brush brushWarning = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF94A4F"));
        Brush brushError = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF94A4F"));
        public OutputLog()
        {
            InitializeComponent();
        }
        
        public void HandleBackResult(BackResult backResult)
        {
            if (logInfos != null)
            {
                logInfos.Clear();
            }
            // The copy means clearing logInfos on a later call never touches backResult.vcLogInfo.
            // When the new result has no entries, logInfos is left as the cleared old list, so a
            // later export shows the "no result" tip.
            List<LogInfo> temp = new List<LogInfo>(backResult.vcLogInfo);
            List<LogInfoModel> list = new List<LogInfoModel>();
            if (temp.Count > 0)
            {
                logInfos = temp;
                LogInfoModel model;
                foreach (var item in temp)
                {
                    // The two trailing spaces on Time and Level separate the columns in the
                    // displayed row.
                    model = new LogInfoModel()
                    {
                        Time = item.sTime + "  ",
                        Level = getLevelStr(item.iLevel) + "  ",
                        Msg = item.sMsg
                    };
                    list.Add(model);
                }
                lstLog.ItemsSource = list;
            }
        }

        /// <summary>
        /// Codes go in steps of 100, and several codes share one label. Any value not listed, such
        /// as 150 or -1, gets the default label.
        /// </summary>
        private string getLevelStr(int level)
        {
            switch (level)
            {
                case 0:
                    return "交易启动";
                case 100:
                    return "交易停止";
                case 200:
                    return "接收Quote";
                case 300:
                    return "接收Quote";
                case 400:
                    return "接收Quote";
                case 500:
                    return "接收Bar";
                case 600:
                    return "接收Bar";
                case 700:
                    return "交易回报";
                case 800:
                    return "发送交易";
                default:
                    return "其它";
            }
        }

        public void ExportResult()
        {
            // Both a null list and an empty list take the else branch, because null > 0 is false.
            if (logInfos?.Count > 0)
            {
                    SaveFileDialog saveFile = new SaveFileDialog();
                    saveFile.Filter = "Files(*.txt)|*.txt";
                    // A cancelled or closed dialog returns without writing anything.
                    if (saveFile.ShowDialog() != true)
                    {
                        return;
                    }
                    string fileName = saveFile.FileName;

                    try
                    {
                        // FileMode.Create overwrites an existing file of the same name.
                        FileStream fileStream = new FileStream(fileName, FileMode.Create);
                        StreamWriter stream =
                            new StreamWriter(new BufferedStream(fileStream), Encoding.Default);
                        string str;
                        foreach (var item in logInfos)
                        {
                            // WriteLine ends each entry with a line break, so every entry gets its
                            // own line in the file.
                            str = item.sTime + "  " + getLevelStr(item.iLevel) + "  " + item.sMsg;
                            stream.WriteLine(str);
                        }
                        // Closing the writer flushes the buffered data into the file before the
                        // success tip is shown.
                        stream.Close();
                        fileStream.Close();
                        MessageLightDialog.ShowTip("导出成功", "xAlgo", MessageBoxButton.OK);
                    }
                    catch (Exception e)
                    {
                        // Write failures are only logged with their stack trace, so the user sees
                        // no success tip.
                        Logger.Error("\r\n" + e.StackTrace);
                    }
            }
            else
            {
                MessageLightDialog.ShowTip("暂无回测结果", "xAlgo", MessageBoxButton.OK);
            }
        }
    }
}
