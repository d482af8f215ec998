/*
 * Records one configuration change: a history ID, the reason, the last modification time and the
 * name of the person who made it. WriteTo and ReadFrom use tags 0 to 3 in that order, and Display
 * prints each value by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConfigHistory : ProtocolStruct
    {        
        /// <summary>
        /// 历史ID
        /// </summary>
        private long _iHistoryId;

        /// <summary>
        /// 变更原因
        /// </summary>
        private string _sReason = string.Empty;

        /// <summary>
        /// 最后修改时间
        /// </summary>
        private int _iLastModifyTime;

        /// <summary>
        /// 最后修改人名字
        /// </summary>
        private string _sLastModifyPerson = string.Empty;
        
        public ConfigHistory()
        {
        }

        /// <summary>
        /// Declared as long, yet both encoding and decoding go through the UInt32 variants. The
        /// other fields use the plain Write and Read instead.
        /// </summary>
        public long iHistoryId
        {
            get
            {
                return _iHistoryId;
            }
            set
            {
                _iHistoryId = value;
            }
        } 

        public string sReason
        {
            get
            {
                return _sReason;
            }
            set
            {
                _sReason = value;
            }
        } 

        public int iLastModifyTime
        {
            get
            {
                return _iLastModifyTime;
            }
            set
            {
                _iLastModifyTime = value;
            }
        } 

        public string sLastModifyPerson
        {
            get
            {
                return _sLastModifyPerson;
            }
            set
            {
                _sLastModifyPerson = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The history ID uses WriteUInt32 here and ReadUInt32 in ReadFrom on the same tag 0.
            // Keep the two as a matched pair, since this is the only field that does not use the
            // plain Write and Read.
            _os.WriteUInt32(this._iHistoryId, 0);
            _os.Write(this._sReason, 1);
            _os.Write(this._iLastModifyTime, 2);
            _os.Write(this._sLastModifyPerson, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iHistoryId = _is.ReadUInt32(_iHistoryId, 0, false);
            this._sReason = _is.Read(_sReason, 1, false);
            // The modification time is a plain int on tag 2, and nothing in this class converts it
            // to or from a date.
            this._iLastModifyTime = _is.Read(_iLastModifyTime, 2, false);
            this._sLastModifyPerson = _is.Read(_sLastModifyPerson, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iHistoryId,"iHistoryId");
            _ds.Display(this._sReason,"sReason");
            _ds.Display(this._iLastModifyTime,"iLastModifyTime");
            _ds.Display(this._sLastModifyPerson,"sLastModifyPerson");
        }
    }
}
