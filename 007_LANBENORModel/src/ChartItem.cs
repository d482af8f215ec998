/*
 * Chart point model built on BaseChartItem. It adds trade figures, average-price values, an
 * optional ExtraData, a permission flag and buy/sell marker geometry. SetValue copies Value,
 * ValueChange, Date and the data properties from another item onto this one. It leaves the marker
 * properties and IsUnPermission of the target as they were.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 实现横坐标及纵坐标数据
    /// </summary>
    public class ChartItem : BaseChartItem
    {
        #region public

        private ExtraData extraData;
        /// <summary>
        /// 额外的数据，可以选择设置
        /// </summary>
        public ExtraData ExtraData { get => extraData; set => extraData = value; }

        private bool isUnPermission;
        /// <summary>
        /// 是否被过滤掉
        /// </summary>
        public bool IsUnPermission { get => isUnPermission; set => isUnPermission = value; }

        /// <summary>
        /// 买卖点标记：箭头起点（屏幕坐标）、箭头长度、标记框的宽高、种类（0 买，其余卖）；IsForward 为 true 时不画
        /// </summary>
        public System.Drawing.PointF EntryPt { get; set; }
        /// <summary>
        /// Like EntryPt, these marker values are never touched by SetValue, so copying data into an
        /// existing item keeps its marker.
        /// </summary>
        public double EntryAt { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public int Class { get; set; }
        public bool IsForward { get; set; }


        public override string ToString()
        {
            // Date is formatted as "yyyy MM dd" with spaces, and Value and ValueChange use their
            // default string forms.
            return string.Format(@"Date:{0},Value:{1},Change:{2}", this.Date.ToString("yyyy MM dd"), this.Value, this.ValueChange);
        }

        /// <summary>
        /// The trade and average-price properties are virtual, so when SetValue reads or writes
        /// them, a subclass override runs instead of the plain auto-property.
        /// </summary>
        public virtual double Volumn { get; set; }
        public virtual double TotalVolumn { get; set; }
        public virtual double Turnover { get; set; }
        public virtual double TotalTurnover { get; set; }
        public virtual double ExchangeRate { get; set; }
        public virtual bool? IsRaise { get; set; }

        /// <summary>
        /// 计算成交量：成交量-集合竞价成交量
        /// </summary>
        public virtual double CalcVolumn { get; set; }
        #endregion

        #region
        /// <summary>
        /// 成交均价
        /// </summary>
        public virtual double AveragePrice { get; set; }

        /// <summary>
        /// 均价变动
        /// </summary>
        public virtual double AveragePriceChange { get; set; }
        public virtual double AfterAmout { get; set; }
        public virtual double AfterVolume { get; set; }
        /// <summary>
        /// 未成交量
        /// </summary>
        public virtual double UnMatchedVolume { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// Copies all the data values from value in one pass; a null argument returns at once and
        /// leaves this item unchanged.
        /// </summary>
        public void SetValue(ChartItem value)
        {
            if (value == null)
            {
                return;
            }

            // Value, ValueChange and Date are members of BaseChartItem and are copied first; Value
            // is also what ToString prints.
            this.Value = value.Value;
            this.ValueChange = value.ValueChange;
            this.Date = value.Date;
            this.ExtraData = value.ExtraData;
            // The remaining assignments cover every data property declared in this class,
            // including TotalVolumn and TotalTurnover, which are copied after CalcVolumn rather
            // than next to Volumn and Turnover.
            this.Volumn = value.Volumn;
            this.Turnover = value.Turnover;
            this.ExchangeRate = value.ExchangeRate;
            this.IsRaise = value.IsRaise;
            this.CalcVolumn = value.CalcVolumn;
            this.TotalVolumn = value.TotalVolumn;
            this.TotalTurnover = value.TotalTurnover;
            this.AveragePrice = value.AveragePrice;
            this.AveragePriceChange = value.AveragePriceChange;
            this.AfterAmout = value.AfterAmout;
            this.AfterVolume = value.AfterVolume;
            this.UnMatchedVolume = value.UnMatchedVolume;
        }
        #endregion
    }
}
