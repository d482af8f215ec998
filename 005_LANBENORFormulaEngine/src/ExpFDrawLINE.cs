//+------------------------------------------------------------------+
//| Indicator Draw LINE Class                                         |
//+------------------------------------------------------------------+
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Draws a line from the second argument where the first argument's condition holds. It also
    /// builds a second per-bar tag series from the fourth argument where the third argument's
    /// condition holds. The fifth argument gives the line type, and the tag series is exposed as
    /// "IndexTag".
    /// </summary>
    public class ExpFDrawLINE : BaseExpFDrawPentabasic
    {
        /// <summary>
        /// Set by HandleData. It is read by GenerateExtraData and CheckDataValid, so both depend on
        /// HandleData having run first.
        /// </summary>
        private List<StockItem> _indexTag;

        public ExpFDrawLINE(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, IExpBase fifthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, fifthExp, parser)
        {
            // Turns on the non-empty tag check in CheckDataValid for every instance of this type.
            NeedCheckData = true;
        }

        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.LINE; }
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

            // The fifth argument must be a calculated value, not only non-null. Otherwise no line
            // is produced.
            if (Left == null || TwoItem == null || ThreeItem == null || FourItem == null || FiveItem == null || !(FiveItem is ICalcValue))
            {
                return null;
            }
            List<bool?> bt1 = null;
            IBoolResults btr1 = Left as IBoolResults;
            if (btr1 != null)
            {
                bt1 = btr1.BoolResults;
            }
            // Both conditions must yield boolean results. If either is missing, TResults is
            // returned and _indexTag keeps its previous value.
            if (bt1 == null)
            {
                return TResults;
            }
            List<bool?> bt2 = null;
            IBoolResults btr2 = ThreeItem as IBoolResults;
            if (btr2 != null)
            {
                bt2 = btr2.BoolResults;
            }
            if (bt2 == null)
            {
                return TResults;
            }
            List<StockItem> tags = new List<StockItem>();
            List<StockItem> extras = new List<StockItem>();
            for (int i = 0; i < _sourceCount; i++)
            {

                // The line bar and the tag bar are cloned separately, so an empty flag set on one
                // does not affect the other.
                StockItem vv = sources[i].Clone(0);
                StockItem exra = sources[i].Clone(0);
                // If the condition holds, the value comes from per-bar results first and then from
                // a constant. If the second argument offers neither, the bar is flagged empty.
                if (bt1[i] == true)
                {
                    if (TwoItem.Results != null)
                    {
                        vv.Value = TwoItem.Results[i].Value;
                    }
                    else
                    {
                        ICalcValue cv = TwoItem as ICalcValue;
                        if (cv != null)
                        {
                            vv.Value = cv.CalcValue;
                        }
                        else
                        {
                            vv.IsEmptyItem = true;
                        }
                    }
                }
                else
                {
                    vv.IsEmptyItem = true;
                }
                tags.Add(vv);

                // Built the same way from the third and fourth arguments. For example, bt1 true
                // and bt2 false give a line point but an empty tag on that bar.
                if (bt2[i] == true)
                {
                    if (FourItem.Results != null)
                    {
                        exra.Value = FourItem.Results[i].Value;
                    }
                    else
                    {
                        ICalcValue cv = FourItem as ICalcValue;
                        if (cv != null)
                        {
                            exra.Value = cv.CalcValue;
                        }
                        else
                        {
                            exra.IsEmptyItem = true;
                        }
                    }
                }
                else
                {
                    exra.IsEmptyItem = true;
                }

                extras.Add(exra);
            }
            // Stored only after the loop finishes, so a run that returns early leaves the previous
            // tag series in place.
            _indexTag = extras;
            return tags;
        }

        public override Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            return new Dictionary<string, List<StockItem>> { { "IndexTag", _indexTag } };
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Type 0 is used if the fifth argument is not a calculated value. A fractional value
            // is truncated by the cast.
            int lineType = 0;
            ICalcValue lt = FiveItem as ICalcValue;
            if (lt != null)
            {
                lineType = (int)lt.CalcValue;
            }
            return new Dictionary<EnumFDrawParameter, object>
            {
                {EnumFDrawParameter.LineType,lineType}
            };
        }

        /// <summary>
        /// The first call takes the default colour at Parser.LineIndex and advances the index.
        /// Later calls reuse the stored brush.
        /// </summary>
        public override System.Windows.Media.Brush GenerateBrush()
        {
            if (HardCodeBrush == null)
            {
                HardCodeBrush = LANBENOR.Model.DefaultColor.GetBrush(Parser.LineIndex);
                Parser.LineIndex++;
            }
            return HardCodeBrush;
        }

        public override bool CheckDataValid()
        {
            if (NeedCheckData)
            {
                // Valid when at least one tag bar is not empty; with no data rows this is false.
                // If HandleData has not stored the tag series, this is false.
                return _indexTag != null && _indexTag.Any(u => u.IsEmptyItem != true);
            }
            // When NeedCheckData is false, the data is always reported valid.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            _indexTag = null;
            base.Dispose(disposing);
        }
    }
}
