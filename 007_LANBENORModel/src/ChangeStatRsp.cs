/*
 * Wraps two lists of ChangeStatDesc and a long timestamp as protocol tags 0, 1 and 2. The two
 * lists are separate properties with separate tags, so they can differ in length and content.
 * WriteTo, ReadFrom and Display all keep that numbering.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ChangeStatRsp : ProtocolStruct
	{
		/// <summary>
		/// Both list fields start null and nothing in this class creates them, so callers must set
		/// them or handle null before use.
		/// </summary>
		private List<ChangeStatDesc> _vChangeStatDesc;

		private List<ChangeStatDesc> _vStChangeStatDesc;

		private long _lTimeStamp;

		public List<ChangeStatDesc> vChangeStatDesc
		{
			get
			{
				return _vChangeStatDesc;
			}
			set
			{
				_vChangeStatDesc = value;
			}
		}

		public List<ChangeStatDesc> vStChangeStatDesc
		{
			get
			{
				return _vStChangeStatDesc;
			}
			set
			{
				_vStChangeStatDesc = value;
			}
		}

		public long lTimeStamp
		{
			get
			{
				return _lTimeStamp;
			}
			set
			{
				_lTimeStamp = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(vChangeStatDesc, 0);
			protocolEncodeStream.Write(vStChangeStatDesc, 1);
			protocolEncodeStream.Write(lTimeStamp, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each list read is given the current list, with ChangeStatDesc as the generic
			// argument, and the returned list replaces the property.
			vChangeStatDesc = _is.Read<ChangeStatDesc>(vChangeStatDesc, 0, islRequire: false);
			vStChangeStatDesc = _is.Read<ChangeStatDesc>(vStChangeStatDesc, 1, islRequire: false);
			lTimeStamp = _is.Read(lTimeStamp, 2, islRequire: false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(vChangeStatDesc, l.ej(1628076178));
			protocolDisplayer.Display(vStChangeStatDesc, l.ej(1628076924));
			protocolDisplayer.Display(lTimeStamp, l.ej(1628064751));
		}
	}
}
