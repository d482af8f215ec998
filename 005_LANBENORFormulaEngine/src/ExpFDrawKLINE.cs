//+------------------------------------------------------------------+
//| Indicator Draw KLINE Class                                        |
//+------------------------------------------------------------------+
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Builds candlestick bars from four argument series. The arguments map in the order High,
    /// Open, Low, Close.
    /// </summary>
    public class ExpFDrawKLINE : BaseExpFDrawQuatenary
    {
        public ExpFDrawKLINE(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, parser)
        {
            // Sets the expression type to EXPFUNC, unlike the other drawing types here.
            ExpType = EnumExpType.EXPFUNC;
        }

        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.KLINE; }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            if (IsHandled)
            {
                return Results;
            }

            // All four price arguments are required. If any one is null, no bars are produced.
            if (Left == null || TwoItem == null || ThreeItem == null || FourItem == null)
            {
                return null;
            }

            List<StockItem> kline = new List<StockItem>();
            for (int i = 0; i < _sourceCount; i++)
            {
                // Each bar starts as a fresh StockItem filled by SetValue from the source bar. The
                // four prices are then overwritten, and all other fields come from the source.
                StockItem vv = new StockItem();
                vv.SetValue(sources[i]);
                // Each price takes a per-bar result first and a constant second. An argument that
                // is neither leaves that price as SetValue set it.
                if (Left.Results != null)
                {
                    vv.High = Left.Results[i].Value;
                    if (Left.Results[i].IsEmptyItem)
                    {
                        // The emptiness flags from the four arguments are combined with OR. If any
                        // argument is empty on a bar, the whole candle is flagged empty; for
                        // example, a bar missing only its Low is still hidden.
                        vv.IsEmptyItem = true;
                    }
                }
                else
                {
                    ICalcValue cv = Left as ICalcValue;
                    if (cv != null)
                    {
                        vv.High = cv.CalcValue;
                    }
                }

                if (TwoItem.Results != null)
                {
                    vv.Open = TwoItem.Results[i].Value;
                    if (TwoItem.Results[i].IsEmptyItem)
                    {
                        vv.IsEmptyItem = true;
                    }
                }
                else
                {
                    ICalcValue cv = TwoItem as ICalcValue;
                    if (cv != null)
                    {
                        vv.Open = cv.CalcValue;
                    }
                }

                if (ThreeItem.Results != null)
                {
                    vv.Low = ThreeItem.Results[i].Value;
                    if (ThreeItem.Results[i].IsEmptyItem)
                    {
                        vv.IsEmptyItem = true;
                    }
                }
                else
                {
                    ICalcValue cv = ThreeItem as ICalcValue;
                    if (cv != null)
                    {
                        vv.Low = cv.CalcValue;
                    }
                }

                if (FourItem.Results != null)
                {
                    vv.Close = FourItem.Results[i].Value;
                    if (FourItem.Results[i].IsEmptyItem)
                    {
                        vv.IsEmptyItem = true;
                    }
                }
                else
                {
                    ICalcValue cv = FourItem as ICalcValue;
                    if (cv != null)
                    {
                        vv.Close = cv.CalcValue;
                    }
                }
                kline.Add(vv);
            }
            return kline;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // No drawing parameters are produced for candles, so callers receive null rather than
            // an empty dictionary.
            return null;
        }

        public override Brush GenerateBrush()
        {
            return null;
        }
    }
}
