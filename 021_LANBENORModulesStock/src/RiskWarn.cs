/*
 * Loads risk notices for one security and shows them as a list. Init sends a request through the
 * F10 HTTP service. The reply is filtered to valid notices, and each kept row gets a display date
 * plus a risk label and colour from its rating. Two subtypes also get a detail model parsed by
 * GetJCJHData or GetGQZYData through GetFiled. Rows are gathered aside and swapped into DataSource
 * on the dispatcher, and NoDataVisibility shows when none survive; only the reply to the most
 * recent Init is applied.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// RiskWarn.xaml 的交互逻辑
    /// </summary>
    public partial class RiskWarn : AIF10Content, IStockInfo, INotifyPropertyChanged
    {
        #region 属性
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        public string RequestGuid { get; private set; }
        /// <summary>
        /// Latest request sent by Init. It is written on the caller's thread and read inside the
        /// service callback, hence volatile; the callback compares against it by reference to
        /// discard superseded replies.
        /// </summary>
        private volatile BaseRequestModel<string> _latestRequest;
        public string SecCode { get; set; }
        private Visibility _NoDataVisibility = Visibility.Collapsed;
        /// <summary>
        /// Bound visibility of the no-data text; the setter raises PropertyChanged so the view
        /// follows when Init's callback flips it.
        /// </summary>
        public Visibility NoDataVisibility
        {
            get { return _NoDataVisibility; }
            set { _NoDataVisibility = value; OnPropertyChanged(nameof(NoDataVisibility)); }
        }
        /// <summary>
        /// 列表数据源
        /// </summary>
        public ObservableCollection<RiskData> DataSource { get; set; } = new ObservableCollection<RiskData>();
        #endregion
        #region 构造函数
        public RiskWarn()
        {
            InitializeComponent();
            // The control is its own binding source, so XAML bindings resolve against DataSource
            // and NoDataVisibility here.
            this.DataContext = this;
            Loaded += (sender, e) =>
            {
                // Runs on every Loaded event, not just the first, so the layout call repeats each
                // time the control re-enters the tree.
                UpdateUcLayout(true);
            };
        }
        #endregion
        #region 方法
        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearData()
        {
            // Only the stored code is cleared; DataSource keeps its rows until the next Init reply
            // replaces them.
            this.SecCode = string.Empty;
        }
        public void Init(string secCode)
        {
            // A fresh request object per call, whose identity is what marks a reply as current.
            var req = new BaseRequestModel<string>(secCode);
            _latestRequest = req;
            DataCenterContext.Get<IHttpF10Service>().GeRiskAsync(req, (result) =>
            {
                // Drops a reply whose request is no longer the latest one, so a late answer for a
                // stock switched away from cannot overwrite newer rows. A null result for the latest
                // request falls through, ends with an empty list and shows the no-data text.
                if (!ReferenceEquals(req, _latestRequest) || (result != null && req.RequestId != result.RequestId))
                    return;
                // Rows are gathered into a local list so the bound collection is touched only
                // once, on the dispatcher.
                List<RiskData> datasource = new List<RiskData>();
                // A null result, content or data list makes the lifted comparison false, so the
                // list stays empty and the no-data text shows.
                if (result?.Content?.data?.Count > 0)
                {
                    result?.Content?.data?.ForEach(x =>
                    {
                        if(x.effect == "2")//2:有效公告1:无效
                        {
                            // Parsable timestamps are cut to yyyy-MM-dd; text that fails to parse
                            // is left as received.
                            if (DateTime.TryParse(x.noticedate, out DateTime time))
                            {
                                x.noticedate = time.ToString("yyyy-MM-dd");
                            }
                            // Ratings other than 1, 2 or 3 leave riskStr and background unset.
                            switch (x.rating)
                            {
                                case 1:
                                    x.riskStr = "低风险";
                                    x.background = blueColor;
                                    break;
                                case 2:
                                    x.riskStr = "中风险";
                                    x.background = yellowColor;
                                    break;
                                case 3:
                                    x.riskStr = "高风险";
                                    x.background = redColor;
                                    break;
                            }
                            switch (x.subtype)
                            {
                                case "0120001"://股权质押
                                    // The as cast yields null when description is not a JSON
                                    // object. GetFiled then returns "--" for every field, and the
                                    // parsers skip all conversions instead of failing.
                                    x.gqzy = GetGQZYData(x.description as JObject);
                                    break;
                                case "0120002":
                                    x.jcjh = GetJCJHData(x.description as JObject);
                                    break;
                            }
                            // Kept rows are those with text descriptions plus the two subtypes
                            // that carry a parsed detail model; other structured descriptions are
                            // dropped.
                            if (x.desctype == "text" || x.subtype == "0120002" || x.subtype == "0120001")
                            {
                                datasource.Add(x);
                            }
                        }
                    });
                }
                // Marshals the update onto the control's dispatcher, which owns DataSource and its
                // binding, rather than touching them from the callback.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.DataSource.UpdateEx(datasource);
                    // A list emptied by filtering, for example when every notice is marked
                    // invalid, also counts as no data.
                    this.NoDataVisibility = datasource.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
                }));
            });
        }
        /// <summary>
        /// 解析增减持计划数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// <summary>
        /// Text of one field of a notice; "--" when the field is absent or empty.
        /// </summary>
        private string GetFiled(string name, JObject obj)
        {
            // A missing key or a null object gives no text and falls back to "--", which callers
            // also use as a skip signal.
            string value = obj?[name]?.ToString();
            return string.IsNullOrEmpty(value) ? "--" : value;
        }

        /// <summary>
        /// Builds the display model for subtype 0120002. Only real values are converted, so a
        /// minuwpte of "1.5" becomes "1.50%" while a missing one stays "--". Dates become
        /// yyyy-MM-dd, and share counts go through ConvertToChineseUnitNumber with 股 appended.
        /// </summary>
        private JCJHData GetJCJHData(JObject obj)
        {
            var model = new JCJHData();
            model.inuwobjtype = GetFiled("inuwobjtype", obj);
            model.planprogress = GetFiled("planprogress", obj);
            model.pstartdate = GetFiled("pstartdate", obj); model.pstartdate = model.pstartdate != "--" ? Convert.ToDateTime(model.pstartdate).ToString("yyyy-MM-dd") : model.pstartdate;
            model.penddate = GetFiled("penddate", obj); model.penddate = model.penddate != "--" ? Convert.ToDateTime(model.penddate).ToString("yyyy-MM-dd") : model.penddate;
            model.maxshanum = GetFiled("maxshanum", obj); model.maxshanum = model.maxshanum != "--" ? Convert.ToDouble(model.maxshanum).ConvertToChineseUnitNumber() + "股" : model.maxshanum;
            model.minshanum = GetFiled("minshanum", obj); model.minshanum = model.minshanum != "--" ? Convert.ToDouble(model.minshanum).ConvertToChineseUnitNumber() + "股" : model.minshanum;
            model.maxinuwpte = GetFiled("maxinuwpte", obj); model.maxinuwpte = model.maxinuwpte != "--" ? Convert.ToDouble(model.maxinuwpte).ToString("F2") + "%" : model.maxinuwpte;
            model.minuwpte = GetFiled("minuwpte", obj); model.minuwpte = model.minuwpte != "--" ? Convert.ToDouble(model.minuwpte).ToString("F2") + "%" : model.minuwpte;
            model.inuwpur = GetFiled("inuwpur", obj);
            return model;
        }
        /// <summary>
        /// 解析股权质押数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private GQZYData GetGQZYData(JObject obj)
        {
            var model = new GQZYData();
            model.sharehdname = GetFiled("sharehdname", obj);
            model.frozeninst = GetFiled("frozeninst", obj);
            model.status = GetFiled("status", obj);
            // Same pattern as GetJCJHData: fields are reformatted only when present. For example,
            // a sharefrozennum of "1234.5" becomes "1234.50万股". Ratios get two decimals and %, the
            // warning and close lines get 元, and the two dates become yyyy-MM-dd.
            model.sharefrozennum = GetFiled("sharefrozennum", obj); model.sharefrozennum = model.sharefrozennum != "--" ? Convert.ToDouble(model.sharefrozennum).ToString("F2") + "万股" : model.sharefrozennum;
            model.amtsharefrozen = GetFiled("amtsharefrozen", obj); model.amtsharefrozen = model.amtsharefrozen != "--" ? Convert.ToDouble(model.amtsharefrozen).ToString("F2") + "万股" : model.amtsharefrozen;
            model.frozenratio = GetFiled("frozenratio", obj); model.frozenratio = model.frozenratio != "--" ? Convert.ToDouble(model.frozenratio).ToString("F2") + "%" : model.frozenratio;
            model.amtfrozenratio = GetFiled("amtfrozenratio", obj); model.amtfrozenratio = model.amtfrozenratio != "--" ? Convert.ToDouble(model.amtfrozenratio).ToString("F2") + "%" : model.amtfrozenratio;
            model.frozenintotal = GetFiled("frozenintotal", obj); model.frozenintotal = model.frozenintotal != "--" ? Convert.ToDouble(model.frozenintotal).ToString("F2") + "%" : model.frozenintotal;
            model.warningline = GetFiled("warningline", obj); model.warningline = model.warningline != "--" ? Convert.ToDouble(model.warningline).ToString("F2") + "元" : model.warningline;
            model.closeline = GetFiled("closeline", obj); model.closeline = model.closeline != "--" ? Convert.ToDouble(model.closeline).ToString("F2") + "元" : model.closeline;
            model.startdate = GetFiled("startdate", obj); model.startdate = model.startdate != "--" ? Convert.ToDateTime(model.startdate).ToString("yyyy-MM-dd") : model.startdate;
            model.enddate = GetFiled("enddate", obj); model.enddate = model.enddate != "--" ? Convert.ToDateTime(model.enddate).ToString("yyyy-MM-dd") : model.enddate;
            return model;
        }
        #endregion
        #region StatContent接口
        #endregion
        /// <summary>
        /// One brush per rating is shared by every row; it is frozen so a single instance can be
        /// used by all rows and read from any thread.
        /// </summary>
        private static readonly SolidColorBrush redColor = FrozenBrush(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#B3FA2933")));
        private static readonly SolidColorBrush blueColor = FrozenBrush(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#B31998FC")));
        private static readonly SolidColorBrush yellowColor = FrozenBrush(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#B3F5A623")));
        /// <summary>
        /// Freezes the brush in place and returns it, so it can be used inline in the field
        /// initialisers.
        /// </summary>
        private static SolidColorBrush FrozenBrush(SolidColorBrush brush)
        {
            brush.Freeze();
            return brush;
        }
        private void PART_List_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Copies the wheel delta into a new MouseWheelEvent whose source is this control and
            // hands it to RaiseScrollview, so wheel input over the list goes through the content's
            // scrolling path.
            var proArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            proArgs.RoutedEvent = MouseWheelEvent;
            proArgs.Source = this;
            RaiseScrollview(proArgs);
        }
    }
}
