/*
 * Bundles raw location bytes, the position parsed from them as a RspGetPositionApi, and a time
 * value, and moves the three through the protocol stream under tags 0 to 2.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserLbsData : ProtocolStruct
	{

		public UserLbsData()
		{
		}
		private byte[] vecLBSData_; // LBS位置，客户端通过WIFI、BASE定位返回的经纬度
		public byte[] vecLBSData
		{
			get{ return vecLBSData_; }
			set{ vecLBSData_ = value; }
		}
		
		private RspGetPositionApi stUserPos_; // 经纬度解析位置
		public RspGetPositionApi stUserPos
		{
			get{ return stUserPos_; }
			set{ stUserPos_ = value; }
		}
		
		/// <summary>
		/// Defaults to 0, while the byte field and the nested position start as null.
		/// </summary>
		private long tTime_= 0; // LBS位置返回的时间，客户端不用填写
		public long tTime
		{
			get{ return tTime_; }
			set{ tTime_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vecLBSData, 0);
			_os.Write(this.stUserPos, 1);
			_os.Write(this.tTime, 2);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vecLBSData = _is.Read(this.vecLBSData, 0, false);
			// The nested position is read by type only, with no current value passed, unlike the
			// byte array and time fields around it.
			this.stUserPos = _is.Read< RspGetPositionApi >(1, false);
			this.tTime = _is.Read(this.tTime, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vecLBSData, "vecLBSData");
			_ds.Display(this.stUserPos, "stUserPos");
			_ds.Display(this.tTime, "tTime");
		}
	}
}
