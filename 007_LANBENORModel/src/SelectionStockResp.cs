/*
 * Response with a single member: a list of StockData that WriteTo writes at tag 0, ReadFrom reads
 * back from tag 0 and Display prints under the name vtStockList.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SelectionStockResp : ProtocolStruct
    {
        /// <summary>
        /// Starts null; an instance that is neither assigned nor decoded passes null to Write.
        /// </summary>
        private List<StockData> vtStockListField;
        public SelectionStockResp()
        {
        }

        public List<StockData> vtStockList
        {
            get
            {
                return this.vtStockListField;
            }
            set
            {
                this.vtStockListField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write<StockData>(this.vtStockList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is handed to Read, and the list it returns is stored back.
            this.vtStockList = _is.Read<StockData>(this.vtStockList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<StockData>(this.vtStockList, "vtStockList");
        }
    }
}
