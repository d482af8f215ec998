using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 每个话题涉及的同义词组:[{"shui dian":["水电"]}]
	/// </summary>
	public sealed class SynonymousStatList : ProtocolStruct
	{
		/// <summary>
		/// The list starts as null, so an unset instance passes null to Write under tag 0.
		/// </summary>
		public SynonymousStatList()
		{
		}

		public List<SynonymousStat> vSynonymousStat
		{
			get { return _vSynonymousStat; }
			set { _vSynonymousStat = value; }
		}
		private List<SynonymousStat> _vSynonymousStat;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(vSynonymousStat, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The decoded list replaces whatever list was held before.
			vSynonymousStat = _is.Read(vSynonymousStat, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(vSynonymousStat, "vSynonymousStat");
		}
	}
}
