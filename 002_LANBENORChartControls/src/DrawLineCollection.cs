/*
 * Draws one straight segment per step that joins a point of the main series to a later point of
 * the first extra-data series, and can stretch each segment to the top or bottom of the chart.
 * UpdateFormulaData picks that extra series and the finish flag. FindMaxAndMinIndex, GetMaxValue
 * and GetMinValue size the vertical range over both series. CalculateCollectionPoints writes the
 * main Y into _mPoints and the extra series' Y into verticalLines[i].YLow, and DrawUpper pairs the
 * two. UpdateFormulaData must run before any method that reads _firstDraw, because _firstDraw is
 * indexed with the same absolute indices as Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
	public class DrawLineCollection : BaseFormulaDrawCollection
	{
		/// <summary>
		/// Set from FinishDisplayType. Any nonzero value makes DrawUpper carry each segment on to
		/// the top or bottom edge of ChartRegion instead of stopping at its end point.
		/// </summary>
		private bool _drawLineToMax;

		/// <summary>
		/// List under the first key that the dictionary enumerates. It is read with absolute item
		/// indices, so it must be at least as long as the part of Items in view.
		/// </summary>
		private List<StockItem> _firstDraw;

		public DrawLineCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
			: base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
		{
		}

		public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
		{
			base.UpdateFormulaData(drawExtraData, drawParameters);
			object obj;
			if (drawParameters != null && drawParameters.TryGetValue(EnumFDrawParameter.FinishDisplayType, out obj))
			{
				// An unboxing cast, so the parameter must hold a boxed int; any other boxed type
				// throws InvalidCastException.
				_drawLineToMax = (int)obj != 0;
			}

            // Replaced on every update. An empty drawExtraData makes FirstOrDefault return null,
            // and the indexer then throws.
            _firstDraw = drawExtraData[drawExtraData.Keys.FirstOrDefault()];
		}

		/// <summary>
		/// Max and min cover both series so both ends of every segment fall inside the vertical
		/// range. Indices before Items are skipped, and the scan stops at the first index past
		/// its end.
		/// </summary>
		protected override void FindMaxAndMinIndex()
		{
			if (IsEmpty)
			{
				return;
			}

			var maxValue = double.MinValue;
			var minValue = double.MaxValue;
			// Walks only the visible window and stores max and min as offsets from iStartPosition,
			// which is how GetMaxValue and GetMinValue read them back.
			for (var i = iStartPosition;
				i < iStartPosition + _mPoints.Length;
				i++)
			{
				if (i < 0)
				{
					continue;
				}

				if (i > Items.Count - 1)
				{
					return;
				}

				var stockItem = Items[i] as StockItem;
				// Read before any validity check, so _firstDraw must have an entry at every index
				// that Items has.
				var stockItem2 = _firstDraw[i];
				if (ChartItemCollection.IsItemValid(stockItem) && !stockItem.IsEmptyItem)
				{
					if (stockItem.Value > maxValue)
					{
						iMaxPosition = i - iStartPosition;
						maxValue = stockItem.Value;
					}

					if (stockItem.Value < minValue)
					{
						iMinPosition = i - iStartPosition;
						minValue = stockItem.Value;
					}
				}

				// Checked against the same running max and min as the main item. The stored index
				// does not record which series held the extreme, so GetMaxValue and GetMinValue
				// compare both series again.
				if (ChartItemCollection.IsItemValid(stockItem2) && !stockItem2.IsEmptyItem)
				{
					if (stockItem2.Value > maxValue)
					{
						iMaxPosition = i - iStartPosition;
						maxValue = stockItem2.Value;
					}

					if (stockItem2.Value < minValue)
					{
						iMinPosition = i - iStartPosition;
						minValue = stockItem2.Value;
					}
				}
			}
		}

		public override void CalculateCollectionPoints()
		{
			// Source order for the top value: the shared ChartMaxMinValue first, then this
			// collection's own max when it has no master, otherwise the master's max.
			var maxVaule = 0.0;
			if (ChartMaxMinValue != null)
			{
				maxVaule = ChartMaxMinValue.MaxValue;
			}
			else if (masterCollection == null)
			{
				maxVaule = GetMaxValue();
			}
			else
			{
				maxVaule = masterCollection.GetMaxValue();
			}

			for (var i = 0;
				i < _mPoints.Length;
				i++)
			{
				if (i + iStartPosition >= 0)
				{
					if (i + iStartPosition > Items.Count - 1)
					{
						return;
					}

					var stockItem = Items[i + iStartPosition] as StockItem;
					var stockItem2 = _firstDraw[i + iStartPosition];
					// Both series must be valid at this index. Otherwise both Ys get positive
					// infinity as a no-value marker.
					if (ChartItemCollection.IsItemValid(stockItem) && ChartItemCollection.IsItemValid(stockItem2))
					{
						// Example: ItemYDistance 2, top value 50, item 40 and collectRect.Top 10
						// give Y = 2 * 10 + 10 = 30 pixels.
						_mPoints[i].Y = ItemYDistance * (maxVaule - stockItem.Value) + collectRect.Top;
						verticalLines[i].YLow = ItemYDistance * (maxVaule - stockItem2.Value) + collectRect.Top;
					}
					else
					{
						_mPoints[i].Y = double.PositiveInfinity;
						verticalLines[i].YLow = double.PositiveInfinity;
					}
				}
			}
		}

		public override double GetMaxValue()
		{
			if (IsEmpty)
			{
				return 0.0;
			}

			// The max may come from either series, so the larger of the valid values at the stored
			// index is taken.
			var maxItem = Items[iStartPosition + iMaxPosition] as StockItem;
			var maxItem2 = _firstDraw[iStartPosition + iMaxPosition];
			if (!ChartItemCollection.IsItemValid(maxItem2) || maxItem2.IsEmptyItem)
			{
				return maxItem.Value;
			}

			if (!ChartItemCollection.IsItemValid(maxItem) || maxItem.IsEmptyItem)
			{
				return maxItem2.Value;
			}

			return Math.Max(maxItem.Value, maxItem2.Value);
		}

		public override double GetMinValue()
		{
			if (IsEmpty)
			{
				return 0.0;
			}

			// Same as GetMaxValue but for the minimum: the smaller of the valid values found at
			// the stored min offset.
			var minItem = Items[iStartPosition + iMinPosition] as StockItem;
			var minItem2 = _firstDraw[iStartPosition + iMinPosition];
			if (!ChartItemCollection.IsItemValid(minItem2) || minItem2.IsEmptyItem)
			{
				return minItem.Value;
			}

			if (!ChartItemCollection.IsItemValid(minItem) || minItem.IsEmptyItem)
			{
				return minItem2.Value;
			}

			return Math.Min(minItem.Value, minItem2.Value);
		}

		public override void Draw(IDrawingContext dc)
		{
			if (_mPoints == null || !_mPoints.Contains())
			{
				return;
			}

			DrawUpper(dc);
		}

		private void DrawUpper(IDrawingContext d)
		{
			// Half a bar width, so segment ends sit at bar centres rather than at bar left edges.
			var num = ItemXDistance / 2.0;
			var startIndex = 0;
			while (startIndex < _mPoints.Length && !IsPointValid(_mPoints[startIndex]))
			{
				startIndex++;
			}

			var streamGeo = new GeometryGroup();
			// Absolute cursor into _firstDraw. It only moves forward, so each segment ends on an
			// extra-series item that no earlier segment used.
			var num2 = iStartPosition;
			for (; startIndex < _mPoints.Length; startIndex++)
			{
				if (!IsPointValid(_mPoints[startIndex]))
				{
					continue;
				}

				if (startIndex + iStartPosition < 0)
				{
					continue;
				}

				if (startIndex + iStartPosition > Items.Count - 1)
				{
					break;
				}

				var stockItem = Items[startIndex + iStartPosition] as StockItem;
				if (stockItem == null || stockItem.IsEmptyItem)
				{
					continue;
				}

				StockItem stockItem2 = null;
				// Pulls the cursor up to the current absolute index when it lags behind.
				num2 = ((num2 <= startIndex + iStartPosition) ? (startIndex + iStartPosition) : num2);
				// Finds the next valid, non-empty extra-series item and leaves num2 one past it.
				// Example: iStartPosition 10, startIndex 3, _firstDraw[13] empty and [14] valid
				// give num2 15, so the end slot is 15 - 1 - 10 = 4.
				for (var i = num2;
					i < _firstDraw.Count;
					i++)
				{
					var stockItem3 = _firstDraw[i];
					if (ChartItemCollection.IsItemValid(stockItem3) && !stockItem3.IsEmptyItem)
					{
						stockItem2 = stockItem3;
						num2++;
						break;
					}

					num2++;
				}

				// Stops drawing when no later valid item exists or when its slot lies outside the
				// visible _mPoints window.
				if (stockItem2 == null
				    || num2 - 1 > _firstDraw.Count - 1
				    || num2 - 1 - iStartPosition >= _mPoints.Length)
				{
					break;
				}

				var x = _mPoints[startIndex].X;
				// The end X comes from the found item's slot, and the end Y comes from the YLow
				// stored for that slot by CalculateCollectionPoints.
				var x2 = _mPoints[num2 - 1 - iStartPosition].X;
				var y = _mPoints[startIndex].Y;
				var yLow = verticalLines[num2 - 1 - iStartPosition].YLow;
				var point = new Point
				{
					X = PointSnapper.SnapValue(x + num),
					Y = PointSnapper.SnapValue(y)
				};

				var point2 = new Point
				{
					X = PointSnapper.SnapValue(x2 + num),
					Y = PointSnapper.SnapValue(yLow)
				};

				// Equal Ys would give a zero divisor in the slope below, so the end is nudged down
				// one pixel.
				if (point.Y == point2.Y)
				{
					point2.Y += 1.0;
				}

				if (_drawLineToMax)
				{
					// Example: start (100, 100), end (120, 150) and a Height of 300 give a ratio
					// of 0.4, so the end X becomes 180.
					var num3 = (point2.X - point.X) / (point2.Y - point.Y);
					// An end above the start (smaller Y) extends to Y 0; otherwise it extends to
					// ChartRegion.Height.
					point2.X = num3 * ((point.Y > point2.Y ? 0.0 : ChartRegion.Height) - point.Y) + point.X;
					if (point.Y > point2.Y)
					{
						point2.Y = 0.0;
					}
					else
					{
						point2.Y = ChartRegion.Height;
					}
				}

				var geometry = new LineGeometry
				{
					StartPoint = point,
					EndPoint = point2
				};
				geometry.Freeze();
				streamGeo.Children.Add(geometry);
				// Jumps to the end slot, so the loop increment starts the next segment just after
				// it and segments never overlap.
				startIndex = num2 - 1 - iStartPosition;
			}

			streamGeo.Freeze();
			// Every segment goes into one frozen group and is drawn in a single call with the base
			// Pen and no fill.
			d.DrawGeometry(null, Pen, streamGeo);
		}
	}
}
