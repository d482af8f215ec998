/*
 * Draws a polyline through consecutive valid points where each segment takes a colour chosen by a
 * per-index code. The codes come from a StockItem list, and each code indexes a brush list; both
 * arrive through drawParameters in UpdateFormulaData. DrawLooseChart groups segments by code and
 * draws each group with a 1-pixel pen of its brush.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
	public class DrawPartLineCollection : BaseFormulaDrawCollection
	{
		private List<StockItem> _busineItems;

		private List<Brush> _busieClolor;

		public DrawPartLineCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
			: base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
		{
		}

		public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
		{
			base.UpdateFormulaData(drawExtraData, drawParameters);
			object obj;
			if (drawParameters != null && drawParameters.TryGetValue(EnumFDrawParameter.Brushes, out obj))
			{
				// A direct cast, so a value of another type throws InvalidCastException. When the
				// key is absent, the list from an earlier update is kept.
				_busieClolor = (List<Brush>)obj;
			}

			if (drawParameters != null && drawParameters.TryGetValue(EnumFDrawParameter.StockItems, out var obj2))
			{
				_busineItems = (List<StockItem>)obj2;
			}
		}

		public override void Draw(IDrawingContext dc)
		{
			if (_mPoints == null || !_mPoints.Contains())
			{
				return;
			}

			DrawLooseChart(dc);
		}

		protected void DrawLooseChart(IDrawingContext dc)
		{
			if (_busieClolor.IsNull()
			    || _busineItems.IsNull())
			{
				return;
			}

			var num = -1;
			// Finds the first valid point and returns when there is none.
			do
			{
				num++;
				if (num == _mPoints.Length)
				{
					return;
				}
			}
			while (!IsPointValid(_mPoints[num]));

			var num2 = ItemXDistance / 2.0;
			if (num >= _mPoints.Length)
			{
				return;
			}

			var dictionary = new Dictionary<int, GeometryGroup>();
			// One group per brush, keyed by brush index 0 to Count - 1.
			for (var i = 0;
				i < _busieClolor.Count;
				i++)
			{
				dictionary.Add(i, new GeometryGroup());
			}

			Point? point = null;
			for (;
				num < _mPoints.Length;
				num++)
			{
				if (!IsPointValid(_mPoints[num]))
				{
					continue;
				}

				// Indexed with absolute positions, so both Items and the code list must cover the
				// whole visible window.
				var chartItem = Items[num + iStartPosition];
				var stockItem = _busineItems[num + iStartPosition];
				if (chartItem == null || chartItem.IsEmptyItem || stockItem == null)
				{
					continue;
				}

				var x = PointSnapper.SnapValue(_mPoints[num].X + num2);
				var y = PointSnapper.SnapValue(_mPoints[num].Y);
				if (point.HasValue)
				{
					// Each segment runs from the previous drawn point to this one and takes the
					// colour code found at its end index.
					var geometry = new LineGeometry(point.Value, new Point(x, y));
					// The code is parsed from its string form, so it must be a whole number (2.0
					// gives "2"). A value like 1.5 throws FormatException, and a code with no
					// matching brush throws KeyNotFoundException.
					var value = int.Parse(stockItem.Value.ToString());
					var item = dictionary[value];
					item?.Children.Add(geometry);
				}

				// Updated even when no segment was added, so the first valid point becomes the
				// start of the next segment.
				point = new Point(x, y);
			}

			for (var j = 0;
				j < dictionary.Count;
				j++)
			{
				var gg = dictionary[j];
				gg?.Freeze();
				// Each colour group gets a new 1-pixel pen from its brush.
				var pen = DrawingObjectFactory.CreatePen(_busieClolor[j], 1.0);
				dc.DrawGeometry(null, pen, gg);
			}
		}
	}
}
