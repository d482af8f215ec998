/*
 * Builds a segmented line. The first argument supplies the plotted values unchanged. The second,
 * fourth, sixth and eighth arguments act as per-bar conditions, and the third, fifth, seventh and
 * ninth supply brushes. HandleData walks the bars and records, in a middle list, which condition
 * held on each bar, if any. GenerateParameter hands that list to the drawing side together with
 * the collected brushes. AnalyzeArguments must run before HandleData so that the four extra
 * arguments have processed the same backed-up source data as the base five.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawPARTLINE : BaseExpFDrawPentabasic
    {
        #region Variables
        /// <summary>
        /// One item per bar. Its Value is the index (0 to 3) of the first condition that held
        /// there, or -1 with IsEmptyItem set when none did. HandleData rebuilds it each time it
        /// gets past its early returns, and GenerateParameter publishes it.
        /// </summary>
        private List<StockItem> _middleResults;

        private IExpBase _six;

        private IExpBase _seven;

        private IExpBase _eight;

        private IExpBase _nine;

        #endregion

        #region Constructor
        /// <summary>
        /// The sixth to ninth arguments are stored here and the first five go to the base class.
        /// Any of the extra four may be null, because AnalyzeArguments and the condition checks in
        /// HandleData both reach them through null-tolerant casts or calls.
        /// </summary>
        public ExpFDrawPARTLINE(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, IExpBase fifthExp, IExpBase sixthExp, IExpBase seventhExp, IExpBase eighthExp, IExpBase ninthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, fifthExp, parser)
        {
            SixItem = sixthExp;
            SevenItem = seventhExp;
            EightItem = eighthExp;
            NineItem = ninthExp;
        }
        #endregion

        #region Properties
        public IExpBase SixItem
        {
            get { return this._six; }
            private set { this._six = value; }
        }

        public IExpBase SevenItem
        {
            get { return this._seven; }
            private set { this._seven = value; }
        }

        public IExpBase EightItem
        {
            get { return this._eight; }
            private set { this._eight = value; }
        }

        public IExpBase NineItem
        {
            get { return this._nine; }
            private set { this._nine = value; }
        }
        #endregion

        public override void AnalyzeArguments()
        {
            base.AnalyzeArguments();

            // Null-conditional calls let the four optional arguments be absent. Each one that is
            // present is fed the inherited _sourceBackup, not the list later passed to HandleData.
            this.SixItem?.BaseHandleData(this._sourceBackup);
            this.SevenItem?.BaseHandleData(this._sourceBackup);
            this.EightItem?.BaseHandleData(this._sourceBackup);
            this.NineItem?.BaseHandleData(this._sourceBackup);
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // Empty input gives null, and an already handled expression returns its cached
            // Results. The first, second and third arguments are required; the fourth to ninth are
            // optional.
            if (sources == null || sources.Count == 0)
            {
                return null;
            }
            else if (IsHandled)
            {
                return this.Results;
            }
            else if (this.Left == null || this.TwoItem == null || this.ThreeItem == null)
            {
                return null;
            }

            // Each condition is read in one of two ways. If it implements IBoolResults, it is a
            // per-bar BoolResults list. If it is read through ICalcValue, it is a constant, and a
            // CalcValue of exactly 1.0 counts as true on every bar.
            IBoolResults two = this.TwoItem as IBoolResults;

            List<bool?> boolTwos = null;
            if (two != null)
            {
                boolTwos = two.BoolResults;
            }

            IBoolResults four = this.FourItem as IBoolResults;

            List<bool?> boolFours = null;
            if (four != null)
            {
                boolFours = four.BoolResults;
            }

            IBoolResults six = this.SixItem as IBoolResults;

            List<bool?> boolSixs = null;
            if (six != null)
            {
                boolSixs = six.BoolResults;
            }

            IBoolResults eight = this.EightItem as IBoolResults;

            List<bool?> boolEights = null;
            if (eight != null)
            {
                boolEights = eight.BoolResults;
            }

            // The loop runs to _sourceCount, not sources.Count, so sources and every bool list
            // must hold at least that many items.
            this._middleResults = new List<StockItem>(this._sourceCount);
            for (int i = 0; i < this._sourceCount; ++i)
            {
                StockItem middleItem = sources[i].Clone(0.0);
                int paintPoint = -1;

                // Conditions are tested in priority order and the first true one wins. Example: on
                // a bar where the second argument is false and both the fourth and sixth are true,
                // paintPoint is 1, the fourth argument's slot.
                if ((boolTwos != null && boolTwos[i] == true) || ((this.TwoItem as ICalcValue)?.CalcValue == 1.0))
                {
                    paintPoint = 0;
                }
                else if ((boolFours != null && boolFours[i] == true) || ((this.FourItem as ICalcValue)?.CalcValue == 1.0))
                {
                    paintPoint = 1;
                }
                else if ((boolSixs != null && boolSixs[i] == true) || ((this.SixItem as ICalcValue)?.CalcValue == 1.0))
                {
                    paintPoint = 2;
                }
                else if ((boolEights != null && boolEights[i] == true) || ((this.EightItem as ICalcValue)?.CalcValue == 1.0))
                {
                    paintPoint = 3;
                }

                // -1 marks a bar where no condition held, and that bar is also flagged
                // IsEmptyItem.
                middleItem.Value = paintPoint;
                middleItem.IsEmptyItem = (paintPoint == -1);

                this._middleResults.Add(middleItem);
            }

            // The plotted values are the first argument's results, returned as they stand; the
            // condition outcome travels only through _middleResults.
            return this.Left.Results;
        }

        public override EnumFDrawType FDrawType
        {
            get
            {
                return EnumFDrawType.FDrawPARTLINE;
            }
        }

        /// <summary>
        /// No single brush is produced; the colours are passed as a list by GenerateParameter.
        /// </summary>
        public override Brush GenerateBrush()
        {
            return null;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Brushes are collected from the third, fifth, seventh and ninth arguments in that
            // order. Any argument that is not an IExpBrush is skipped, so the list holds zero to
            // four entries.
            List<Brush> brushs = new List<Brush>();

            IExpBrush x = this.ThreeItem as IExpBrush;

            if (x != null)
            {
                brushs.Add(x.HardCodeBrush);
            }

            IExpBrush y = this.FiveItem as IExpBrush;


            if (y != null)
            {
                brushs.Add(y.HardCodeBrush);
            }

            IExpBrush z = this.SevenItem as IExpBrush;


            if (z != null)
            {
                brushs.Add(z.HardCodeBrush);
            }

            IExpBrush g = this.NineItem as IExpBrush;


            if (g != null)
            {
                brushs.Add(g.HardCodeBrush);
            }

            // MiddleResutls carries the per-bar segment indexes from the last HandleData run. It
            // is null until HandleData has run past its early returns.
            return new Dictionary<EnumFDrawParameter, object>()
            {
                { EnumFDrawParameter.Items, brushs },
                { EnumFDrawParameter.MiddleResutls, this._middleResults }, 
            };
        }

        /// <summary>
        /// The middle list is dropped before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this._middleResults = null;

            base.Dispose(disposing);
        }
    }
}
