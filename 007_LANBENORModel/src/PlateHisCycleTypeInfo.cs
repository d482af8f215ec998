/*
 * The smallest unit of the cached history: one trading-day string with one Single close price,
 * written as tags 0 and 1. PlateHisCycleCacheInfo stores these objects as its dictionary values.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateHisCycleTypeInfo : ProtocolStruct//某天的各收盘价
	{
		//协议字段
		///<summary>
		///日期
		///</summary>
		private String _sTradingDay = string.Empty;
		///<summary>
		///收盘价
		///</summary>
		private Single _fClosePrice;

		public PlateHisCycleTypeInfo()
		{
		}
		///<summary>
		///日期
		///</summary>
		public String sTradingDay
		{
			get
			{
				// Plain text with no format check. It is separate from the Int32 key under which
				// PlateHisCycleCacheInfo stores this entry, and nothing keeps the two in
				// agreement.
				return this._sTradingDay;
			}
			set
			{
				this._sTradingDay = value;
			}
		}
		///<summary>
		///收盘价
		///</summary>
		public Single fClosePrice
		{
			get
			{
				return this._fClosePrice;
			}
			set
			{
				this._fClosePrice = value;
			}
		}

		/// <summary>
		/// Writes sTradingDay at tag 0 and fClosePrice at tag 1, which ReadFrom matches.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sTradingDay, 0);
			es2.Write((Single)this.fClosePrice, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sTradingDay = _is.Read(this.sTradingDay, 0, false);
			this.fClosePrice = _is.Read((Single)this.fClosePrice, 1, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sTradingDay, l.ej(1628052384));
			pd.Display<Single>(this.fClosePrice, l.ej(1628062458));
		}
	}
}
