/*
 * Reply holding one list of SecSimpleDesc entries at tag 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateElementRsp : ProtocolStruct//板块元素数据回复
	{
		//协议字段
		///<summary>
		///板块所属股票代码
		///</summary>
		private System.Collections.Generic.List<SecSimpleDesc> _vSecCode;

		public PlateElementRsp()
		{
		}
		///<summary>
		///板块所属股票代码
		///</summary>
		public System.Collections.Generic.List<SecSimpleDesc> vSecCode
		{
			get
			{
				// Null until assigned or set by ReadFrom, because the field has no initializer. A
				// null list and an empty list are therefore different states for callers to check.
				return this._vSecCode;
			}
			set
			{
				this._vSecCode = value;
			}
		}

		/// <summary>
		/// Uses the generic list overload Write&lt;SecSimpleDesc&gt;, which is paired with
		/// Read&lt;SecSimpleDesc&gt; at the same tag.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write<SecSimpleDesc>(this.vSecCode, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vSecCode = _is.Read<SecSimpleDesc>(this.vSecCode, 0, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<SecSimpleDesc>(this.vSecCode, l.ej(1628072466));
		}
	}
}
