/*
 * Associates a theme string with a value held two ways, fBuyValue as a Single and sBuyValue as
 * preformatted text, written as tags 0, 1 and 2.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateBuyValue : ProtocolStruct//主题在前复盘价值聚合
	{
		//协议字段
		///<summary>
		///主题
		///</summary>
		private String _sPlate = string.Empty;
		///<summary>
		///前复盘价值
		///</summary>
		private Single _fBuyValue;
		///<summary>
		///前复盘价值,单位:b,万,亿
		///</summary>
		private String _sBuyValue = string.Empty;

		public PlateBuyValue()
		{
		}
		public String sPlate
		{
			get
			{
				return this._sPlate;
			}
			set
			{
				this._sPlate = value;
			}
		}

		public Single fBuyValue
		{
			get
			{
				// Nothing here keeps fBuyValue and sBuyValue in agreement, so whoever fills one
				// must also fill the other.
				return this._fBuyValue;
			}
			set
			{
				this._fBuyValue = value;
			}
		}

		public String sBuyValue
		{
			get
			{
				return this._sBuyValue;
			}
			set
			{
				this._sBuyValue = value;
			}
		}

		/// <summary>
		/// Field order and tags 0 to 2 must mirror ReadFrom, and Display prints the same three
		/// fields in tag order.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sPlate, 0);
			// A Single keeps about seven significant digits, so a value of 123456789 is stored and
			// sent as 123456792.
			es2.Write((Single)this.fBuyValue, 1);
			es2.Write(this.sBuyValue, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sPlate = _is.Read(this.sPlate, 0, false);
			this.fBuyValue = _is.Read((Single)this.fBuyValue, 1, false);
			this.sBuyValue = _is.Read(this.sBuyValue, 2, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sPlate, l.ej(1628110969));
			pd.Display<Single>(this.fBuyValue, l.ej(1628109145));
			pd.Display<String>(this.sBuyValue, l.ej(1628109111));
		}
	}
}
