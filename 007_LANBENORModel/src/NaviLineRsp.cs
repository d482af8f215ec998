/*
 * Pairs a line string with a list of NaviLineList entries, written under tags 0 and 1, read from
 * the same tags and displayed by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NaviLineRsp : ProtocolStruct
    {
        public NaviLineRsp()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        string _sLine = string.Empty;
        /// <summary>
        /// The list starts null while sLine starts as an empty string, so the two fields have
        /// different unset values.
        /// </summary>
        List<NaviLineList> _vstLine = null;
		
        public string sLine
        {
            get { return _sLine; }
            set { _sLine = value; }
        }
        public List<NaviLineList> vstLine
        {
            get { return _vstLine; }
            set { _vstLine = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sLine, 0);
			_os.Write(vstLine, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sLine = _is.Read(sLine, 0, false);
			// The read order matches WriteTo.
			vstLine = _is.Read(vstLine, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sLine, "sLine");
			_ds.Display(vstLine, "vstLine");
		}
    }
}
