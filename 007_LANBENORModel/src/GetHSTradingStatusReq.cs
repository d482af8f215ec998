/*
 * Request message whose single field, a UserInfo, travels at tag 0 through encoding, decoding and
 * display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetHSTradingStatusReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until stUserInfo is set or ReadFrom decodes it.
		/// </summary>
		UserInfo userInfo;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetHSTradingStatusReq()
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
			// Writes go through a new ProtocolEncodeStream built on es rather than straight to es.
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stUserInfo, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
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
