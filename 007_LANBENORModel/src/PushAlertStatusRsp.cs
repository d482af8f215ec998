/*
 * Returns an int result code for an alert status request, written and read under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PushAlertStatusRsp : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushAlertStatusRsp()
		{
		}



		#region key or data define

		//结果码，成功为0
		private int _RetCode;
		/// <summary>
		/// Zero, the starting value of a new instance, is also the success code, so an unset
		/// response reads as success.
		/// </summary>
		public int iRetCode
		{
			get { return _RetCode; }
			set { _RetCode = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_RetCode, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_RetCode = _is.Read(this._RetCode, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_RetCode, "iRetCode");
		}
		#endregion
	}
}
