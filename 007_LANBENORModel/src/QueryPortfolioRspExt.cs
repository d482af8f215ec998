/*
 * Extends the portfolio response with a return code and a message. The securities list sits at tag
 * 0, the account id at tag 1, iRetCode at tag 2 and sRetMsg at tag 3. WriteTo, ReadFrom and
 * Display all walk the fields in that one order, so a new field needs the same tag in both the
 * write and the read method.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryPortfolioRspExt : ProtocolStruct
    {
        ProSecInfoList _stProSecInfoList;
        long _iAccountId;
        int _iRetCode;
        /// <summary>
        /// Starts empty instead of null, so a response that never sets a message still writes a
        /// string at tag 3.
        /// </summary>
        string _sRetMsg = string.Empty;

        public QueryPortfolioRspExt()
        {

        }

        public ProSecInfoList stProSecInfoList
        {
            get
            {
                return _stProSecInfoList;
            }
            set
            {
                _stProSecInfoList = value;
            }
        }

        public long iAccountId
        {
            get
            {
                return _iAccountId;
            }
            set
            {
                _iAccountId = value;
            }
        }

        public int iRetCode
        {
            get
            {
                return _iRetCode;
            }
            set
            {
                _iRetCode = value;
            }
        }

        public string sRetMsg
        {
            get
            {
                return _sRetMsg;
            }
            set
            {
                _sRetMsg = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stProSecInfoList, 0);
            // The long account id is paired with WriteUInt32 here and with ReadUInt32 in ReadFrom,
            // both at tag 1.
            _os.WriteUInt32(iAccountId, 1);
            _os.Write(iRetCode, 2);
            _os.Write(sRetMsg, 3);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.stProSecInfoList = _is.Read<ProSecInfoList>(0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
            this.iRetCode = _is.Read(this.iRetCode, 2, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 3, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ProSecInfoList>(this.stProSecInfoList, "stProSecInfoList");
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }

    }
}
