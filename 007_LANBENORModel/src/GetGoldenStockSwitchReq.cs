/*
 * Request message with a UserInfo at tag 0 and an int iType at tag 1, moved through the shared
 * encode, decode and display helpers.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetGoldenStockSwitchReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until set or decoded. The int beside it starts at 0.
		/// </summary>
		UserInfo userInfo;
		int type = 0;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetGoldenStockSwitchReq()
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
	
		public int iType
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
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stUserInfo, 0);
			enc_obj.Write(iType, 1);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			// The scalar read passes the current iType in, while the struct read before it goes by
			// type and tag only.
			this.iType = _is.Read(this.iType, 1, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo,"stUserInfo");
			_ds.Display(this.iType,"iType");
		}
	}
}
