/*
 * Describes one subsidiary of a listed company and turns its list of income records into display
 * text and chart data. Raw values come in through the lowercase properties: codes, main business,
 * chain position and incomes. The capitalized read-only properties derive strings from the first
 * item in incomes or trim text for display. IncomesSource and NetprofitSource build a
 * FinancialChartModel on first read through FillIncomesModel or FillNetprofitModel, labelling each
 * point with FormatDataSource, and then cache it. For that reason incomes should be assigned
 * before either chart property is first read.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model.HttpModel {
    public class SubCompany {
        #region 成员
        /// <summary>
        /// 子公司股票代码
        /// </summary>
        string _subCompanyCode;
        /// <summary>
        /// 子公司参股当前上市公司股票代码
        /// </summary>
        string _pubsCompanyCode;
        /// <summary>
        /// 子公司主要业务
        /// </summary>
        string _mainProSer;
        /// <summary>
        /// 子公司产业链地位
        /// </summary>
        string _chainLocation;
        /// <summary>
        /// 近四年营收数据
        /// </summary>
        List<IncomesItem> _incomes;
        /// <summary>
        /// 近四年营收表格数据
        /// </summary>
        FinancialChartModel _incomesSource;
        /// <summary>
        /// 近四年净利润表格数据
        /// </summary>
        FinancialChartModel _netprofitSource;
        #endregion

        #region 属性
        /// <summary>
        /// 子公司股票代码
        /// </summary>
        public string subcompanycode {
            get { return _subCompanyCode; }
            set { _subCompanyCode = value; }
        }

        /// <summary>
        /// 子公司参股当前上市公司股票代码
        /// </summary>
        public string pubscompanycode {
            get { return _pubsCompanyCode; }
            set { _pubsCompanyCode = value; }
        }

        /// <summary>
        /// 子公司主要业务
        /// </summary>
        public string mainproser {
            get { return _mainProSer; }
            set { _mainProSer = value; }
        }

        /// <summary>
        /// 子公司产业链地位
        /// </summary>
        public string chainlocation {
            get { return _chainLocation; }
            set { _chainLocation = value; }
        }

        /// <summary>
        /// 近四年营收数据
        /// </summary>
        public List<IncomesItem> incomes {
            get { return _incomes; }
            set { _incomes = value; }
        }

        /// <summary>
        /// 近四年营收数据中最新年报日期
        /// </summary>
        public string LastReportDate {
            get {
                // Only the first income record is used, taken as the latest report; if the list
                // fails IsNotNullAndEmpty, the result is an empty string.
                if (incomes.IsNotNullAndEmpty()) {
                    DateTime dt = DateTimeUtil.GetDateTimeType(incomes.First().reportdate);
                    // A DateTime.MinValue result from GetDateTimeType is treated as an unreadable
                    // date and falls through to the empty string.
                    if (dt != DateTime.MinValue) {
                        return dt.ToString("yyyy-MM-dd");
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 主要业务
        /// </summary>
        public string MainProduct {
            get {
                string value = mainproser.GetSafeContent(string.Empty);
                // Keeps at most 12 characters: a 20-character text returns its first 12, and an
                // 8-character text returns unchanged.
                if (value.Length <= 12) {
                    return value;
                } else {
                    return value.Substring(0, 12);
                }
            }
        }

        /// <summary>
        /// 在产业链中的地位
        /// </summary>
        public string Location {
            get {
                return chainlocation.GetSafeContent(string.Empty);
            }
        }

        /// <summary>
        /// 近四年营收数据中最新一期营收
        /// </summary>
        public string LastIncome {
            get {
                if (incomes.IsNotNullAndEmpty()) {
                    double? val = incomes.First().operaincome;
                    // A missing income gives an empty string instead of a formatted zero, which
                    // differs from LastNetprofit.
                    if (!val.HasValue) {
                        return string.Empty;
                    }

                    return val.Value.ConvertToChineseUnitNumber();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 近四年营收数据中最新一期净利润
        /// </summary>
        public string LastNetprofit {
            get {
                if (incomes.IsNotNullAndEmpty()) {
                    // GetValueOrDefault turns a null netprofit into 0, so a missing value is
                    // formatted as zero rather than left blank.
                    return incomes.First().netprofit.GetValueOrDefault().ConvertToChineseUnitNumber();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 近四年营收表格数据
        /// </summary>
        public FinancialChartModel IncomesSource {
            get {
                // Built once on first read and then cached; because the field is no longer null,
                // later replacing incomes does not rebuild it.
                if (_incomesSource == null) {
                    _incomesSource = FillIncomesModel();
                }
                return _incomesSource;
            }
        }

        /// <summary>
        /// 近四年净利润表格数据
        /// </summary>
        public FinancialChartModel NetprofitSource {
            get {
                // Same one-time lazy build as IncomesSource, drawn from the same incomes list.
                if (_netprofitSource == null) {
                    _netprofitSource = FillNetprofitModel();
                }
                return _netprofitSource;
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 填充营收后台数据
        /// </summary>
        /// <returns></returns>
        private FinancialChartModel FillIncomesModel() {
            var source = new FinancialChartModel("营收（央行不变价）", StringConvertType.ChineseUnitNumber);
            // Labels and Values are filled in step, one entry each per income record, so index i
            // in both lists refers to the same report; with no records both stay empty.
            source.Labels = new List<string>();
            source.Values = new List<double>();
            if (incomes.IsNotNullAndEmpty()) {
                foreach (IncomesItem item in incomes) {
                    source.Labels.Add(FormatDataSource(item.reportdate));
                    // A null operaincome is plotted as 0, which keeps Values the same length as
                    // Labels.
                    source.Values.Add(item.operaincome.HasValue ? item.operaincome.Value : 0);
                }
            }
            return source;
        }

        /// <summary>
        /// 填充净利润后台数据
        /// </summary>
        /// <returns></returns>
        private FinancialChartModel FillNetprofitModel() {
            var source = new FinancialChartModel("净利润", StringConvertType.ChineseUnitNumber);
            source.Labels = new List<string>();
            source.Values = new List<double>();
            if (incomes.IsNotNullAndEmpty()) {
                foreach (IncomesItem item in incomes) {
                    source.Labels.Add(FormatDataSource(item.reportdate));
                    // A null netprofit becomes 0 here as well, matching how LastNetprofit shows
                    // it.
                    source.Values.Add(item.netprofit.GetValueOrDefault());
                }
            }
            return source;
        }

        /// <summary>
        /// 修改横坐标值显示格式
        /// </summary>
        /// <param name="oldLabel"></param>
        /// <returns></returns>
        private string FormatDataSource(string oldLabel) {
            string label = string.Empty;
            // Checks run in this order and only the first matching marker is replaced: a label
            // containing 年度 becomes 年报, a Q3 label becomes 三季报, and a label matching none is
            // returned as given.
            if (oldLabel.Contains("年度")) {
                label = oldLabel.Replace("年度", "年报");
            } else if (oldLabel.Contains("中报")) {
                label = oldLabel.Replace("中报", "中报");
            } else if (oldLabel.Contains("Q3")) {
                label = oldLabel.Replace("Q3", "三季报");
            } else if (oldLabel.Contains("Q1")) {
                label = oldLabel.Replace("Q1", "一季报");
            } else {
                label = oldLabel;
            }
            return label;
        }

        #endregion
    }
}
