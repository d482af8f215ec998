/*
 * Replies to an alert push with one int, the subscriber count, under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// PUSH_COMM_ALERT_RESP=30071，提醒推送的应答
	/// </summary>
	public sealed class PushAlertRsp : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushAlertRsp()
		{
		}



		#region key or data define

		//订阅人数
		private int _AlertUserNum;
		/// <summary>
		/// Starts at 0 until set or read.
		/// </summary>
		public int iAlertUserNum
		{
			get { return _AlertUserNum; }
			set { _AlertUserNum = value; }
		}


		#endregion



		#region common method

		/// <summary>
		/// With a single field, WriteTo and ReadFrom both use tag 0, so a new field would take tag
		/// 1 in both.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_AlertUserNum, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_AlertUserNum = _is.Read(this._AlertUserNum, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_AlertUserNum, "iAlertUserNum");
		}
		#endregion
	}
}
