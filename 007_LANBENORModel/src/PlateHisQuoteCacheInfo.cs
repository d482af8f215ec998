/*
 * Top level of the history cache: a string-keyed dictionary of PlateHisCycleCacheInfo, written as
 * its only field at tag 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateHisQuoteCacheInfo : ProtocolStruct
	{
		//协议字段
		///<summary>
		///mutable
		///</summary>
		private System.Collections.Generic.Dictionary<String, PlateHisCycleCacheInfo> _value;

		public PlateHisQuoteCacheInfo()
		{
		}
		///<summary>
		///mutable
		///</summary>
		public System.Collections.Generic.Dictionary<String, PlateHisCycleCacheInfo> value
		{
			get
			{
				return this._value;
			}
			// Inside this setter, value is the implicit setter parameter, not the property, so the
			// line stores the incoming dictionary.
			set
			{
				this._value = value;
			}
		}

		/// <summary>
		/// The two-type Write&lt;String, PlateHisCycleCacheInfo&gt; overload handles the nested
		/// maps, and ReadFrom reads tag 0 back the same way.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write<String, PlateHisCycleCacheInfo>(this.value, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.value = _is.Read<String, PlateHisCycleCacheInfo>(this.value, 0, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<String, PlateHisCycleCacheInfo>(this.value, l.ej(1628071876));
		}
	}
}
