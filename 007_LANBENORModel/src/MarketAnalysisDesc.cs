/*
 * Carries one summary row: a code string, a current price, two change figures, three period
 * signals and an overall advice value, at tags 0 to 7. WriteTo writes them in tag order, with the
 * code first and fChgValue last. ReadFrom reads them back by the same tags, and Display prints
 * each under an l.ej label. The fields are declared in a different order from the tags, so the tag
 * numbers in the two methods fix the layout.
 */
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//jce strcut: MarketAnalysisDesc
//index=0  name=sDtCode                代码
//index=1  name=fNow                         现价
//index=2  name=fChg                         涨跌值
//index=3  name=eDaySig                短期（小于10天）个别行情标记
//index=4  name=eWeekSig               中期(大于等于10天，少于40天)个别行情标记
//index=5  name=eMonthSig              长期（大于等于40天）个别行情标记
//index=6  name=eAdvise                总投资建议
//index=7  name=fChgValue            涨跌额
namespace LANBENOR.Model
{
    /// <summary>
    /// 全景图总结果
    /// </summary>
    public sealed class MarketAnalysisDesc : ProtocolStruct
    {
        /// <summary>
        /// 现价
        /// </summary>
        private float _fNow;

        /// <summary>
        /// 涨跌值
        /// </summary>
        private float _fChg;

        /// <summary>
        /// 短期（小于10天）个别行情标记
        /// </summary>
        private int _eDaySig;

        /// <summary>
        /// 中期(大于等于10天，少于40天)个别行情标记
        /// </summary>
        private int _eWeekSig;

        /// <summary>
        /// 长期（大于等于40天）个别行情标记
        /// </summary>
        private int _eMonthSig;

        /// <summary>
        /// 总投资建议
        /// </summary>
        private int _eAdvise;

        /// <summary>
        /// 涨跌额
        /// </summary>
        private float _fChgValue;

        /// <summary>
        /// 代码
        /// </summary>
        private string _sDtCode = string.Empty;

        public MarketAnalysisDesc()
        {
        }

        /// <summary>
        /// 代码
        /// </summary>
        public string sDtCode
        {
            get { return _sDtCode; }
            set { _sDtCode = value; }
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
        /// 涨跌值
        /// </summary>
        public float fChg
        {
            get { return _fChg; }
            set { _fChg = value; }
        }

        /// <summary>
        /// 短期（小于10天）个别行情标记
        /// </summary>
        public int eDaySig
        {
            get { return _eDaySig; }
            set { _eDaySig = value; }
        }

        /// <summary>
        /// 中期(大于等于10天，少于40天)个别行情标记
        /// </summary>
        public int eWeekSig
        {
            get { return _eWeekSig; }
            set { _eWeekSig = value; }
        }

        /// <summary>
        /// 长期（大于等于40天）个别行情标记
        /// </summary>
        public int eMonthSig
        {
            get { return _eMonthSig; }
            set { _eMonthSig = value; }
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
        /// 涨跌额
        /// </summary>
        public float fChgValue
        {
            get { return _fChgValue; }
            set { _fChgValue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtCode, 0);
            // Prices and changes are float, so a figure such as 10.01 is held only to float
            // precision; the three float fields sit at tags 1, 2 and 7.
            _os.Write(fNow, 1);
            _os.Write(fChg, 2);
            // The signal and advice fields are plain ints at tags 3 to 6; nothing here maps them
            // to names or checks their range, so any int value passes through.
            _os.Write(eDaySig, 3);
            _os.Write(eWeekSig, 4);
            _os.Write(eMonthSig, 5);
            _os.Write(eAdvise, 6);
            // fChgValue takes tag 7, after the int fields, even though it is a float like fNow and
            // fChg; ReadFrom finds it there only because both methods use 7.
            _os.Write(fChgValue, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads follow the same tag sequence as WriteTo, and each reassigns its property from
            // the decoder result.
            sDtCode = _is.Read(sDtCode, 0, false);
            fNow = _is.Read(fNow, 1, false);
            fChg = _is.Read(fChg, 2, false);
            // eDaySig, eWeekSig and eMonthSig take tags 3, 4 and 5. Per their comments they split
            // the horizon into under 10 days, 10 to 39 days, and 40 days or more, so a 25-day
            // horizon belongs to eWeekSig.
            eDaySig = _is.Read(eDaySig, 3, false);
            eWeekSig = _is.Read(eWeekSig, 4, false);
            eMonthSig = _is.Read(eMonthSig, 5, false);
            eAdvise = _is.Read(eAdvise, 6, false);
            fChgValue = _is.Read(fChgValue, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Labels for fNow and fChg reuse the l.ej keys of the same fields in
            // MarketAnalysisOtherDesc and MarketAnalysisOtherDescEx, and the labels for fChgValue
            // and eAdvise reuse those in MarketAnalysisOtherDesc.
            _ds.Display(sDtCode, l.ej(1628102293));
            _ds.Display(fNow, l.ej(1628073376));
            _ds.Display(fChg, l.ej(1628074234));
            _ds.Display(eDaySig, l.ej(1628109693));
            _ds.Display(eWeekSig, l.ej(1628109679));
            _ds.Display(eMonthSig, l.ej(1628109664));
            _ds.Display(eAdvise, l.ej(1628109648));
            _ds.Display(fChgValue, l.ej(1628074187));
        }
    }
}
