/*
 * Carries a request for a top list, encoded under tags 0 to 5: a start time, an end time, two
 * int-coded selectors, a count and a list of string keys. WriteTo, ReadFrom and Display visit the
 * fields in the same order, and each read tag mirrors its write tag.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class TempTopReq : ProtocolStruct
	{
		int _iStartTime;

		int _iEndTime;

		/// <summary>
		/// eCycleType and eTempKey are plain ints on the wire. No enum or range check is applied
		/// here, so any int value passes through unchanged.
		/// </summary>
		int _eCycleType;

		int _eTempKey;

		int _iTopCount;

		/// <summary>
		/// This field is not initialized, so vKeys is null until a caller assigns it or ReadFrom
		/// stores the list it reads.
		/// </summary>
		List<string> _vKeys;

		public TempTopReq() 
		{
		}

		public int iStartTime
		{
			get
			{
				return _iStartTime;
			}
			set
			{
				_iStartTime = value;
			}
		}
		public int iEndTime
		{
			get
			{
				return _iEndTime;
			}
			set
			{
				_iEndTime = value;
			}
		}
		public int eCycleType
		{
			get
			{
				return _eCycleType;
			}
			set
			{
				_eCycleType = value;
			}
		}
		public int eTempKey
		{
			get
			{
				return _eTempKey;
			}
			set
			{
				_eTempKey = value;
			}
		}
		public int iTopCount
		{
			get
			{
				return _iTopCount;
			}
			set
			{
				_iTopCount = value;
			}
		}
		public List<string> vKeys
		{
			get
			{
				return _vKeys;
			}
			set
			{
				_vKeys = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iStartTime, 0);
			_os.Write(iEndTime, 1);
			_os.Write(eCycleType, 2);
			_os.Write(eTempKey, 3);
			_os.Write(iTopCount, 4);
			// The list goes through the generic list overload with string elements, and ReadFrom
			// reads it back with the matching Read<string> under the same tag 5.
			_os.Write<string>(vKeys, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iStartTime = _is.Read(iStartTime, 0, false);
			iEndTime = _is.Read(iEndTime, 1, false);
			eCycleType = _is.Read(eCycleType, 2, false);
			eTempKey = _is.Read(eTempKey, 3, false);
			iTopCount = _is.Read(iTopCount, 4, false);
			vKeys = _is.Read<string>(vKeys, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iStartTime, "iStartTime");
			_ds.Display(iEndTime, "iEndTime");
			_ds.Display(eCycleType, "eCycleType");
			_ds.Display(eTempKey, "eTempKey");
			_ds.Display(iTopCount, "iTopCount");
			_ds.Display<string>(vKeys, "vKeys");
		}
	}
}
