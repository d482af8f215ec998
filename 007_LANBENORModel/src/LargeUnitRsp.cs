/*
 * Holds the large-holder list returned for a monitoring request, written, read and displayed as
 * one list under tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///大单追踪——大户监控信息返回 
	/// </summary>
	public sealed class LargeUnitRsp : ProtocolStruct
	{
		/// <summary>
		/// No initializer, so the list stays null until it is assigned or filled by ReadFrom.
		/// </summary>
		private List<LargeUnitDesc> vLargeUnitDesc_;
		
		public LargeUnitRsp()
		{
		}
		
		/// <summary>
		    ///大户信息/// </summary>
		public List<LargeUnitDesc> vLargeUnitDesc
		{
			get
			{
				return vLargeUnitDesc_;
			}
			
			set
			{
				this.vLargeUnitDesc_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vLargeUnitDesc, 0);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Decoding replaces the whole list reference with the one read from tag 0.
			this.vLargeUnitDesc = _is.Read(this.vLargeUnitDesc, 0, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vLargeUnitDesc, l.ej(1628106518));
		}
	}
}
