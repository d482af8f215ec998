/*
 * Holds a list of AppInfo entries as tag 0; each entry carries its own id and strings as laid out
 * in AppInfo.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AppSearchRst : ProtocolStruct
    {
        public AppSearchRst()
        {
        }
        /// <summary>
        /// Null until assigned or read by ReadFrom.
        /// </summary>
        private List<AppInfo> __vcAppRst = default(List<AppInfo>);
        /// <summary>
        /// Property for vcAppRst.
        /// </summary>
        public List<AppInfo> vcAppRst
        {
            get { return __vcAppRst; }
            set { __vcAppRst = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcAppRst, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The result of Read replaces the list, with the current value passed in as its first
            // argument.
            vcAppRst = _is.Read(vcAppRst, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcAppRst, "vcAppRst");
        }
    }
}
