/*
 * Bundles user and account structs with message, room and day strings and two integer types into
 * one request. WriteTo encodes the seven fields at tags 0 through 6 in declaration order, ReadFrom
 * decodes the same tags, and Display hands each field to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopMsgReq : ProtocolStruct
	{
		/// <summary>
		/// The two nested structs start null, while the strings start empty and the integers start
		/// at zero, so a new request carries no user or ticket until they are assigned.
		/// </summary>
		private UserInfo _stUserInfo = null;
		private AccountTicket _stAccountTicket = null;
		private string _sMsgId = string.Empty;
		private int _iTopType = 0;
		private string _sRoomId = string.Empty;
		private int _iMsgType = 0;
		private string _sLiveDay = string.Empty;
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
		public AccountTicket stAccountTicket
		{
			get
			{
				return this._stAccountTicket;
			}
			set
			{
				this._stAccountTicket = value;
			}
		}
		public string sMsgId
		{
			get
			{
				return this._sMsgId;
			}
			set
			{
				this._sMsgId = value;
			}
		}
		public int iTopType
		{
			get
			{
				return this._iTopType;
			}
			set
			{
				this._iTopType = value;
			}
		}
		public string sRoomId
		{
			get
			{
				return this._sRoomId;
			}
			set
			{
				this._sRoomId = value;
			}
		}
		public int iMsgType
		{
			get
			{
				return this._iMsgType;
			}
			set
			{
				this._iMsgType = value;
			}
		}
		public string sLiveDay
		{
			get
			{
				return this._sLiveDay;
			}
			set
			{
				this._sLiveDay = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The nested structs are passed to Write as they are, so what gets encoded while
			// either one is still null depends on ProtocolEncodeStream.
			_os.Write(this.stUserInfo, 0);
			_os.Write(this.stAccountTicket, 1);
			_os.Write(this.sMsgId, 2);
			_os.Write(this.iTopType, 3);
			_os.Write(this.sRoomId, 4);
			_os.Write(this.iMsgType, 5);
			_os.Write(this.sLiveDay, 6);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested structs are not handed to the decoder; each field is replaced by the
			// instance that Read<T> returns for its tag.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.stAccountTicket = _is.Read<AccountTicket>(1, false);
			this.sMsgId = _is.Read(this.sMsgId, 2, false);
			this.iTopType = _is.Read(this.iTopType, 3, false);
			this.sRoomId = _is.Read(this.sRoomId, 4, false);
			this.iMsgType = _is.Read(this.iMsgType, 5, false);
			this.sLiveDay = _is.Read(this.sLiveDay, 6, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
			_ds.Display<AccountTicket>(this.stAccountTicket, l.ej(1628065329));
			_ds.Display(this.sMsgId, l.ej(1628069519));
			_ds.Display(this.iTopType, l.ej(1628165166));
			_ds.Display(this.sRoomId, l.ej(1628052029));
			_ds.Display(this.iMsgType, l.ej(1628052015));
			_ds.Display(this.sLiveDay, l.ej(1628052000));
		}
	}
}
