/*
 * Defines a protocol request of two integers: a config type at tag 0 and a last-update time at tag
 * 1. WriteTo, ReadFrom and Display handle the fields in the same tag order, so a new field needs a
 * fresh tag added to all three.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class LoadConfigReq : ProtocolStruct
    {
        private int _iLoadConfigType;

        private int _iLastUpdateTime;

        public LoadConfigReq()
        {
        }

        public int iLoadConfigType
        {
            get
            {
                return _iLoadConfigType;
            }
            set
            {
                _iLoadConfigType = value;
            }
        }

        public int iLastUpdateTime
        {
            get
            {
                return _iLastUpdateTime;
            }
            set
            {
                _iLastUpdateTime = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iLoadConfigType, 0);
            // ReadFrom reads iLastUpdateTime at the same tag 1, so the two must change together.
            _os.Write(iLastUpdateTime, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current value and its tag; the result replaces the property.
            iLoadConfigType = _is.Read(iLoadConfigType, 0, false);
            iLastUpdateTime = _is.Read(iLastUpdateTime, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iLoadConfigType, "iLoadConfigType");
            _ds.Display(iLastUpdateTime, "iLastUpdateTime");
        }
    }
}
