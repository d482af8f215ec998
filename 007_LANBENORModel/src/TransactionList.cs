/*
 * Wraps one list of TransactionDesc records under tag 0. WriteTo encodes it, ReadFrom decodes it
 * by passing the current list with the tag, and Display prints it under its name.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{

    /// <summary>
    ///  逐笔成交列表
    /// </summary>
    public sealed class TransactionList : ProtocolStruct
    {
        //List of TransactionDesc
        public TransactionList()
        {
        }




        /// <summary>
        /// Null until it is set or decoded, so code that reads it on a new instance must allow for
        /// null.
        /// </summary>
        private List<TransactionDesc> _vTransactionDesc;

        public List<TransactionDesc> vTransactionDesc
        {
            get { return _vTransactionDesc; }
            set { _vTransactionDesc = value; }
        }


        #region ProtocolStruct override methods

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(vTransactionDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vTransactionDesc = _is.Read<TransactionDesc>(vTransactionDesc, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vTransactionDesc, "vTransactionDesc");
        }

        #endregion
    }
}
