/*
 * Response pairing a long date under tag 0 with a list of codeInfo entries under tag 1. WriteTo,
 * ReadFrom and Display handle the two in the same order, and the tags tie each wire field to its
 * property.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class StockListRsp : ProtocolStruct
	{
		public StockListRsp()
		{
		}

		public long lDate
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}

		public List<codeInfo> vStockList
		{
			get
			{
				return _stockList;
			}
			set
			{
				_stockList = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(lDate, 0);
			protocolEncodeStream.Write<codeInfo>(vStockList, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			lDate = _is.Read(lDate, 0, false);
			// The list is read with the current list passed in. The backing field starts null, so
			// the property stays null until it is assigned or decoded.
			vStockList = _is.Read<codeInfo>(vStockList, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(lDate, "lDate");
			protocolDisplayer.Display<codeInfo>(vStockList, "vStockList");
		}

		private long _date;

		private List<codeInfo> _stockList;
	}
}
