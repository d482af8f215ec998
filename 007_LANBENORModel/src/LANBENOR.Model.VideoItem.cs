/*
 * Wraps a single VideoBlock under number 0; WriteTo encodes it, ReadFrom decodes it and Display
 * prints it by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoItem : ProtocolStruct
	{
		private VideoBlock _stVideoBlock;

		public VideoBlock stVideoBlock
		{
			get
			{
				return _stVideoBlock;
			}
			set
			{
				_stVideoBlock = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_stVideoBlock, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested structure is read with the generic Read overload, which takes only the
			// number and flag, not the field's current value.
			_stVideoBlock = _is.Read<VideoBlock>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_stVideoBlock, "stVideoBlock");
		}
	}
}
