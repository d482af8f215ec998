/*
 * Wraps a UserInfo with an update time so the pair can be written and read as one struct: tag 0
 * carries the nested user info and tag 1 carries the time.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserInfoCache : ProtocolStruct
	{

		public UserInfoCache()
		{
		}
		private UserInfo stUserInfo_; // 用户信息
		public UserInfo stUserInfo
		{
			get{ return stUserInfo_; }
			set{ stUserInfo_ = value; }
		}
		
		private int iUpdateTime_= 0; // 用户信息更新时间
		public int iUpdateTime
		{
			get{ return iUpdateTime_; }
			set{ iUpdateTime_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stUserInfo, 0);
			_os.Write(this.iUpdateTime, 1);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested struct is read by type alone, without the current field value, so the
			// field takes whatever Read<UserInfo> returns for tag 0.
			this.stUserInfo = _is.Read< UserInfo >(0, false);
			this.iUpdateTime = _is.Read(this.iUpdateTime, 1, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo, "stUserInfo");
			_ds.Display(this.iUpdateTime, "iUpdateTime");
		}
	}
}
