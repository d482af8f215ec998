/*
 * Gives every draw layer a settable ExtraData object, which each subclass casts to its own list
 * type before drawing.
 */
using LANBENOR.ChartControls.Drawing;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 额外绘制层的基类，保存其数据
    /// </summary>
    public abstract class ExtraDataDrawBase : IExtraDataDraw
    {
        public object ExtraData { get; set; }

        public abstract void DrawExtraData(ChartControl chartSource, IDrawingContext dc);
    }
}
