/*
 * Reply that nests a PlateChangeStatDesc at tag 0 beside a Single fChangeValue at tag 1.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateChangeStatRsp : ProtocolStruct//板块涨跌数统计回复
	{
		//协议字段
		private PlateChangeStatDesc _stChangeStatDesc;
		///<summary>
		///(今日变化好的个数-今日变换差的个数)/变化个数
		///</summary>
		private Single _fChangeValue;

		public PlateChangeStatRsp()
		{
		}
		public PlateChangeStatDesc stChangeStatDesc
		{
			get
			{
				return this._stChangeStatDesc;
			}
			set
			{
				this._stChangeStatDesc = value;
			}
		}

		public Single fChangeValue
		{
			get
			{
				// This class only carries the ratio; it does not compute it from the counters in
				// stChangeStatDesc.
				return this._fChangeValue;
			}
			set
			{
				this._fChangeValue = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			// The nested struct is passed as ProtocolStruct, so it goes through that overload. The
			// field has no initializer and is null until assigned.
			es2.Write((ProtocolStruct)this.stChangeStatDesc, 0);
			es2.Write((Single)this.fChangeValue, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Unlike the scalar reads, this call names the type PlateChangeStatDesc and is not
			// given the field's current value.
			this.stChangeStatDesc = _is.Read<PlateChangeStatDesc>(0, false);
			this.fChangeValue = _is.Read((Single)this.fChangeValue, 1, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<PlateChangeStatDesc>(this.stChangeStatDesc, l.ej(1628111094));
			pd.Display<Single>(this.fChangeValue, l.ej(1628077396));
		}
	}
}
