/*
 * Request message with seven fields under tags 0 through 6: a UserInfo, three ints, two strings
 * and a long. WriteTo, ReadFrom and Display visit them in the same tag order. Each tag used in
 * WriteTo must match its partner in ReadFrom, or values land in the wrong fields.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFeedListReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		UserInfo userInfo;
		int feedGroupType = 0;
		int direction = 0;
		/// <summary>
		/// Both strings default to string.Empty rather than null, so a fresh request carries empty
		/// text for both of them.
		/// </summary>
		string startFeedId = string.Empty;
		string dtSecCode = string.Empty;
		int selfType = 0;
		long otherAccountId = 0;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFeedListReq()
		{
		}
	
		public UserInfo stUserInfo
		{
			get
			{
				return userInfo;
			}
			set
			{
				this.userInfo = value;
			}
		}
	
		public int eFeedGroupType
		{
			get
			{
				return feedGroupType;
			}
			set
			{
				this.feedGroupType = value;
			}
		}
	
		public int iDirection
		{
			get
			{
				return direction;
			}
			set
			{
				this.direction = value;
			}
		}
	
		public string sStartFeedId
		{
			get
			{
				return startFeedId;
			}
			set
			{
				this.startFeedId = value;
			}
		}
	
		public string sDtSecCode
		{
			get
			{
				return dtSecCode;
			}
			set
			{
				this.dtSecCode = value;
			}
		}
	
		public int eSelfType
		{
			get
			{
				return selfType;
			}
			set
			{
				this.selfType = value;
			}
		}
	
		public long iOtherAccountId
		{
			get
			{
				return otherAccountId;
			}
			set
			{
				this.otherAccountId = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stUserInfo, 0);
			enc_obj.Write(eFeedGroupType, 1);
			enc_obj.Write(iDirection, 2);
			enc_obj.Write(sStartFeedId, 3);
			enc_obj.Write(sDtSecCode, 4);
			enc_obj.Write(eSelfType, 5);
			// The long account id goes through WriteUInt32 rather than the plain Write overload
			// used for the other fields. ReadFrom pairs it with ReadUInt32 at the same tag.
			enc_obj.WriteUInt32(iOtherAccountId, 6);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Only this leading struct read leaves out the current value. Every later read in this
			// method passes it in.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.eFeedGroupType = _is.Read(this.eFeedGroupType, 1, false);
			this.iDirection = _is.Read(this.iDirection, 2, false);
			this.sStartFeedId = _is.Read(this.sStartFeedId, 3, false);
			this.sDtSecCode = _is.Read(this.sDtSecCode, 4, false);
			this.eSelfType = _is.Read(this.eSelfType, 5, false);
			// Passes the current id in as the starting value, matching the UInt32 write at tag 6.
			this.iOtherAccountId = _is.ReadUInt32(this.iOtherAccountId, 6, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo,"stUserInfo");
			_ds.Display(this.eFeedGroupType,"eFeedGroupType");
			_ds.Display(this.iDirection,"iDirection");
			_ds.Display(this.sStartFeedId,"sStartFeedId");
			_ds.Display(this.sDtSecCode,"sDtSecCode");
			_ds.Display(this.eSelfType,"eSelfType");
			_ds.Display(this.iOtherAccountId,"iOtherAccountId");
		}
	}
}
