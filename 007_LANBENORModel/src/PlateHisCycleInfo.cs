/*
 * A flat record of a plate code, a plate name, a Single close price and a trading-day string,
 * written as tags 0 to 3. It carries the same trading-day and close-price pair as
 * PlateHisCycleTypeInfo but adds the code and name in one struct instead of nesting them in
 * dictionaries.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateHisCycleInfo : ProtocolStruct
	{
		//协议字段
		///<summary>
		///mutable
		///</summary>
		private String _sDtPlateCode = string.Empty;
		///<summary>
		///mutable
		///</summary>
		private String _sPlateName = string.Empty;
		///<summary>
		///mutable
		///</summary>
		private Single _fClosePrive;
		///<summary>
		///mutable
		///</summary>
		private String _sTradingDay = string.Empty;

		/// <summary>
		/// String fields start empty and the price starts at 0.
		/// </summary>
		public PlateHisCycleInfo()
		{
		}
		///<summary>
		///mutable
		///</summary>
		public String sDtPlateCode
		{
			get
			{
				return this._sDtPlateCode;
			}
			set
			{
				this._sDtPlateCode = value;
			}
		}
		///<summary>
		///mutable
		///</summary>
		public String sPlateName
		{
			get
			{
				return this._sPlateName;
			}
			set
			{
				this._sPlateName = value;
			}
		}
		///<summary>
		///mutable
		///</summary>
		public Single fClosePrive
		{
			get
			{
				// A Single, so prices keep about seven significant digits.
				return this._fClosePrive;
			}
			set
			{
				this._fClosePrive = value;
			}
		}
		///<summary>
		///mutable
		///</summary>
		public String sTradingDay
		{
			get
			{
				// Kept as text, and nothing here parses or checks its date format.
				return this._sTradingDay;
			}
			set
			{
				this._sTradingDay = value;
			}
		}

		/// <summary>
		/// The tag order is sDtPlateCode 0, sPlateName 1, fClosePrive 2 and sTradingDay 3, and
		/// ReadFrom reads the same tags.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.sDtPlateCode, 0);
			es2.Write(this.sPlateName, 1);
			es2.Write((Single)this.fClosePrive, 2);
			es2.Write(this.sTradingDay, 3);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtPlateCode = _is.Read(this.sDtPlateCode, 0, false);
			this.sPlateName = _is.Read(this.sPlateName, 1, false);
			this.fClosePrive = _is.Read((Single)this.fClosePrive, 2, false);
			this.sTradingDay = _is.Read(this.sTradingDay, 3, false);
		}

		/// <summary>
		/// Prints the four fields in tag order.
		/// </summary>
		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String>(this.sDtPlateCode, l.ej(1628111071));
			pd.Display<String>(this.sPlateName, l.ej(1628059003));
			pd.Display<Single>(this.fClosePrive, l.ej(1628111023));
			pd.Display<String>(this.sTradingDay, l.ej(1628052384));
		}
	}
}
