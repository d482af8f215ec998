/*
 * Wraps a string-keyed dictionary of TransactionList values as one protocol struct. WriteTo,
 * ReadFrom and Display each pass the whole map under tag 0 to the stream or displayer in a single
 * call.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    /// <summary>
    /// 交易清单
    /// </summary>
    public sealed class TransactionListMap : ProtocolStruct
    {
        
        /// <summary>
        /// Starts null, and nothing here creates it, so it stays null until a caller sets it or
        /// ReadFrom assigns what the decoder returns.
        /// </summary>
        private Dictionary<string, TransactionList> _mTransactionList;
        
        public TransactionListMap()
        {
        }
        
        public Dictionary<string, TransactionList> mTransactionList
        {
            get
            {
                return this._mTransactionList;
            }
            set
            {
                this._mTransactionList = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.mTransactionList, 0);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mTransactionList = _is.Read(this.mTransactionList, 0, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.mTransactionList, "mTransactionList");
        }
    }
}
#pragma warning restore 1591
