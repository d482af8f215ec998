/*
 * Card that shows one related stock as two lines of text and keeps the info object as its
 * DataContext.
 */
using LANBENOR.Model;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 涨停原因卡片：显示一条关联个股（名称、代码、涨幅），无数据时为空
    /// </summary>
    public class LimitReasonCard : UserControl
    {
        private readonly TextBlock _text = new TextBlock { TextWrapping = System.Windows.TextWrapping.Wrap };

        public LimitReasonCard()
        {
            Content = _text;
        }

        public void SetData(LimitRelateInfo info)
        {
            DataContext = info;
            // For example, a stock with fRise 3.456 is shown as its name and code, then "3.46%" on
            // the next line. A null info gives empty text.
            _text.Text = info == null ? string.Empty : $"{info.sSecName} {info.sDtSecCode}\r\n{info.fRise:F2}%";
        }

        public void ClearData()
        {
            SetData(null);
        }
    }
}
