/*
 * Tags a raw byte array with an int type under tags 0 and 1; the bytes are passed through as they
 * are, with no parsing here.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CustomFieldValue : ProtocolStruct
    {
        private int _iType;
        /// <summary>
        /// Null until set or decoded; nothing in this record checks that the bytes agree with
        /// iType.
        /// </summary>
        private byte[] _vtData;

        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        public byte[] vtData
        {
            get { return _vtData; }
            set { _vtData = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_iType, 0);
            os.Write(_vtData, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iType = _is.Read(_iType, 0, false);
            // Reads the byte array from tag 1 after the type at tag 0.
            _vtData = _is.Read(_vtData, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iType, "iType");
            _ds.Display(_vtData, "vtData");
        }
    }
}
