/*
 * Wraps a list of DtGlodenStockConverCode records so the whole list is sent as one value under tag
 * 0, and is read back and displayed from that same tag.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtGlodenStockConverCodeList : ProtocolStruct
	{
		public DtGlodenStockConverCodeList()
		{
		}
		/// <summary>
		/// Starts null until a list is assigned or ReadFrom sets it.
		/// </summary>
		private List<DtGlodenStockConverCode> list;
		public List<DtGlodenStockConverCode> vList
		{
			get
			{
				return this.list;
			}
			set
			{
				this.list = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write<DtGlodenStockConverCode>(this.vList, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vList = _is.Read<DtGlodenStockConverCode>(this.vList, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display<DtGlodenStockConverCode>(this.vList, "vList");
		}
	}
}
