/*
 * Holds a security's key indicators as strings and derives display labels from the two growth
 * fields. NetprofitType and NetprofitString both read sjltz, while TotaloperatereveType and
 * TotaloProfitString both read tystz. Each pair yields a direction word and an unsigned
 * percentage, so the sign is carried only by the word. Clone gives a shallow copy that can be
 * edited without touching the source.
 */
using System;

namespace LANBENOR.Model.HttpModel
{
    public class IndicatorsInfo
    {
        public string ttm { get; set; }
        public string mrq { get; set; }

        /// <summary>
        /// PE（TTM)
        /// </summary>
        public string pes { get; set; }

        /// <summary>
        /// 每股收益 基本
        /// </summary>
        public string basiceps { get; set; }

        /// <summary>
        /// 每股净资产
        /// </summary>
        public string bps { get; set; }

        /// <summary>
        /// 营业总收入
        /// </summary>
        public string totaloperatereve { get; set; }

        /// <summary>
        /// 营业总收入(同比增长)
        /// </summary>
        public string tystz { get; set; }

        /// <summary>
        /// 归母净利润
        /// </summary>
        public string parentnetprofit { get; set; }

        /// <summary>
        /// 归母净利润(同比增长)
        /// </summary>
        public string sjltz { get; set; }

        /// <summary>
        /// 总股本(万股)
        /// </summary>
        public string zgb { get; set; }

        public string ltag { get; set; }

        /// <summary>
        /// 净资产收益率加权
        /// </summary>
        public string agszhxs { get; set; }

        /// <summary>
        /// 总市值
        /// </summary>
        public string zsz { get; set; }

        /// <summary>
        /// 净资产收益率非扣
        /// </summary>
        public string agszbhxs { get; set; }

        /// <summary>
        /// 截止日期
        /// </summary>
        public string reportDate { get; set; } = "--";

        /// <summary>
        /// 股本类型
        /// </summary>
        public string csharetype { get; set; }

        /// <summary>
        /// 总股本(万股)
        /// </summary>
        public string nowcshare { get; set; }

        /// <summary>
        /// 流通股占比
        /// </summary>
        public string proportionofashares { get; set; }

        public string cirdate { get; set; }

        /// <summary>
        /// MemberwiseClone copies every field reference. All fields are immutable strings, so
        /// reassigning a field on the copy leaves the original unchanged.
        /// </summary>
        public IndicatorsInfo Clone()
        {
            return (IndicatorsInfo)this.MemberwiseClone();
        }

        #region 属性

        public string NetprofitType
        {
            get
            {
                // The result defaults to the increase label, so a blank or unparsable sjltz reads
                // as growth. Only a value that parses as negative switches it to the decrease
                // label.
                string result = "增利";
                double temp;
                if (!String.IsNullOrEmpty(this.sjltz) && Double.TryParse(this.sjltz, out temp) && temp < 0)
                {
                    result = "减利";
                }
                return result;
            }
        }

        public string NetprofitString
        {
            get
            {
                string result = "--";
                double temp;
                if (!String.IsNullOrEmpty(this.sjltz) && Double.TryParse(this.sjltz, out temp))
                {
                    // Math.Abs drops the sign, so sjltz "-12.5" gives "12.5%" and the decrease
                    // shows only through NetprofitType. Blank or unparsable input stays "--".
                    result = String.Format("{0}%", Math.Abs(temp));
                }
                return result;
            }
        }

        public string TotaloperatereveType
        {
            get
            {
                string result = "增收";
                double temp;
                if (!String.IsNullOrEmpty(this.tystz) && Double.TryParse(this.tystz, out temp) && temp < 0)
                {
                    result = "减收";
                }
                return result;
            }
        }

        public string TotaloProfitString
        {
            get
            {
                string result = "--";
                double temp;
                // This applies the NetprofitString scheme to tystz: "8" gives "8%", and "-3" gives
                // "3%" with the sign carried by TotaloperatereveType.
                if (!String.IsNullOrEmpty(this.tystz) && Double.TryParse(this.tystz, out temp))
                {
                    result = String.Format("{0}%", Math.Abs(temp));
                }
                return result;
            }
        }
        #endregion

    }
}
