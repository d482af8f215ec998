/*
 * Pairs a UserInfo record with an integer commit-open flag, written under tags 0 and 1, then read
 * back and displayed in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtGoldenStockCommitUserInfo : ProtocolStruct
	{
		public DtGoldenStockCommitUserInfo()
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
		private int commitOpen;
		public int iCommitOpen
		{
			get
			{
				return this.commitOpen;
			}
			set
			{
				this.commitOpen = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.stUserInfo, 0);
			stream.Write(this.iCommitOpen, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// UserInfo is read by naming its type with tag 0, while the int field is passed in
			// together with tag 1 and replaced by the result.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.iCommitOpen = _is.Read(this.iCommitOpen, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
			procketProtocolDisplayer.Display(this.iCommitOpen, "iCommitOpen");
		}
	}
}
