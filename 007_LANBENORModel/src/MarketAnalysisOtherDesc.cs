//jce strcut: MarketAnalysisOtherDesc
//index=0  name=eAdvise       				总投资建议
//index=1  name=eCurrSig				个别行情标记
//index=2  name=stDaySig				短期（小于10天）个别行情标记
//index=3  name=stWeekSig				中期(大于等于10天，少于40天)个别行情标记
//index=4  name=stMonthSig			长期（大于等于40天）个别行情标记
//index=5  name=fNow              	   现价
//index=6  name=fChg             	    涨跌幅
//index=7  name=sName             	  名称
//index=8  name=sCode              	   代码
//index=9  name=fChgValue            涨跌额
//index=10 name=eTrSig                        趋势形态标记

using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// Analysis summary for one stock. Unlike MarketAnalysisDesc, the three period signals here are
    /// PeriodBBSig structs rather than ints, and the tag order differs.
    /// </summary>
    public sealed class MarketAnalysisOtherDesc : ProtocolStruct
    {
        /// <summary>
        /// (单个值)  
        /// </summary>
        private int _eAdvise;

        /// <summary>
        /// (单个值)  
        /// </summary>
        private int _eCurrSig;

        /// <summary>
        /// Period signal structs start null and stay null after ReadFrom if their tag is absent.
        /// </summary>
        private PeriodBBSig _stDaySig;

        private PeriodBBSig _stWeekSig;

        private PeriodBBSig _stMonthSig;

        private float _fNow;

        private float _fChg;

        private float _fChgValue;

        /// <summary>
        /// （单个值） 
        /// </summary>
        private int _eTrSig;

        /// <summary>
        /// Name and code start empty rather than null, so they are written as empty strings when
        /// unset.
        /// </summary>
        private string _sName = string.Empty;

        private string _sCode = string.Empty;

        /// <summary>
        /// 用时可能要全拼排序
        /// </summary>
        private string _sSpell = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="LANBENOR.Model.MarketAnalysisOtherDesc"/> class.
        /// </summary>
        public MarketAnalysisOtherDesc()
        {
        }

        /// <summary>
        /// 总投资建议
        /// </summary>
        public int eAdvise
        {
            get { return _eAdvise; }
            set { _eAdvise = value; }
        }

        /// <summary>
        /// 个别行情标记
        /// </summary>
        public int eCurrSig
        {
            get { return _eCurrSig; }
            set { _eCurrSig = value; }
        }

        /// <summary>
        /// 短期（小于10天）个别行情标记
        /// </summary>
        public PeriodBBSig stDaySig
        {
            get { return _stDaySig; }
            set { _stDaySig = value; }
        }

        /// <summary>
        /// 中期(大于等于10天，少于40天)个别行情标记
        /// </summary>
        public PeriodBBSig stWeekSig
        {
            get { return _stWeekSig; }
            set { _stWeekSig = value; }
        }

        /// <summary>
        /// 长期（大于等于40天）个别行情标记
        /// </summary>
        public PeriodBBSig stMonthSig
        {
            get { return _stMonthSig; }
            set { _stMonthSig = value; }
        }

        /// <summary>
        /// 现价
        /// </summary>
        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }

        /// <summary>
        /// 涨跌幅
        /// </summary>
        public float fChg
        {
            get { return _fChg; }
            set { _fChg = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        /// <summary>
        /// 代码
        /// </summary>
        public string sCode
        {
            get { return _sCode; }
            set { _sCode = value; }
        }

        /// <summary>
        /// 涨跌额
        /// </summary>
        public float fChgValue
        {
            get { return _fChgValue; }
            set { _fChgValue = value; }
        }

        /// <summary>
        /// 趋势形态标记
        /// </summary>
        public int eTrSig
        {
            get { return _eTrSig; }
            set { _eTrSig = value; }
        }

        /// <summary>
        /// 用时可能要全拼排序
        /// </summary>
        public string sSpell
        {
            get { return _sSpell; }
            set { _sSpell = value; }
        }

        /// <summary>
        /// Writes to.
        /// </summary>
        /// <param name="es">Es.</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0-10 follow the layout listed at the top of the file, and sSpell is sent as an
            // extra tag 11. Tags must match the peer.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(eAdvise, 0);
            _os.Write(eCurrSig, 1);
            _os.Write(stDaySig, 2);
            _os.Write(stWeekSig, 3);
            _os.Write(stMonthSig, 4);
            _os.Write(fNow, 5);
            _os.Write(fChg, 6);
            _os.Write(sName, 7);
            _os.Write(sCode, 8);
            _os.Write(fChgValue, 9);
            _os.Write(eTrSig, 10);
            _os.Write(sSpell, 11);
        }

        /// <summary>
        /// Reads from.
        /// </summary>
        /// <param name="_is">Is.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // All tags are optional. Structs at tags 2-4 are built fresh by the generic Read.
            // Other fields keep their current value when their tag is missing.
            eAdvise = _is.Read(eAdvise, 0, false);
            eCurrSig = _is.Read(eCurrSig, 1, false);
            stDaySig = _is.Read<PeriodBBSig>(2, false);
            stWeekSig = _is.Read<PeriodBBSig>(3, false);
            stMonthSig = _is.Read<PeriodBBSig>(4, false);
            fNow = _is.Read(fNow, 5, false);
            fChg = _is.Read(fChg, 6, false);
            sName = _is.Read(sName, 7, false);
            sCode = _is.Read(sCode, 8, false);
            fChgValue = _is.Read(fChgValue, 9, false);
            eTrSig = _is.Read(eTrSig, 10, false);
            sSpell = _is.Read(sSpell, 11, false);
        }

        /// <summary>
        /// Display the specified _os and _level.
        /// </summary>
        /// <param name="_os">Os.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Label ids for advice, price, change, name, code and change amount are the same ones
            // the other analysis structs use.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eAdvise, l.ej(1628109648));
            _ds.Display(eCurrSig, l.ej(1628109634));
            _ds.Display(stDaySig, l.ej(1628109619));
            _ds.Display(stWeekSig, l.ej(1628109604));
            _ds.Display(stMonthSig, l.ej(1628109588));
            _ds.Display(fNow, l.ej(1628073376));
            _ds.Display(fChg, l.ej(1628074234));
            _ds.Display(sName, l.ej(1628063546));
            _ds.Display(sCode, l.ej(1628063243));
            _ds.Display(fChgValue, l.ej(1628074187));
            _ds.Display(eTrSig, l.ej(1628109571));
            _ds.Display(sSpell, l.ej(1628109814));
        }
    }
}
