/*
 * Carries a user location, a range, an address split into province, city, district, town and road
 * parts plus premises, and a district code. It adds a list of long values and a list of Cell
 * entries. WriteTo encodes these at indexes 0 to 10, and ReadFrom decodes them at the same
 * indexes. Indexes 0 to 8 share their layout with RspGetPositionAndPoiApi, but 9 and 10 hold the
 * two lists instead of a count and PoiInfo entries.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RspGetPositionApi : ProtocolStruct
	{
		private GPS userLocation;

		private int range;

		private string province;

		private string city;

		private string district;

		private string town;

		private string road;

		private string premises;

		private int districtCode;

		/// <summary>
		/// The list holds long values, not strings.
		/// </summary>
		private List<long> macs;

		private List<Cell> cells;

		public GPS stUsrLoc
		{
			get
			{
				return this.userLocation;
			}
			set
			{
				this.userLocation = value;
			}
		}

		public int iRange
		{
			get
			{
				return this.range;
			}
			set
			{
				this.range = value;
			}
		}

		public string strProvince
		{
			get
			{
				return this.province;
			}
			set
			{
				this.province = value;
			}
		}

		public string strCity
		{
			get
			{
				return this.city;
			}
			set
			{
				this.city = value;
			}
		}

		public string strDistrict
		{
			get
			{
				return this.district;
			}
			set
			{
				this.district = value;
			}
		}

		public string strTown
		{
			get
			{
				return this.town;
			}
			set
			{
				this.town = value;
			}
		}

		public string strRoad
		{
			get
			{
				return this.road;
			}
			set
			{
				this.road = value;
			}
		}

		public string strPremises
		{
			get
			{
				return this.premises;
			}
			set
			{
				this.premises = value;
			}
		}

		public int iDistrictCode
		{
			get
			{
				return this.districtCode;
			}
			set
			{
				this.districtCode = value;
			}
		}

		public List<long> vMacs
		{
			get
			{
				return this.macs;
			}
			set
			{
				this.macs = value;
			}
		}

		public List<Cell> vCells
		{
			get
			{
				return this.cells;
			}
			set
			{
				this.cells = value;
			}
		}

		public RspGetPositionApi()
		{
			// The range starts at -1 and the address strings start empty. The two lists and the
			// location start null, and the district code starts at 0.
			this.range = -1;
			this.province = string.Empty;
			this.city = string.Empty;
			this.district = string.Empty;
			this.town = string.Empty;
			this.road = string.Empty;
			this.premises = string.Empty;
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stUsrLoc, 0);
			protocolEncodeStream.Write(this.iRange, 1);
			protocolEncodeStream.Write(this.strProvince, 2);
			protocolEncodeStream.Write(this.strCity, 3);
			protocolEncodeStream.Write(this.strDistrict, 4);
			protocolEncodeStream.Write(this.strTown, 5);
			protocolEncodeStream.Write(this.strRoad, 6);
			protocolEncodeStream.Write(this.strPremises, 7);
			protocolEncodeStream.Write(this.iDistrictCode, 8);
			// The generic Write<long> overload encodes the list of longs, and Write<Cell> encodes
			// the list of structs.
			protocolEncodeStream.Write<long>(this.vMacs, 9);
			protocolEncodeStream.Write<Cell>(this.vCells, 10);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUsrLoc = _is.Read<GPS>(0, true);
			this.iRange = _is.Read(this.iRange, 1, true);
			this.strProvince = _is.Read(this.strProvince, 2, true);
			this.strCity = _is.Read(this.strCity, 3, true);
			this.strDistrict = _is.Read(this.strDistrict, 4, true);
			this.strTown = _is.Read(this.strTown, 5, true);
			this.strRoad = _is.Read(this.strRoad, 6, true);
			this.strPremises = _is.Read(this.strPremises, 7, true);
			this.iDistrictCode = _is.Read(this.iDistrictCode, 8, true);
			// The two lists are read with false, while indexes 0 to 8 above are read with true, so
			// this struct mixes both settings.
			this.vMacs = _is.Read<long>(this.vMacs, 9, false);
			this.vCells = _is.Read<Cell>(this.vCells, 10, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<GPS>(this.stUsrLoc, l.ej(1628121325));
			protocolDisplayer.Display(this.iRange, l.ej(1628121295));
			protocolDisplayer.Display(this.strProvince, l.ej(1628110800));
			protocolDisplayer.Display(this.strCity, l.ej(1628110782));
			protocolDisplayer.Display(this.strDistrict, l.ej(1628110768));
			protocolDisplayer.Display(this.strTown, l.ej(1628110750));
			protocolDisplayer.Display(this.strRoad, l.ej(1628110736));
			protocolDisplayer.Display(this.strPremises, l.ej(1628110722));
			protocolDisplayer.Display(this.iDistrictCode, l.ej(1628111501));
			// These labels differ from the ones the PoiInfo list uses in the sibling position
			// struct, although both sit at indexes 9 and 10.
			protocolDisplayer.Display<long>(this.vMacs, l.ej(1628121282));
			protocolDisplayer.Display<Cell>(this.vCells, l.ej(1628121270));
		}
	}
}
