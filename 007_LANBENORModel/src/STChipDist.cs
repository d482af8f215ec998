/*
 * Wraps one list of StockChipDist entries as a protocol struct, written and read under tag 0 and
 * printed by Display at the given level.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STChipDist : ProtocolStruct
	{
        public List<StockChipDist> vStockChipDist
        {
            get
            {
                return stockChipDists;
            }
            set
            {
                stockChipDists = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write<StockChipDist>(vStockChipDist, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            // The list field starts null. Read receives it and its result replaces the property,
            // so after a read the property holds what Read returned for tag 0.
            vStockChipDist = _is.Read<StockChipDist>(vStockChipDist, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<StockChipDist>(vStockChipDist, l.ej(1628075037));
        }

        private List<StockChipDist> stockChipDists;
	}
}
