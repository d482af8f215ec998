/*
 * Pairs a list of push IDs with one PushData record. WriteTo writes the list under tag 0 and the
 * PushData under tag 1. ReadFrom reads the list by passing in the current one and reads the struct
 * through Read<PushData>.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PushAlertStatusReq : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushAlertStatusReq()
		{
		}



		#region key or data define

		//Push id list
		private List<string> _vtId;
		/// <summary>
		/// No list is created up front, so vtId is null until assigned or read.
		/// </summary>
		public List<string> vtId
		{
			get { return _vtId; }
			set { _vtId = value; }
		}
		//push data，类型是PushAlertType中vtData中对应的类型
		private PushData _PushData;
		public PushData stPushData
		{
			get { return _PushData; }
			set { _PushData = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_vtId, 0);
			_os.Write(_PushData, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_vtId = _is.Read(this._vtId, 0, false);
			_PushData = _is.Read<PushData>(1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_vtId, "vtId");
			_ds.Display(_PushData, "stPushData");
		}
		#endregion
	}
}
