/*
 * Groups a dictionary of PlateHisCycleTypeInfo entries keyed by Int32 with a plate name string.
 * PlateHisQuoteCacheInfo holds these objects as its dictionary values, so this type is the middle
 * level of a three-level structure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PlateHisCycleCacheInfo : ProtocolStruct//各个主题的历史收盘价
	{
		//协议字段
		///<summary>
		///mutable
		///</summary>
		private System.Collections.Generic.Dictionary<Int32, PlateHisCycleTypeInfo> _mClosePrice;
		///<summary>
		///mutable
		///</summary>
		private String _sPlateName = string.Empty;

		public PlateHisCycleCacheInfo()
		{
		}
		///<summary>
		///mutable
		///</summary>
		public System.Collections.Generic.Dictionary<Int32, PlateHisCycleTypeInfo> mClosePrice
		{
			get
			{
				// Null until assigned, because the field has no initializer. The Int32 keys are
				// not checked or sorted here, and a Dictionary gives no guaranteed enumeration
				// order.
				return this._mClosePrice;
			}
			set
			{
				this._mClosePrice = value;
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

		/// <summary>
		/// The map goes through the two-type Write&lt;Int32, PlateHisCycleTypeInfo&gt; overload at
		/// tag 0, and the name goes at tag 1.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			es2.Write<Int32, PlateHisCycleTypeInfo>(this.mClosePrice, 0);
			es2.Write(this.sPlateName, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.mClosePrice = _is.Read<Int32, PlateHisCycleTypeInfo>(this.mClosePrice, 0, false);
			this.sPlateName = _is.Read(this.sPlateName, 1, false);
		}

		public override void Display(StringBuilder _os, Int32 _level)
		{
			ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);
			pd.Display<Int32, PlateHisCycleTypeInfo>(this.mClosePrice, l.ej(1628111041));
			pd.Display<String>(this.sPlateName, l.ej(1628059003));
		}
	}
}
