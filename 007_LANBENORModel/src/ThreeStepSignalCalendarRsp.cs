/*
 * Wraps a list of int dates under tag 0, the only field, for writing, reading and display.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class ThreeStepSignalCalendarRsp : ProtocolStruct
	{
		/// <summary>
		/// Null until set or read. ReadFrom replaces it with the list that Read&lt;int&gt; returns.
		/// </summary>
		List<int> _vDate;

		public ThreeStepSignalCalendarRsp() 
		{
		}

		public List<int> vDate
		{
			get
			{
				return _vDate;
			}
			set
			{
				_vDate = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<int>(vDate, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vDate = _is.Read<int>(vDate, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<int>(vDate, "vDate");
		}
	}
}
