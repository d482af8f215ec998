/*
 * Sends a UserInfo record with two strings, sAppId and sDtSecCode, under tags 0 to 2. ReadFrom and
 * Display use the same tags and the same order as WriteTo.
 */
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class BackTraceAnalysisReq : ProtocolStruct
	{
		/// <summary>
		/// Has no initializer, so it is null on a new instance, while the two strings start empty.
		/// </summary>
		private UserInfo _stUserInfo;

		private string _sAppId = string.Empty;

		private string _sDtSecCode = string.Empty;

		public UserInfo stUserInfo
		{
			get
			{
				return this._stUserInfo;
			}
			set
			{
				this._stUserInfo = value;
			}
		}

		public string sAppId
		{
			get
			{
				return this._sAppId;
			}
			set
			{
				this._sAppId = value;
			}
		}

		public string sDtSecCode
		{
			get
			{
				return this._sDtSecCode;
			}
			set
			{
				this._sDtSecCode = value;
			}
		}

		public BackTraceAnalysisReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.stUserInfo, 0);
			os.Write(this.sAppId, 1);
			os.Write(this.sDtSecCode, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Unlike the string reads, this call passes no current value: the generic argument
			// alone names the type. The result replaces any UserInfo already held.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.sAppId = _is.Read(this.sAppId, 1, false);
			this.sDtSecCode = _is.Read(this.sDtSecCode, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display<UserInfo>(this.stUserInfo, "stUserInfo");
			_params.Display(this.sAppId, "sAppId");
			_params.Display(this.sDtSecCode, "sDtSecCode");
		}
	}
}
