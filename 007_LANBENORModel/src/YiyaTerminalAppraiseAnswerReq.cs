/*
 * Carries an appraisal of one question-and-answer pair: the question text, the answer text and an
 * integer flag. WriteTo sends them under tags 0, 1 and 2, ReadFrom restores them from the same
 * tags, and Display appends them with their names.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///对某个问答的评价
    /// </summary>
	public sealed class YiyaTerminalAppraiseAnswerReq : ProtocolStruct
	{

		private string __sQuestion = string.Empty;
		private string __sAnswer = string.Empty;
		/// <summary>
		/// The flag starts at 0 and the strings at string.Empty, so an instance made with the
		/// parameterless constructor already has a value for every tag.
		/// </summary>
		private int __iAppraiseFlag = 0;
		public YiyaTerminalAppraiseAnswerReq()
		{
		}
		public string sQuestion
		{
			get{ return __sQuestion;}
			set{ __sQuestion = value;}
		}
		public string sAnswer
		{
			get{ return __sAnswer;}
			set{ __sAnswer = value;}
		}
		public int iAppraiseFlag
		{
			get{ return __iAppraiseFlag;}
			set{ __iAppraiseFlag = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sQuestion, 0);
			_os.Write(this.sAnswer, 1);
			_os.Write(this.iAppraiseFlag, 2);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sQuestion = _is.Read(this.sQuestion, 0, false);
			this.sAnswer = _is.Read(this.sAnswer, 1, false);
			// iAppraiseFlag comes back as an int under tag 2; this class checks no range, so it
			// accepts any int the stream yields.
			this.iAppraiseFlag = _is.Read(this.iAppraiseFlag, 2, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sQuestion, @"sQuestion");
			_ds.Display(this.sAnswer, @"sAnswer");
			_ds.Display(this.iAppraiseFlag, @"iAppraiseFlag");

		}

	}
}
