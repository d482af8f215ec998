/*
 * Holds one keyed record made of a timestamp and three groups of three float readings (overall,
 * market and news), and moves it to and from the tagged protocol stream. WriteTo and ReadFrom walk
 * the same eleven fields in the same order under tags 0 to 10. A value written under a tag is
 * therefore read back into the same property. Display prints the same fields to a StringBuilder at
 * the given level, each labelled with its property name. No value is derived here, and every field
 * holds only what a setter or ReadFrom stored.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class TempItem : ProtocolStruct
	{
		/// <summary>
		/// Starts as an empty string rather than null, so a new item has a non-null key until
		/// something assigns it.
		/// </summary>
		string _sKey = string.Empty;

		int _iTimestamp;

		float _fHeatIndex;

		float _fTotalHeatIndex;

		float _fTemperature;

		float _fMarketHeatIndex;

		float _fMarketTotalHeatIndex;

		float _fMarketTemperature;

		float _fNewsHeatIndex;

		float _fNewsTotalHeatIndex;

		float _fNewsTemperature;

		public TempItem() 
		{
		}

		public string sKey
		{
			get
			{
				return _sKey;
			}
			set
			{
				_sKey = value;
			}
		}
		public int iTimestamp
		{
			get
			{
				return _iTimestamp;
			}
			set
			{
				_iTimestamp = value;
			}
		}
		public float fHeatIndex
		{
			get
			{
				return _fHeatIndex;
			}
			set
			{
				_fHeatIndex = value;
			}
		}
		public float fTotalHeatIndex
		{
			get
			{
				return _fTotalHeatIndex;
			}
			set
			{
				_fTotalHeatIndex = value;
			}
		}
		public float fTemperature
		{
			get
			{
				return _fTemperature;
			}
			set
			{
				_fTemperature = value;
			}
		}
		public float fMarketHeatIndex
		{
			get
			{
				return _fMarketHeatIndex;
			}
			set
			{
				_fMarketHeatIndex = value;
			}
		}
		public float fMarketTotalHeatIndex
		{
			get
			{
				return _fMarketTotalHeatIndex;
			}
			set
			{
				_fMarketTotalHeatIndex = value;
			}
		}
		public float fMarketTemperature
		{
			get
			{
				return _fMarketTemperature;
			}
			set
			{
				_fMarketTemperature = value;
			}
		}
		public float fNewsHeatIndex
		{
			get
			{
				return _fNewsHeatIndex;
			}
			set
			{
				_fNewsHeatIndex = value;
			}
		}
		public float fNewsTotalHeatIndex
		{
			get
			{
				return _fNewsTotalHeatIndex;
			}
			set
			{
				_fNewsTotalHeatIndex = value;
			}
		}
		public float fNewsTemperature
		{
			get
			{
				return _fNewsTemperature;
			}
			set
			{
				_fNewsTemperature = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Writes go through a new ProtocolEncodeStream built on the caller's stream. The
			// numbers 0 to 10 are the field identities on the wire, so each tag must stay unique
			// and must equal the tag the same property uses in ReadFrom.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sKey, 0);
			_os.Write(iTimestamp, 1);
			_os.Write(fHeatIndex, 2);
			_os.Write(fTotalHeatIndex, 3);
			_os.Write(fTemperature, 4);
			_os.Write(fMarketHeatIndex, 5);
			_os.Write(fMarketTotalHeatIndex, 6);
			_os.Write(fMarketTemperature, 7);
			_os.Write(fNewsHeatIndex, 8);
			_os.Write(fNewsTotalHeatIndex, 9);
			_os.Write(fNewsTemperature, 10);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read gets the property's current value and its tag, and its result overwrites
			// the property. For example, fTemperature is written under 4 and read under 4, and
			// changing only one side would load that value into another property.
			sKey = _is.Read(sKey, 0, false);
			iTimestamp = _is.Read(iTimestamp, 1, false);
			fHeatIndex = _is.Read(fHeatIndex, 2, false);
			fTotalHeatIndex = _is.Read(fTotalHeatIndex, 3, false);
			fTemperature = _is.Read(fTemperature, 4, false);
			fMarketHeatIndex = _is.Read(fMarketHeatIndex, 5, false);
			fMarketTotalHeatIndex = _is.Read(fMarketTotalHeatIndex, 6, false);
			fMarketTemperature = _is.Read(fMarketTemperature, 7, false);
			fNewsHeatIndex = _is.Read(fNewsHeatIndex, 8, false);
			fNewsTotalHeatIndex = _is.Read(fNewsTotalHeatIndex, 9, false);
			fNewsTemperature = _is.Read(fNewsTemperature, 10, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			// Output follows declaration order. Each label is a string literal, not derived from
			// the property, so a rename must update its label by hand.
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sKey, "sKey");
			_ds.Display(iTimestamp, "iTimestamp");
			_ds.Display(fHeatIndex, "fHeatIndex");
			_ds.Display(fTotalHeatIndex, "fTotalHeatIndex");
			_ds.Display(fTemperature, "fTemperature");
			_ds.Display(fMarketHeatIndex, "fMarketHeatIndex");
			_ds.Display(fMarketTotalHeatIndex, "fMarketTotalHeatIndex");
			_ds.Display(fMarketTemperature, "fMarketTemperature");
			_ds.Display(fNewsHeatIndex, "fNewsHeatIndex");
			_ds.Display(fNewsTotalHeatIndex, "fNewsTotalHeatIndex");
			_ds.Display(fNewsTemperature, "fNewsTemperature");
		}
	}
}
