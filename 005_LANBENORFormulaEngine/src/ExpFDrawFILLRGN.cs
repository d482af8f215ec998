//+------------------------------------------------------------------+
//| Indicator Draw FILLRGN Class                                      |
//+------------------------------------------------------------------+
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Draws a filled region. Each bar gets a region index from up to four boolean conditions. The
    /// region list, a fill series and a brush list reach the drawing code through GenerateParameter
    /// and GenerateExtraData.
    /// </summary>
    public class ExpFDrawFILLRGN : BaseExpFDrawPentabasic
    {
        /// <summary>
        /// Set by HandleData from the second argument's results and published under the
        /// "FillSource" key. It stays null until HandleData gets past its early returns.
        /// </summary>
        private List<StockItem> _fillSource;
        /// <summary>
        /// Holds one item per bar. Value is the chosen region index, 0 to 3, or -1 with IsEmptyItem
        /// set when no condition holds.
        /// </summary>
        private List<StockItem> _regionTypes;

        /// <summary>
        /// The first five arguments go to the base class and the sixth to tenth are kept here. Any
        /// of the extra five may be null.
        /// </summary>
        public ExpFDrawFILLRGN(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, IExpBase fifthExp, IExpBase sixthExp, IExpBase seventhExp, IExpBase eighthExp, IExpBase ninthExp, IExpBase tenthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, fifthExp, parser)
        {
            SixItem = sixthExp;
            SevenItem = seventhExp;
            EightItem = eighthExp;
            NineItem = ninthExp;
            TenItem = tenthExp;
        }

        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.FILLRGN; }
        }

        public IExpBase SixItem { get; private set; }

        public IExpBase SevenItem { get; private set; }

        public IExpBase EightItem { get; private set; }

        public IExpBase NineItem { get; private set; }

        public IExpBase TenItem { get; private set; }

        /// <summary>
        /// Runs each non-null extra argument over the same _sourceBackup data, after the base pass.
        /// This gives SevenItem and NineItem their boolean results before HandleData reads them.
        /// </summary>
        public override void AnalyzeArguments()
        {
            base.AnalyzeArguments();
            if (SixItem != null)
            {
                SixItem.BaseHandleData(_sourceBackup);
            }
            if (SevenItem != null)
            {
                SevenItem.BaseHandleData(_sourceBackup);
            }
            if (EightItem != null)
            {
                EightItem.BaseHandleData(_sourceBackup);
            }
            if (NineItem != null)
            {
                NineItem.BaseHandleData(_sourceBackup);
            }
            if (TenItem != null)
            {
                TenItem.BaseHandleData(_sourceBackup);
            }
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

            // Only the first four arguments are required. A missing FiveItem, SevenItem or
            // NineItem leaves its list null and IsCalcOne false, so that condition never matches.
            if (Left == null || TwoItem == null || ThreeItem == null || FourItem == null)
            {
                return null;
            }

            List<bool?> bt1 = null;
            IBoolResults btr1 = ThreeItem as IBoolResults;
            if (btr1 != null)
            {
                bt1 = btr1.BoolResults;
            }
            // The third argument must yield boolean results, because the first region test indexes
            // bt1 for every bar without a null check.
            if (bt1.IsNull())
            {
                return TResults;
            }
            List<bool?> bt2 = null;
            IBoolResults btr2 = FiveItem as IBoolResults;
            if (btr2 != null)
            {
                bt2 = btr2.BoolResults;
            }
            List<bool?> bt3 = null;
            IBoolResults btr3 = SevenItem as IBoolResults;
            if (btr3 != null)
            {
                bt3 = btr3.BoolResults;
            }
            List<bool?> bt4 = null;
            IBoolResults btr4 = NineItem as IBoolResults;
            if (btr4 != null)
            {
                bt4 = btr4.BoolResults;
            }

            _regionTypes = new List<StockItem>(_sourceCount);
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem vv = sources[i].Clone(0);
                int regionIndex = -1;
                // Conditions are tried in order and the first match wins, so a bar true for both
                // the third and fifth arguments is region 0. An argument equal to the constant 1
                // matches every bar. For example, if bt1[i] is false, bt2 is null and FiveItem is
                // the constant 1, the bar gets region 1.
                if (bt1[i] == true || IsCalcOne(ThreeItem))
                {
                    regionIndex = 0;
                }
                else if ((bt2 != null && bt2[i] == true) || IsCalcOne(FiveItem))
                {
                    regionIndex = 1;
                }
                else if ((bt3 != null && bt3[i] == true) || IsCalcOne(SevenItem))
                {
                    regionIndex = 2;
                }
                else if ((bt4 != null && bt4[i] == true) || IsCalcOne(NineItem))
                {
                    regionIndex = 3;
                }
                vv.Value = regionIndex;
                // A bar that matches none of the four conditions keeps -1 and is flagged empty.
                vv.IsEmptyItem = regionIndex == -1;
                _regionTypes.Add(vv);
            }
            _fillSource = StockItemListExtension.Clone(TwoItem.Results);
            // The value returned for this drawing is the first argument's results. The region
            // indexes and the fill series reach callers only through the two fields.
            return Left.Results;
        }

        /// <summary>
        /// Returns true only when the argument is an ICalcValue whose value equals exactly 1. A
        /// null argument, or one that is not a calculated value, gives false.
        /// </summary>
        private static bool IsCalcOne(IExpBase exp)
        {
            ICalcValue cv = exp as ICalcValue;
            return cv != null && cv.CalcValue == 1d;
        }

        public override Brush GenerateBrush()
        {
            return null;
        }

        public override Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            // Returns the field as it is stored, so the value is null if HandleData returned
            // before setting it.
            return new Dictionary<string, List<StockItem>> { { "FillSource", _fillSource } };
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Holds one brush per non-null argument, in the order four, six, eight, ten. For
            // example, with SixItem null the second entry is EightItem's brush.
            List<Brush> brushes = new List<Brush>();
            if (FourItem != null)
            {
                brushes.Add(FourItem.HardCodeBrush);
            }
            if (SixItem != null)
            {
                brushes.Add(SixItem.HardCodeBrush);
            }
            if (EightItem != null)
            {
                brushes.Add(EightItem.HardCodeBrush);
            }
            if (TenItem != null)
            {
                brushes.Add(TenItem.HardCodeBrush);
            }
            return new Dictionary<EnumFDrawParameter, object>
            {
                {EnumFDrawParameter.FillRgnBrushes,brushes},
                {EnumFDrawParameter.FillRgnTypes,_regionTypes}
            };
        }

        protected override void Dispose(bool disposing)
        {
            _fillSource = null;
            _regionTypes = null;
            base.Dispose(disposing);
        }
    }
}
