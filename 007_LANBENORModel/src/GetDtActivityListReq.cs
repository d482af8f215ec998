/*
 * Request message with a UserInfo, an eType and an iAdType under tags 0, 1 and 2 in that order.
 * WriteTo, ReadFrom and Display walk the same three fields in the same order, and the tags used
 * for writing and reading must stay paired.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetDtActivityListReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		UserInfo userInfo;
		/// <summary>
		/// Both ints start at 0. ReadFrom passes the current value into each read, so a fresh
		/// object enters decoding with 0 in these fields.
		/// </summary>
		int type = 0;
		int adType = 0;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetDtActivityListReq()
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
	
		public int eType
		{
			get
			{
				return type;
			}
			set
			{
				this.type = value;
			}
		}
	
		public int iAdType
		{
			get
			{
				return adType;
			}
			set
			{
				this.adType = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stUserInfo, 0);
			enc_obj.Write(eType, 1);
			enc_obj.Write(iAdType, 2);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.eType = _is.Read(this.eType, 1, false);
			this.iAdType = _is.Read(this.iAdType, 2, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo,"stUserInfo");
			_ds.Display(this.eType,"eType");
			_ds.Display(this.iAdType,"iAdType");
		}
	}
}
