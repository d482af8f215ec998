/*
 * Request carrying one Int32, iWantNum, as tag 0.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateChanceReq : ProtocolStruct//获取近x天涨停板块罗盘图
	{
		//协议字段
		///<summary>
		///期望显示x天数据[1天,2天,3天,4天,5天]
		///</summary>
		private Int32 _iWantNum;

		public PlateChanceReq()
		{
		}
		public Int32 iWantNum
		{
			get
			{
				// No range check is done, so a value outside the range named in the field comment,
				// such as 0 or 9, is written unchanged.
				return this._iWantNum;
			}
			set
			{
				this._iWantNum = value;
			}
		}

		/// <summary>
		/// Writes only tag 0, which ReadFrom reads back.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write(this.iWantNum, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iWantNum = _is.Read(this.iWantNum, 0, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<Int32>(this.iWantNum, l.ej(1628062191));
		}
	}
}
