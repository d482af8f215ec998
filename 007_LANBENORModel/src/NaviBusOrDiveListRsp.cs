/*
 * Holds two lists of NaviPoiList entries, one for the start and one for the destination, encoded
 * under tags 0 and 1, decoded from the same tags and displayed by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NaviBusOrDiveListRsp : ProtocolStruct
    {
        public NaviBusOrDiveListRsp()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        List<NaviPoiList> _vstStart = null;
        /// <summary>
        /// Like vstStart, this list is null until set or read, so callers must expect null as well
        /// as an empty list.
        /// </summary>
        List<NaviPoiList> _vstDest = null;
		
        public List<NaviPoiList> vstStart
        {
            get { return _vstStart; }
            set { _vstStart = value; }
        }
        public List<NaviPoiList> vstDest
        {
            get { return _vstDest; }
            set { _vstDest = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vstStart, 0);
			_os.Write(vstDest, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vstStart = _is.Read(vstStart, 0, false);
			vstDest = _is.Read(vstDest, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vstStart, "vstStart");
			_ds.Display(vstDest, "vstDest");
		}
    }
}
