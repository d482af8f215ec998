/*
 * Holds eleven Int32 counters, nine named by digit pairs plus iChangeMax and iChangeMin, and
 * serializes them as tags 0 through 10 in declaration order. The class has no logic of its own.
 * PlateChangeStatRsp embeds it as its tag 0 field. WriteTo, ReadFrom and Display all walk the
 * fields in the same sequence.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateChangeStatDesc : ProtocolStruct
	{
		//协议字段
		private Int32 _iChange06;
		/// <summary>
		/// Every counter is a plain Int32 that defaults to 0, and nothing here checks that the
		/// counters stay non-negative or add up to any total.
		/// </summary>
		private Int32 _iChange63;
		private Int32 _iChange31;
		private Int32 _iChange10;
		private Int32 _iChange00;
		private Int32 _iChange01;
		private Int32 _iChange13;
		private Int32 _iChange36;
		private Int32 _iChange60;
		/// <summary>
		/// iChangeMax and iChangeMin come after the nine paired counters and take tags 9 and 10.
		/// </summary>
		private Int32 _iChangeMax;
		private Int32 _iChangeMin;

		public PlateChangeStatDesc()
		{
		}
		public Int32 iChange06
		{
			get
			{
				return this._iChange06;
			}
			set
			{
				this._iChange06 = value;
			}
		}

		public Int32 iChange63
		{
			get
			{
				return this._iChange63;
			}
			set
			{
				this._iChange63 = value;
			}
		}

		public Int32 iChange31
		{
			get
			{
				return this._iChange31;
			}
			set
			{
				this._iChange31 = value;
			}
		}

		public Int32 iChange10
		{
			get
			{
				return this._iChange10;
			}
			set
			{
				this._iChange10 = value;
			}
		}

		public Int32 iChange00
		{
			get
			{
				return this._iChange00;
			}
			set
			{
				this._iChange00 = value;
			}
		}

		public Int32 iChange01
		{
			get
			{
				return this._iChange01;
			}
			set
			{
				this._iChange01 = value;
			}
		}

		public Int32 iChange13
		{
			get
			{
				return this._iChange13;
			}
			set
			{
				this._iChange13 = value;
			}
		}

		public Int32 iChange36
		{
			get
			{
				return this._iChange36;
			}
			set
			{
				this._iChange36 = value;
			}
		}

		public Int32 iChange60
		{
			get
			{
				return this._iChange60;
			}
			set
			{
				this._iChange60 = value;
			}
		}

		public Int32 iChangeMax
		{
			get
			{
				return this._iChangeMax;
			}
			set
			{
				this._iChangeMax = value;
			}
		}

		public Int32 iChangeMin
		{
			get
			{
				return this._iChangeMin;
			}
			set
			{
				this._iChangeMin = value;
			}
		}

		/// <summary>
		/// Tags count up from 0 in field order, so iChange06 is tag 0, iChange60 is tag 8 and
		/// iChangeMin is tag 10. Each field's tag must stay fixed. A new field needs a new number
		/// such as 11 rather than a renumbering, or peers reading the existing layout get values in
		/// the wrong fields.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.iChange06, 0);
			es2.Write(this.iChange63, 1);
			es2.Write(this.iChange31, 2);
			es2.Write(this.iChange10, 3);
			es2.Write(this.iChange00, 4);
			es2.Write(this.iChange01, 5);
			es2.Write(this.iChange13, 6);
			es2.Write(this.iChange36, 7);
			es2.Write(this.iChange60, 8);
			es2.Write(this.iChangeMax, 9);
			es2.Write(this.iChangeMin, 10);
		}
		/// <summary>
		/// Reads the counters in the same ascending tag order that WriteTo uses, 0 to 10, and
		/// assigns each result back through its property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iChange06 = _is.Read(this.iChange06, 0, false);
			this.iChange63 = _is.Read(this.iChange63, 1, false);
			this.iChange31 = _is.Read(this.iChange31, 2, false);
			this.iChange10 = _is.Read(this.iChange10, 3, false);
			this.iChange00 = _is.Read(this.iChange00, 4, false);
			this.iChange01 = _is.Read(this.iChange01, 5, false);
			this.iChange13 = _is.Read(this.iChange13, 6, false);
			this.iChange36 = _is.Read(this.iChange36, 7, false);
			this.iChange60 = _is.Read(this.iChange60, 8, false);
			this.iChangeMax = _is.Read(this.iChangeMax, 9, false);
			this.iChangeMin = _is.Read(this.iChangeMin, 10, false);
		}

		/// <summary>
		/// Prints the counters in tag order, so the output lists iChange06 first and iChangeMin
		/// last.
		/// </summary>
		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<Int32>(this.iChange06, l.ej(1628110934));
			pd.Display<Int32>(this.iChange63, l.ej(1628110918));
			pd.Display<Int32>(this.iChange31, l.ej(1628110902));
			pd.Display<Int32>(this.iChange10, l.ej(1628076515));
			pd.Display<Int32>(this.iChange00, l.ej(1628076499));
			pd.Display<Int32>(this.iChange01, l.ej(1628076483));
			pd.Display<Int32>(this.iChange13, l.ej(1628110886));
			pd.Display<Int32>(this.iChange36, l.ej(1628110870));
			pd.Display<Int32>(this.iChange60, l.ej(1628110854));
			pd.Display<Int32>(this.iChangeMax, l.ej(1628076067));
			pd.Display<Int32>(this.iChangeMin, l.ej(1628076050));
		}
	}
}
