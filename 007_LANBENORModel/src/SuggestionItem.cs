using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 回答汇总推荐理由
	/// </summary>
	public sealed class SuggestionItem : ProtocolStruct
	{
		/// <summary>
		/// sSentence starts as string.Empty, so encoding a fresh instance writes an empty string.
		/// </summary>
		public SuggestionItem()
		{
		}

		/// <summary>
		/// 理由
		/// </summary>
		public string sSentence
		{
			get { return _sSentence; }
			set { _sSentence = value; }
		}
		private string _sSentence = string.Empty;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The single field is written under tag 0, matching ReadFrom.
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(sSentence, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSentence = _is.Read(sSentence, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(sSentence, "sSentence");
		}
	}
}
