/*
 * Requests the constituents of a block. The date, block code and limit flag go out under tags 0, 1
 * and 2, ReadFrom restores them from the same tags, and Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConstituentStockReq : ProtocolStruct
    {        
        /// <summary>
        /// 日期
        /// </summary>
        private int _iDate;

        /// <summary>
        /// 板块code
        /// </summary>
        private string _sBlockCode = string.Empty;

        /// <summary>
        /// 限制标记
        /// </summary>
        private int _iLimitFlag;
        
        public ConstituentStockReq()
        {
        }

        /// <summary>
        /// The date is a plain int, with no format check or conversion in this class.
        /// </summary>
        public int iDate
        {
            get
            {
                return _iDate;
            }
            set
            {
                _iDate = value;
            }
        } 

        public string sBlockCode
        {
            get
            {
                return _sBlockCode;
            }
            set
            {
                _sBlockCode = value;
            }
        } 

        /// <summary>
        /// The limit flag is an int with no validation, so any value set here is passed to the
        /// encoder as is.
        /// </summary>
        public int iLimitFlag
        {
            get
            {
                return _iLimitFlag;
            }
            set
            {
                _iLimitFlag = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iDate, 0);
            _os.Write(this._sBlockCode, 1);
            _os.Write(this._iLimitFlag, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iDate = _is.Read(_iDate, 0, false);
            // The block code defaults to an empty string rather than null. A request built without
            // setting it still hands text to the encoder.
            this._sBlockCode = _is.Read(_sBlockCode, 1, false);
            this._iLimitFlag = _is.Read(_iLimitFlag, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iDate,"iDate");
            _ds.Display(this._sBlockCode,"sBlockCode");
            _ds.Display(this._iLimitFlag,"iLimitFlag");
        }
    }
}
