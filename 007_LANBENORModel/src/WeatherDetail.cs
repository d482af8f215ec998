/*
 * Holds paired day and night weather values: an integer index and a text description for each
 * half, plus wind direction and wind power text for each half. As a ProtocolStruct it is moved
 * through the protocol streams. WriteTo emits the eight properties under tags 0 to 7, and ReadFrom
 * takes them back under the same tags. Display appends them to a caller's StringBuilder.
 * WeatherSimple nests one instance under its own tag 17.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WeatherDetail : ProtocolStruct
    {
        /// <summary>
        /// 白天天气索引
        /// </summary>
        private int _nDayWeaIndex = 0;
        /// <summary>
        /// 晚上天气索引
        /// </summary>
        private int _nNightWeaIndex = 0;
        /// <summary>
        /// Text fields start as empty strings rather than null, so an instance that is never
        /// assigned still hands non-null strings to WriteTo and Display.
        /// </summary>
        private string _sDayWeather = string.Empty;
        private string _sNightWeather = string.Empty;
        private string _sDayWind = string.Empty;
        private string _sDayWindPower = string.Empty;
        private string _sNightWind = string.Empty;
        private string _sNightWindPower = string.Empty;

        /// <summary>
        /// 白天天气索引
        /// </summary>
        public int nDayWeaIndex
        {
            get { return _nDayWeaIndex; }
            set { _nDayWeaIndex = value; }
        }

        public string sDayWeather
        {
            get { return _sDayWeather; }
            set { _sDayWeather = value; }
        }

        /// <summary>
        /// 晚上天气索引
        /// </summary>
        public int nNightWeaIndex
        {
            get { return _nNightWeaIndex; }
            set { _nNightWeaIndex = value; }
        }

        public string sNightWeather
        {
            get { return _sNightWeather; }
            set { _sNightWeather = value; }
        }

        public string sDayWind
        {
            get { return _sDayWind; }
            set { _sDayWind = value; }
        }

        public string sDayWindPower
        {
            get { return _sDayWindPower; }
            set { _sDayWindPower = value; }
        }

        public string sNightWind
        {
            get { return _sNightWind; }
            set { _sNightWind = value; }
        }

        public string sNightWindPower
        {
            get { return _sNightWindPower; }
            set { _sNightWindPower = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tag numbers interleave day and night. The day index is 0, the day description 1, the
            // night index 2 and the night description 3. Day wind takes 4 and 5, and night wind
            // takes 6 and 7. ReadFrom must use the same number for each property, or data encoded
            // with the old numbers no longer pairs with this field.
            _os.Write(nDayWeaIndex, 0);
            _os.Write(sDayWeather, 1);
            _os.Write(nNightWeaIndex, 2);
            _os.Write(sNightWeather, 3);
            _os.Write(sDayWind, 4);
            _os.Write(sDayWindPower, 5);
            _os.Write(sNightWind, 6);
            _os.Write(sNightWindPower, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the property's current value and its tag, and its result
            // overwrites the property. A fresh object passes 0 for the indexes and empty strings
            // for the text; the order here matches WriteTo.
            nDayWeaIndex = _is.Read(nDayWeaIndex, 0, false);
            sDayWeather = _is.Read(sDayWeather, 1, false);
            nNightWeaIndex = _is.Read(nNightWeaIndex, 2, false);
            sNightWeather = _is.Read(sNightWeather, 3, false);
            sDayWind = _is.Read(sDayWind, 4, false);
            sDayWindPower = _is.Read(sDayWindPower, 5, false);
            sNightWind = _is.Read(sNightWind, 6, false);
            sNightWindPower = _is.Read(sNightWindPower, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // One Display call per property, in tag order, all appended at the caller's _level.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(nDayWeaIndex, l.ej(1628175694));
            _ds.Display(sDayWeather, l.ej(1628175675));
            _ds.Display(nNightWeaIndex, l.ej(1628175657));
            _ds.Display(sNightWeather, l.ej(1628175636));
            _ds.Display(sDayWind, l.ej(1628175616));
            _ds.Display(sDayWindPower, l.ej(1628175857));
            _ds.Display(sNightWind, l.ej(1628175837));
            _ds.Display(sNightWindPower, l.ej(1628175820));
        }
    }
}
