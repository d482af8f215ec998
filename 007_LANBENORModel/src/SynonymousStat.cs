using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 同义
	/// </summary>
	public sealed class SynonymousStat : ProtocolStruct
	{
		/// <summary>
		/// sSynonymous starts as string.Empty.
		/// </summary>
		public SynonymousStat()
		{
		}

		/// <summary>
		/// 同义
		/// </summary>
		public string sSynonymous
		{
			get { return _sSynonymous; }
			set { _sSynonymous = value; }
		}
		private string _sSynonymous = string.Empty;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			// The single string goes under tag 0, matching ReadFrom.
			_stream.Write(sSynonymous, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSynonymous = _is.Read(sSynonymous, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(sSynonymous, "sSynonymous");
		}
	}
}
