/*
 * Carries a large-holder monitoring request for one security: the requesting user, the security
 * code, how many top rows to return, where the list starts, and how to sort it. WriteTo, ReadFrom
 * and Display all walk the same six fields in the same order, and tags 0 to 5 bind each field to
 * its slot in the encoded stream.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///大单追踪——大户监控请求 
	/// </summary>
	public sealed class LargeUnitReq : ProtocolStruct
	{
		/// <summary>
		/// Nested user struct with no initializer, so it is null until assigned or decoded.
		/// </summary>
		private UserInfo stUserInfo_;
		private string sDtSecCode_ = string.Empty;
		/// <summary>
		/// Top-N row count, sent as given with no range check here.
		/// </summary>
		private int iNum_;
		private int iTimeStamp_;
		/// <summary>
		/// Sort key and direction work together: iSort 2 with iDirection 1 asks for rows ordered by
		/// traded amount, largest first.
		/// </summary>
		private int iSort_;
		private int iDirection_;
		
		public LargeUnitReq()
		{
		}
		
		/// <summary>
		    ///用户信息/// </summary>
		public UserInfo stUserInfo
		{
			get
			{
				return stUserInfo_;
			}
			
			set
			{
				this.stUserInfo_ = value;
			}
		}
		/// <summary>
		    ///证券代码/// </summary>
		public string sDtSecCode
		{
			get
			{
				return sDtSecCode_;
			}
			
			set
			{
				this.sDtSecCode_ = value;
			}
		}
		/// <summary>
		    ///请求TOP条数/// </summary>
		public int iNum
		{
			get
			{
				return iNum_;
			}
			
			set
			{
				this.iNum_ = value;
			}
		}
		/// <summary>
		    ///请求列表范围起始点/// </summary>
		public int iTimeStamp
		{
			get
			{
				return iTimeStamp_;
			}
			
			set
			{
				this.iTimeStamp_ = value;
			}
		}
		/// <summary>
		    ///排序条件，1：按时间，2：按成交额，3：按成交量排序/// </summary>
		public int iSort
		{
			get
			{
				return iSort_;
			}
			
			set
			{
				this.iSort_ = value;
			}
		}
		/// <summary>
		    ///排序方式，1：从大到小，2：从小到大 / </summary>
		public int iDirection
		{
			get
			{
				return iDirection_;
			}
			
			set
			{
				this.iDirection_ = value;
			}
		}
		
		/// <summary>
		/// Wraps the outer stream and writes each field under a fixed tag. The tags must match
		/// ReadFrom, or a round trip lands values in the wrong fields.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stUserInfo, 0);
			_os.Write(this.sDtSecCode, 1);
			_os.Write(this.iNum, 2);
			_os.Write(this.iTimeStamp, 3);
			_os.Write(this.iSort, 4);
			_os.Write(this.iDirection, 5);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested struct uses the generic Read that takes only the tag, so a fresh UserInfo
			// replaces the old one. The primitives below pass their current value in and store the
			// result.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
			this.iNum = _is.Read(this.iNum, 2, false);
			this.iTimeStamp = _is.Read(this.iTimeStamp, 3, false);
			this.iSort = _is.Read(this.iSort, 4, false);
			this.iDirection = _is.Read(this.iDirection, 5, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			// Prints each field with its label at the given indent level, in tag order.
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo, l.ej(1628065617));
			_ds.Display(this.sDtSecCode, l.ej(1628065587));
			_ds.Display(this.iNum, l.ej(1628069287));
			_ds.Display(this.iTimeStamp, l.ej(1628051744));
			_ds.Display(this.iSort, l.ej(1628106497));
			_ds.Display(this.iDirection, l.ej(1628060986));
		}
	}
}
