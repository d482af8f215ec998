/*
 * Pairs an integer iType with a raw byte array, written at tags 0 and 1 and read back at the same
 * tags, with Display naming both.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueueData : ProtocolStruct
    {
        int _iType;
        /// <summary>
        /// Null until assigned. The setter stores the array reference itself, so later changes to
        /// the caller's array show through this property.
        /// </summary>
        byte[] _vData;

        public QueueData()
        {
        }

        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }

        public byte[] vData
        {
            get
            {
                return _vData;
            }
            set
            {
                _vData = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iType, 0);
            _os.Write(vData, 1);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iType = _is.Read(this.iType, 0, false);
            // The byte-array read passes the current array with tag 1 and replaces the field with
            // whatever Read returns.
            this.vData = _is.Read(this.vData, 1, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iType, "iType");
            _ds.Display(vData, "vData");
        }
    }
}
