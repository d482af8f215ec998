/*
 * Describes one reported point of interest with its id, name, type, address, district code, iLat,
 * iLon, distance, hot value and phone, and converts it to and from the tagged protocol stream. Its
 * eleven properties take tags 0 through 10 in declaration order. WriteTo emits all of them,
 * ReadFrom reads the same tags, and Display prints them by name. ReadFrom passes true as the last
 * argument for tags 0 to 8 and false only for tags 9 and 10, unlike the other structs here, which
 * pass false throughout.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 上报的一条POI
    /// </summary>
    public  sealed class PoiInfo: ProtocolStruct
    {
        public PoiInfo()
        { 
        }
        /// <summary>
        /// The only 64-bit field; it is written and read as a long at tag 0.
        /// </summary>
        private long _id;
        /// <summary>
        /// lId
        /// </summary>

        public long lId
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        public string strName
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Holds only the numeric code. Its text form travels separately in strTypeName at tag 3.
        /// </summary>
        private int _type;
        /// <summary>
        /// 类型 0:休闲场所 1：学校 2：
        /// </summary>
        public int iType
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _typeName = string.Empty;
        /// <summary>
        /// 类型名称
        /// </summary>
        public string strTypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        private string _address = string.Empty;

        public string strAddress
        {
            get { return _address; }
            set { _address = value; }
        }

        private int _districtCode;

        public int iDistrictCode
        {
            get { return _districtCode; }
            set { _districtCode = value; }
        }
		/// <summary>
		/// iLat, iLon and iDistance are plain ints. Nothing in this class scales or converts them,
		/// so their units come from whoever fills them.
		/// </summary>
		private int _lat;
        
        public int iLat
        {
            get { return _lat; }
            set { _lat = value; }
        }
		private int _lon;
        
        public int iLon
        {
            get { return _lon; }
            set { _lon = value; }
        }
		private int _distance;
        
        public int iDistance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        private int _hotValue;
        /// <summary>
        /// 热点值
        /// </summary>
        public int iHotValue
        {
            get { return _hotValue; }
            set { _hotValue = value; }
        }

        private string _phone = string.Empty;
        /// <summary>
        /// 联系电话号码
        /// </summary>
        public string strPhone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(lId, 0);
            _os.Write(strName, 1);
            _os.Write(iType, 2);
            _os.Write(strTypeName, 3);
            _os.Write(strAddress, 4);
            _os.Write(iDistrictCode, 5);
            _os.Write(iLat, 6);
            _os.Write(iLon, 7);
            _os.Write(iDistance, 8);
            _os.Write(iHotValue, 9);
            _os.Write(strPhone, 10);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Fields are restored in tag order, and each call takes the property's current value
            // and assigns the result back.
            lId = _is.Read(lId, 0, true);
            strName = _is.Read(strName, 1, true);
            iType = _is.Read(iType, 2, true);
            strTypeName = _is.Read(strTypeName, 3, true);
            strAddress = _is.Read(strAddress, 4, true);
            iDistrictCode = _is.Read(iDistrictCode, 5, true);
            iLat = _is.Read(iLat, 6, true);
            iLon = _is.Read(iLon, 7, true);
            iDistance = _is.Read(iDistance, 8, true);
            // A new field appended after strPhone would take tag 11 in all three methods.
            iHotValue = _is.Read(iHotValue, 9, false);
            strPhone = _is.Read(strPhone, 10, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(lId, "lId");
            _ds.Display(strName, "strName");
            _ds.Display(iType, "iType");
            _ds.Display(strTypeName, "strTypeName");
            _ds.Display(strAddress, "strAddress");
            _ds.Display(iDistrictCode, "iDistrictCode");
            _ds.Display(iLat, "iLat");
            _ds.Display(iLon, "iLon");
            _ds.Display(iDistance, "iDistance");
            _ds.Display(iHotValue, "iHotValue");
            _ds.Display(strPhone, "strPhone");
        }	
    }
}
