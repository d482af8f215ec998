/*
 * Adapts a chart point for volume data: Volumn reads and writes the inherited Value, and the two
 * SetValue overloads refill the item from another VolumnItem or from a StockItem, leaving it
 * unchanged when given null.
 */
namespace LANBENOR.Model
{
	public class VolumnItem : ChartItem
	{
		public override double Volumn
		{
			get
			{
				return this.Value;
			}
			set
			{
				this.Value = value;
			}
		}

		/// <summary>
		/// Shows the date as month-day, Volumn with two decimals and group separators, and Turnover
		/// as a percent, so a Turnover of 0.0123 prints near 1.23%.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} 成交额:{1:n2} 涨幅:{2:p2}", new object[]
			{
				this.Date.ToString("MM-dd"),
				this.Volumn,
				this.Turnover
			});
		}

		public void SetValue(VolumnItem volumnItem)
		{
			if (volumnItem == null)
			{
				return;
			}
			this.Value = volumnItem.Value;
			this.ValueChange = volumnItem.ValueChange;
			this.Date = volumnItem.Date;
			this.ExtraData = volumnItem.ExtraData;
			this.Turnover = volumnItem.Turnover;
			this.ExchangeRate = volumnItem.ExchangeRate;
			this.IsRaise = volumnItem.IsRaise;
			this.CalcVolumn = volumnItem.CalcVolumn;
			this.AfterAmout = volumnItem.AfterAmout;
			this.AfterVolume = volumnItem.AfterVolume;
			this.UnMatchedVolume = volumnItem.UnMatchedVolume;
		}

		/// <summary>
		/// Value comes from the stock's Volumn; ValueChange and ExtraData are not assigned here and
		/// keep their earlier values.
		/// </summary>
		public void SetValue(StockItem stockItem)
		{
			if (stockItem == null)
			{
				return;
			}
			this.Value = stockItem.Volumn;
			this.Date = stockItem.Date;
			this.Turnover = stockItem.Turnover;
			this.ExchangeRate = stockItem.ExchangeRate;
			this.IsRaise = stockItem.IsRaise;
			this.CalcVolumn = stockItem.CalcVolumn;
			this.AfterAmout = stockItem.AfterAmout;
			this.AfterVolume = stockItem.AfterVolume;
			this.UnMatchedVolume = stockItem.UnMatchedVolume;
		}
	}
}
