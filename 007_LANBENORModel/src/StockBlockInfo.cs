/*
 * Request and response structs around one security code. StockBlockInfoReq sends a byte array
 * vGuid under tag 0 and sDtSecCode under tag 1, and StockBlockInfoRsp returns a list of BlockInfo
 * under tag 0. Each side writes, reads and displays its fields with matching tags.
 */
using System.Collections.Generic;

using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockBlockInfoReq : ProtocolStruct
    {

        /// <summary>
        /// _vGuid starts null, while the code starts empty; the request sends whichever array the
        /// caller has assigned.
        /// </summary>
        private byte[] _vGuid;
        private string _sDtSecCode = string.Empty;
        public StockBlockInfoReq()
        {
        }

        public byte[] vGuid
        {
            get
            {
                return _vGuid;
            }
            set
            {
                _vGuid = value;
            }
        }

        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vGuid, 0);
            _os.Write(sDtSecCode, 1);
        }

        /// <summary>
        /// vGuid goes into Read as its current value, null on a new object, and the decoded array
        /// replaces it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vGuid = _is.Read(vGuid, 0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vGuid, "vGuid");
            _ds.Display(sDtSecCode, "sDtSecCode");
        }
    }

    public sealed class StockBlockInfoRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null and is set only by a caller or by ReadFrom with tag 0.
        /// </summary>
        private List<BlockInfo> _vBlockInfo;
        public StockBlockInfoRsp()
        {
        }

        public List<BlockInfo> vBlockInfo
        {
            get
            {
                return _vBlockInfo;
            }
            set
            {
                _vBlockInfo = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vBlockInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vBlockInfo = _is.Read(vBlockInfo, 0, false);
        }

        /// <summary>
        /// The whole list goes to ProtocolDisplayer under the label vBlockInfo.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vBlockInfo, "vBlockInfo");
        }
    }
}
