/*
 * Carries an integer iReq, a raw byte array vLBSKeyData and a nested CityInfo. WriteTo and
 * ReadFrom move the three under tags 0, 1 and 2, and Display renders them through
 * ProtocolDisplayer in that order.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WeatherReq : ProtocolStruct
    {
        private int _iReq = 0;
        /// <summary>
        /// The byte array and CityInfo fields have no initializer, so they are null until a setter
        /// or ReadFrom assigns them.
        /// </summary>
        private byte[] _vLBSKeyData;
        private CityInfo _stCityInfo;

        public int iReq
        {
            get { return _iReq; }
            set { _iReq = value; }
        }

        public byte[] vLBSKeyData
        {
            get { return _vLBSKeyData; }
            set { _vLBSKeyData = value; }
        }

        public CityInfo stCityInfo
        {
            get { return _stCityInfo; }
            set { _stCityInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iReq, 0);
            _os.Write(vLBSKeyData, 1);
            _os.Write(stCityInfo, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iReq = _is.Read(iReq, 0, false);
            vLBSKeyData = _is.Read(vLBSKeyData, 1, false);
            // The int and byte array reads are given their current value. The CityInfo read gets
            // only a type and a tag, so the property is replaced by whatever the stream yields.
            stCityInfo = _is.Read<CityInfo>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iReq, l.ej(1628175798));
            _ds.Display(vLBSKeyData, l.ej(1628100311));
            _ds.Display<CityInfo>(stCityInfo, l.ej(1628175787));
        }
    }
}
