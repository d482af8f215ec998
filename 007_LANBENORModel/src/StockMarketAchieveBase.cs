/*
 * Holds one stock entry (code, name, selection date and price, 10-day and 30-day change, update
 * time) and moves it to and from the tagged protocol stream. WriteTo emits each property under a
 * fixed tag from 0 to 6. ReadFrom reads those same tags back, in the same order, into the
 * properties. Display prints every field with its name for logging. The tag numbers are the only
 * link between the writing side and the reading side, so both must keep them identical.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockMarketAchieveBase : ProtocolStruct
    {
        /// <summary>
        ///  股票代码
        /// </summary>
        private string _sCode = string.Empty;
        /// <summary>
        ///  股票名称
        /// </summary>
        private string _sCodeName = string.Empty;
        /// <summary>
        ///  圈选日期
        /// </summary>
        private long _lSelectDate;
        /// <summary>
        ///  圈选日价格
        /// </summary>
        private float _fSelectPx;
        /// <summary>
        ///  10天涨跌幅
        /// </summary>
        private float _f10DayZDF;
        /// <summary>
        ///  30天涨跌幅
        /// </summary>
        private float _f30DayZDF;
        /// <summary>
        ///  更新时间
        /// </summary>
        private long _lUpdateDate;
        /// <summary>
        /// The constructor does nothing, so every default comes from the field initializers above.
        /// </summary>
        public StockMarketAchieveBase()
        {

        }
        public string sCode
        {
            get
            {
                return _sCode;
            }
            set
            {
                _sCode = value;
            }
        }
        public string sCodeName
        {
            get
            {
                return _sCodeName;
            }
            set
            {
                _sCodeName = value;
            }
        }
        public long lSelectDate
        {
            get
            {
                return _lSelectDate;
            }
            set
            {
                _lSelectDate = value;
            }
        }
        public float fSelectPx
        {
            get
            {
                return _fSelectPx;
            }
            set
            {
                _fSelectPx = value;
            }
        }
        public float f10DayZDF
        {
            get
            {
                return _f10DayZDF;
            }
            set
            {
                _f10DayZDF = value;
            }
        }
        public float f30DayZDF
        {
            get
            {
                return _f30DayZDF;
            }
            set
            {
                _f30DayZDF = value;
            }
        }
        public long lUpdateDate
        {
            get
            {
                return _lUpdateDate;
            }
            set
            {
                _lUpdateDate = value;
            }
        }
        #region 序列化辅助函数

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new ProtocolEncodeStream built from es, not through es itself.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 6 must stay in step with ReadFrom. If a number changes here but not there,
            // a value written under one tag is looked for under another and the round trip breaks.
            _os.Write(sCode, 0);
            _os.Write(sCodeName, 1);
            _os.Write(lSelectDate, 2);
            _os.Write(fSelectPx, 3);
            _os.Write(f10DayZDF, 4);
            _os.Write(f30DayZDF, 5);
            _os.Write(lUpdateDate, 6);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the property's current value along with the tag, and its result
            // replaces the property. Every field in this type passes false as the third argument.
            sCode = _is.Read(sCode, 0, false);
            sCodeName = _is.Read(sCodeName, 1, false);
            lSelectDate = _is.Read(lSelectDate, 2, false);
            fSelectPx = _is.Read(fSelectPx, 3, false);
            f10DayZDF = _is.Read(f10DayZDF, 4, false);
            f30DayZDF = _is.Read(f30DayZDF, 5, false);
            lUpdateDate = _is.Read(lUpdateDate, 6, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The labels are literal strings, so renaming a property leaves its old name in the
            // log output.
            _ds.Display(sCode, "sCode");
            _ds.Display(sCodeName, "sCodeName");
            _ds.Display(lSelectDate, "lSelectDate");
            _ds.Display(fSelectPx, "fSelectPx");
            _ds.Display(f10DayZDF, "f10DayZDF");
            _ds.Display(f30DayZDF, "f30DayZDF");
            _ds.Display(lUpdateDate, "lUpdateDate");
        }

        #endregion
    }
}
