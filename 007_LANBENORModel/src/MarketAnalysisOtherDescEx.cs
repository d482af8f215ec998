using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//jce strcut: MarketAnalysisOtherDescEx
//index=0 name=sName		     名称
//index=1 name=sCode		     代码
//index=2 name=fNow		     现价
//index=3 name=fChg		涨跌幅
//index=4 name=f5DayChg           	    5日涨跌幅
//index=5 name=f10DayChg         	    10日涨跌幅
//index=6 name=f20DayChg          	    20日涨跌幅
//index=7 name=lVol			成交量
//index=8 name=fAmount          		    成交额
//index=9 name=stShortTag               空方标记
//index=10 name=stLongTag            多方标记
//index=11 name=sSpell            用时可能要全拼排序
namespace LANBENOR.Model
{
    /// <summary>
    /// Extended per-stock summary: name, code, price, multi-day changes, volume, turnover, short
    /// and long tags and spelling, under tags 0-11.
    /// </summary>
    public sealed class MarketAnalysisOtherDescEx : ProtocolStruct
    {
        /// <summary>
        /// The 5-, 10- and 20-day change fields alongside this one are separate floats, each
        /// carried on its own tag.
        /// </summary>
        private float _fNow;

        private float _fChg;

        private float _f5DayChg;

        private float _f10DayChg;

        private float _f20DayChg;

        /// <summary>
        /// Volume is held in an int, so it is written and read as a 32-bit value.
        /// </summary>
        private int _lVol;

        private float _fAmount;

        /// <summary>
        /// (JCE 结构体) 
        /// </summary>
        private LongShortTag _stShortTag;

        /// <summary>
        /// (JCE 结构体) 
        /// </summary>
        private LongShortTag _stLongTag;

        /// <summary>
        /// 名称
        /// </summary>
        private string _sName = string.Empty;

        /// <summary>
        /// 代码
        /// </summary>
        private string _sCode = string.Empty;

        /// <summary>
        /// 用时可能要全拼排序
        /// </summary>
        private string _sSpell = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="LANBENOR.Model.MarketAnalysisOtherDescEx"/> class.
        /// </summary>
        public MarketAnalysisOtherDescEx()
        {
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
        /// 5日涨跌幅
        /// </summary>
        public float f5DayChg
        {
            get { return _f5DayChg; }
            set { _f5DayChg = value; }
        }

        /// <summary>
        /// 10日涨跌幅
        /// </summary>
        public float f10DayChg
        {
            get { return _f10DayChg; }
            set { _f10DayChg = value; }
        }

        /// <summary>
        /// 20日涨跌幅
        /// </summary>
        public float f20DayChg
        {
            get { return _f20DayChg; }
            set { _f20DayChg = value; }
        }

        /// <summary>
        /// 成交量
        /// </summary>
        public int lVol
        {
            get { return _lVol; }
            set { _lVol = value; }
        }

        /// <summary>
        /// 成交额
        /// </summary>
        public float fAmount
        {
            get { return _fAmount; }
            set { _fAmount = value; }
        }

        /// <summary>
        /// 空方标记
        /// </summary>
        public LongShortTag stShortTag
        {
            get { return _stShortTag; }
            set { _stShortTag = value; }
        }

        /// <summary>
        /// 多方标记
        /// </summary>
        public LongShortTag stLongTag
        {
            get { return _stLongTag; }
            set { _stLongTag = value; }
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
            // Strings lead with tags 0-1, numbers take tags 2-8, the two LongShortTag structs take
            // tags 9-10, and the spelling takes tag 11.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sName, 0);
            _os.Write(sCode, 1);
            _os.Write(fNow, 2);
            _os.Write(fChg, 3);
            _os.Write(f5DayChg, 4);
            _os.Write(f10DayChg, 5);
            _os.Write(f20DayChg, 6);
            _os.Write(lVol, 7);
            _os.Write(fAmount, 8);
            _os.Write(stShortTag, 9);
            _os.Write(stLongTag, 10);
            _os.Write(sSpell, 11);
        }

        /// <summary>
        /// Reads from.
        /// </summary>
        /// <param name="_is">Is.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Every tag is optional. The LongShortTag structs are built fresh, and other fields
            // keep their current value when their tag is absent.
            sName = _is.Read(sName, 0, false);
            sCode = _is.Read(sCode, 1, false);
            fNow = _is.Read(fNow, 2, false);
            fChg = _is.Read(fChg, 3, false);
            f5DayChg = _is.Read(f5DayChg, 4, false);
            f10DayChg = _is.Read(f10DayChg, 5, false);
            f20DayChg = _is.Read(f20DayChg, 6, false);
            lVol = _is.Read(lVol, 7, false);
            fAmount = _is.Read(fAmount, 8, false);
            stShortTag = _is.Read<LongShortTag>(9, false);
            stLongTag = _is.Read<LongShortTag>(10, false);
            sSpell = _is.Read(sSpell, 11, false);
        }

        /// <summary>
        /// Display the specified _os and _level.
        /// </summary>
        /// <param name="_os">Os.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints in tag order. Label ids are shared with the other analysis structs for the
            // common fields.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sName, l.ej(1628063546));
            _ds.Display(sCode, l.ej(1628063243));
            _ds.Display(fNow, l.ej(1628073376));
            _ds.Display(fChg, l.ej(1628074234));
            _ds.Display(f5DayChg, l.ej(1628109801));
            _ds.Display(f10DayChg, l.ej(1628109786));
            _ds.Display(f20DayChg, l.ej(1628109770));
            _ds.Display(lVol, l.ej(1628074138));
            _ds.Display(fAmount, l.ej(1628066176));
            _ds.Display(stShortTag, l.ej(1628103067));
            _ds.Display(stLongTag, l.ej(1628103050));
            _ds.Display(sSpell, l.ej(1628109814));
        }
    }
}
