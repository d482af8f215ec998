/*
 * Pairs an evaluation question ID with the chosen answer ID and moves the pair through the
 * protocol stream, writing and reading each field under the same tag.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserEvalItem : ProtocolStruct
	{

		public UserEvalItem()
		{
		}
		/// <summary>
		/// Starts at -1 rather than 0, so a freshly built item carries a question ID of -1 until
		/// one is set.
		/// </summary>
		private int iQuestionId_= -1; // 评价题目ID
		public int iQuestionId
		{
			get{ return iQuestionId_; }
			set{ iQuestionId_ = value; }
		}
		
		private int iAnswerId_= 0; // 问题选择的答案ID
		public int iAnswerId
		{
			get{ return iAnswerId_; }
			set{ iAnswerId_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iQuestionId, 0);
			_os.Write(this.iAnswerId, 1);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iQuestionId = _is.Read(this.iQuestionId, 0, false);
			this.iAnswerId = _is.Read(this.iAnswerId, 1, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iQuestionId, "iQuestionId");
			_ds.Display(this.iAnswerId, "iAnswerId");
		}
	}
}
