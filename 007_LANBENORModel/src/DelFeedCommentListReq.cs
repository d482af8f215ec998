/*
 * Carries a single feed id through the protocol stream: WriteTo emits it under tag 0, ReadFrom
 * reads it back from tag 0 into the property, and Display prints it by name. The id starts as an
 * empty string.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DelFeedCommentListReq :  ProtocolStruct 
	{
		string sFeedId_ = string.Empty;

		public DelFeedCommentListReq()
		{
		}

		public string sFeedId
		{
			get { return sFeedId_;}
			set { sFeedId_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(sFeedId_, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sFeedId = _is.Read(sFeedId, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(sFeedId_, "sFeedId");

		}

	}
}
