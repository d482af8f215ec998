/*
 * Holds one place entry: three strings, uid, name and addr, and three ints, lon, lat and poitype.
 * The fields go out under tags 0 to 5 in declaration order, come back from the same tags and are
 * printed by name. NaviBusOrDiveListRsp keeps two lists of these.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NaviPoiList : ProtocolStruct
    {
        public NaviPoiList()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        string _uid = string.Empty;
        string _name = string.Empty;
        string _addr = string.Empty;
        /// <summary>
        /// lon and lat are plain ints that default to 0; they are stored and sent as whole numbers,
        /// with no conversion in this class.
        /// </summary>
        int _lon = 0;
        int _lat = 0;
        /// <summary>
        /// poitype is an int sent as it stands, and this class checks it against no set of allowed
        /// values.
        /// </summary>
        int _poitype = 0;
		
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }
        public int lon
        {
            get { return _lon; }
            set { _lon = value; }
        }
        public int lat
        {
            get { return _lat; }
            set { _lat = value; }
        }
        public int poitype
        {
            get { return _poitype; }
            set { _poitype = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(uid, 0);
			_os.Write(name, 1);
			_os.Write(addr, 2);
			_os.Write(lon, 3);
			_os.Write(lat, 4);
			_os.Write(poitype, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			uid = _is.Read(uid, 0, false);
			name = _is.Read(name, 1, false);
			addr = _is.Read(addr, 2, false);
			lon = _is.Read(lon, 3, false);
			lat = _is.Read(lat, 4, false);
			poitype = _is.Read(poitype, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(uid, "uid");
			_ds.Display(name, "name");
			_ds.Display(addr, "addr");
			_ds.Display(lon, "lon");
			_ds.Display(lat, "lat");
			_ds.Display(poitype, "poitype");
		}
    }
}
