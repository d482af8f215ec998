using System.Linq;

namespace LANBENOR.DataCenter
{
	public static partial class ChartDataHandler
	{
		/// <summary>
		/// Loads every cached loader again from the server (after a reconnect or the cache-refresh
		/// message) and tells its charts to redraw when the bars are in.
		/// </summary>
		private static void DoChartsDataRequest()
		{
			var loaders = chartDatas.Values.SelectMany(x => x.Values)
				.Concat(historyTrendChartDatas.Values.SelectMany(x => x.Values))
				.ToList();
			foreach (var loader in loaders)
			{
				loader.ReLoadDataAsync(loader.Restoration, data => loader.InvokeRefreshEvent());
			}
		}
	}
}
