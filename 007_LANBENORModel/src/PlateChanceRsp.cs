/*
 * Reply holding a list of StPlateChance entries at tag 0 and an Int32 iDate at tag 1; Display
 * prints both in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateChanceRsp : ProtocolStruct//获取近x天涨停板块罗盘图 默认5
	{
		//协议字段
		private System.Collections.Generic.List<StPlateChance> _vtStPlateChance;
		private Int32 _iDate;

		public PlateChanceRsp()
		{
		}
		public System.Collections.Generic.List<StPlateChance> vtStPlateChance
		{
			get
			{
				// Null until assigned, because the field has no initializer.
				return this._vtStPlateChance;
			}
			set
			{
				this._vtStPlateChance = value;
			}
		}

		public Int32 iDate
		{
			get
			{
				return this._iDate;
			}
			set
			{
				this._iDate = value;
			}
		}

		/// <summary>
		/// The list goes through the generic Write&lt;StPlateChance&gt; overload and iDate goes
		/// through the plain Int32 overload. ReadFrom must keep the list at tag 0 and iDate at tag
		/// 1.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write<StPlateChance>(this.vtStPlateChance, 0);
			es2.Write(this.iDate, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vtStPlateChance = _is.Read<StPlateChance>(this.vtStPlateChance, 0, false);
			this.iDate = _is.Read(this.iDate, 1, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<StPlateChance>(this.vtStPlateChance, l.ej(1628110956));
			pd.Display<Int32>(this.iDate, l.ej(1628073872));
		}
	}
}
