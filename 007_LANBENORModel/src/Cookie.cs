/*
 * Holds an md5 string, an int timestamp and a data string as a protocol record under tags 0, 1 and
 * 2.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// cookie的格式: base64编码(json数据)
    /// </summary>
    public sealed class Cookie : ProtocolStruct
    {
        /// <summary>
        /// Both strings start empty, so an unset cookie holds empty md5 and data values rather than
        /// null.
        /// </summary>
        private string _sMd5 = string.Empty;
        /// <summary>
        /// An int, so any timestamp stored here must fit in 32 signed bits, up to 2147483647.
        /// </summary>
        private int _iTimeStamp;
        private string _sData = string.Empty;

        public string sMd5
        {
            get { return _sMd5; }
            set { _sMd5 = value; }
        }

        public int iTimeStamp
        {
            get { return _iTimeStamp; }
            set { _iTimeStamp = value; }
        }

        public string sData
        {
            get { return _sData; }
            set { _sData = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_sMd5, 0);
            os.Write(_iTimeStamp, 1);
            os.Write(_sData, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads in the same order and tags as WriteTo; the record does not compare sMd5 with
            // sData itself.
            _sMd5 = _is.Read(_sMd5, 0, false);
            _iTimeStamp = _is.Read(_iTimeStamp, 1, false);
            _sData = _is.Read(_sData, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sMd5, "sMd5");
            _ds.Display(_iTimeStamp, "iTimeStamp");
            _ds.Display(_sData, "sData");
        }
    }
}
