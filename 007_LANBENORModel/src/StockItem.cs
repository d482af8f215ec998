/*
 * Extends a chart item with the price fields of one bar: high, low, open, previous close, limits
 * and average. It also adds helpers that copy, color and query the bar. Close and CloseChange have
 * no storage of their own: they read and write the inherited Value and ValueChange, so setting one
 * pair changes the other. SetValue copies the price, volume, turnover, drawing and flag fields one
 * by one, while SetBaseValue copies only value, change, date and the empty flag.
 * GenerateAverageItem builds a bar whose value is the average price, and GetPropertyValue maps
 * formula keywords to a field.
 */
using LANBENOR.Utility;
using System.Windows.Media;

namespace LANBENOR.Model
{
	public class StockItem : ChartItem
	{
		public StockItem()
		{
		}

		public double High
		{
			get
			{
				return _high;
			}
			set
			{
				_high = value;
			}
		}

		public double Low
		{
			get
			{
				return _low;
			}
			set
			{
				_low = value;
			}
		}

		public double Open
		{
			get
			{
				return _open;
			}
			set
			{
				_open = value;
			}
		}

		/// <summary>
		/// Close and Value are the same number, because this getter and setter go straight to the
		/// inherited Value.
		/// </summary>
		public double Close
		{
			get
			{
				return Value;
			}
			set
			{
				Value = value;
			}
		}

		/// <summary>
		/// Likewise an alias for the inherited ValueChange.
		/// </summary>
		public double CloseChange
		{
			get
			{
				return ValueChange;
			}
			set
			{
				ValueChange = value;
			}
		}

		public double PreClose
		{
			get
			{
				return _preClose;
			}
			set
			{
				_preClose = value;
			}
		}

		public float MaxLimit
		{
			get
			{
				return _maxLimit;
			}
			set
			{
				_maxLimit = value;
			}
		}

		public float MinLimit
		{
			get
			{
				return _minLimit;
			}
			set
			{
				_minLimit = value;
			}
		}

		public float Average
		{
			get
			{
				return _average;
			}
			set
			{
				_average = value;
			}
		}

		/// <summary>
		/// The date is printed to the millisecond with a 24-hour clock. The fields follow in the
		/// order High, Open, Low, Close rather than open-high-low-close.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Date:{0}, High:{1}, Open:{2}, Low:{3}, Close:{4}, CloseChange:{5}, Volumn:{6},TotalVolumn:{7}, IsEmptyItem:{8}", new object[]
			{
				Date.ToString("yyyy-MM-dd HH:mm:ss.fff"),
				High,
				Open,
				Low,
				Close,
				CloseChange,
				Volumn,
				TotalVolumn,
				IsEmptyItem
			});
		}

		/// <summary>
		/// A null argument leaves the item unchanged. Only the four base fields are copied, so
		/// High, Low, Open and the other price fields keep whatever this item already held.
		/// </summary>
		public void SetBaseValue(StockItem stockItem)
		{
			if (stockItem == null)
			{
				return;
			}
			Value = stockItem.Value;
			ValueChange = stockItem.ValueChange;
			Date = stockItem.Date;
			IsEmptyItem = stockItem.IsEmptyItem;
		}

		/// <summary>
		/// A null argument is ignored. The Brush is assigned by reference, so both bars share one
		/// brush object. StockState is not copied, so the copy makes its own state on first access.
		/// </summary>
		public void SetValue(StockItem stockItem)
		{
			if (stockItem == null)
			{
				return;
			}
			Value = stockItem.Value;
			ValueChange = stockItem.ValueChange;
			Date = stockItem.Date;
			ExtraData = stockItem.ExtraData;
			High = stockItem.High;
			Low = stockItem.Low;
			Open = stockItem.Open;
			PreClose = stockItem.PreClose;
			Turnover = stockItem.Turnover;
			Volumn = stockItem.Volumn;
			ExchangeRate = stockItem.ExchangeRate;
			IsRaise = stockItem.IsRaise;
			CalcVolumn = stockItem.CalcVolumn;
			AveragePrice = stockItem.AveragePrice;
			AveragePriceChange = stockItem.AveragePriceChange;
			TotalVolumn = stockItem.TotalVolumn;
			TotalTurnover = stockItem.TotalTurnover;
			IsEqualLine = stockItem.IsEqualLine;
			IsEmptyItem = stockItem.IsEmptyItem;
			AfterAmout = stockItem.AfterAmout;
			AfterVolume = stockItem.AfterVolume;
			UnMatchedVolume = stockItem.UnMatchedVolume;
			FDrawBrush = stockItem.FDrawBrush;
			FDrawContent = stockItem.FDrawContent;
			MaxLimit = stockItem.MaxLimit;
			MinLimit = stockItem.MinLimit;
			Average = stockItem.Average;
			IsHighLight = stockItem.IsHighLight;
		}

		/// <summary>
		/// Passes open, close and previous close to KLineFormula and stores the returned rise flag
		/// as a nullable. Because IsEqualLine is passed by ref, the formula may also update it.
		/// </summary>
		public void CalcKLineColor()
		{
			IsRaise = new bool?(KLineFormula.CalcKLineColor(Open, Close, PreClose, ref IsEqualLine));
		}

		/// <summary>
		/// Value and ValueChange come from AveragePrice and AveragePriceChange, and most other
		/// fields are copied as they are. AveragePrice, AveragePriceChange, IsEqualLine,
		/// IsHighLight and StockState are left at their defaults on the new bar.
		/// </summary>
		public StockItem GenerateAverageItem()
		{
			return new StockItem
			{
				Value = AveragePrice,
				ValueChange = AveragePriceChange,
				Date = Date,
				ExtraData = ExtraData,
				High = High,
				Low = Low,
				Open = Open,
				PreClose = PreClose,
				Turnover = Turnover,
				Volumn = Volumn,
				ExchangeRate = ExchangeRate,
				IsRaise = IsRaise,
				CalcVolumn = CalcVolumn,
				TotalVolumn = TotalVolumn,
				TotalTurnover = TotalTurnover,
				IsEmptyItem = IsEmptyItem,
				AfterAmout = AfterAmout,
				AfterVolume = AfterVolume,
				UnMatchedVolume = UnMatchedVolume,
				FDrawBrush = FDrawBrush,
				FDrawContent = FDrawContent,
				MaxLimit = MaxLimit,
				MinLimit = MinLimit,
				Average = Average
			};
		}

		/// <summary>
		/// Tests the keyword groups in order: open, high, low, then volume. For example, INDEXH
		/// returns High and V returns Volumn. A keyword that matches none of these groups returns
		/// Close.
		/// </summary>
		public double GetPropertyValue(EnumExtraDataKeyword keyword)
		{
			double result;
			if (keyword != EnumExtraDataKeyword.OPEN && keyword != EnumExtraDataKeyword.O && keyword != EnumExtraDataKeyword.INDEXO)
			{
				if (keyword != EnumExtraDataKeyword.HIGH && keyword != EnumExtraDataKeyword.H && keyword != EnumExtraDataKeyword.INDEXH)
				{
					if (keyword != EnumExtraDataKeyword.LOW && keyword != EnumExtraDataKeyword.L && keyword != EnumExtraDataKeyword.INDEXL)
					{
						if (keyword != EnumExtraDataKeyword.VOL && keyword != EnumExtraDataKeyword.V && keyword != EnumExtraDataKeyword.INDEXV)
						{
							// Both branches return Close, so the close keywords and any unmatched
							// keyword give the same result.
							if (keyword != EnumExtraDataKeyword.NEW && keyword != EnumExtraDataKeyword.CLOSE && keyword != EnumExtraDataKeyword.C && keyword != EnumExtraDataKeyword.INDEXC)
							{
								result = Close;
							}
							else
							{
								result = Close;
							}
						}
						else
						{
							result = Volumn;
						}
					}
					else
					{
						result = Low;
					}
				}
				else
				{
					result = High;
				}
			}
			else
			{
				result = Open;
			}
			return result;
		}

		public string FDrawContent
		{
			get
			{
				return _drawContent;
			}
			set
			{
				_drawContent = value;
			}
		}

		public Brush FDrawBrush
		{
			get
			{
				return _drawBrush;
			}
			set
			{
				_drawBrush = value;
			}
		}

		/// <summary>
		/// Whether the formula engine marks this bar as highlighted; a computed constant series keeps its source bar's flag.
		/// </summary>
		public bool IsHighLight { get; set; }

		/// <summary>
		/// Per-bar state a chart attaches (the active chip distribution read by the COST function); made on first use.
		/// </summary>
		public StockState StockState
		{
			// The state is created on first read. Assigning null makes the next read create a
			// fresh instance.
			get { return _stockState ?? (_stockState = new StockState()); }
			set { _stockState = value; }
		}

		/// <summary>
		/// Kept as a field because CalcKLineColor passes it by ref to KLineFormula, and a property
		/// cannot be passed by ref.
		/// </summary>
		public bool IsEqualLine;

		private double _high;

		private double _low;

		private double _open;

		private double _preClose;

		private float _maxLimit;

		private float _minLimit;

		private float _average;

		private string _drawContent;

		private Brush _drawBrush;

		private StockState _stockState;
	}
}
