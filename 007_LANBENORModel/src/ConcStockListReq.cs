/*
 * Request for the constituent stocks of one concept. It pairs a UserInfo struct under tag 0 with a
 * single ConcInfo under tag 1 that identifies the concept. Both nested structs are decoded with
 * the generic Read<T>(tag, false) form, which takes no current value, unlike the scalar and list
 * reads elsewhere. Both properties are null until set.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 获取概念成分股
	/// </summary>
  public sealed class ConcStockListReq:ProtocolStruct
  {
			/// <summary>
			/// 用户信息
			/// </summary>
			public UserInfo stUserInfo { get; set; }
			/// <summary>
			/// 概念信息
			/// </summary>
			public ConcInfo stConcInfo { get; set; }

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.stUserInfo, 0);
				_os.Write(this.stConcInfo, 1);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.stUserInfo = _is.Read<UserInfo>(0, false);
				this.stConcInfo = _is.Read<ConcInfo>(1, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
				_ds.Display<ConcInfo>(this.stConcInfo, "stConcInfo");
			}
  }
}
