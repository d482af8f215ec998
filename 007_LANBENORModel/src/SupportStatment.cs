/*
 * Carries a list of content strings and a list of SpecialRecommend items for the protocol layer
 * under tags 0 and 1. Unlike the string fields in neighbouring types, neither list has an
 * initializer. Both lists are null until they are set or read.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 购买协议
	/// </summary>
	public sealed class SupportStatment : ProtocolStruct
	{
		public SupportStatment()
		{
		}

		public List<string> vSupportContent
		{
			get { return _vSupportContent; }
			set { _vSupportContent = value; }
		}
		/// <summary>
		/// No initializer, so code that touches this list before ReadFrom or a setter must allow
		/// for null.
		/// </summary>
		private List<string> _vSupportContent;

        public List<SpecialRecommend> stSpecialRecommend
		{
			get { return _stSpecialRecommend; }
			set { _stSpecialRecommend = value; }
		}
        private List<SpecialRecommend> _stSpecialRecommend;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(vSupportContent, 0);
			_stream.Write(stSpecialRecommend, 1);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each list is replaced by whatever Read returns for its tag. The current value passed
			// in is only an argument, not a target that gets filled.
			vSupportContent = _is.Read(vSupportContent, 0, false);
			stSpecialRecommend = _is.Read(stSpecialRecommend, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(vSupportContent, "vSupportContent");
			disp.Display(stSpecialRecommend, "stSpecialRecommend");
		}
	}
}
