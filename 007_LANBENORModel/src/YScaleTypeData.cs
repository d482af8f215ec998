/*
 * Records a YScaleTypeEnum value, chosen by which constructor runs, together with the numbers that
 * choice uses. Unlike the other classes here, it has no serialization or display methods.
 */
namespace LANBENOR.Model
{
    public class YScaleTypeData
    {
        private YScaleTypeEnum _yScaleType;
        private double _preClose;
        private double _maxLimit;
        private double _minLimit;

        /// <summary>
        /// The parameterless constructor picks Default and leaves PreClose, MaxLimit and MinLimit
        /// at 0.
        /// </summary>
        public YScaleTypeData()
        {
            this.YScaleType = YScaleTypeEnum.Default;
        }

        /// <summary>
        /// Picks Percent and stores only preClose. For example, new YScaleTypeData(10.5) gives
        /// PreClose 10.5, with MaxLimit and MinLimit left at 0.
        /// </summary>
        public YScaleTypeData(double preClose)
        {
            this.YScaleType = YScaleTypeEnum.Percent;
            this.PreClose = preClose;
        }

        /// <summary>
        /// Picks Uplimit and stores both bounds as given, with no ordering check. For example,
        /// (9.0, 11.0) is kept as MaxLimit 9 and MinLimit 11, and PreClose stays 0.
        /// </summary>
        public YScaleTypeData(double maxLimit, double minLimit)
        {
            this.YScaleType = YScaleTypeEnum.Uplimit;
            this.MaxLimit = maxLimit;
            this.MinLimit = minLimit;
        }

        public YScaleTypeEnum YScaleType
        {
            get
            {
                return this._yScaleType;
            }
            set
            {
                this._yScaleType = value;
            }
        }

        public double PreClose
        {
            get
            {
                return this._preClose;
            }
            set
            {
                this._preClose = value;
            }
        }

        public double MaxLimit
        {
            get
            {
                return this._maxLimit;
            }
            set
            {
                this._maxLimit = value;
            }
        }

        public double MinLimit
        {
            get
            {
                return this._minLimit;
            }
            set
            {
                this._minLimit = value;
            }
        }
    }
}
