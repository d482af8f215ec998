/*
 * Asks for bull/bear tag names for a list of security codes. The list is written and read as a
 * single field under index 0 and printed by Display.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;


namespace LANBENOR.Model
{
	/// <summary>
	/// 牛熊股标签名请求包
	///</summary>

	public sealed class BullBearTrendTagInfoReq : ProtocolStruct
	{
		public BullBearTrendTagInfoReq()
		{
		}

		/// <summary>
		/// Left null until a caller or ReadFrom assigns a list.
		/// </summary>
		private List<String> _vSecCode; //带市场代码的十位证券代码
		/// <summary>
		/// 带市场代码的十位证券代码
		///</summary>
		public List<String> vSecCode
		{
			get { return _vSecCode; }
			set { _vSecCode = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(vSecCode, 0);

		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vSecCode = _is.Read(vSecCode, 0, false);

		}



		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(vSecCode, "vSecCode");
		}
	}

}
