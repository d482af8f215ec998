/*
 * Describes a login request: user info, a login type, and three identity strings for the union id,
 * open id and phone number, under tags 0 to 4. WriteTo writes all three strings unconditionally,
 * empty when unset, whatever the login type is. ReadFrom reads the same tags back in the same
 * order, and Display prints each field for logging.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// GetLoginReq
	/// </summary>
	public sealed class GetLoginReq : ProtocolStruct
	{
		private UserInfo _stUserInfo = null;  
		/// <summary>
		/// The login type defaults to 1, not 0, so an untouched request sends 1 at tag 1.
		/// </summary>
		private int _eLoginType = 1;  
		private string _sUnionId = "";  
		private string _sOpenId = "";  
		private string _sPhoneNum = "";  

		public GetLoginReq()
		{
		}

		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { this._stUserInfo = value; }
		}
		
		public int eLoginType
		{
			get { return _eLoginType; }
			set { this._eLoginType = value; }
		}
		
		public string sUnionId
		{
			get { return _sUnionId; }
			set { this._sUnionId = value; }
		}
		
		public string sOpenId
		{
			get { return _sOpenId; }
			set { this._sOpenId = value; }
		}
		
		public string sPhoneNum
		{
			get { return _sPhoneNum; }
			set { this._sPhoneNum = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._stUserInfo, 0);
			_os_.Write(this._eLoginType, 1);
			_os_.Write(this._sUnionId, 2);
			_os_.Write(this._sOpenId, 3);
			_os_.Write(this._sPhoneNum, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._stUserInfo = _is.Read<UserInfo>(0, false);
			// The current value, 1 on a new instance, is passed to Read along with tag 1.
			this._eLoginType = _is.Read(this._eLoginType , 1, false);
			this._sUnionId = _is.Read(this._sUnionId , 2, false);
			this._sOpenId = _is.Read(this._sOpenId , 3, false);
			this._sPhoneNum = _is.Read(this._sPhoneNum , 4, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display(this._stUserInfo, l.ej(1628065617));
			_ds_.Display(this._eLoginType, l.ej(1628054399));
			_ds_.Display(this._sUnionId, l.ej(1628053646));
			_ds_.Display(this._sOpenId, l.ej(1628053660));
			_ds_.Display(this._sPhoneNum, l.ej(1628064113));
		}

	}

}
