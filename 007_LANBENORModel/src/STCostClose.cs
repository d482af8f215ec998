/*
 * Wraps one list of StockCostClose entries as a protocol struct, written and read under tag 0 and
 * printed by Display at the given level.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STCostClose : ProtocolStruct
	{
        public List<StockCostClose> vtStockCostClose
        {
            get
            {
                return stockCostCloses;
            }
            set
            {
                stockCostCloses = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write<StockCostClose>(vtStockCostClose, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            // The list starts null. Read receives the current list and its result replaces the
            // property.
            vtStockCostClose = _is.Read<StockCostClose>(vtStockCostClose, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<StockCostClose>(vtStockCostClose, l.ej(1628075213));
        }

        private List<StockCostClose> stockCostCloses;
	}
}
