/*
 * Per-security daily snapshot exchanged over the protocol. It holds the code and name, a status
 * list, close price and percentage moves, industry plate details, rank positions, support,
 * pressure and cost prices, a list-membership flag, advice, trading day, status and history stats.
 * WriteTo emits the 22 properties under tags 0 to 21 in property order. ReadFrom restores them
 * from the same tags, and Display prints them for debug logs. All three methods must list the same
 * fields with the same tags.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;

    /// <summary>
    /// 每日证券情况
    /// </summary>
    [System.Serializable]
    public sealed class SecDailyInfo : ProtocolStruct
    {
        /// <summary>
        /// String fields start empty and numeric ones at zero.
        /// </summary>
        private string _sDtSecCode = string.Empty;
        private string _sSecName = string.Empty;
        /// <summary>
        /// Starts null, and nothing here creates the list, so WriteTo sends whatever the property
        /// holds at tag 2.
        /// </summary>
        private List<SecStatusInfo> _vStatus;
        private float _fClose = 0;
        private float _fUpPct = 0;
        private float _fWinSHIndexUpPct = 0;
        private float _fWinIndusPlatePct = 0;
        private string _sIndusPlateName = string.Empty;
        private string _sIndusPlateCode = string.Empty;
        private float _fMainFundIn = 0;
        /// <summary>
        /// A rank and the total it is ranked among travel as separate ints, under tags 10 and 11
        /// and under tags 12 and 13. Nothing checks that the rank lies within the total: 5 of 3000
        /// is just two independent numbers.
        /// </summary>
        private int _iPosInHSMarket = 0;
        private int _iHSMarketSecNum = 0;
        private int _iPosInIndusPlate = 0;
        private int _iIndusPlateSecNum = 0;
        private float _fSupportPrice = 0;
        private float _fPressPrice = 0;
        private float _fAvgCost = 0;
        /// <summary>
        /// The only field with a non-zero default: a new instance reports true for bInLHList until
        /// it is set or read.
        /// </summary>
        private bool _bInLHList = true;
        /// <summary>
        /// Nested structures start null and stay null until a setter assigns them or ReadFrom fills
        /// them.
        /// </summary>
        private InvestAdviseInfo _stAdvise;
        private string _sTradingDay = string.Empty;
        /// <summary>
        /// Kept as a plain int, so any value is accepted and sent at tag 20.
        /// </summary>
        private int _eSecStatus = 0;
        private SecHisStat _stHis;

        public SecDailyInfo()
        {
        }

        #region 属性

        /// <summary>
        /// 证券代码
        /// </summary>
        public string sDtSecCode { get => _sDtSecCode; set => _sDtSecCode = value; }

        /// <summary>
        /// 简称
        /// </summary>
        public string sSecName { get => _sSecName; set => _sSecName = value; }

        /// <summary>
        /// 状态
        /// </summary>
        public List<SecStatusInfo> vStatus { get => _vStatus; set => _vStatus = value; }

        /// <summary>
        /// 当日收盘价
        /// </summary>
        public float fClose { get => _fClose; set => _fClose = value; }

        /// <summary>
        /// 当日涨幅
        /// </summary>
        public float fUpPct { get => _fUpPct; set => _fUpPct = value; }

        /// <summary>
        /// 相对上证指数涨幅
        /// </summary>
        public float fWinSHIndexUpPct { get => _fWinSHIndexUpPct; set => _fWinSHIndexUpPct = value; }

        /// <summary>
        /// 相对板块指数涨幅
        /// </summary>
        public float fWinIndusPlatePct { get => _fWinIndusPlatePct; set => _fWinIndusPlatePct = value; }

        /// <summary>
        /// 所属行业版块名
        /// </summary>
        public string sIndusPlateName { get => _sIndusPlateName; set => _sIndusPlateName = value; }

        /// <summary>
        /// 指数代码 行业
        /// </summary>
        public string sIndusPlateCode { get => _sIndusPlateCode; set => _sIndusPlateCode = value; }

        /// <summary>
        /// 主力资金流入
        /// </summary>
        public float fMainFundIn { get => _fMainFundIn; set => _fMainFundIn = value; }

        /// <summary>
        /// 当日在沪深市场涨跌幅排名
        /// </summary>
        public int iPosInHSMarket { get => _iPosInHSMarket; set => _iPosInHSMarket = value; }

        /// <summary>
        /// 沪深市场股票总数
        /// </summary>
        public int iHSMarketSecNum { get => _iHSMarketSecNum; set => _iHSMarketSecNum = value; }

        /// <summary>
        /// 在版块内涨跌幅排名
        /// </summary>
        public int iPosInIndusPlate { get => _iPosInIndusPlate; set => _iPosInIndusPlate = value; }

        /// <summary>
        /// 版块内股票总数
        /// </summary>
        public int iIndusPlateSecNum { get => _iIndusPlateSecNum; set => _iIndusPlateSecNum = value; }

        /// <summary>
        /// 是否在龙虎榜中
        /// </summary>
        public bool bInLHList { get => _bInLHList; set => _bInLHList = value; }

        /// <summary>
        /// 支撑位价格
        /// </summary>
        public float fSupportPrice { get => _fSupportPrice; set => _fSupportPrice = value; }

        /// <summary>
        /// 压力位价格
        /// </summary>
        public float fPressPrice { get => _fPressPrice; set => _fPressPrice = value; }

        /// <summary>
        /// 平均成本
        /// </summary>
        public float fAvgCost { get => _fAvgCost; set => _fAvgCost = value; }

        /// <summary>
        /// 专家建议
        /// </summary>
        public InvestAdviseInfo stAdvise { get => _stAdvise; set => _stAdvise = value; }

        /// <summary>
        /// 交易日
        /// </summary>
        public string sTradingDay { get => _sTradingDay; set => _sTradingDay = value; }

        /// <summary>
        /// 证券状态
        /// </summary>
        public int eSecStatus { get => _eSecStatus; set => _eSecStatus = value; }

        /// <summary>
        /// 历史统计
        /// </summary>
        public SecHisStat stHis { get => _stHis; set => _stHis = value; }

        #endregion 属性

        #region 序列化接口

        /// <summary>
        /// Tag numbers follow property order from 0 to 21. A new field needs a fresh tag so that
        /// the existing tags keep their meaning.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(vStatus, 2);
            _os.Write(fClose, 3);
            _os.Write(fUpPct, 4);
            _os.Write(fWinSHIndexUpPct, 5);
            _os.Write(fWinIndusPlatePct, 6);
            _os.Write(sIndusPlateName, 7);
            _os.Write(sIndusPlateCode, 8);
            _os.Write(fMainFundIn, 9);
            _os.Write(iPosInHSMarket, 10);
            _os.Write(iHSMarketSecNum, 11);
            _os.Write(iPosInIndusPlate, 12);
            _os.Write(iIndusPlateSecNum, 13);
            // Property order, not field order, decides the tag: bInLHList is tag 14 even though
            // its field is declared after _fAvgCost.
            _os.Write(bInLHList, 14);
            _os.Write(fSupportPrice, 15);
            _os.Write(fPressPrice, 16);
            _os.Write(fAvgCost, 17);
            _os.Write(stAdvise, 18);
            _os.Write(sTradingDay, 19);
            _os.Write(eSecStatus, 20);
            _os.Write(stHis, 21);
        }

        /// <summary>
        /// Reads the same 22 tags that WriteTo writes. For most fields, the property's current
        /// value is passed in alongside the tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            vStatus = _is.Read(vStatus, 2, false);
            fClose = _is.Read((float)fClose, 3, false);
            fUpPct = _is.Read((float)fUpPct, 4, false);
            fWinSHIndexUpPct = _is.Read((float)fWinSHIndexUpPct, 5, false);
            fWinIndusPlatePct = _is.Read((float)fWinIndusPlatePct, 6, false);
            sIndusPlateName = _is.Read(sIndusPlateName, 7, false);
            sIndusPlateCode = _is.Read(sIndusPlateCode, 8, false);
            fMainFundIn = _is.Read((float)fMainFundIn, 9, false);
            iPosInHSMarket = _is.Read(iPosInHSMarket, 10, false);
            iHSMarketSecNum = _is.Read(iHSMarketSecNum, 11, false);
            iPosInIndusPlate = _is.Read(iPosInIndusPlate, 12, false);
            iIndusPlateSecNum = _is.Read(iIndusPlateSecNum, 13, false);
            // The bool goes through the object overload of Read and is unboxed. The returned
            // object must therefore be a boxed bool, or the cast throws InvalidCastException.
            bInLHList = (bool)_is.Read((object)bInLHList, 14, false);
            fSupportPrice = _is.Read((float)fSupportPrice, 15, false);
            fPressPrice = _is.Read((float)fPressPrice, 16, false);
            fAvgCost = _is.Read((float)fAvgCost, 17, false);
            // Nested structures use the generic Read<T>, which takes no current value. These
            // properties are replaced by whatever that read returns.
            stAdvise = _is.Read<InvestAdviseInfo>(18, false);
            sTradingDay = _is.Read(sTradingDay, 19, false);
            eSecStatus = _is.Read(eSecStatus, 20, false);
            stHis = _is.Read<SecHisStat>(21, false);
        }

        #region 调试日志接口

        /// <summary>
        /// Prints all 22 properties in tag order under their own names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, $"sDtSecCode");
            _ds.Display(sSecName, $"sSecName");
            _ds.Display(vStatus, $"vStatus");
            _ds.Display(fClose, $"fClose");
            _ds.Display(fUpPct, $"fUpPct");
            _ds.Display(fWinSHIndexUpPct, $"fWinSHIndexUpPct");
            _ds.Display(fWinIndusPlatePct, $"fWinIndusPlatePct");
            _ds.Display(sIndusPlateName, $"sIndusPlateName");
            _ds.Display(sIndusPlateCode, $"sIndusPlateCode");
            _ds.Display(fMainFundIn, $"fMainFundIn");
            _ds.Display(iPosInHSMarket, $"iPosInHSMarket");
            _ds.Display(iHSMarketSecNum, $"iHSMarketSecNum");
            _ds.Display(iPosInIndusPlate, $"iPosInIndusPlate");
            _ds.Display(iIndusPlateSecNum, $"iIndusPlateSecNum");
            _ds.Display(bInLHList, $"bInLHList");
            _ds.Display(fSupportPrice, $"fSupportPrice");
            _ds.Display(fPressPrice, $"fPressPrice");
            _ds.Display(fAvgCost, $"fAvgCost");
            _ds.Display(stAdvise, $"stAdvise");
            _ds.Display(sTradingDay, $"sTradingDay");
            _ds.Display(eSecStatus, $"eSecStatus");
            _ds.Display(stHis, $"stHis");
        }

        #endregion 调试日志接口

        #endregion 序列化接口
    }
}
