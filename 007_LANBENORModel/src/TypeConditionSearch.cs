/*
 * Groups a list of ConditionSearch entries with a display word and an int flag into one protocol
 * struct. The list goes under tag 0, the word under tag 1 and the flag under tag 2, and writing,
 * reading and display follow that order.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    /// <summary>
    /// 一种明细条件查询
    /// </summary>
    public sealed class TypeConditionSearch : ProtocolStruct
    {
        
        /// <summary>
        /// Null until set, while the string field starts empty, so Write gets a null list from a
        /// new instance.
        /// </summary>
        private List<ConditionSearch> _vtConditionSearch;
        
        private string _sTypeShowWord = string.Empty;
        
        /// <summary>
        /// A plain int rather than a bool, so values other than 0 and 1 are stored and written
        /// unchanged.
        /// </summary>
        private int _iIsRed;
        
        public TypeConditionSearch()
        {
        }
        
        public List<ConditionSearch> vtConditionSearch
        {
            get
            {
                return this._vtConditionSearch;
            }
            set
            {
                this._vtConditionSearch = value;
            }
        }
        
        public string sTypeShowWord
        {
            get
            {
                return this._sTypeShowWord;
            }
            set
            {
                this._sTypeShowWord = value;
            }
        }
        
        public int iIsRed
        {
            get
            {
                return this._iIsRed;
            }
            set
            {
                this._iIsRed = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vtConditionSearch, 0);
            _os.Write(this.sTypeShowWord, 1);
            _os.Write(this.iIsRed, 2);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded list replaces the held reference; its entries are not merged with any
            // earlier list.
            this.vtConditionSearch = _is.Read(this.vtConditionSearch, 0, false);
            this.sTypeShowWord = _is.Read(this.sTypeShowWord, 1, false);
            this.iIsRed = _is.Read(this.iIsRed, 2, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtConditionSearch, "vtConditionSearch");
            _ds.Display(this.sTypeShowWord, "sTypeShowWord");
            _ds.Display(this.iIsRed, "iIsRed");
        }
    }
}
#pragma warning restore 1591
