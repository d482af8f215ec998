/*
 * Wraps a list of SplashScreenInfo under tag 0. Each entry is encoded and decoded through the
 * generic list overloads, and Display prints the whole list as vList.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 启动页内容列表
    /// </summary>
    public sealed class SplashScreenList : ProtocolStruct
    {

        public SplashScreenList()
        {
        }

        /// <summary>
        /// Starts null; ReadFrom passes the current list to Read and stores the list it gets back.
        /// </summary>
        private List<SplashScreenInfo> _vList;
        
        public List<SplashScreenInfo> vList
        {
            get { return _vList; }
            set { _vList = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write<SplashScreenInfo>(vList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vList = _is.Read<SplashScreenInfo>(vList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<SplashScreenInfo>(vList, "vList");
        }
    }
}
