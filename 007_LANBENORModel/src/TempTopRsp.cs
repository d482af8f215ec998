/*
 * Wraps a list of TempItem records as the only field, under tag 0. Writing, reading and display
 * each handle that single field.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class TempTopRsp : ProtocolStruct
	{
		/// <summary>
		/// Starts null. ReadFrom passes the current list to Read and keeps the list that Read
		/// returns.
		/// </summary>
		List<TempItem> _vTempItem;

		public TempTopRsp() 
		{
		}

		public List<TempItem> vTempItem
		{
			get
			{
				return _vTempItem;
			}
			set
			{
				_vTempItem = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<TempItem>(vTempItem, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vTempItem = _is.Read<TempItem>(vTempItem, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<TempItem>(vTempItem, "vTempItem");
		}
	}
}
