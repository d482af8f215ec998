/*
 * Holds a train query reply: a CheciBriefInfo summary, a list of CheciNodeInfo entries, a ticket
 * purchase URL, an operation type and a second URL in sQiangPiaoUrl. WriteTo and ReadFrom use tags
 * 0, 1, 2, 3 and 5, with no field on tag 4. Display lists the five values by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///车次查询响应
    /// </summary>
	public sealed class YiyaTrainQueryRsp : ProtocolStruct
	{

		/// <summary>
		/// The struct field and the list field start null; only the strings and iOpType have
		/// initial values.
		/// </summary>
		private CheciBriefInfo __stBriefInfo;
		private List<CheciNodeInfo> __vecCheciNode;
		private string __sBuyTicketUrl = string.Empty;
		private int __iOpType = 0;
		private string __sQiangPiaoUrl = string.Empty;
		public YiyaTrainQueryRsp()
		{
		}
		public CheciBriefInfo stBriefInfo
		{
			get{ return __stBriefInfo;}
			set{ __stBriefInfo = value;}
		}
		public List<CheciNodeInfo> vecCheciNode
		{
			get{ return __vecCheciNode;}
			set{ __vecCheciNode = value;}
		}
		public string sBuyTicketUrl
		{
			get{ return __sBuyTicketUrl;}
			set{ __sBuyTicketUrl = value;}
		}
		public int iOpType
		{
			get{ return __iOpType;}
			set{ __iOpType = value;}
		}
		public string sQiangPiaoUrl
		{
			get{ return __sQiangPiaoUrl;}
			set{ __sQiangPiaoUrl = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stBriefInfo, 0);
			_os.Write(this.vecCheciNode, 1);
			_os.Write(this.sBuyTicketUrl, 2);
			_os.Write(this.iOpType, 3);
			// sQiangPiaoUrl goes out on tag 5, not 4, and ReadFrom reads it from tag 5 as well;
			// the value round-trips only while the two numbers match.
			_os.Write(this.sQiangPiaoUrl, 5);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested struct uses the generic Read<CheciBriefInfo> overload, which takes only
			// the tag and the flag, so the current stBriefInfo is not passed in.
			this.stBriefInfo = _is.Read<CheciBriefInfo>(0, false);
			this.vecCheciNode = _is.Read(this.vecCheciNode, 1, false);
			this.sBuyTicketUrl = _is.Read(this.sBuyTicketUrl, 2, false);
			this.iOpType = _is.Read(this.iOpType, 3, false);
			this.sQiangPiaoUrl = _is.Read(this.sQiangPiaoUrl, 5, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stBriefInfo, @"stBriefInfo");
			_ds.Display(this.vecCheciNode, @"vecCheciNode");
			_ds.Display(this.sBuyTicketUrl, @"sBuyTicketUrl");
			_ds.Display(this.iOpType, @"iOpType");
			_ds.Display(this.sQiangPiaoUrl, @"sQiangPiaoUrl");

		}

	}
}
