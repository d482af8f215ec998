/*
 * Request message with one string, sComeFrom, written, read and displayed under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetDtSecListReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// The default comes from calling l.ej with a fixed number when the object is built, so
		/// each new instance starts with that result rather than string.Empty.
		/// </summary>
		string comeFrom = l.ej(1628060871);

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetDtSecListReq()
		{
		}
	
		public string sComeFrom
		{
			get
			{
				return comeFrom;
			}
			set
			{
				this.comeFrom = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			// Tag 0 here must match the tag used in ReadFrom.
			enc_obj.Write(sComeFrom, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sComeFrom = _is.Read(this.sComeFrom, 0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sComeFrom,"sComeFrom");
		}
	}
}
