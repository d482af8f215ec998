/*
 * Combines a user location, a range, an address split into province, city, district, town, road
 * and premises, a district code, a total count and a PoiInfo list in one protocol struct. WriteTo
 * encodes them at indexes 0 to 10, and ReadFrom decodes them at the same indexes with true as the
 * last argument. Indexes 0 to 8 match the layout of RspGetPositionApi; this type then puts the
 * count at 9 and the list at 10. Display prints each field under a label from l.ej.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RspGetPositionAndPoiApi : ProtocolStruct
	{
		private GPS userLocation;

		/// <summary>
		/// The constructor sets this to -1, not 0, so an unset range differs from a range of 0.
		/// </summary>
		private int range;

		private string province;

		private string city;

		private string district;

		private string town;

		private string road;

		private string premises;

		/// <summary>
		/// This is an int, unlike the address parts, which are strings.
		/// </summary>
		private int districtCode;

		private int totalNum;

		private List<PoiInfo> poiList;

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

		public int iTotalNum
		{
			get
			{
				return this.totalNum;
			}
			set
			{
				this.totalNum = value;
			}
		}

		public List<PoiInfo> vPoiList
		{
			get
			{
				return this.poiList;
			}
			set
			{
				this.poiList = value;
			}
		}

		public RspGetPositionAndPoiApi()
		{
			// The address strings start empty. The location and the PoiInfo list start null, and
			// the district code and count start at 0.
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
			// The index for each field fixes how it is encoded. For example, iTotalNum at 9 here
			// must stay 9 in ReadFrom, while RspGetPoiListApi keeps its count at 1.
			protocolEncodeStream.Write(this.stUsrLoc, 0);
			protocolEncodeStream.Write(this.iRange, 1);
			protocolEncodeStream.Write(this.strProvince, 2);
			protocolEncodeStream.Write(this.strCity, 3);
			protocolEncodeStream.Write(this.strDistrict, 4);
			protocolEncodeStream.Write(this.strTown, 5);
			protocolEncodeStream.Write(this.strRoad, 6);
			protocolEncodeStream.Write(this.strPremises, 7);
			protocolEncodeStream.Write(this.iDistrictCode, 8);
			protocolEncodeStream.Write(this.iTotalNum, 9);
			protocolEncodeStream.Write<PoiInfo>(this.vPoiList, 10);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The location read passes no current value, so the decoded GPS is assigned directly.
			// Every other read passes its field's current value.
			this.stUsrLoc = _is.Read<GPS>(0, true);
			this.iRange = _is.Read(this.iRange, 1, true);
			this.strProvince = _is.Read(this.strProvince, 2, true);
			this.strCity = _is.Read(this.strCity, 3, true);
			this.strDistrict = _is.Read(this.strDistrict, 4, true);
			this.strTown = _is.Read(this.strTown, 5, true);
			this.strRoad = _is.Read(this.strRoad, 6, true);
			this.strPremises = _is.Read(this.strPremises, 7, true);
			this.iDistrictCode = _is.Read(this.iDistrictCode, 8, true);
			this.iTotalNum = _is.Read(this.iTotalNum, 9, true);
			this.vPoiList = _is.Read<PoiInfo>(this.vPoiList, 10, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			// The location, count and list labels use the same l.ej arguments as RspGetPoiListApi,
			// so those fields print alike in both structs.
			protocolDisplayer.Display<GPS>(this.stUsrLoc, l.ej(1628121325));
			protocolDisplayer.Display(this.iRange, l.ej(1628121295));
			protocolDisplayer.Display(this.strProvince, l.ej(1628110800));
			protocolDisplayer.Display(this.strCity, l.ej(1628110782));
			protocolDisplayer.Display(this.strDistrict, l.ej(1628110768));
			protocolDisplayer.Display(this.strTown, l.ej(1628110750));
			protocolDisplayer.Display(this.strRoad, l.ej(1628110736));
			protocolDisplayer.Display(this.strPremises, l.ej(1628110722));
			protocolDisplayer.Display(this.iDistrictCode, l.ej(1628111501));
			protocolDisplayer.Display(this.iTotalNum, l.ej(1628059806));
			protocolDisplayer.Display<PoiInfo>(this.vPoiList, l.ej(1628121310));
		}
	}
}
