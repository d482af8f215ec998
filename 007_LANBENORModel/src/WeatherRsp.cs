/*
 * Pairs an integer iResult with a CityInfo, a list of WeatherSimple entries and a CityInfoVec.
 * WriteTo and ReadFrom handle them under tags 0 to 3, using the generic overloads for the list and
 * nested structs. Display prints them in the same tag order.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WeatherRsp : ProtocolStruct
    {
        private int _iResult = 0;
        private CityInfo _stWeatherCity;
        /// <summary>
        /// The list and both nested structs have no initializer and start null; only iResult has a
        /// value, 0, on a fresh instance.
        /// </summary>
        private List<WeatherSimple> _vcWeatherInfo;
        private CityInfoVec _stCityInfoVec;

        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        public CityInfo stWeatherCity
        {
            get { return _stWeatherCity; }
            set { _stWeatherCity = value; }
        }

        public List<WeatherSimple> vcWeatherInfo
        {
            get { return _vcWeatherInfo; }
            set { _vcWeatherInfo = value; }
        }

        public CityInfoVec stCityInfoVec
        {
            get { return _stCityInfoVec; }
            set { _stCityInfoVec = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iResult, 0);
            _os.Write(stWeatherCity, 1);
            _os.Write<WeatherSimple>(vcWeatherInfo, 2);
            _os.Write(stCityInfoVec, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iResult = _is.Read(iResult, 0, false);
            stWeatherCity = _is.Read<CityInfo>(1, false);
            // The list read gets the current list as its first argument and assigns the returned
            // list back. The two struct reads get only a tag and a type.
            vcWeatherInfo = _is.Read<WeatherSimple>(vcWeatherInfo, 2, false);
            stCityInfoVec = _is.Read<CityInfoVec>(3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iResult, l.ej(1628071818));
            _ds.Display<CityInfo>(stWeatherCity, l.ej(1628175770));
            _ds.Display<WeatherSimple>(vcWeatherInfo, l.ej(1628168164));
            _ds.Display<CityInfoVec>(stCityInfoVec, l.ej(1628175750));
        }
    }
}
