/*
 * Carries a market-wide alert response: three integer factors, six MaxDateValue structs and a list
 * of DtMarketAlert entries, at tags 0 to 9 in that order. WriteTo writes the three ints, then the
 * six structs, then the list. ReadFrom reads them back in the same order by the same tags, and
 * Display prints each under an l.ej label. The ints start at 0, while the structs and the list
 * start null until set or decoded.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//jce strcut: MaxDateValue
//jce strcut: DtMarketAlert
//index=0  name=iDtAIndex
//index=1  name=iMarketMoney
//index=2  name=iMarketHot
//index=3  name=stMaxMarketAlert
//index=4  name=stMaxDtAIndex
//index=5  name=stMaxMarginTrade
//index=6  name=stMaxAHExtend
//index=7  name=stMaxNewInvestor
//index=8  name=stMaxTradeAInvestorPer
//index=9  name=vDtMarketAlert
namespace LANBENOR.Model
{
    /// <summary>
    /// protocol::StructSNet_MarketAlertRsp
    /// 
    /// 全市场异动服务应答包
    /// </summary>
    public sealed class MarketAlertRsp : ProtocolStruct
    {
        /// <summary>
        /// 沪指大盘分析因子
        /// </summary>
        private int _iDtAIndex;

        /// <summary>
        /// 战备资金强度因子
        /// </summary>
        private int _iMarketMoney;

        /// <summary>
        /// 市场热度因子
        /// </summary>
        private int _iMarketHot;

        /// <summary>
        /// 按最新日期下发数据（异动消息最新一天，若不是最新交易日，延续数据为空）
        /// </summary>
        private MaxDateValue _stMaxMarketAlert;

        /// <summary>
        /// 按最新日期下发数据（资金动态数据，若不是最新交易日，不补充数据，不可用）
        /// </summary>
        private MaxDateValue _stMaxDtAIndex;

        /// <summary>
        /// 按最新日期下发数据（两融数据，每日16:00更新，目前和资金动态相同，时间不可用）
        /// </summary>
        private MaxDateValue _stMaxMarginTrade;

        /// <summary>
        /// 按最新日期下发数据（南北资金流向，目前不可用）
        /// </summary>
        private MaxDateValue _stMaxAHExtend;

        /// <summary>
        /// 按最新日期下发数据（新增投资者，目前和资金动态相同，时间不可用）
        /// </summary>
        private MaxDateValue _stMaxNewInvestor;

        /// <summary>
        /// 按最新日期下发数据（人均交易额，目前和资金动态相同，时间不可用）
        /// </summary>
        private MaxDateValue _stMaxTradeAInvestorPer;

        /// <summary>
        /// type=DtMarketAlert
        /// 各市场异动信息（每个市场延续历史数据若干条）
        /// </summary>
        private List<DtMarketAlert> _vDtMarketAlert;

        public MarketAlertRsp()
        {
        }

        /// <summary>
        /// 沪指大盘分析因子
        /// </summary>
        public int iDtAIndex
        {
            get { return _iDtAIndex; }
            set { _iDtAIndex = value; }
        }

        /// <summary>
        /// 战备资金强度因子
        /// </summary>
        public int iMarketMoney
        {
            get { return _iMarketMoney; }
            set { _iMarketMoney = value; }
        }

        /// <summary>
        /// 市场热度因子
        /// </summary>
        public int iMarketHot
        {
            get { return _iMarketHot; }
            set { _iMarketHot = value; }
        }

        /// <summary>
        /// 按最新日期下发数据（异动消息最新一天，若不是最新交易日，延续数据为空）
        /// </summary>
        public MaxDateValue stMaxMarketAlert
        {
            get { return _stMaxMarketAlert; }
            set { _stMaxMarketAlert = value; }
        }

        /// <summary>
        /// 按最新日期下发数据（资金动态数据，若不是最新交易日，不补充数据，不可用）
        /// </summary>
        public MaxDateValue stMaxDtAIndex
        {
            get { return _stMaxDtAIndex; }
            set { _stMaxDtAIndex = value; }
        }

        /// <summary>
        /// 按最新日期下发数据（两融数据，每日16:00更新，目前和资金动态相同，时间不可用）
        /// </summary>
        public MaxDateValue stMaxMarginTrade
        {
            get { return _stMaxMarginTrade; }
            set { _stMaxMarginTrade = value; }
        }

        /// <summary>
        /// 按最新日期下发数据（南北资金流向，目前不可用）
        /// </summary>
        public MaxDateValue stMaxAHExtend
        {
            get { return _stMaxAHExtend; }
            set { _stMaxAHExtend = value; }
        }

        /// <summary>
        /// 按最新日期下发数据（新增投资者，目前和资金动态相同，时间不可用）
        /// </summary>
        public MaxDateValue stMaxNewInvestor
        {
            get { return _stMaxNewInvestor; }
            set { _stMaxNewInvestor = value; }
        }

        /// <summary>
        /// 按最新日期下发数据（人均交易额，目前和资金动态相同，时间不可用）
        /// </summary>
        public MaxDateValue stMaxTradeAInvestorPer
        {
            get { return _stMaxTradeAInvestorPer; }
            set { _stMaxTradeAInvestorPer = value; }
        }

        /// <summary>
        /// type=DtMarketAlert
        /// 各市场异动信息（每个市场延续历史数据若干条）
        /// </summary>
        public List<DtMarketAlert> vDtMarketAlert
        {
            get { return _vDtMarketAlert; }
            set { _vDtMarketAlert = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The three factors take tags 0 to 2; as plain ints they carry whatever value was set,
            // and 0 is also their starting value here.
            _os.Write(iDtAIndex, 0);
            _os.Write(iMarketMoney, 1);
            _os.Write(iMarketHot, 2);
            // Tags 3 to 8 hold six MaxDateValue structs, and their order here decides which struct
            // lands in which property on decode.
            _os.Write(stMaxMarketAlert, 3);
            _os.Write(stMaxDtAIndex, 4);
            _os.Write(stMaxMarginTrade, 5);
            _os.Write(stMaxAHExtend, 6);
            _os.Write(stMaxNewInvestor, 7);
            _os.Write(stMaxTradeAInvestorPer, 8);
            // The alert list comes last at tag 9; per its comment it may hold several historical
            // entries per market, and nothing here groups or sorts them.
            _os.Write(vDtMarketAlert, 9);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Scalar reads pass the current property value along with the tag, and each result
            // overwrites the property.
            iDtAIndex = _is.Read(iDtAIndex, 0, false);
            iMarketMoney = _is.Read(iMarketMoney, 1, false);
            iMarketHot = _is.Read(iMarketHot, 2, false);
            // Struct reads use the generic Read<MaxDateValue> form with no current value, so each
            // of the six properties is replaced by what the decoder returns for its tag, 3 through
            // 8.
            stMaxMarketAlert = _is.Read<MaxDateValue>(3, false);
            stMaxDtAIndex = _is.Read<MaxDateValue>(4, false);
            stMaxMarginTrade = _is.Read<MaxDateValue>(5, false);
            stMaxAHExtend = _is.Read<MaxDateValue>(6, false);
            stMaxNewInvestor = _is.Read<MaxDateValue>(7, false);
            stMaxTradeAInvestorPer = _is.Read<MaxDateValue>(8, false);
            // The list read at tag 9 pairs with the last Write in WriteTo; every tag from 0 to 9
            // is taken, so any new field needs its own unused tag in both methods.
            vDtMarketAlert = _is.Read(vDtMarketAlert, 9, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Display walks the fields in tag order, and each label comes from l.ej with its own
            // key, printed through the shared ProtocolDisplayer at the given level.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDtAIndex, l.ej(1628108898));
            _ds.Display(iMarketMoney, l.ej(1628108882));
            _ds.Display(iMarketHot, l.ej(1628108863));
            _ds.Display(stMaxMarketAlert, l.ej(1628108846));
            _ds.Display(stMaxDtAIndex, l.ej(1628108823));
            _ds.Display(stMaxMarginTrade, l.ej(1628108803));
            _ds.Display(stMaxAHExtend, l.ej(1628109036));
            _ds.Display(stMaxNewInvestor, l.ej(1628109016));
            _ds.Display(stMaxTradeAInvestorPer, l.ej(1628108993));
            _ds.Display(vDtMarketAlert, l.ej(1628108964));
        }
    }
}
