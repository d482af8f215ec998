/*
 * Carries an int status and a list of GuideSessionNode entries through the protocol stream.
 * WriteTo emits the status under tag 0 and the list under tag 1, ReadFrom reads both back under
 * the same tags, and Display prints them in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 引导会话上下文信息
	/// </summary>
	public sealed class DialogGuideSessionContext :  ProtocolStruct 
	{
		int iStatus_ = 0;

		public DialogGuideSessionContext()
		{
		}

		/// <summary>
		/// 当前引导会话状态，取值来自GuideSessionStatus
		/// </summary>
		public int iStatus
		{
			get { return iStatus_;}
			set { iStatus_ = value;} 
		}
		
		/// <summary>
		/// 引导用户选择过的结点信息
		/// </summary>
		public List<GuideSessionNode> vecNode  { get;set;} = null;

		/// <summary>
		/// The status goes out first, then the list, which stays null until it is set or read.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(iStatus_, 0);
			__os.Write<GuideSessionNode>(vecNode, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iStatus = _is.Read(iStatus, 0, false);
			vecNode = _is.Read<GuideSessionNode>(vecNode, 1, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(iStatus_, "iStatus");
			ds.Display<GuideSessionNode>(vecNode, "vecNode");

		}

	}
}
