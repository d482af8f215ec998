/*
 * Defines a protocol response with the same config type and last-update time fields as
 * LoadConfigReq, plus an integer iRtn and a raw byte array vcContent. Fields use tags 0 to 3 in
 * declaration order, and WriteTo, ReadFrom and Display walk them in that same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class LoadConfigRsp : ProtocolStruct
    {
        private int _iLoadConfigType;

        private int _iRtn;

        /// <summary>
        /// This type keeps these bytes as received and never parses them.
        /// </summary>
        private byte[] _vcContent;

        private int _iLastUpdateTime;

        public LoadConfigRsp()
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

        public int iRtn
        {
            get
            {
                return _iRtn;
            }
            set
            {
                _iRtn = value;
            }
        }

        public byte[] vcContent
        {
            get
            {
                return _vcContent;
            }
            set
            {
                _vcContent = value;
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
            _os.Write(iRtn, 1);
            // The byte array is written as one field at tag 2, between iRtn and iLastUpdateTime.
            _os.Write(vcContent, 2);
            _os.Write(iLastUpdateTime, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iLoadConfigType = _is.Read(iLoadConfigType, 0, false);
            iRtn = _is.Read(iRtn, 1, false);
            // This reads tag 2 back into vcContent; the tags here must mirror WriteTo exactly, 0
            // through 3.
            vcContent = _is.Read(vcContent, 2, false);
            iLastUpdateTime = _is.Read(iLastUpdateTime, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iLoadConfigType, "iLoadConfigType");
            _ds.Display(iRtn, "iRtn");
            // The byte array is displayed under its property name, like the integer fields.
            _ds.Display(vcContent, "vcContent");
            _ds.Display(iLastUpdateTime, "iLastUpdateTime");
        }
    }
}
