/*
 * Describes one searchable field: its database field number, its display name, a hot flag, a list
 * of range strings and a privilege flag. The five values travel as protocol tags 0 through 4 in
 * declaration order. WriteTo and ReadFrom use matching tags, and Display lists them by name. The
 * display name starts as an empty string, while the range list stays null until it is set or
 * decoded.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConditionSearch : ProtocolStruct
    {        
        /// <summary>
        /// 对应数据库字段
        /// </summary>
        private int _eField;

        /// <summary>
        /// 字段对应的名称
        /// </summary>
        private string _sFieldShowWord = string.Empty;

        /// <summary>
        /// 是否热门字段
        /// </summary>
        private int _iIsHot;

        /// <summary>
        /// 范围
        /// </summary>
        private List<string> _vtRange;

        /// <summary>
        /// Privilege indicator, encoded under tag 4 after the range list. It has no initializer, so
        /// it is 0 until assigned or read.
        /// </summary>
        private int _iIsPrivilege;
        
        public ConditionSearch()
        {
        }

        public int eField
        {
            get
            {
                return _eField;
            }
            set
            {
                _eField = value;
            }
        } 

        public string sFieldShowWord
        {
            get
            {
                return _sFieldShowWord;
            }
            set
            {
                _sFieldShowWord = value;
            }
        } 

        public int iIsHot
        {
            get
            {
                return _iIsHot;
            }
            set
            {
                _iIsHot = value;
            }
        } 

        public List<string> vtRange
        {
            get
            {
                return _vtRange;
            }
            set
            {
                _vtRange = value;
            }
        } 

        public int iIsPrivilege
        {
            get
            {
                return _iIsPrivilege;
            }
            set
            {
                _iIsPrivilege = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag numbers here mirror ReadFrom. A new field takes the next free tag (5), added to
            // WriteTo, ReadFrom and Display together, while existing tags keep their numbers.
            _os.Write(this._eField, 0);
            _os.Write(this._sFieldShowWord, 1);
            _os.Write(this._iIsHot, 2);
            _os.Write(_vtRange, 3);
            _os.Write(this._iIsPrivilege, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read hands over the field's current value together with its tag. A struct
            // reused for decoding therefore passes its previous contents into every call.
            this._eField = _is.Read(_eField, 0, false);
            this._sFieldShowWord = _is.Read(_sFieldShowWord, 1, false);
            this._iIsHot = _is.Read(_iIsHot, 2, false);
            this._vtRange = _is.Read(_vtRange, 3, false);
            this._iIsPrivilege = _is.Read(_iIsPrivilege, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._eField,"eField");
            _ds.Display(this._sFieldShowWord,"sFieldShowWord");
            _ds.Display(this._iIsHot,"iIsHot");
            _ds.Display(this._vtRange,"vtRange");
            _ds.Display(this._iIsPrivilege,"iIsPrivilege");
        }
    }
}
