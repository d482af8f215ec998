/*
 * Draws a value series as a polyline plus one vertical stick per bar running between a baseline
 * and the value. The range is widened symmetrically about zero when values go negative. The
 * constructor builds _pen from the fill brush and the given pen's thickness. FindMaxAndMinIndex
 * finds the extremes in view, GetMaxValue and GetMinValue turn them into a range, and
 * CalculateYDistance converts that range to pixels per unit. CalculateCollectionPoints then fills
 * point Ys and the baseline _ds, which DrawUpper uses to build the sticks and the polyline.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
	public class DrawLineStickCollection : BaseFormulaDrawCollection
	{
		/// <summary>
		/// Pixel Y of the value _bline, computed by CalculateCollectionPoints with the same formula
		/// as the points. Every stick runs between this Y and its point.
		/// </summary>
		private double _ds;

		private double _bline;

		/// <summary>
		/// Each instance draws with the pen created by its own constructor.
		/// </summary>
		private IPen _pen;

		public DrawLineStickCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
			: base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
		{
			// The thickness falls back to 1 when no pen is given or its thickness is zero. The
			// colour comes from fill, not from the pen.
			var num = 1.0;
			if (pen != null
			    && pen.Thickness != 0.0)
			{
				num = pen.Thickness;
			}

			_pen = DrawingObjectFactory.CreatePen(fill, num);
		}

		private static Brush brush = ResourceHelper.GetResource<SolidColorBrush>("HeadTextContent");

		public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
		{
			base.UpdateFormulaData(drawExtraData, drawParameters);
		}

		protected override void FindMaxAndMinIndex()
		{
			if (IsEmpty)
			{
				return;
			}

			var maxValue = double.MinValue;
			var minValue = double.MaxValue;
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
				if (ChartItemCollection.IsItemValid(stockItem) && !stockItem.IsEmptyItem)
				{
					if (stockItem.Value > maxValue)
					{
						iMaxPosition = i - iStartPosition;
						maxValue = Items[i].Value;
					}

					if (stockItem.Value < minValue)
					{
						iMinPosition = i - iStartPosition;
						minValue = Items[i].Value;
					}
				}
			}
		}

		/// <summary>
		/// An explicit finite distance is taken as is. Otherwise the distance is derived from the
		/// current range.
		/// </summary>
		public override void CalculateYDistance(double? itemYDistance = null)
		{
			if (itemYDistance.HasValue && !double.IsInfinity(itemYDistance.Value))
			{
				ItemYDistance = itemYDistance.Value;
				return;
			}

			// Example: a height of 101, max 8 and min -8 give ItemYDistance = 100 / 16 = 6.25
			// pixels per unit and ItemYValue = 0.16 units per pixel.
			var num = collectRect.Height - 1.0;
			var num2 = 0.0;
			var num3 = 0.0;
			if (ChartMaxMinValue != null)
			{
				num2 = ChartMaxMinValue.MaxValue;
				num3 = ChartMaxMinValue.MinValue;
			}
			else
			{
				num2 = GetMaxValue();
				num3 = GetMinValue();
			}

			// An all-zero range would divide by zero, so it is replaced by 1 to -1.
			if (num2 == 0.0 && num3 == 0.0)
			{
				num2 = 1.0;
				num3 = -1.0;
			}

			ItemYDistance = 0.0;
			ItemYDistance = num / (num2 - num3);
			ItemYValue = 0.0;
			ItemYValue = (num2 - num3) / num;
		}

		public override void CalculateCollectionPoints()
		{
			var num = 0.0;
			var num2 = 0.0;
			if (ChartMaxMinValue != null)
			{
				num = ChartMaxMinValue.MaxValue;
				num2 = ChartMaxMinValue.MinValue;
			}
			else if (masterCollection == null)
			{
				num = GetMaxValue();
				num2 = GetMinValue();
			}
			else
			{
				num = masterCollection.GetMaxValue();
				num2 = masterCollection.GetMinValue();
			}

			if (num == 0.0 && num2 == 0.0)
			{
				num = 1.0;
				num2 = 1.0;
			}

			for (var i = 0;
				i < _mPoints.Length;
				i++)
			{
				if (i + iStartPosition >= 0)
				{
					if (i + iStartPosition > Items.Count - 1)
					{
						break;
					}

					var stockItem = Items[i + iStartPosition] as StockItem;
					if (ChartItemCollection.IsItemValid(stockItem))
					{
						_mPoints[i].Y = ItemYDistance * (num - stockItem.Value) + collectRect.Top;
					}
					else
					{
						_mPoints[i].Y = double.PositiveInfinity;
					}
				}
			}

			// Computed after the loop, so _ds is ready before DrawUpper reads it.
			_ds = ItemYDistance * (num - _bline) + collectRect.Top;
		}

		public override double GetMaxValue()
		{
			if (IsEmpty)
			{
				return 0.0;
			}

			// Returns the absolute value. Example: values from -5 to -2 give a max of 2, and
			// GetMinValue then gives -max(5, 2) = -5, so the range is 2 down to -5.
			return Math.Abs((Items[iStartPosition + iMaxPosition] as StockItem).Value);
		}

		public override double GetMinValue()
		{
			if (IsEmpty)
			{
				return 0.0;
			}

			var value = (Items[iStartPosition + iMinPosition] as StockItem).Value;
			if (value < 0.0)
			{
				// A negative minimum mirrors the max below zero unless it lies further from zero.
				// Example: max 8 and min -3 give 8..-8, which puts zero in the middle; max 1 and
				// min -5 give 1..-5.
				return -Math.Max(Math.Abs(value), Math.Abs((Items[iStartPosition + iMaxPosition] as StockItem).Value));
			}

			return value;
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
			// Half a bar width, which centres both the polyline and the sticks on each bar.
			var num = ItemXDistance / 2.0;
			var startIndex = 0;
			while (startIndex < _mPoints.Length && !IsPointValid(_mPoints[startIndex]))
			{
				startIndex++;
			}

			var gg = new GeometryGroup();
			var gg2 = new GeometryGroup();
			var streamGeo = new StreamGeometry();
			var pts = new List<Point>();
			// The first valid point opens an unfilled, open figure. Later points are collected and
			// added in one PolyLineTo after the loop.
			var flag = true;
			var streamGeometryContext = streamGeo.Open();
			using (streamGeometryContext)
			{
				for (;
					startIndex < _mPoints.Length;
					startIndex++)
				{
					if (!IsPointValid(_mPoints[startIndex]) || startIndex + iStartPosition < 0)
					{
						continue;
					}

					var x = _mPoints[startIndex].X;
					var y = _mPoints[startIndex].Y;
					if (flag)
					{
						var startPoint = new Point(PointSnapper.SnapValue(x + num), PointSnapper.SnapValue(y));
						streamGeometryContext.BeginFigure(startPoint, false, false);
						flag = false;
					}
					else
					{
						var point = new Point
						{
							X = PointSnapper.SnapValue(x + num),
							Y = PointSnapper.SnapValue(y)
						};

						pts.Add(point);
					}

					_ = ChartRegion.Bottom;
					if (startIndex + iStartPosition > Items.Count - 1)
					{
						break;
					}

					if (!(Items[startIndex + iStartPosition] is StockItem stockItem) || stockItem.IsEmptyItem)
					{
						continue;
					}

					// A positive value draws its stick from the point down to the baseline. Zero
					// or negative values draw from the baseline to the point. Each kind goes into
					// its own group.
					var flag2 = stockItem.Value > 0.0;
					var num2 = PointSnapper.SnapValue(x + num);
					var point2 = new Point
					{
						X = num2
					};

					var point3 = new Point
					{
						X = num2
					};

					if (flag2)
					{
						point2.Y = PointSnapper.SnapValue(y);
						point3.Y = _ds;
					}
					else
					{
						point2.Y = _ds;
						point3.Y = PointSnapper.SnapValue(y);
					}

					var geometry = new LineGeometry
					{
						StartPoint = point2,
						EndPoint = point3
					};
					geometry.Freeze();
					if (flag2)
					{
						gg.Children.Add(geometry);
					}
					else
					{
						gg2.Children.Add(geometry);
					}
				}

				if (pts.Count > 0)
				{
					// Segments are stroked and not smoothly joined.
					streamGeometryContext.PolyLineTo(pts, true, false);
				}
			}

			streamGeo.Freeze();
			gg.Freeze();
			gg2.Freeze();
			(_pen as DrawingPen)?.Freeze();
			d.DrawGeometry(null, _pen, gg);
			d.DrawGeometry(null, _pen, gg2);
			// Sticks are drawn first, so the polyline is painted over them.
			d.DrawGeometry(null, _pen, streamGeo);
		}
	}
}
