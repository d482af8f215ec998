/*
 * Pairs a UserInfo with an AccountTicket and writes and reads them under tags 0 and 1; Display
 * prints each nested struct under its property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserLoginInfo : ProtocolStruct
	{

		public UserLoginInfo()
		{
		}
		private UserInfo stUserInfo_; // 用户信息。即获取登录公钥请求中的UserInfo
		public UserInfo stUserInfo
		{
			get{ return stUserInfo_; }
			set{ stUserInfo_ = value; }
		}
		
		private AccountTicket stAccountTicket_; // 用户凭证，是用户成功登录的凭证
		public AccountTicket stAccountTicket
		{
			get{ return stAccountTicket_; }
			set{ stAccountTicket_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stUserInfo, 0);
			_os.Write(this.stAccountTicket, 1);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Both nested structs are read by type alone, without their current field values being
			// passed in.
			this.stUserInfo = _is.Read< UserInfo >(0, false);
			this.stAccountTicket = _is.Read< AccountTicket >(1, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo, "stUserInfo");
			_ds.Display(this.stAccountTicket, "stAccountTicket");
		}
	}
}
