/*
 * Holds extended market statistics for one security and moves them through the tagged protocol
 * stream. The statistics cover change speeds, multi-day averages, share counts, bid and offer
 * totals, after-hours figures, limit-up and limit-down counts and times, a sector list and a
 * bit-flag field. All 33 fields use tags 0 to 32 in declaration order, so the 3-minute and
 * 1-minute speeds sit at tags 26 and 31, not beside the 5, 10 and 15-minute ones. The copy
 * constructor, WriteTo, ReadFrom and Display each list every field, so a new field has to be added
 * to all four.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OtherData : ProtocolStruct
    {
        //5分钟的涨速
        private float _fFiveMinChangeSpeed = 0;

        //10分钟的涨速
        private float _fTenMinChangeSpeed = 0;

        //15分钟的涨速
        private float _fFifteenMinChangeSpeed = 0;

        //5日均价 注: 快照中nPreClose  是昨收  fDay5Preclose是 五日均价
        private float _fDay5Preclose = 0;

        //10日均价
        private float _fDay10Preclose = 0;

        //20日均价
        private float _fDay20Preclose = 0;

        //30日均价
        private float _fDay30Preclose = 0;

        //逐笔排序序列   总股本
        private long _lTotalShares = 0;

        //委买总数量
        private long _lTotalBidVol = 0;

        //委卖总数量
        private long _lTotalOfferVol = 0;

        //委买总金额
        private float _fTotalBidMoney = 0;

        //委卖总金额
        private float _fTotalOfferMoney = 0;

        //换手率
        private int _iFlatNum = 0;

        //盘后交易量
        private long _lAfterVolume = 0;

        //盘后交易额
        private float _fAfterAmout = 0;

        //股票涨贴信息
        private string _sStockLimitUpInfo = string.Empty;

        //涨停
        private int _iUpLimitNum = 0;

        //跌停
        private int _iDownLimitNum = 0;

        //分类( ','分隔的字符串  如"深成份指数成份,IT服务,移动支付,新零售" 依次表示该股属于 4个板块(每个板块通过','分隔))
        private string _sClassify = string.Empty;

        //首次涨停时间
        private int _iFirstLimitUpTime = 0;

        //最后涨停时间
        private int _iLastLimitUpTime = 0;

        //开盘涨停次数
        private int _iOpenLimitNum = 0;

        //实际流通股
        private long _lActualShares = 0;

        //实际换手率
        private float _fActualTurnoverRate = 0;

        //连续涨停次数
        private int _iContinueLimitUpNum = 0;

        //直线涨停次数 只要是涨停就加1
        private int _iDirectLimitUpNum = 0;

        //3分钟的涨速
        private float _fThreeMinChangeSpeed = 0;

        //最后开盘涨停时间
        private int _iLastOpenLimitUpTime = 0;

        //首次跌停时间
        private int _iFirstLimitDownTime = 0;

        //最后跌停时间
        private int _iLastLimitDownTime = 0;

        //开盘跌停次数
        private int _iOpenDownNum = 0;

        //1分钟的涨速
        private float _fOneMinChangeSpeed = 0;

        //利用8、9位来标识股票属性 8位最大为128
        //第8位(0x1):1表示是ST股 9位最大为256
        //第8位(0x2):1表示非普通A股 8位最大为128
        //第9位(0x4):1港股通沪股 0是深  9位最大为256
        //第9位(0x8):1ETF   9位最大为256
        private long _lStockFlag = 0;

        /// <summary>
        /// All numeric fields start at 0 and both strings start at string.Empty, so a default
        /// instance writes zeros and empty strings.
        /// </summary>
        public OtherData() { }

        /// <summary>
        /// Copies each of the 33 fields from data through its public getters, giving an instance
        /// whose later setter calls do not affect data. The two strings are shared references,
        /// which is harmless because .NET strings are immutable. Passing null throws
        /// NullReferenceException at the first getter call. The copy does not go through the
        /// stream, so a field left out of this list would stay at its default in the copy while
        /// still being serialized by WriteTo.
        /// </summary>
        public OtherData(OtherData data)
        {
            _fFiveMinChangeSpeed = data.fFiveMinChangeSpeed;
            _fTenMinChangeSpeed = data.fTenMinChangeSpeed;
            _fFifteenMinChangeSpeed = data.fFifteenMinChangeSpeed;
            _fDay5Preclose = data.fDay5Preclose;
            _fDay10Preclose = data.fDay10Preclose;
            _fDay20Preclose = data.fDay20Preclose;
            _fDay30Preclose = data.fDay30Preclose;
            _lTotalShares = data.lTotalShares;
            _lTotalBidVol = data.lTotalBidVol;
            _lTotalOfferVol = data.lTotalOfferVol;
            _fTotalBidMoney = data.fTotalBidMoney;
            _fTotalOfferMoney = data.fTotalOfferMoney;
            _iFlatNum = data.iFlatNum;
            _lAfterVolume = data.lAfterVolume;
            _fAfterAmout = data.fAfterAmout;
            _sStockLimitUpInfo = data.sStockLimitUpInfo;
            _iUpLimitNum = data.iUpLimitNum;
            _iDownLimitNum = data.iDownLimitNum;
            _sClassify = data.sClassify;
            _iFirstLimitUpTime = data.iFirstLimitUpTime;
            _iLastLimitUpTime = data.iLastLimitUpTime;
            _iOpenLimitNum = data.iOpenLimitNum;
            _lActualShares = data.lActualShares;
            _fActualTurnoverRate = data.fActualTurnoverRate;
            _iContinueLimitUpNum = data.iContinueLimitUpNum;
            _iDirectLimitUpNum = data.iDirectLimitUpNum;
            _fThreeMinChangeSpeed = data.fThreeMinChangeSpeed;
            _iLastOpenLimitUpTime = data.iLastOpenLimitUpTime;
            _iFirstLimitDownTime = data.iFirstLimitDownTime;
            _iLastLimitDownTime = data.iLastLimitDownTime;
            _iOpenDownNum = data.iOpenDownNum;
            _fOneMinChangeSpeed = data.fOneMinChangeSpeed;
            _lStockFlag = data.lStockFlag;
        }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        public float fFiveMinChangeSpeed
        {
            get { return _fFiveMinChangeSpeed; }
            set { _fFiveMinChangeSpeed = value; }
        } 

        public float fTenMinChangeSpeed
        {
            get { return _fTenMinChangeSpeed; }
            set { _fTenMinChangeSpeed = value; }
        } 

        public float fFifteenMinChangeSpeed
        {
            get { return _fFifteenMinChangeSpeed; }
            set { _fFifteenMinChangeSpeed = value; }
        } 

        /// <summary>
        /// Holds the 5-day value described at the backing field; the 10, 20 and 30-day properties
        /// below follow the same pattern at tags 4 to 6.
        /// </summary>
        public float fDay5Preclose
        {
            get { return _fDay5Preclose; }
            set { _fDay5Preclose = value; }
        } 

        public float fDay10Preclose
        {
            get { return _fDay10Preclose; }
            set { _fDay10Preclose = value; }
        } 

        public float fDay20Preclose
        {
            get { return _fDay20Preclose; }
            set { _fDay20Preclose = value; }
        } 

        public float fDay30Preclose
        {
            get { return _fDay30Preclose; }
            set { _fDay30Preclose = value; }
        } 

        /// <summary>
        /// Share counts, bid and offer volumes and the after-hours volume are long, while the money
        /// totals are float. The Write and Read overload used for each tag is chosen by the field's
        /// C# type, so changing a type changes which overload runs.
        /// </summary>
        public long lTotalShares
        {
            get { return _lTotalShares; }
            set { _lTotalShares = value; }
        } 

        public long lTotalBidVol
        {
            get { return _lTotalBidVol; }
            set { _lTotalBidVol = value; }
        } 

        public long lTotalOfferVol
        {
            get { return _lTotalOfferVol; }
            set { _lTotalOfferVol = value; }
        } 

        public float fTotalBidMoney
        {
            get { return _fTotalBidMoney; }
            set { _fTotalBidMoney = value; }
        } 

        public float fTotalOfferMoney
        {
            get { return _fTotalOfferMoney; }
            set { _fTotalOfferMoney = value; }
        } 

        public int iFlatNum
        {
            get { return _iFlatNum; }
            set { _iFlatNum = value; }
        } 

        /// <summary>
        /// lAfterVolume (tag 13) and fAfterAmout (tag 14) are stored separately from the bid and
        /// offer totals, and nothing here derives one from another.
        /// </summary>
        public long lAfterVolume
        {
            get { return _lAfterVolume; }
            set { _lAfterVolume = value; }
        } 

        public float fAfterAmout
        {
            get { return _fAfterAmout; }
            set { _fAfterAmout = value; }
        } 

        /// <summary>
        /// Free text; this class does not parse it.
        /// </summary>
        public string sStockLimitUpInfo
        {
            get { return _sStockLimitUpInfo; }
            set { _sStockLimitUpInfo = value; }
        } 

        /// <summary>
        /// iUpLimitNum and iDownLimitNum (tags 16 and 17) are plain counts, stored as given.
        /// </summary>
        public int iUpLimitNum
        {
            get { return _iUpLimitNum; }
            set { _iUpLimitNum = value; }
        } 

        public int iDownLimitNum
        {
            get { return _iDownLimitNum; }
            set { _iDownLimitNum = value; }
        } 

        /// <summary>
        /// Split on ',' to get the individual sector names. The four-name sample at the field
        /// yields four entries, while an empty string split the same way yields one empty entry
        /// rather than none.
        /// </summary>
        public string sClassify
        {
            get { return _sClassify; }
            set { _sClassify = value; }
        } 

        /// <summary>
        /// The limit-up and limit-down times are plain ints, and this class does not convert or
        /// compare them.
        /// </summary>
        public int iFirstLimitUpTime
        {
            get { return _iFirstLimitUpTime; }
            set { _iFirstLimitUpTime = value; }
        } 

        public int iLastLimitUpTime
        {
            get { return _iLastLimitUpTime; }
            set { _iLastLimitUpTime = value; }
        } 

        public int iOpenLimitNum
        {
            get { return _iOpenLimitNum; }
            set { _iOpenLimitNum = value; }
        } 

        /// <summary>
        /// lActualShares (tag 22) and fActualTurnoverRate (tag 23) are stored separately; this
        /// class does not compute the rate from the share count.
        /// </summary>
        public long lActualShares
        {
            get { return _lActualShares; }
            set { _lActualShares = value; }
        } 

        public float fActualTurnoverRate
        {
            get { return _fActualTurnoverRate; }
            set { _fActualTurnoverRate = value; }
        } 

        /// <summary>
        /// iContinueLimitUpNum (tag 24) and iDirectLimitUpNum (tag 25) are independent counters,
        /// and nothing here derives one from the other.
        /// </summary>
        public int iContinueLimitUpNum
        {
            get { return _iContinueLimitUpNum; }
            set { _iContinueLimitUpNum = value; }
        } 

        public int iDirectLimitUpNum
        {
            get { return _iDirectLimitUpNum; }
            set { _iDirectLimitUpNum = value; }
        } 

        public float fThreeMinChangeSpeed
        {
            get { return _fThreeMinChangeSpeed; }
            set { _fThreeMinChangeSpeed = value; }
        } 

        public int iLastOpenLimitUpTime
        {
            get { return _iLastOpenLimitUpTime; }
            set { _iLastOpenLimitUpTime = value; }
        } 

        public int iFirstLimitDownTime
        {
            get { return _iFirstLimitDownTime; }
            set { _iFirstLimitDownTime = value; }
        } 

        public int iLastLimitDownTime
        {
            get { return _iLastLimitDownTime; }
            set { _iLastLimitDownTime = value; }
        } 

        public int iOpenDownNum
        {
            get { return _iOpenDownNum; }
            set { _iOpenDownNum = value; }
        } 

        public float fOneMinChangeSpeed
        {
            get { return _fOneMinChangeSpeed; }
            set { _fOneMinChangeSpeed = value; }
        } 

        /// <summary>
        /// Test flags with a bitwise AND against the masks in the field's comment. A value of 5 is
        /// 0x1 | 0x4, so (lStockFlag &amp; 0x1) != 0 and (lStockFlag &amp; 0x4) != 0 both hold,
        /// while the tests for 0x2 and 0x8 fail.
        /// </summary>
        public long lStockFlag
        {
            get { return _lStockFlag; }
            set { _lStockFlag = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps es in a new ProtocolEncodeStream, then writes the 33 fields with tags 0 to 32
            // in declaration order. ReadFrom matches values to fields by these tag numbers, so the
            // two methods must keep identical numbers.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_fFiveMinChangeSpeed, 0);
            _os.Write(_fTenMinChangeSpeed, 1);
            _os.Write(_fFifteenMinChangeSpeed, 2);
            _os.Write(_fDay5Preclose, 3);
            _os.Write(_fDay10Preclose, 4);
            _os.Write(_fDay20Preclose, 5);
            _os.Write(_fDay30Preclose, 6);
            _os.Write(_lTotalShares, 7);
            _os.Write(_lTotalBidVol, 8);
            _os.Write(_lTotalOfferVol, 9);
            _os.Write(_fTotalBidMoney, 10);
            _os.Write(_fTotalOfferMoney, 11);
            _os.Write(_iFlatNum, 12);
            _os.Write(_lAfterVolume, 13);
            _os.Write(_fAfterAmout, 14);
            _os.Write(_sStockLimitUpInfo, 15);
            _os.Write(_iUpLimitNum, 16);
            _os.Write(_iDownLimitNum, 17);
            _os.Write(_sClassify, 18);
            _os.Write(_iFirstLimitUpTime, 19);
            _os.Write(_iLastLimitUpTime, 20);
            _os.Write(_iOpenLimitNum, 21);
            _os.Write(_lActualShares, 22);
            _os.Write(_fActualTurnoverRate, 23);
            _os.Write(_iContinueLimitUpNum, 24);
            _os.Write(_iDirectLimitUpNum, 25);
            _os.Write(_fThreeMinChangeSpeed, 26);
            _os.Write(_iLastOpenLimitUpTime, 27);
            _os.Write(_iFirstLimitDownTime, 28);
            _os.Write(_iLastLimitDownTime, 29);
            _os.Write(_iOpenDownNum, 30);
            // The 1-minute speed at tag 31 and the stock flags at tag 32 are the highest tags, so
            // a new field would follow at tag 33.
            _os.Write(_fOneMinChangeSpeed, 31);
            _os.Write(_lStockFlag, 32);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is passed the field's current value and its tag, and its result is
            // assigned back, so these calls follow WriteTo tag for tag.
            _fFiveMinChangeSpeed = _is.Read(_fFiveMinChangeSpeed, 0, false);
            _fTenMinChangeSpeed = _is.Read(_fTenMinChangeSpeed, 1, false);
            _fFifteenMinChangeSpeed = _is.Read(_fFifteenMinChangeSpeed, 2, false);
            _fDay5Preclose = _is.Read(_fDay5Preclose, 3, false);
            _fDay10Preclose = _is.Read(_fDay10Preclose, 4, false);
            _fDay20Preclose = _is.Read(_fDay20Preclose, 5, false);
            _fDay30Preclose = _is.Read(_fDay30Preclose, 6, false);
            _lTotalShares = _is.Read(_lTotalShares, 7, false);
            _lTotalBidVol = _is.Read(_lTotalBidVol, 8, false);
            _lTotalOfferVol = _is.Read(_lTotalOfferVol, 9, false);
            _fTotalBidMoney = _is.Read(_fTotalBidMoney, 10, false);
            _fTotalOfferMoney = _is.Read(_fTotalOfferMoney, 11, false);
            _iFlatNum = _is.Read(_iFlatNum, 12, false);
            _lAfterVolume = _is.Read(_lAfterVolume, 13, false);
            _fAfterAmout = _is.Read(_fAfterAmout, 14, false);
            _sStockLimitUpInfo = _is.Read(_sStockLimitUpInfo, 15, false);
            _iUpLimitNum = _is.Read(_iUpLimitNum, 16, false);
            _iDownLimitNum = _is.Read(_iDownLimitNum, 17, false);
            _sClassify = _is.Read(_sClassify, 18, false);
            _iFirstLimitUpTime = _is.Read(_iFirstLimitUpTime, 19, false);
            _iLastLimitUpTime = _is.Read(_iLastLimitUpTime, 20, false);
            _iOpenLimitNum = _is.Read(_iOpenLimitNum, 21, false);
            _lActualShares = _is.Read(_lActualShares, 22, false);
            _fActualTurnoverRate = _is.Read(_fActualTurnoverRate, 23, false);
            _iContinueLimitUpNum = _is.Read(_iContinueLimitUpNum, 24, false);
            _iDirectLimitUpNum = _is.Read(_iDirectLimitUpNum, 25, false);
            // Tag 26 holds the 3-minute speed, even though it sits among the limit-up and
            // limit-down fields.
            _fThreeMinChangeSpeed = _is.Read(_fThreeMinChangeSpeed, 26, false);
            _iLastOpenLimitUpTime = _is.Read(_iLastOpenLimitUpTime, 27, false);
            _iFirstLimitDownTime = _is.Read(_iFirstLimitDownTime, 28, false);
            _iLastLimitDownTime = _is.Read(_iLastLimitDownTime, 29, false);
            _iOpenDownNum = _is.Read(_iOpenDownNum, 30, false);
            _fOneMinChangeSpeed = _is.Read(_fOneMinChangeSpeed, 31, false);
            _lStockFlag = _is.Read(_lStockFlag, 32, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Prints each field under its property name, in tag order, passing _level to
            // ProtocolDisplayer.
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_fFiveMinChangeSpeed, "fFiveMinChangeSpeed");
            _disp.Display(_fTenMinChangeSpeed, "fTenMinChangeSpeed");
            _disp.Display(_fFifteenMinChangeSpeed, "fFifteenMinChangeSpeed");
            _disp.Display(_fDay5Preclose, "fDay5Preclose");
            _disp.Display(_fDay10Preclose, "fDay10Preclose");
            _disp.Display(_fDay20Preclose, "fDay20Preclose");
            _disp.Display(_fDay30Preclose, "fDay30Preclose");
            _disp.Display(_lTotalShares, "lTotalShares");
            _disp.Display(_lTotalBidVol, "lTotalBidVol");
            _disp.Display(_lTotalOfferVol, "lTotalOfferVol");
            _disp.Display(_fTotalBidMoney, "fTotalBidMoney");
            _disp.Display(_fTotalOfferMoney, "fTotalOfferMoney");
            _disp.Display(_iFlatNum, "iFlatNum");
            _disp.Display(_lAfterVolume, "lAfterVolume");
            _disp.Display(_fAfterAmout, "fAfterAmout");
            _disp.Display(_sStockLimitUpInfo, "sStockLimitUpInfo");
            _disp.Display(_iUpLimitNum, "iUpLimitNum");
            _disp.Display(_iDownLimitNum, "iDownLimitNum");
            _disp.Display(_sClassify, "sClassify");
            _disp.Display(_iFirstLimitUpTime, "iFirstLimitUpTime");
            _disp.Display(_iLastLimitUpTime, "iLastLimitUpTime");
            _disp.Display(_iOpenLimitNum, "iOpenLimitNum");
            _disp.Display(_lActualShares, "lActualShares");
            _disp.Display(_fActualTurnoverRate, "fActualTurnoverRate");
            _disp.Display(_iContinueLimitUpNum, "iContinueLimitUpNum");
            _disp.Display(_iDirectLimitUpNum, "iDirectLimitUpNum");
            _disp.Display(_fThreeMinChangeSpeed, "fThreeMinChangeSpeed");
            _disp.Display(_iLastOpenLimitUpTime, "iLastOpenLimitUpTime");
            _disp.Display(_iFirstLimitDownTime, "iFirstLimitDownTime");
            _disp.Display(_iLastLimitDownTime, "iLastLimitDownTime");
            _disp.Display(_iOpenDownNum, "iOpenDownNum");
            _disp.Display(_fOneMinChangeSpeed, "fOneMinChangeSpeed");
            _disp.Display(_lStockFlag, "lStockFlag");
        }

        #endregion
    };
}
