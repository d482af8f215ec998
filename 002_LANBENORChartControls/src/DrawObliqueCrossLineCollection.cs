/*
 * Draws a small X marker centred on every valid, non-empty bar point, using the point positions
 * computed by the base collection and the base Pen, with all markers gathered into one frozen
 * group.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
	public class DrawObliqueCrossLineCollection : BaseFormulaDrawCollection
	{
		public DrawObliqueCrossLineCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
			: base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
		{
		}

		public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
		{
			base.UpdateFormulaData(drawExtraData, drawParameters);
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
			var num = ItemXDistance / 2.0;
			// Half the arm length in pixels, so each diagonal spans about 5 pixels in both X and
			// Y.
			var num2 = 2.5;
			var startIndex = 0;
			while (startIndex < _mPoints.Length && !IsPointValid(_mPoints[startIndex]))
			{
				startIndex++;
			}

			var gg = new GeometryGroup();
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
				_ = ChartRegion.Bottom;
				if (startIndex + iStartPosition > Items.Count - 1)
				{
					break;
				}

				if (!(Items[startIndex + iStartPosition] is StockItem stockItem) || stockItem.IsEmptyItem)
				{
					continue;
				}

				// The bar centre, used as the marker centre.
				var num3 = PointSnapper.SnapValue(x + num);
				// Before snapping, a centre of (100, 50) gives one diagonal from (97.5, 47.5) to
				// (102.5, 52.5) and the other from (102.5, 47.5) to (97.5, 52.5). Each right-hand
				// X is then reduced by 1 after snapping.
				var point = new Point
				{
					X = PointSnapper.SnapValue(num3 - num2),
					Y = PointSnapper.SnapValue(y - num2)
				};

				var point2 = new Point
				{
					X = PointSnapper.SnapValue(num3 + num2) - 1.0,
					Y = PointSnapper.SnapValue(y + num2)
				};

				var point3 = new Point
				{
					X = PointSnapper.SnapValue(num3 + num2) - 1.0,
					Y = PointSnapper.SnapValue(y - num2)
				};

				var point4 = new Point
				{
					X = PointSnapper.SnapValue(num3 - num2),
					Y = PointSnapper.SnapValue(y + num2)
				};

				var geometry = new LineGeometry
				{
					StartPoint = point,
					EndPoint = point2
				};
				geometry.Freeze();
				var geometry2 = new LineGeometry
				{
					StartPoint = point3,
					EndPoint = point4
				};
				geometry.Freeze();
				gg.Children.Add(geometry);
				gg.Children.Add(geometry2);
			}

			gg.Freeze();
			// All crosses are drawn in one call with no fill.
			d.DrawGeometry(null, Pen, gg);
		}
	}
}
