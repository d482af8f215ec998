/*
 * Response message carrying one DomainListInfo at tag 0. WriteTo encodes it, ReadFrom decodes it
 * back into the property, and Display renders it into a StringBuilder at the given level, all
 * using the same tag and field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetDomainListRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		DomainListInfo domainListInfo;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetDomainListRsp()
		{
		}
	
		public DomainListInfo stDomainListInfo
		{
			get
			{
				return domainListInfo;
			}
			set
			{
				this.domainListInfo = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stDomainListInfo, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested struct is read by type and tag alone, and the current value is not passed
			// in.
			this.stDomainListInfo = _is.Read<DomainListInfo>(0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<DomainListInfo>(this.stDomainListInfo,"stDomainListInfo");
		}
	}
}
