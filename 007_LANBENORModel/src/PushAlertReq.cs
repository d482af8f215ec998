/*
 * Carries an alert push request: an int alert type plus a byte array holding a nested protocol
 * chosen by that type. Nothing in this class decodes the bytes; it only stores and moves them.
 * Tags 0 and 1 order the two fields on the wire.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// PUSH_COMM_ALERT_REQ=30070，提醒推送的请求包
	/// </summary>
	public sealed class PushAlertReq : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushAlertReq()
		{
		}



		#region key or data define

		//提醒类型：10002表示ETF责任账户王
		private int _AlertType;
		public int iAlertType
		{
			get { return _AlertType; }
			set { _AlertType = value; }
		}
		//提醒相关协议 例如10002表示EtfAlertAction
		private byte[] _AlertData = null;
		/// <summary>
		/// Null until assigned, so WriteTo and Display receive null for a new instance.
		/// </summary>
		public byte[] vAlertData
		{
			get { return _AlertData; }
			set { _AlertData = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_AlertType, 0);
			_os.Write(_AlertData, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_AlertType = _is.Read(this._AlertType, 0, false);
			_AlertData = _is.Read(this._AlertData, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_AlertType, "iAlertType");
			_ds.Display(_AlertData, "vAlertData");
		}
		#endregion
	}
}
