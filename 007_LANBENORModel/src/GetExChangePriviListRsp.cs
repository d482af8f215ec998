/*
 * Response message holding a list of PriviExchangeDesc items at tag 0, moved through the same
 * encode, decode and display helpers as the other messages here.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetExChangePriviListRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until set or decoded.
		/// </summary>
		List<PriviExchangeDesc> items;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetExChangePriviListRsp()
		{
		}
	
		public List<PriviExchangeDesc> vItem
		{
			get
			{
				return items;
			}
			set
			{
				this.items = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write<PriviExchangeDesc>(vItem, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read receives the current list and tag 0, and its result overwrites vItem.
			this.vItem = _is.Read<PriviExchangeDesc>(this.vItem, 0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<PriviExchangeDesc>(this.vItem,"vItem");
		}
	}
}
