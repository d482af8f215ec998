/*
 * Holds a single list of stock codes, written and read under tag 0. It has no iRetCode or sRetMsg,
 * unlike StockEffectedDateRsp and StockExponentRsp, so the list is the whole of the reply.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockHaveMarginRsp : ProtocolStruct
    {
        public StockHaveMarginRsp()
        {
        }



        /// <summary>
        /// The type is spelled with its full namespace, although the using directive would allow
        /// plain List&lt;string&gt;. Like the other lists, it starts null.
        /// </summary>
        System.Collections.Generic.List<string> _vtDtSecCode;
        public System.Collections.Generic.List<string> vtDtSecCode
        {
            get
            {
                return _vtDtSecCode;
            }
            set
            {
                _vtDtSecCode = value;
            }
        }

        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.vtDtSecCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtDtSecCode = _is.Read(this.vtDtSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vtDtSecCode, l.ej(1628071090));
        }
        #endregion
    }
}
