/*
 * Wraps one list of StockDateMarginTrade items as tag 0, with matching WriteTo, ReadFrom and
 * Display.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol; 
namespace LANBENOR.Model
{
    public sealed class StoreStockMarginTrade : ProtocolStruct
    {
        /// <summary>
        /// No initializer, so the list is null until it is assigned or read.
        /// </summary>
        private List<StockDateMarginTrade> vtStockDateMarginTrade_;

        public List<StockDateMarginTrade> vtStockDateMarginTrade
        {
            get
            {
                return vtStockDateMarginTrade_;
            }

            set
            {
                vtStockDateMarginTrade_ = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            // The whole list is written under tag 0, its only tag.
            oos.Write(vtStockDateMarginTrade_, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces the list reference with the decoded value for tag 0.
            vtStockDateMarginTrade_ = _is.Read(vtStockDateMarginTrade_, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
            pd.Display(vtStockDateMarginTrade_, "vtStockDateMarginTrade");
        }
    }
}
