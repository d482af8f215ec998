/*
 * Returns the large-order list for one security: the code under tag 0 and the LargerOrderDesc
 * entries under tag 1. WriteTo, ReadFrom and Display handle the two fields in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///大单追踪——大单返回体 
	/// </summary>
	public sealed class LargerOrderRsp : ProtocolStruct
	{
		private string sDtSecCode_ = string.Empty;
		/// <summary>
		/// The list has no initializer and is null until it is set or decoded.
		/// </summary>
		private List<LargerOrderDesc> vLargerOrderDesc_;
		
		public LargerOrderRsp()
		{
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
		    ///列表/// </summary>
		public List<LargerOrderDesc> vLargerOrderDesc
		{
			get
			{
				return vLargerOrderDesc_;
			}
			
			set
			{
				this.vLargerOrderDesc_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sDtSecCode, 0);
			_os.Write(this.vLargerOrderDesc, 1);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
			// Tag numbers must stay as in WriteTo, with 0 for the code and 1 for the list.
			this.vLargerOrderDesc = _is.Read(this.vLargerOrderDesc, 1, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sDtSecCode, l.ej(1628065587));
			_ds.Display(this.vLargerOrderDesc, l.ej(1628106646));
		}
	}
}
