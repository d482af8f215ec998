/*
 * Answers a constituent request with a return code, a return message and a list of
 * ConstituentStock entries. WriteTo and ReadFrom use tags 0, 1 and 2 in that order, and Display
 * prints each by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConstituentStockRsp : ProtocolStruct
    {        
        /// <summary>
        /// 返回码
        /// </summary>
        private int _iRetCode;

        /// <summary>
        /// 返回消息
        /// </summary>
        private string _sRetMsg = string.Empty;

        /// <summary>
        /// 个股数据
        /// </summary>
        private List<ConstituentStock> _vConstituentStock;
        
        public ConstituentStockRsp()
        {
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

        /// <summary>
        /// The list has no initializer, so a response created with the constructor holds null here
        /// until a list is set or decoded. Check for null before iterating.
        /// </summary>
        public List<ConstituentStock> vConstituentStock
        {
            get
            {
                return _vConstituentStock;
            }
            set
            {
                _vConstituentStock = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iRetCode, 0);
            _os.Write(this._sRetMsg, 1);
            // The list goes under tag 2 after the code and message, and ReadFrom reads it from the
            // same tag, so both tags must change together.
            _os.Write(_vConstituentStock, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iRetCode = _is.Read(_iRetCode, 0, false);
            this._sRetMsg = _is.Read(_sRetMsg, 1, false);
            this._vConstituentStock = _is.Read(_vConstituentStock, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iRetCode,"iRetCode");
            _ds.Display(this._sRetMsg,"sRetMsg");
            _ds.Display(this._vConstituentStock,"vConstituentStock");
        }
    }
}
