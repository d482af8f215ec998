/*
 * Describes one news item with its title, a name, an integer publish time, the related securities
 * and a jump link, serialized under tags 0 to 4. WriteTo and ReadFrom use the same tag order, and
 * Display labels each value with its property name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class HotNews : ProtocolStruct
    {
        private string _sTitle = string.Empty;
        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }
        private string _sName = string.Empty;
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        /// <summary>
        /// The publish time is kept as a plain int. Its encoding is set by whoever fills it and is
        /// not converted here.
        /// </summary>
        private int _iPubTime;
        public int iPubTime
        {
            get { return _iPubTime; }
            set { _iPubTime = value; }
        }
        /// <summary>
        /// The string fields start as string.Empty, but the securities list starts null and stays
        /// null until set or read. Code that walks this list must handle null.
        /// </summary>
        private List<SecBaseInfo> _vtSecBaseInfo;
        public List<SecBaseInfo> vtSecBaseInfo
        {
            get { return _vtSecBaseInfo; }
            set { _vtSecBaseInfo = value; }
        }
        private string _sJumpUrl = string.Empty;
        public string sJumpUrl
        {
            get { return _sJumpUrl; }
            set { _sJumpUrl = value; }
        }

        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_sTitle, 0);
            _os.Write(_sName, 1);
            _os.Write(_iPubTime, 2);
            _os.Write(_vtSecBaseInfo, 3);
            _os.Write(_sJumpUrl, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTitle = _is.Read(_sTitle, 0, false);
            sName = _is.Read(_sName, 1, false);
            iPubTime = _is.Read(_iPubTime, 2, false);
            vtSecBaseInfo = _is.Read(_vtSecBaseInfo, 3, false);
            sJumpUrl = _is.Read(_sJumpUrl, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sTitle, "sTitle");
            _ds.Display(_sName, "sName");
            _ds.Display(_iPubTime, "iPubTime");
            _ds.Display(_vtSecBaseInfo, "vtSecBaseInfo");
            _ds.Display(_sJumpUrl, "sJumpUrl");
        }
        #endregion
    }
}
