/*
 * Tool types are saved with drawings, so a number must keep meaning the same tool across saves and
 * existing values must not be renumbered; None, being 0, cannot be restored.
 */
namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 画线工具类型（保存到画线库的 ToolType，必须大于 0 才能恢复）
    /// </summary>
    public enum ToolLineTypeEnum
    {
        None = 0,
        Pointer = 1,
        Line = 2,
        SegLine = 3,
        Rectangle = 4,
        Ellipse = 5,
        HorizonLine = 6,
        ParallelLine = 7,
        PeriodLine = 8,
        Lang5Line = 9,
        Lang8Line = 10,
        GannLine = 11,
        FibPeriodLine = 12,
        Eraser = 13,
        FibonacciLine = 14,
        PositionLine = 15,
        GoldenLine_Analysis = 16,
        interval_statistics = 17,
        Text = 18,
        VerticalLine = 19,
        HalfLine = 20,
        Lang3Line = 21,
        ArrowLine = 22,
        AmplitudeRuler = 23,
        WaveRuler = 24,
        ChannelLine = 25,
        SpeedResistance = 26,
    }
}
