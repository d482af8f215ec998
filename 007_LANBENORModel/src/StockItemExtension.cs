/*
 * Extension helpers for bars. They clone all fields or only the base fields, line a second series
 * up against a main series by date, and select the bars up to a given one. GenerateCYQItems builds
 * a chip distribution that spreads past volume over price levels. It finds the current bar by
 * date, counts how many scan prices touch each recent bar's range, then walks price levels from
 * the minimum to the maximum. At each level it adds every bar's volume, weighted by where the
 * level sits relative to that bar's average price from CalcAverragePrice.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model
{
	public static class StockItemExtension
	{
		/// <summary>
		/// A null source gives null. The copy is made through SetValue and then Value is
		/// overwritten. IsEmptyItem is replaced only when an argument is passed; otherwise it stays
		/// as copied from the source.
		/// </summary>
		public static StockItem Clone(this StockItem source, double value, bool? isEmptyItem = null)
		{
			if (source == null)
			{
				return null;
			}
			StockItem stockItem = new StockItem();
			stockItem.SetValue(source);
			stockItem.Value = value;
			if (isEmptyItem != null && isEmptyItem != null)
			{
				stockItem.IsEmptyItem = isEmptyItem.Value;
			}
			return stockItem;
		}

		/// <summary>
		/// Returns one entry per main item, holding the new item with the same date or null. Both
		/// lists are walked forward together, so both must be in ascending date order, and new
		/// items whose date is not in the main list are skipped. Example: main dates 1,2,3 with new
		/// dates 2,3 gives [null, new2, new3], and an empty newItems gives all nulls.
		/// </summary>
		public static List<StockItem> AssistTo(this List<StockItem> targetMainSource, List<StockItem> newItems)
		{
			int newIndex = 0;
			List<StockItem> list = new List<StockItem>(targetMainSource.Count);
			for (int i = 0; i < targetMainSource.Count; i++)
			{
				StockItem stockItem = targetMainSource[i];
				while (newIndex < newItems.Count)
				{
					if (stockItem.Date == newItems[newIndex].Date)
					{
						list.Add(newItems[newIndex]);
						newIndex++;
						break;
					}
					if (stockItem.Date < newItems[newIndex].Date)
					{
						list.Add(null);
						break;
					}
					newIndex++;
				}
				// Once the new items run out, newIndex is pushed one past the end. Every later
				// main item then takes the else branch and gets null.
				if (newIndex == newItems.Count)
				{
					// Adds null only if the loop above added nothing for this main item.
					if (list.Count == i)
					{
						list.Add(null);
					}
					newIndex++;
				}
				else if (newIndex > newItems.Count)
				{
					list.Add(null);
				}
			}
			return list;
		}

		/// <summary>
		/// Same as the other Clone but keeps the source's Value.
		/// </summary>
		public static StockItem Clone(this StockItem source, bool? isEmptyItem = null)
		{
			if (source == null)
			{
				return null;
			}
			StockItem stockItem = new StockItem();
			stockItem.SetValue(source);
			if (isEmptyItem != null && isEmptyItem != null)
			{
				stockItem.IsEmptyItem = isEmptyItem.Value;
			}
			return stockItem;
		}

		/// <summary>
		/// Copies only value, change, date and the empty flag through SetBaseValue.
		/// </summary>
		public static StockItem CloneBase(this StockItem source, bool? isEmptyItem = null)
		{
			if (source == null)
			{
				return null;
			}
			StockItem stockItem = new StockItem();
			stockItem.SetBaseValue(source);
			if (isEmptyItem != null && isEmptyItem != null)
			{
				stockItem.IsEmptyItem = isEmptyItem.Value;
			}
			return stockItem;
		}

		/// <summary>
		/// Returns null for a null current bar or an empty preItems list. If no bar in preItems has
		/// the current bar's date, currentIndex is -1 and the hit-count scan below counts nothing.
		/// </summary>
		public static List<CYQItem> GenerateCYQItems(this StockItem currentItem, List<StockItem> preItems, int lineCount = 300, E_K_LINE_TYPE lineType = E_K_LINE_TYPE.E_KLT_DAY, E_SEC_TYPE secType = E_SEC_TYPE.E_ST_STOCK)
		{
			StockItem currenItem = currentItem;
			if (currenItem == null || preItems == null || preItems.Count <= 0)
			{
				return null;
			}
			double maxPrice = 0.0;
			double minPrice = 0.0;
			int currentIndex = preItems.FindIndex((StockItem sItem) => sItem.Date == currenItem.Date);
			// The hit-count window is the current bar and at most 89 bars before it.
			int startIndex = Math.Max(0, currentIndex - 90 + 1);
			// Both the maximum and the minimum use AveragePrice where it is positive, and Low
			// otherwise. High is never used to set the range.
			maxPrice = preItems.Max(delegate(StockItem sItem)
			{
				double result;
				if (sItem.AveragePrice > 0.0)
				{
					result = sItem.AveragePrice;
				}
				else
				{
					result = sItem.Low;
				}
				return result;
			});
			minPrice = preItems.Min(delegate(StockItem sItem)
			{
				double result;
				if (sItem.AveragePrice > 0.0)
				{
					result = sItem.AveragePrice;
				}
				else
				{
					result = sItem.Low;
				}
				return result;
			});
			double priceRange = maxPrice - minPrice;
			// Example: a range of 3.0 with 300 lines gives a step of 0.01. A range of 1.0 would
			// give 0.0033 but is raised to the 0.01 floor.
			double step = Math.Max(0.01, priceRange / lineCount);
			double price = 0.0;
			double prevPrice = 0.0;
			int index = 0;
			// Maps each bar index in the window to how many scan prices fell within its Low to
			// High range. The volume loop later divides that bar's volume by this count.
			Dictionary<int, int> hitCounts = new Dictionary<int, int>();
			double scanPrice = minPrice;
			while (scanPrice < maxPrice)
			{
				for (int i = startIndex; i <= currentIndex; i++)
				{
					StockItem stockItem = preItems[i];
					double low = stockItem.Low;
					double high = stockItem.High;
					if (scanPrice >= low && scanPrice <= high)
					{
						int count;
						hitCounts[i] = ((!hitCounts.TryGetValue(i, out count)) ? 0 : count) + 1;
					}
				}
				scanPrice += step;
			}
			List<CYQItem> list = new List<CYQItem>();
			// The loop tests the previous level, so the last level can overshoot and is then
			// clamped. Example: min 10, max 10.025, step 0.01 gives levels 10, 10.01, 10.02 and
			// 10.025.
			while (price < maxPrice)
			{
				try
				{
					price = minPrice + index * step;
					if (price > maxPrice)
					{
						price = maxPrice;
					}
					double volume = 0.0;
					// Every bar in preItems contributes here, not only the 90-bar window. Bars
					// outside the window have no hit count and use a divisor of 1.
					for (int j = 0; j < preItems.Count; j++)
					{
						double low2 = preItems[j].Low;
						double high2 = preItems[j].High;
						if (price < low2 || price > high2)
						{
							// A bar whose whole range lies between the previous level and this one
							// still adds its full volume, since no single level falls inside it.
							if (prevPrice < low2 && price > high2)
							{
								volume += preItems[j].Volumn;
							}
						}
						else if (high2 == low2)
						{
							volume += preItems[j].Volumn;
						}
						else
						{
							// Prices are scaled by 10000 to integers. The checked casts throw on
							// overflow or on a non-finite average, and the catch below then logs
							// and stops, keeping the levels already built.
							int priceValue = checked((int)(price * 10000.0));
							int lowValue = checked((int)(low2 * 10000.0));
							int highValue = checked((int)(high2 * 10000.0));
							float ratio = 0f;
							int averageValue = checked((int)(StockItemExtension.CalcAverragePrice(preItems[j], lineType, secType) * 10000.0));
							// If the average lies outside the bar's range, the weight rises in a
							// straight line from 0 at Low to 1 at High. Otherwise it peaks at 1 at
							// the average and falls to 0 at Low and High. Example: Low 10, High
							// 12, average 11, price 11.5 gives (12−11.5)/(12−11) = 0.5.
							if (averageValue > highValue || averageValue < lowValue)
							{
								ratio = (float)(priceValue - lowValue) / checked((int)((high2 - low2) * 10000.0));
							}
							else if (priceValue >= averageValue)
							{
								ratio = (highValue == averageValue) ? 0f : ((float)(highValue - priceValue) / (highValue - averageValue));
							}
							else
							{
								ratio = (lowValue == averageValue) ? 0f : ((float)(priceValue - lowValue) / (averageValue - lowValue));
							}
							int hits;
							int divisor = Math.Max(hitCounts.TryGetValue(j, out hits) ? hits : 1, 1);
							// Example: volume 1000, 4 hits and weight 0.5 give 0.5 × 250 = 125,
							// and doubling makes 250.
							volume += checked((long)(ratio * (preItems[j].Volumn / divisor)) * 2L);
						}
					}
					list.Add(new CYQItem
					{
						fPrice = (float)price,
						lVolume = checked((long)volume)
					});
					prevPrice = price;
					index++;
				}
				catch (Exception ex)
				{
					// Any exception ends the walk, and the list built so far is returned.
					LoggerHelper.Logger.Error(string.Format("GenerateCYQItems数据decimal转换出错, nIndex={0},lineType={1},secType={2}。", index, lineType, secType), ex);
					break;
				}
			}
			return list;
		}

		/// <summary>
		/// Minute and day bars of ordinary securities use Turnover divided by Volumn. A zero Volumn
		/// gives a non-finite result here rather than an exception. Index and plate securities, and
		/// week, month and year bars, use the midpoint of Low and High. Any other line type gives
		/// 0.
		/// </summary>
		public static double CalcAverragePrice(StockItem kline, E_K_LINE_TYPE lineType = E_K_LINE_TYPE.E_KLT_DAY, E_SEC_TYPE secType = E_SEC_TYPE.E_ST_STOCK)
		{
			double result = 0.0;
			switch (lineType)
			{
			case E_K_LINE_TYPE.E_KLT_1_MIN:
			case E_K_LINE_TYPE.E_KLT_5_MIN:
			case E_K_LINE_TYPE.E_KLT_15_MIN:
			case E_K_LINE_TYPE.E_KLT_30_MIN:
			case E_K_LINE_TYPE.E_KLT_60_MIN:
			case E_K_LINE_TYPE.E_KLT_DAY:
				if (secType == E_SEC_TYPE.E_ST_INDEX || secType == E_SEC_TYPE.E_ST_PLATE)
				{
					result = (kline.Low + kline.High) / 2.0;
				}
				else
				{
					result = kline.Turnover / (float)kline.Volumn;
				}
				break;
			case E_K_LINE_TYPE.E_KLT_WEEK:
			case E_K_LINE_TYPE.E_KLT_MONTH:
			case E_K_LINE_TYPE.E_KLT_YEAR:
				result = (kline.Low + kline.High) / 2.0;
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns the bar whose date matches currentItem plus up to count−1 bars before it, in
		/// source order. A null current item or an unmatched date gives an empty list. Example:
		/// match at index 100 with count 90 takes items 0..100 and skips the first 11, keeping
		/// items 11..100.
		/// </summary>
		public static List<StockItem> GetPreItems(this StockItem currentItem, List<StockItem> sources, int count = 90)
		{
			StockItem currenItem = currentItem;
			List<StockItem> list = new List<StockItem>();
			if (currenItem == null)
			{
				return list;
			}
			int index = sources.FindIndex((StockItem it) => it.Date == currenItem.Date);
			if (index == -1)
			{
				return list;
			}
			list = sources.Take(index + 1).ToList<StockItem>();
			if (list.Count > count)
			{
				int skipCount = list.Count - count;
				list = list.Skip(skipCount).ToList<StockItem>();
			}
			return list;
		}
	}
}
