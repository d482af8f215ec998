/*
 * Holds a weather summary as seventeen strings followed by a nested WeatherDetail. The strings
 * cover temperatures, date and week, weather, name, wind, lunar year, holiday, a jump URL, current
 * temperature, air quality and dressing index. WriteTo and ReadFrom carry the strings under tags 0
 * to 16 and the WeatherDetail under tag 17, and Display prints them in that same order. WeatherRsp
 * keeps a list of these.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WeatherSimple : ProtocolStruct
    {
        /// <summary>
        /// 天气详情
        /// </summary>
        private WeatherDetail _stWeatherDetail;
        /// <summary>
        /// 白天天气
        /// </summary>
        private string _sDWeaIndex = string.Empty;
        /// <summary>
        /// Declaration order differs from wire order: stWeatherDetail is declared first but written
        /// last under tag 17, and sDWeaIndex is tag 0. Only the numbers passed in WriteTo and
        /// ReadFrom matter to the encoding. sDWeaIndex is a string here, while WeatherDetail keeps
        /// its indexes as int.
        /// </summary>
        private string _sMaxT = string.Empty;
        private string _sMinT = string.Empty;
        private string _sTim = string.Empty;
        private string _sWeek = string.Empty;
        private string _sDweather = string.Empty;
        private string _sName = string.Empty;
        private string _sWind = string.Empty;
        private string _sWindPower = string.Empty;
        private string _sLunarYear = string.Empty;
        private string _sHoliday = string.Empty;
        private string _sJumpUrl = string.Empty;
        /// <summary>
        /// 当前温度
        /// </summary>
        private string _sCurrentT = string.Empty;
        /// <summary>
        /// 空气质量描述
        /// </summary>
        private string _sAQIDes = string.Empty;
        /// <summary>
        /// 空气质量值
        /// </summary>
        private string _sAQI = string.Empty;
        /// <summary>
        /// sNewCurT sits beside sCurrentT as a separate string with its own tag, 15; nothing in
        /// this class derives one from the other.
        /// </summary>
        private string _sNewCurT = string.Empty;
        /// <summary>
        /// 穿衣指数
        /// </summary>
        private string _sDressingIndex = string.Empty;

        /// <summary>
        /// 白天天气
        /// </summary>
        public string sDWeaIndex
        {
            get { return _sDWeaIndex; }
            set { _sDWeaIndex = value; }
        }

        public string sMaxT
        {
            get { return _sMaxT; }
            set { _sMaxT = value; }
        }

        public string sMinT
        {
            get { return _sMinT; }
            set { _sMinT = value; }
        }

        public string sTim
        {
            get { return _sTim; }
            set { _sTim = value; }
        }

        public string sWeek
        {
            get { return _sWeek; }
            set { _sWeek = value; }
        }

        public string sDweather
        {
            get { return _sDweather; }
            set { _sDweather = value; }
        }

        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        public string sWind
        {
            get { return _sWind; }
            set { _sWind = value; }
        }

        public string sWindPower
        {
            get { return _sWindPower; }
            set { _sWindPower = value; }
        }

        public string sLunarYear
        {
            get { return _sLunarYear; }
            set { _sLunarYear = value; }
        }

        public string sHoliday
        {
            get { return _sHoliday; }
            set { _sHoliday = value; }
        }

        public string sJumpUrl
        {
            get { return _sJumpUrl; }
            set { _sJumpUrl = value; }
        }

        /// <summary>
        /// 当前温度
        /// </summary>
        public string sCurrentT
        {
            get { return _sCurrentT; }
            set { _sCurrentT = value; }
        }

        /// <summary>
        /// 空气质量描述
        /// </summary>
        public string sAQIDes
        {
            get { return _sAQIDes; }
            set { _sAQIDes = value; }
        }

        /// <summary>
        /// 空气质量值
        /// </summary>
        public string sAQI
        {
            get { return _sAQI; }
            set { _sAQI = value; }
        }

        public string sNewCurT
        {
            get { return _sNewCurT; }
            set { _sNewCurT = value; }
        }

        /// <summary>
        /// 穿衣指数
        /// </summary>
        public string sDressingIndex
        {
            get { return _sDressingIndex; }
            set { _sDressingIndex = value; }
        }

        /// <summary>
        /// 天气详情
        /// </summary>
        public WeatherDetail stWeatherDetail
        {
            get { return _stWeatherDetail; }
            set { _stWeatherDetail = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tags run from 0 to 17 without gaps, one per property. ReadFrom and Display list the
            // same properties in the same order, so a new property needs a new tag in all three
            // methods, and existing tags must keep their numbers.
            _os.Write(sDWeaIndex, 0);
            _os.Write(sMaxT, 1);
            _os.Write(sMinT, 2);
            _os.Write(sTim, 3);
            _os.Write(sWeek, 4);
            _os.Write(sDweather, 5);
            _os.Write(sName, 6);
            _os.Write(sWind, 7);
            _os.Write(sWindPower, 8);
            _os.Write(sLunarYear, 9);
            _os.Write(sHoliday, 10);
            _os.Write(sJumpUrl, 11);
            _os.Write(sCurrentT, 12);
            _os.Write(sAQIDes, 13);
            _os.Write(sAQI, 14);
            _os.Write(sNewCurT, 15);
            _os.Write(sDressingIndex, 16);
            // The nested WeatherDetail goes last under tag 17; on a fresh instance it is still
            // null because its field has no initializer.
            _os.Write(stWeatherDetail, 17);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each string read receives the current value, an empty string on a fresh object,
            // together with its tag, and assigns the result back.
            sDWeaIndex = _is.Read(sDWeaIndex, 0, false);
            sMaxT = _is.Read(sMaxT, 1, false);
            sMinT = _is.Read(sMinT, 2, false);
            sTim = _is.Read(sTim, 3, false);
            sWeek = _is.Read(sWeek, 4, false);
            sDweather = _is.Read(sDweather, 5, false);
            sName = _is.Read(sName, 6, false);
            sWind = _is.Read(sWind, 7, false);
            sWindPower = _is.Read(sWindPower, 8, false);
            sLunarYear = _is.Read(sLunarYear, 9, false);
            sHoliday = _is.Read(sHoliday, 10, false);
            sJumpUrl = _is.Read(sJumpUrl, 11, false);
            sCurrentT = _is.Read(sCurrentT, 12, false);
            sAQIDes = _is.Read(sAQIDes, 13, false);
            sAQI = _is.Read(sAQI, 14, false);
            sNewCurT = _is.Read(sNewCurT, 15, false);
            sDressingIndex = _is.Read(sDressingIndex, 16, false);
            // The WeatherDetail read passes no current value, so stWeatherDetail is replaced by
            // the object the stream yields for tag 17.
            stWeatherDetail = _is.Read<WeatherDetail>(17, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // One entry per property in tag order, ending with the nested WeatherDetail through
            // the generic Display overload.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDWeaIndex, l.ej(1628175474));
            _ds.Display(sMaxT, l.ej(1628175457));
            _ds.Display(sMinT, l.ej(1628175445));
            _ds.Display(sTim, l.ej(1628175433));
            _ds.Display(sWeek, l.ej(1628175422));
            _ds.Display(sDweather, l.ej(1628175410));
            _ds.Display(sName, l.ej(1628063546));
            _ds.Display(sWind, l.ej(1628175394));
            _ds.Display(sWindPower, l.ej(1628175382));
            _ds.Display(sLunarYear, l.ej(1628175365));
            _ds.Display(sHoliday, l.ej(1628175604));
            _ds.Display(sJumpUrl, l.ej(1628097055));
            _ds.Display(sCurrentT, l.ej(1628175589));
            _ds.Display(sAQIDes, l.ej(1628175573));
            _ds.Display(sAQI, l.ej(1628175559));
            _ds.Display(sNewCurT, l.ej(1628175548));
            _ds.Display(sDressingIndex, l.ej(1628175533));
            _ds.Display<WeatherDetail>(stWeatherDetail, l.ej(1628175512));
        }
    }
}
