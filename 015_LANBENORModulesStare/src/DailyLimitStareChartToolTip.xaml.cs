/*
 * A WPF pop-up control lists stocks from one limit-event argument in four groups: sealed at the up
 * limit, opened after the up limit, sealed at the down limit, and opened after the down limit.
 * SetData turns each group's MonitorItem list into models, refills the four bound collections and
 * shows or hides their panels. It also asks for quotes so the sealed-up names can carry extra
 * limit-up text. Picking a stock, by mouse or through SetSelectItem, fills the detail header and
 * queues L2LimitStudy on a worker group. Its HTTP callback returns to the dispatcher to fill the
 * related-stock rows through GetLD and then logs. Double-clicking a row or clicking a
 * related-stock code sends that code to the individual-share module.
 */
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.Stare
{
	/// <summary>
	///     涨停事件
	/// </summary>
	public partial class DailyLimitStareChartToolTip : UserControl, INotifyPropertyChanged
	{
		public DailyLimitStareChartToolTip()
		{
			InitializeComponent();
			// The XAML bindings to the four collections resolve against this control's own
			// properties.
			DataContext = this;
		}

		/// <summary>
		///     点击事件
		/// </summary>
		public Action<DailyLimitStareChartToolTipModel> OnClick;
		/// <summary>
		///     属性变化通知
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#region field

		private readonly ObservableCollection<DailyLimitStareChartToolTipModel> _openUpLimitDataSource = new ObservableCollection<DailyLimitStareChartToolTipModel>();
		/// <summary>
		///     封板后打开涨停的股票列表
		/// </summary>
		public ObservableCollection<DailyLimitStareChartToolTipModel> OpenUpLimitDataSource
		{
			get { return _openUpLimitDataSource; }
		}

		private readonly ObservableCollection<DailyLimitStareChartToolTipModel> _upLimitDataSource = new ObservableCollection<DailyLimitStareChartToolTipModel>();
		/// <summary>
		///     涨停的股票列表
		/// </summary>
		public ObservableCollection<DailyLimitStareChartToolTipModel> UpLimitDataSource
		{
			get { return _upLimitDataSource; }
		}

		private readonly ObservableCollection<DailyLimitStareChartToolTipModel> _openDownLimitDataSource = new ObservableCollection<DailyLimitStareChartToolTipModel>();
		/// <summary>
		///     封板后打开跌停的股票列表
		/// </summary>
		public ObservableCollection<DailyLimitStareChartToolTipModel> OpenDownLimitDataSource
		{
			get { return _openDownLimitDataSource; }
		}

		private readonly ObservableCollection<DailyLimitStareChartToolTipModel> _downLimitDataSource = new ObservableCollection<DailyLimitStareChartToolTipModel>();
		/// <summary>
		///     跌停的股票列表
		/// </summary>
		public ObservableCollection<DailyLimitStareChartToolTipModel> DownLimitDataSource
		{
			get { return _downLimitDataSource; }
		}

		/// <summary>
		/// When false, a selection still raises OnClick, but the popup is not closed and reopened.
		/// </summary>
		public bool ShowToolTip
		{
			get { return isShow; }
			set { isShow = value; }
		}

		/// <summary>
		/// Maps each sealed-up stock code to its model, so the quote callback in SetData can find
		/// the model for a quoted code. Every SetData call replaces it.
		/// </summary>
		Dictionary<string, DailyLimitStareChartToolTipModel> dic = new Dictionary<string, DailyLimitStareChartToolTipModel>();
		private bool isShow = true;
		#endregion

		#region public method

		/// <summary>
		/// Only the sealed-up list is built with isOnlyCode set, so only its codes are cut at the
		/// first '|'. A monitor type missing from arg.Data leaves its list empty. That empties the
		/// matching collection and collapses its panel. The panel pairing here is the same one
		/// SetVisibility uses.
		/// </summary>
		public void SetData(DailyLimitSingleEventArg arg, Dictionary<E_MONITOR_TYPE, ShortWizardItemType> settingItems)
		{
			List<DailyLimitStareChartToolTipModel> b1 = new List<DailyLimitStareChartToolTipModel>();
			List<DailyLimitStareChartToolTipModel> u1 = new List<DailyLimitStareChartToolTipModel>();
			List<DailyLimitStareChartToolTipModel> b2 = new List<DailyLimitStareChartToolTipModel>();
			List<DailyLimitStareChartToolTipModel> u2 = new List<DailyLimitStareChartToolTipModel>();
			List<MonitorItem> temp;
			if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT, out temp))
			{
				u1 = GetItems(temp, true);
			}
			if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT, out temp))
			{
				b1 = GetItems(temp);
			}
			if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT, out temp))
			{
				b2 = GetItems(temp);
			}
			if (arg.Data.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT, out temp))
			{
				u2 = GetItems(temp);
			}
			OpenUpLimitDataSource.UpdateEx(b1);
			UpLimitDataSource.UpdateEx(u1);
			OpenDownLimitDataSource.UpdateEx(b2);
			DownLimitDataSource.UpdateEx(u2);
			spOpenUpLimit.Visibility = !u1.IsNull() ? Visibility.Visible : Visibility.Collapsed;
			spUpLimit.Visibility = !b1.IsNull() ? Visibility.Visible : Visibility.Collapsed;
			spDownLimit.Visibility = !b2.IsNull() ? Visibility.Visible : Visibility.Collapsed;
			spOpenDownLimit.Visibility = !u2.IsNull() ? Visibility.Visible : Visibility.Collapsed;
			//处理区分开板、封板数据
			dic = u1.GroupBy(p => p.SecCode).Select(g => g.First()).ToDictionary(p => p.SecCode, p => p);
			//触发主动请求
			QuoteCore.GetQuoteAsync(dic.Keys.ToList(), 
				rep =>
				{
					// A null response or a nonzero ErrorCode leaves every Display unchanged. The
					// lambda reads the field dic when it runs, so a later SetData call changes
					// which models it can update.
					if (rep != null && rep.ErrorCode == 0)
					{
						rep.Data?.vSecQuote?.ForEach(item =>
						{
							DailyLimitStareChartToolTipModel model;
							if (dic.TryGetValue(item.sDtSecCode, out model))
							{
								// With no limit-up info, Display is just the name. Otherwise it is
								// the name followed by " [" and that info.
								model.Display = item.stOtherData.sStockLimitUpInfo.IsNull()
									? model.SecName
									: model.SecName + " [" + item.stOtherData.sStockLimitUpInfo;
							}
						});
					}
				});
			// Every data refresh closes the popup, so a detail view from the previous data is not
			// left open.
			popup.IsOpen = false;
		}


		/// <summary>
		/// 新加一个方法，由外部控制点击哪条数据
		/// </summary>
		/// <param name="item"></param>
		public void SetSelectItem(MonitorItem item)
		{
			// Only the four limit monitor types pick a list box. Any other type leaves target
			// null, so nothing is selected, though the popup placement below is still set.
			AIListBox target = null;
			ObservableCollection<DailyLimitStareChartToolTipModel> collection = null;
			switch (item.eMonitorType)
			{
				case (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT:
					target = lbUpLimit;
					collection = UpLimitDataSource;
					break;
				case (int)E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT:
					target = lbUpLimitOpen;
					collection = OpenUpLimitDataSource;
					break;
				case (int)E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT:
					target = lbDownLimitOpen;
					collection = DownLimitDataSource;
					break;
				case (int)E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT:
					target = lbDownLimit;
					collection = OpenDownLimitDataSource;
					break;
			}
			// These checks run in order and the last non-empty collection wins. For example, with
			// the sealed-up and sealed-down lists both filled, the popup anchors to
			// lbDownLimitOpen.
			if (UpLimitDataSource.Count > 0)
			{
				popup.PlacementTarget = lbUpLimit;
			}
			if (OpenUpLimitDataSource.Count > 0)
			{
				popup.PlacementTarget = lbUpLimitOpen;
			}
			if (DownLimitDataSource.Count > 0)
			{
				popup.PlacementTarget = lbDownLimitOpen;
			}
			if (OpenDownLimitDataSource.Count > 0)
			{
				popup.PlacementTarget = lbDownLimit;
			}
			if (target != null && !collection.IsNull())
			{
				// The match is on the stored SecCode, which for the sealed-up list is only the
				// part before the first '|'. An unmatched code leaves the selection and detail
				// header as they were.
				var selItem = collection.FirstOrDefault(p => p.SecCode == item.secCode);
				if (selItem != null)
				{
					RequestL2RemindStudy(selItem);
					target.ScrollIntoView(selItem);
					target.SelectedItem = selItem;
				}
			}
		}

		/// <summary>
		/// A monitor type that is missing from settingItems, or whose IsChecked is false or null,
		/// collapses its panel.
		/// </summary>
		public void SetVisibility(Dictionary<E_MONITOR_TYPE, ShortWizardItemType> settingItems)
		{
			ShortWizardItemType u1;
			settingItems.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT, out u1);
			spOpenUpLimit.Visibility = u1?.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;

			ShortWizardItemType b1;
			settingItems.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT, out b1);
			spUpLimit.Visibility = b1?.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;

			ShortWizardItemType u2;
			settingItems.TryGetValue(E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT, out u2);
			spOpenDownLimit.Visibility = u2?.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;

			ShortWizardItemType b2;
			settingItems.TryGetValue(E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT, out b2);
			spDownLimit.Visibility = b2?.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
		}
		#endregion

		#region private method

		/// <summary>
		/// A null list gives an empty result. A null date becomes DateTime.MinValue.
		/// </summary>
		private List<DailyLimitStareChartToolTipModel> GetItems(List<MonitorItem> item, bool isOnlyCode = false)
		{
			List<DailyLimitStareChartToolTipModel> result = new List<DailyLimitStareChartToolTipModel>();

			item?.ForEach(i =>
			{
				StringBuilder stephenBuy = new StringBuilder();
				if (isOnlyCode)
				{
					// For example, "600000|x" is stored as "600000". A code with no '|' is kept
					// whole.
					var secCode = i.citiaoParam.secCode
						.Split('|')
						.FirstOrDefault();
					result.Add(new DailyLimitStareChartToolTipModel()
					{
						Date = i.date.GetValueOrDefault(),
						LimitReason = i.limitReason,
						SecCode = secCode ?? string.Empty,
						SecName = i.secName
					});
				}
				else
				{
					// Each entry is followed by "\r\n", so ["A","B"] becomes "A\r\nB\r\n", with a
					// trailing line break.
					if (!i.staticBuyList.IsNullOrEmpty())
					{
						foreach (var temp in i.staticBuyList)
						{
							stephenBuy.Append(temp + "\r\n");
						}
					}
					result.Add(new DailyLimitStareChartToolTipModel()
					{
						Date = i.date.GetValueOrDefault(),
						LimitReason = i.limitReason,
						SecCode = i.citiaoParam.secCode,
						SecName = i.secName,
						StephenBuy = stephenBuy.ToString()
					});
				}
			});
			return result;
		}
		#endregion

		#region controll event

		/// <summary>
		/// Only the first added item is used. An added item that is not a tooltip model is ignored.
		/// </summary>
		private void UserControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems != null && e.AddedItems.Count > 0)
			{
				var aiListBox = sender as AIListBox;
				var m = e.AddedItems[0] as DailyLimitStareChartToolTipModel;
				if (m == null)
					return;
				//Clear selectd
				VisualTreeOper.GetChildObjects<AIListBox>(this)
					?.ForEach(p =>
					{
						// Clearing the other list boxes with SelectedIndex -1 raises their
						// SelectionChanged with no added items. The guard above then stops that
						// from recursing, so only one stock stays selected across all four lists.
						if (p != aiListBox)
						{
							p.SelectedIndex = -1;
						}
					});
				//Raise event
				OnClick?.Invoke(m);

				//刷新气泡位置
				if (ShowToolTip)
				{
					// Closing and then reopening the popup makes it place itself again next to the
					// new selection.
					popup.IsOpen = false;
					popup.IsOpen = true;
				}
			}
		}

		/// <summary>
		/// Runs only when the sender is a list box whose selected item is a tooltip model. That
		/// item's SecCode is sent to the individual-share module.
		/// </summary>
		private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			var listBox = sender as AIListBox;
			if (listBox == null)
				return;
			var pSender = listBox.SelectedItem as DailyLimitStareChartToolTipModel;
			if (pSender == null)
				return;

			MQuote mQuote = new MQuote(pSender.SecCode);
			CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mQuote, SenderType.AutoSwitchContent),
				true);
		}

		private void UserControl_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Walks up from the clicked element to its ListBoxItem. Clicks on empty space or on
			// headers find no item and are ignored.
			var item = VisualTreeOper.FindVisualParent<ListBoxItem>(e.OriginalSource as DependencyObject, null);
			if (item == null)
				return;
			var model = item.Content as DailyLimitStareChartToolTipModel;
			if (model == null)
				return;
			RequestL2RemindStudy(model);
		}

		/// <summary>
		/// The header is filled at once on the calling thread. The related-stock rows come later
		/// from the queued request.
		/// </summary>
		private void RequestL2RemindStudy(DailyLimitStareChartToolTipModel model)
		{
			this.tbName.Text = model.SecName;
			this.tbCode.Text = ComponetConvert.GetStockCode(model.SecCode);
			// The prefix appears only when the model has a reason. Eight spaces separate it from
			// the date and time.
			this.tbStareDate.Text = (model.HasReason ? "涨停观点" : string.Empty)
				+ "        " + model.Date.ToString("yyyy年M月d日 HH:mm");
			// This runs after GetLD on the dispatcher, so tbRiseOrder0Value.Text in the log is the
			// value just filled in.
			Action finished = () =>
			{
				var log = new EventLogBuilder()
					.SetTag("涨停后弹框展示概念股票数")
					.AddParameters("cnt",
						"L2LimitStudy(" + model.SecCode + "," + model.Date + "," + model.LimitReason + "," +
						this.tbRiseOrder0Value.Text + ")")
					.Build();
				Logger.Instance().Debug(log);
			};

			//放到线程池执行
		    ThreadPoolManager.GetThreadPoolWorkItemsGroup(nameof(L2LimitStudy), 1).QueueWorkItem(() =>
			{
				//获取涨停板情况
				L2LimitStudy(model.SecCode, model.Date, model.LimitReason, finished);
			});
		}

		/// <summary>
		/// 获取涨停板情况：请求个股实时涨停数据，在界面线程上填入弹框后执行 finished；
		/// 请求失败或无数据时弹框保持原样
		/// </summary>
		private void L2LimitStudy(string secCode, DateTime date, string limitReason, Action finished)
		{
			// A null response, a nonzero code or missing data returns early. In that case neither
			// GetLD nor finished runs, so the rows stay as they were and nothing is logged.
			DataCenterContext.Get<IHttpDailyLimitReviewService>().GetRealTimeLimitData(secCode, rep =>
			{
				if (rep == null || rep.code != 0 || rep.data == null)
				{
					return;
				}
				// The service callback may arrive on another thread. The UI updates and the log
				// are therefore posted to this control's dispatcher.
				Dispatcher.BeginInvoke(new Action(() =>
				{
					GetLD(rep);
					finished?.Invoke();
				}));
			});
		}

		/// <summary>
		/// 获取涨停板原因
		/// </summary>
		/// <param name="rep"></param>
		private void GetLD(HttpResponseSingleData<RealTimeLimitData> rep)
		{
			var relateInfoList = rep.data.limitRelateInfoList;
			// True only for a non-null list with at least one entry. A null or empty list
			// collapses the whole dkStareInfo block.
			if (relateInfoList.IsNull() ? false : relateInfoList.Count > 0)
			{
				// Sorted by relate score, then by rise, both highest first, and cut to two. For
				// example, scores 0.9/0.9/0.5 with rises 3/5/8 keep the 0.9 entries in the order
				// rise 5, then rise 3.
				relateInfoList = relateInfoList.OrderByDescending(x => x.fRelateScore).ThenByDescending(x => x.fRise).Take(2).ToList();

				if (relateInfoList.IsNotNullAndEmpty())
				{
					if (relateInfoList.Count == 1)
					{
						// tbRiseOrder0Name holds the security code and tbRiseOrder0Code holds the
						// name. TextBlock_MouseLeftButtonDown reads the code back from
						// tbRiseOrder0Name.
						this.tbRiseOrder0Name.Text = relateInfoList[0].sDtSecCode;
						this.tbRiseOrder0Code.Text = relateInfoList[0].sSecName;
						// The escaped percent sign is printed as is and does not scale the value,
						// so 3.456 shows "3.46%". A null rise shows "0.00%" in the up color.
						this.tbRiseOrder0Value.Text = relateInfoList[0].fRise.GetValueOrDefault().ToString("0.00\\%");
						this.tbRiseOrder0Value.Foreground = (relateInfoList[0].fRise.GetValueOrDefault() >= 0) ? ConvertConst.upColor : ConvertConst.downColor;
						this.tbRiseOrder0ValueScore.Text = relateInfoList[0].fRelateScore.GetValueOrDefault().ToString("0.00");
						this.tbRiseOrder0Code.Show();
						this.tbRiseOrder0Value.Show();
						this.tbRiseOrder0ValueDesc.Show();
						// With one related stock, the second row's name, rise and score labels are
						// collapsed so stale values from an earlier stock are hidden.
						this.tbRiseOrder1ScoreDesc.Collapse();
						this.tbRiseOrder1Name.Collapse();
						this.tbRiseOrder1ValueDesc.Collapse();
					}
					else if (relateInfoList.Count == 2)
					{
						this.tbRiseOrder0Name.Text = relateInfoList[0].sDtSecCode;
						this.tbRiseOrder0Code.Text = relateInfoList[0].sSecName;
						this.tbRiseOrder0Value.Text = relateInfoList[0].fRise.GetValueOrDefault().ToString("0.00\\%");
						this.tbRiseOrder0Value.Foreground = (relateInfoList[0].fRise.GetValueOrDefault() >= 0) ? ConvertConst.upColor : ConvertConst.downColor;
						this.tbRiseOrder0ValueScore.Text = relateInfoList[0].fRelateScore.GetValueOrDefault().ToString("0.00");
						this.tbRiseOrder0Code.Show();
						this.tbRiseOrder0Value.Show();
						this.tbRiseOrder0ValueDesc.Show();
						// For the second row, tbRiseOrder1Value holds the code, and
						// TextBlock_MouseLeftButtonDown_1 reads it from there.
						this.tbRiseOrder1Value.Text = relateInfoList[1].sDtSecCode;
						this.tbRiseOrder1Name.Text = relateInfoList[1].sSecName;
						this.tbRiseOrder1ValueDesc.Text = relateInfoList[1].fRise.GetValueOrDefault().ToString("0.00\\%");
						this.tbRiseOrder1ValueDesc.Foreground = (relateInfoList[1].fRise.GetValueOrDefault() >= 0) ? ConvertConst.upColor : ConvertConst.downColor;
						this.tbRiseOrder1HeretoSpaceDesc.Text = relateInfoList[1].fRelateScore.GetValueOrDefault().ToString("0.00");
						this.tbRiseOrder1Name.Show();
						this.tbRiseOrder1ValueDesc.Show();
						this.tbRiseOrder1ScoreDesc.Show();
					}
					// The block is shown only after the rows are filled. The return then skips the
					// collapse below.
					this.dkStareInfo.Show();

					return;
				}
				this.dkStareInfo.Collapse();
			}
			else
			{
				this.dkStareInfo.Collapse();
			}
		}

		private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Sends the first related stock's code from tbRiseOrder0Name to the individual-share
			// module with IsUsePeriodFlag set.
			MMsgContent content = new MMsgContent(new MQuote(this.tbRiseOrder0Name.Text), SenderType.List) { IsUsePeriodFlag = true };
			CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, content, true);
		}

		private void TextBlock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
		{
			// Same as the handler above, but for the second related stock, whose code sits in
			// tbRiseOrder1Value.
			MMsgContent content = new MMsgContent(new MQuote(this.tbRiseOrder1Value.Text), SenderType.List) { IsUsePeriodFlag = true };
			CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, content, true);
		}
		#endregion
	}
}
