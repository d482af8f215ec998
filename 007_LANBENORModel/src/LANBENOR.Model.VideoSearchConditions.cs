/*
 * Gathers three lists, integer type codes, VideoChannelDesc entries and Professor entries, at
 * numbers 0, 1 and 2 for WriteTo, ReadFrom and Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoSearchConditions : ProtocolStruct
	{
		/// <summary>
		/// All three lists start as null; they hold values only after a setter or ReadFrom assigns
		/// them.
		/// </summary>
		private List<int> _vType;

		private List<VideoChannelDesc> _vChannel;

		private List<Professor> _vProfessor;

		public List<int> vType
		{
			get
			{
				return _vType;
			}
			set
			{
				_vType = value;
			}
		}

		public List<VideoChannelDesc> vChannel
		{
			get
			{
				return _vChannel;
			}
			set
			{
				_vChannel = value;
			}
		}

		public List<Professor> vProfessor
		{
			get
			{
				return _vProfessor;
			}
			set
			{
				_vProfessor = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_vType, 0);
			protocolEncodeStream.Write(_vChannel, 1);
			protocolEncodeStream.Write(_vProfessor, 2);
		}

		/// <summary>
		/// Each list is read by passing the current list with its number, mirroring the order in
		/// which WriteTo writes them.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_vType = _is.Read(_vType, 0, false);
			_vChannel = _is.Read(_vChannel, 1, false);
			_vProfessor = _is.Read(_vProfessor, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_vType, "vType");
			protocolDisplayer.Display(_vChannel, "vChannel");
			protocolDisplayer.Display(_vProfessor, "vProfessor");
		}
	}
}
