/*
 * Holds a single UserInfo value and carries it through the protocol streams under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtGlodenStockPassInfo : ProtocolStruct
	{
		public DtGlodenStockPassInfo()
		{
		}
		private UserInfo userInfo;
		public UserInfo stUserInfo
		{
			get
			{
				return this.userInfo;
			}
			set
			{
				this.userInfo = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.stUserInfo, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// This Read call takes only the tag and the flag, naming the type as UserInfo, unlike
			// the string and int reads elsewhere, which also pass the current value.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
		}
	}
}
