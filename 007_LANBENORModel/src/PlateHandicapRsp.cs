/*
 * Reply with a plate's quote snapshot: a code string, prices, volume, amount, ratios and market
 * values, serialized as tags 0 to 11 in declaration order. Only lVolume is Int64, and every other
 * number is a Single. WriteTo, ReadFrom and Display visit the twelve fields in the same order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateHandicapRsp : ProtocolStruct//盘口数据回复
	{
		//协议字段
		///<summary>
		///板块编码
		///</summary>
		private String _sSecCode = string.Empty;
		///<summary>
		///收盘价
		///</summary>
		private Single _fClose;
		///<summary>
		///开盘价
		///</summary>
		private Single _fOpen;
		///<summary>
		///最高价
		///</summary>
		private Single _fMax;
		///<summary>
		///最低价
		///</summary>
		private Single _fMin;
		///<summary>
		///最新价
		///</summary>
		private Single _fNow;
		///<summary>
		///成交量
		///</summary>
		private Int64 _lVolume;
		///<summary>
		///成交额
		///</summary>
		private Single _fAmout;
		///<summary>
		///换手率(%)
		///</summary>
		private Single _fFhsl;
		///<summary>
		///量比
		///</summary>
		private Single _fLtg;
		///<summary>
		///总市值
		///</summary>
		private Single _fTotalmarketvalue;
		///<summary>
		///流通市值
		///</summary>
		private Single _fCirculationmarketvalue;

		/// <summary>
		/// Numeric fields start at 0 and sSecCode starts as the empty string, so an unfilled reply
		/// returns zeros and an empty code rather than nulls.
		/// </summary>
		public PlateHandicapRsp()
		{
		}
		///<summary>
		///板块编码
		///</summary>
		public String sSecCode
		{
			get
			{
				return this._sSecCode;
			}
			set
			{
				this._sSecCode = value;
			}
		}
		///<summary>
		///收盘价
		///</summary>
		public Single fClose
		{
			get
			{
				return this._fClose;
			}
			set
			{
				this._fClose = value;
			}
		}
		///<summary>
		///开盘价
		///</summary>
		public Single fOpen
		{
			get
			{
				return this._fOpen;
			}
			set
			{
				this._fOpen = value;
			}
		}
		///<summary>
		///最高价
		///</summary>
		public Single fMax
		{
			get
			{
				return this._fMax;
			}
			set
			{
				this._fMax = value;
			}
		}
		///<summary>
		///最低价
		///</summary>
		public Single fMin
		{
			get
			{
				return this._fMin;
			}
			set
			{
				this._fMin = value;
			}
		}
		///<summary>
		///最新价
		///</summary>
		public Single fNow
		{
			get
			{
				return this._fNow;
			}
			set
			{
				this._fNow = value;
			}
		}
		///<summary>
		///成交量
		///</summary>
		public Int64 lVolume
		{
			get
			{
				// Int64 lets volumes above Int32.MaxValue (2,147,483,647) be held exactly.
				return this._lVolume;
			}
			set
			{
				this._lVolume = value;
			}
		}
		///<summary>
		///成交额
		///</summary>
		public Single fAmout
		{
			get
			{
				// A Single holds about seven significant digits, so an amount of 123456789 is
				// stored as 123456792, and larger totals lose more of their low digits.
				return this._fAmout;
			}
			set
			{
				this._fAmout = value;
			}
		}
		///<summary>
		///换手率(%)
		///</summary>
		public Single fFhsl
		{
			get
			{
				return this._fFhsl;
			}
			set
			{
				this._fFhsl = value;
			}
		}
		///<summary>
		///量比
		///</summary>
		public Single fLtg
		{
			get
			{
				return this._fLtg;
			}
			set
			{
				this._fLtg = value;
			}
		}
		///<summary>
		///总市值
		///</summary>
		public Single fTotalmarketvalue
		{
			get
			{
				// The same Single precision limit as fAmout applies to both market value fields.
				return this._fTotalmarketvalue;
			}
			set
			{
				this._fTotalmarketvalue = value;
			}
		}
		///<summary>
		///流通市值
		///</summary>
		public Single fCirculationmarketvalue
		{
			get
			{
				return this._fCirculationmarketvalue;
			}
			set
			{
				this._fCirculationmarketvalue = value;
			}
		}

		/// <summary>
		/// Tags run 0 to 11 in declaration order: sSecCode is 0, the five prices are 1 to 5,
		/// lVolume is 6, fAmout is 7, and the ratios and market values are 8 to 11. ReadFrom must
		/// use the same numbers.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sSecCode, 0);
			es2.Write((Single)this.fClose, 1);
			es2.Write((Single)this.fOpen, 2);
			es2.Write((Single)this.fMax, 3);
			es2.Write((Single)this.fMin, 4);
			es2.Write((Single)this.fNow, 5);
			// This is the only field that goes through the Int64 overload, so changing its type
			// would change how tag 6 is encoded.
			es2.Write(this.lVolume, 6);
			es2.Write((Single)this.fAmout, 7);
			es2.Write((Single)this.fFhsl, 8);
			es2.Write((Single)this.fLtg, 9);
			es2.Write((Single)this.fTotalmarketvalue, 10);
			es2.Write((Single)this.fCirculationmarketvalue, 11);
		}
		/// <summary>
		/// Mirrors WriteTo field for field and tag for tag, and assigns each decoded value back
		/// through its property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sSecCode = _is.Read(this.sSecCode, 0, false);
			this.fClose = _is.Read((Single)this.fClose, 1, false);
			this.fOpen = _is.Read((Single)this.fOpen, 2, false);
			this.fMax = _is.Read((Single)this.fMax, 3, false);
			this.fMin = _is.Read((Single)this.fMin, 4, false);
			this.fNow = _is.Read((Single)this.fNow, 5, false);
			// Read is given the current Int64 value, so the Int64 overload is chosen to match the
			// writer of tag 6.
			this.lVolume = _is.Read(this.lVolume, 6, false);
			this.fAmout = _is.Read((Single)this.fAmout, 7, false);
			this.fFhsl = _is.Read((Single)this.fFhsl, 8, false);
			this.fLtg = _is.Read((Single)this.fLtg, 9, false);
			this.fTotalmarketvalue = _is.Read((Single)this.fTotalmarketvalue, 10, false);
			this.fCirculationmarketvalue = _is.Read((Single)this.fCirculationmarketvalue, 11, false);
		}

		/// <summary>
		/// Prints all twelve fields in tag order, starting with sSecCode.
		/// </summary>
		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sSecCode, l.ej(1628061741));
			pd.Display<Single>(this.fClose, l.ej(1628046031));
			pd.Display<Single>(this.fOpen, l.ej(1628046018));
			pd.Display<Single>(this.fMax, l.ej(1628046006));
			pd.Display<Single>(this.fMin, l.ej(1628045995));
			pd.Display<Single>(this.fNow, l.ej(1628073376));
			pd.Display<Int64>(this.lVolume, l.ej(1628071713));
			pd.Display<Single>(this.fAmout, l.ej(1628045967));
			pd.Display<Single>(this.fFhsl, l.ej(1628100448));
			pd.Display<Single>(this.fLtg, l.ej(1628111052));
			pd.Display<Single>(this.fTotalmarketvalue, l.ej(1628104958));
			pd.Display<Single>(this.fCirculationmarketvalue, l.ej(1628104934));
		}
	}
}
