/*
 * Signal kinds that decide a monitor mark's colour and whether its text goes above or below.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 信号方向
    /// </summary>
    public enum SignalEnum
    {
        Wait = 0,
        Up = 1,
        Down = 2,
        Wash = 3,
    }
}
