/*
 * Defines three request/response pairs for historical data on a stock group identified by
 * sDtSecCode. The first is keyed by code and year with an optional trading day. The second is
 * keyed by code, year and week. The third is keyed only by year and month and returns a list of
 * top items. Each response repeats some of the keys its request sent (code, year, week, month or
 * trading day) next to the results, so a reply can be checked against the query. All six classes
 * write fields in WriteTo by ascending tag from 0, read them under the same tags in ReadFrom and
 * print them in tag order in Display. No value is range-checked here.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求领域某月份历史数据的请求
    /// </summary>
    public sealed class GetSecPeriodHistoryReq : ProtocolStruct
    {
        private string sDtSecCodeField=String.Empty;
        /// <summary>
        /// 领域股票组合id
        /// </summary>
        public string sDtSecCode { get { return sDtSecCodeField; } set { sDtSecCodeField = value; } }

        /// <summary>
        /// This request has no month field; only the code, year and trading day are sent.
        /// </summary>
        private Int32 iYearField;
        /// <summary>
        /// year
        /// </summary>
        public Int32 iYear { get { return iYearField; } set { iYearField = value; } }

        /// <summary>
        /// Defaults to an empty string, so a request that never sets it passes empty text, not
        /// null, to tag 2.
        /// </summary>
        private string sTradingDayField=String.Empty;
        /// <summary>
        /// 交易日(展示使用哪个交易日),可以为空
        /// </summary>
        public string sTradingDay { get { return sTradingDayField; } set { sTradingDayField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(iYear, 1);
            // Tags 0, 1 and 2 must stay in step with ReadFrom. Renumbering them would make WriteTo
            // and ReadFrom disagree about which value sits at which tag.
            _os.Write(sTradingDay, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.iYear = _is.Read(this.iYear, 1, false);
            // Each Read receives the field's current value and its result is stored back, so the
            // value held before decoding is what Read is given for that tag.
            this.sTradingDay = _is.Read(this.sTradingDay, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.sTradingDay, "sTradingDay");
        }
    }

    /// <summary>
    ///请求领域某月份历史数据的响应
    /// </summary>
    public sealed class GetSecPeriodHistoryRsp : ProtocolStruct
    {
        /// <summary>
        /// Here the name text sits at tag 0 and the code at tag 1, while the request puts the code
        /// alone at tag 0. Tag numbers are independent between the two classes.
        /// </summary>
        private string sSecNameField=String.Empty;
        /// <summary>
        /// 归属领域
        /// </summary>
        public string sSecName { get { return sSecNameField; } set { sSecNameField = value; } }

        private string sDtSecCodeField=String.Empty;
        /// <summary>
        /// 领域股票组合id
        /// </summary>
        public string sDtSecCode { get { return sDtSecCodeField; } set { sDtSecCodeField = value; } }

        /// <summary>
        /// No scaling or rounding happens in this class; the float is written and read as a bare
        /// number.
        /// </summary>
        private float fRisePctField;
        /// <summary>
        /// 相对上证年收益
        /// </summary>
        public float fRisePct { get { return fRisePctField; } set { fRisePctField = value; } }

        /// <summary>
        /// No clamping is applied, so any float, including a negative one, is encoded unchanged.
        /// </summary>
        private float fRiseChanceField;
        /// <summary>
        /// 上涨概率(相较上证)
        /// </summary>
        public float fRiseChance { get { return fRiseChanceField; } set { fRiseChanceField = value; } }

        /// <summary>
        /// Starts null, unlike the string fields, which start empty. A freshly built response holds
        /// no month data until it is set.
        /// </summary>
        private SecHisMonthQuota stMonthQuotaField = null;
        /// <summary>
        /// 月度数据
        /// </summary>
        public SecHisMonthQuota stMonthQuota { get { return stMonthQuotaField; } set { stMonthQuotaField = value; } }

        /// <summary>
        /// Sits at tag 5, after the month data, while the request sends its trading day at tag 2.
        /// </summary>
        private string sTradingDayField=String.Empty;
        /// <summary>
        /// 交易日
        /// </summary>
        public string sTradingDay { get { return sTradingDayField; } set { sTradingDayField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sSecName, 0);
            _os.Write(sDtSecCode, 1);
            _os.Write(fRisePct, 2);
            _os.Write(fRiseChance, 3);
            _os.Write(stMonthQuota, 4);
            _os.Write(sTradingDay, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecName = _is.Read(this.sSecName, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.fRisePct = _is.Read(this.fRisePct, 2, false);
            this.fRiseChance = _is.Read(this.fRiseChance, 3, false);
            // Read<SecHisMonthQuota> takes no current value, unlike the string and number reads.
            // Its result replaces whatever stMonthQuota held.
            this.stMonthQuota = _is.Read<SecHisMonthQuota>(4, false);
            this.sTradingDay = _is.Read(this.sTradingDay, 5, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.fRisePct, "fRisePct");
            _ds.Display(this.fRiseChance, "fRiseChance");
            _ds.Display(this.stMonthQuota, "stMonthQuota");
            _ds.Display(this.sTradingDay, "sTradingDay");
        }

    }

    /// <summary>
    /// 请求领域某周历史数据的请求
    /// </summary>
    public sealed class GetSecWeekHistoryReq : ProtocolStruct
    {
        private string sDtSecCodeField=String.Empty;
        /// <summary>
        /// 领域股票组合id
        /// </summary>
        public string sDtSecCode { get { return sDtSecCodeField; } set { sDtSecCodeField = value; } }

        private Int32 iYearField;
        /// <summary>
        /// year
        /// </summary>
        public Int32 iYear { get { return iYearField; } set { iYearField = value; } }

        /// <summary>
        /// Nothing here enforces the stated week range, so 0, 53 or a negative week is encoded as
        /// given.
        /// </summary>
        private Int32 iWeekField;
        /// <summary>
        /// 周的下标,从1开始(1-52)
        /// </summary>
        public Int32 iWeek { get { return iWeekField; } set { iWeekField = value; } }

        /// <summary>
        /// Code, year and week go out at tags 0, 1 and 2. The response repeats year and week, but
        /// at tags 3 and 4.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(iYear, 1);
            _os.Write(iWeek, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.iYear = _is.Read(this.iYear, 1, false);
            this.iWeek = _is.Read(this.iWeek, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iWeek, "iWeek");
        }

    }

    /// <summary>
    /// 请求领域某周历史数据的响应
    /// </summary>
    public sealed class GetSecWeekHistoryRsp : ProtocolStruct
    {
        private string sSecNameField=String.Empty;
        /// <summary>
        /// 归属领域
        /// </summary>
        public string sSecName { get { return sSecNameField; } set { sSecNameField = value; } }

        private string sDtSecCodeField=String.Empty;
        /// <summary>
        /// 领域股票组合id
        /// </summary>
        public string sDtSecCode { get { return sDtSecCodeField; } set { sDtSecCodeField = value; } }

        /// <summary>
        /// Starts null like the month data in the period response. A new instance holds no week
        /// data until it is assigned or read.
        /// </summary>
        private SecHisWeekQuota stWeekQuotaField = null;
        /// <summary>
        /// 周表现
        /// </summary>
        public SecHisWeekQuota stWeekQuota { get { return stWeekQuotaField; } set { stWeekQuotaField = value; } }

        /// <summary>
        /// Repeats the request's year and week at tags 3 and 4, placed after the week data at tag
        /// 2.
        /// </summary>
        private Int32 iYearField;
        /// <summary>
        /// year
        /// </summary>
        public Int32 iYear { get { return iYearField; } set { iYearField = value; } }

        private Int32 iWeekField;
        /// <summary>
        /// 周的下标,从1开始(1-52)
        /// </summary>
        public Int32 iWeek { get { return iWeekField; } set { iWeekField = value; } }

        private float fAvgUpPctField;
        /// <summary>
        /// 近五年周均涨幅
        /// </summary>
        public float fAvgUpPct { get { return fAvgUpPctField; } set { fAvgUpPctField = value; } }

        /// <summary>
        /// Like fAvgUpPct, a float passed through with no scaling or clamping.
        /// </summary>
        private float fAvgUpChancePctField;
        /// <summary>
        /// 近五年周均机率
        /// </summary>
        public float fAvgUpChancePct { get { return fAvgUpChancePctField; } set { fAvgUpChancePctField = value; } }

        /// <summary>
        /// Carries the year count as an int at the last tag, 7. Nothing in this class ties it to
        /// the two averages before it.
        /// </summary>
        private Int32 iYearNumField;
        /// <summary>
        /// 近N年数据
        /// </summary>
        public Int32 iYearNum { get { return iYearNumField; } set { iYearNumField = value; } }

        /// <summary>
        /// Eight fields at tags 0 through 7, in declaration order. ReadFrom must read exactly these
        /// tags for each field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sSecName, 0);
            _os.Write(sDtSecCode, 1);
            _os.Write(stWeekQuota, 2);
            _os.Write(iYear, 3);
            _os.Write(iWeek, 4);
            _os.Write(fAvgUpPct, 5);
            _os.Write(fAvgUpChancePct, 6);
            _os.Write(iYearNum, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecName = _is.Read(this.sSecName, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.stWeekQuota = _is.Read<SecHisWeekQuota>(2, false);
            this.iYear = _is.Read(this.iYear, 3, false);
            this.iWeek = _is.Read(this.iWeek, 4, false);
            this.fAvgUpPct = _is.Read(this.fAvgUpPct, 5, false);
            this.fAvgUpChancePct = _is.Read(this.fAvgUpChancePct, 6, false);
            this.iYearNum = _is.Read(this.iYearNum, 7, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.stWeekQuota, "stWeekQuota");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iWeek, "iWeek");
            _ds.Display(this.fAvgUpPct, "fAvgUpPct");
            _ds.Display(this.fAvgUpChancePct, "fAvgUpChancePct");
            _ds.Display(this.iYearNum, "iYearNum");
        }
    }

    /// <summary>
    /// 请求月度涨幅前五领域的请求
    /// </summary>
    public sealed class GetSecMonthTopUpReq : ProtocolStruct
    {
        private Int32 iYearField;
        /// <summary>
        /// 年
        /// </summary>
        public Int32 iYear { get { return iYearField; } set { iYearField = value; } }

        /// <summary>
        /// No range check, so a month of 0 or 13 is encoded unchanged.
        /// </summary>
        private Int32 iMonthField;
        /// <summary>
        /// 月
        /// </summary>
        public Int32 iMonth { get { return iMonthField; } set { iMonthField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iYear, 0);
            _os.Write(iMonth, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iYear = _is.Read(this.iYear, 0, false);
            this.iMonth = _is.Read(this.iMonth, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iMonth, "iMonth");
        }
    }

    /// <summary>
    ///请求月度涨幅前五领域的响应
    /// </summary>
    public sealed class GetSecMonthTopUpRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null and has no size limit in this class. The number of items encoded is whatever
        /// the list holds.
        /// </summary>
        private List<HisTopSecItem> vItemField = null;
        /// <summary>
        /// 前N个领域及历史数据
        /// </summary>
        public List<HisTopSecItem> vItem { get { return vItemField; } set { vItemField = value; } }

        private Int32 iYearField;
        /// <summary>
        /// 年
        /// </summary>
        public Int32 iYear { get { return iYearField; } set { iYearField = value; } }

        private Int32 iMonthField;
        /// <summary>
        /// 月
        /// </summary>
        public Int32 iMonth { get { return iMonthField; } set { iMonthField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vItem, 0);
            // Year and month follow the list at tags 1 and 2, while the request sends them at tags
            // 0 and 1.
            _os.Write(iYear, 1);
            _os.Write(iMonth, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list is read by passing the current reference, which is null on a new instance,
            // and assigning back what Read returns.
            this.vItem = _is.Read(this.vItem, 0, false);
            this.iYear = _is.Read(this.iYear, 1, false);
            this.iMonth = _is.Read(this.iMonth, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            // Printing order matches the tag order used in WriteTo and ReadFrom.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vItem, "vItem");
            _ds.Display(this.iYear, "iYear");
            _ds.Display(this.iMonth, "iMonth");
        }
    }

}
