/*
 * Describes one hot-search entry: a type code, display text, a security code, a source name and a
 * flag id, serialized under tags 0 to 4. All five fields are written and read whatever iType is.
 * An entry of a non-security type therefore still carries sDtSecCode on the wire, holding whatever
 * it was last set to. Display dumps the fields in the same order under their property names.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    ///     热搜信息
    /// </summary>
    public sealed class HotSearchItem : ProtocolStruct
    {
        /// <summary>
        ///     热搜类型
        ///     0-证券,1-概念,2-行业,3-地域,4-关键词,
        ///     5-财经视频,6-投教视频,7-投顾直播,8-名嘴直播,9-题材日历,
        ///     10-天伽视频,11-天伽直播,12-人气个股PK,13-财富观点,14-投顾v兔
        /// </summary>
        private int _iType;
        /// <summary>
        /// The type code is not range-checked. Values outside 0 to 14 pass through WriteTo and
        /// ReadFrom unchanged.
        /// </summary>
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        /// <summary>
        ///     缺省文字
        /// </summary>
        private string _sName = string.Empty;
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        /// <summary>
        ///     证券流水码，当类型=0时填充
        /// </summary>
        private string _sDtSecCode = string.Empty;
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        /// <summary>
        ///     来源名称
        /// </summary>
        private string _sSrcName = string.Empty;
        public string sSrcName
        {
            get { return _sSrcName; }
            set { _sSrcName = value; }
        }

        /// <summary>
        ///     用于才播放视频的对应tabvaluenow
        /// </summary>
        private string _sFlagId = string.Empty;
        /// <summary>
        /// Like the other strings it starts as string.Empty, so a new item holds no null here
        /// unless a caller assigns one.
        /// </summary>
        public string sFlagId
        {
            get { return _sFlagId; }
            set { _sFlagId = value; }
        }

        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_iType, 0);
            _os.Write(_sName, 1);
            _os.Write(_sDtSecCode, 2);
            _os.Write(_sSrcName, 3);
            _os.Write(_sFlagId, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(_iType, 0, false);
            sName = _is.Read(_sName, 1, false);
            sDtSecCode = _is.Read(_sDtSecCode, 2, false);
            sSrcName = _is.Read(_sSrcName, 3, false);
            sFlagId = _is.Read(_sFlagId, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iType, "iType");
            _ds.Display(_sName, "sName");
            _ds.Display(_sDtSecCode, "sDtSecCode");
            _ds.Display(_sSrcName, "sSrcName");
            _ds.Display(_sFlagId, "sFlagId");
        }
        #endregion
    }
}
