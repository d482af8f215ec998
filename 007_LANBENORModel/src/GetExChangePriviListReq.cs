/*
 * Request message whose only field is a UserInfo at tag 0, moved through encoding, decoding and
 * display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetExChangePriviListReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Not initialized, so it is null until a caller sets stUserInfo or ReadFrom fills it.
		/// </summary>
		UserInfo userInfo;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetExChangePriviListReq()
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
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stUserInfo, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The struct is read by type and tag alone. No current value is passed in, unlike the
			// scalar reads in the other messages here.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo,"stUserInfo");
		}
	}
}
