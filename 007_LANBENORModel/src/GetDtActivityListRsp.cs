/*
 * Response message holding a list of DtActivityDetail entries at tag 0, which is encoded, decoded
 * and displayed through the protocol stream helpers.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetDtActivityListRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Starts as null and stays null until vList is set or ReadFrom fills it.
		/// </summary>
		List<DtActivityDetail> list;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetDtActivityListRsp()
		{
		}
	
		public List<DtActivityDetail> vList
		{
			get
			{
				return list;
			}
			set
			{
				this.list = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write<DtActivityDetail>(vList, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list is handed to Read along with the tag, and the list Read returns
			// replaces it.
			this.vList = _is.Read<DtActivityDetail>(this.vList, 0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<DtActivityDetail>(this.vList,"vList");
		}
	}
}
