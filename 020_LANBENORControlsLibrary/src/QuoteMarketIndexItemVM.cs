/*
 * Holds the display state of one market index quote row for a WPF view: text for codes, name,
 * prices, change and totals, brushes to color them, and Visibility values for two arrow icons.
 * Each setter stores its value and calls the inherited OnPropertyChanged so that bound controls
 * refresh. Clone builds a separate item holding the same display values.
 */
using System.Windows;
using System.Windows.Media;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
	/// <summary>
	/// Values arrive as preformatted strings and ready-made brushes, so number formatting and
	/// up/down coloring are decided by the caller, not here.
	/// </summary>
	public class QuoteMarketIndexItemVM : ViewModelBase
	{
		private string secCode;

		private string marketCode;

		private string marketName;

		private string currentPrice;

		private Brush currentPriceBrush;

		/// <summary>
		/// The up and down icon visibilities are independent fields, and nothing here keeps them
		/// exclusive, so callers set both.
		/// </summary>
		private Visibility hsIconSharpUp;

		private Visibility hsIconSharpDown;

		private string changedPrice;

		private Brush changedPriceBrush;

		private string changedPercent;

		private Brush changedPercentBrush;

		private string totalAmount;

		private string totalBalance;

		public string SecCode
		{
			get
			{
				return secCode;
			}
			set
			{
				secCode = value;
				// The notification fires on every set, even when the value is unchanged; its
				// argument is what ai.ajy returns for a fixed number, one per property.
				base.OnPropertyChanged(ai.ajy(-1760500079));
			}
		}

		public string MarketCode
		{
			get
			{
				return marketCode;
			}
			set
			{
				marketCode = value;
				base.OnPropertyChanged(ai.ajy(-1760534265));
			}
		}

		public string MarketName
		{
			get
			{
				return marketName;
			}
			set
			{
				marketName = value;
				base.OnPropertyChanged(ai.ajy(-1760534154));
			}
		}

		public string CurrentPrice
		{
			get
			{
				return currentPrice;
			}
			set
			{
				currentPrice = value;
				base.OnPropertyChanged(ai.ajy(-1760534171));
			}
		}

		public Brush CurrentPriceBrush
		{
			get
			{
				return currentPriceBrush;
			}
			set
			{
				currentPriceBrush = value;
				base.OnPropertyChanged(ai.ajy(-1760534182));
			}
		}

		public Visibility HsIconSharpUp
		{
			get
			{
				return hsIconSharpUp;
			}
			set
			{
				hsIconSharpUp = value;
				base.OnPropertyChanged(ai.ajy(-1760534094));
			}
		}

		public Visibility HsIconSharpDown
		{
			get
			{
				return hsIconSharpDown;
			}
			set
			{
				hsIconSharpDown = value;
				base.OnPropertyChanged(ai.ajy(-1760534106));
			}
		}

		public string ChangedPrice
		{
			get
			{
				return changedPrice;
			}
			set
			{
				changedPrice = value;
				base.OnPropertyChanged(ai.ajy(-1760534120));
			}
		}

		public Brush ChangedPriceBrush
		{
			get
			{
				return changedPriceBrush;
			}
			set
			{
				changedPriceBrush = value;
				base.OnPropertyChanged(ai.ajy(-1760534131));
			}
		}

		public string ChangedPercent
		{
			get
			{
				return changedPercent;
			}
			set
			{
				changedPercent = value;
				base.OnPropertyChanged(ai.ajy(-1760534043));
			}
		}

		/// <summary>
		/// This auto-property raises no change notification, so bound views are not told when it
		/// changes.
		/// </summary>
		public int DataTimeStamp
		{
			get;
			set;
		}

		public Brush ChangedPercentBrush
		{
			get
			{
				return changedPercentBrush;
			}
			set
			{
				changedPercentBrush = value;
				base.OnPropertyChanged(ai.ajy(-1760534056));
			}
		}

		public string TotalAmount
		{
			get
			{
				return totalAmount;
			}
			set
			{
				totalAmount = value;
				base.OnPropertyChanged(ai.ajy(-1760501465));
			}
		}

		public string TotalBalance
		{
			get
			{
				return totalBalance;
			}
			set
			{
				totalBalance = value;
				base.OnPropertyChanged(ai.ajy(-1760534474));
			}
		}

		/// <summary>
		/// Values go through the public setters, so each raises a notification on the new object.
		/// Brushes are copied as references, so the clone and the source share the same brush
		/// instances.
		/// </summary>
		public QuoteMarketIndexItemVM Clone()
		{
			return new QuoteMarketIndexItemVM
			{
				MarketCode = MarketCode,
				MarketName = MarketName,
				CurrentPrice = CurrentPrice,
				CurrentPriceBrush = CurrentPriceBrush,
				HsIconSharpUp = HsIconSharpUp,
				HsIconSharpDown = HsIconSharpDown,
				ChangedPrice = ChangedPrice,
				ChangedPriceBrush = ChangedPriceBrush,
				ChangedPercent = ChangedPercent,
				ChangedPercentBrush = ChangedPercentBrush,
				TotalAmount = TotalAmount,
				TotalBalance = TotalBalance
			};
		}
	}
}
