/*
 * Holds a question-and-answer teaching request: a sub-command number, plus the question and the
 * answer as raw byte arrays. WriteTo and ReadFrom move the three values under tags 0, 1 and 2, and
 * Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///用户问答教学请求
    /// </summary>
	public sealed class YiyaTermTeachingReq : ProtocolStruct
	{

		private int __iReqSubCmd = 0;
		/// <summary>
		/// The two byte arrays have no initializer, so they stay null until assigned or read; only
		/// iReqSubCmd starts with a concrete value, 0.
		/// </summary>
		private byte[] __vcQuestion;
		private byte[] __vcAnswer;
		public YiyaTermTeachingReq()
		{
		}
		public int iReqSubCmd
		{
			get{ return __iReqSubCmd;}
			set{ __iReqSubCmd = value;}
		}
		public byte[] vcQuestion
		{
			get{ return __vcQuestion;}
			set{ __vcQuestion = value;}
		}
		public byte[] vcAnswer
		{
			get{ return __vcAnswer;}
			set{ __vcAnswer = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iReqSubCmd, 0);
			_os.Write(this.vcQuestion, 1);
			_os.Write(this.vcAnswer, 2);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iReqSubCmd = _is.Read(this.iReqSubCmd, 0, false);
			// Question and answer are kept as bytes, not strings, so any text encoding is left to
			// the code that fills and reads them.
			this.vcQuestion = _is.Read(this.vcQuestion, 1, false);
			this.vcAnswer = _is.Read(this.vcAnswer, 2, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iReqSubCmd, @"iReqSubCmd");
			_ds.Display(this.vcQuestion, @"vcQuestion");
			_ds.Display(this.vcAnswer, @"vcAnswer");

		}

	}
}
