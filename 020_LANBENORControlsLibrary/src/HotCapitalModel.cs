/*
 * One chart point: a time label kept as text and the capital value plotted for it.
 */
namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 热门资金图的一个点：时间文字和资金值
    /// </summary>
    public class HotCapitalModel
    {
        public string Time { get; set; }

        public double Value { get; set; }
    }
}
