/*
 * Bundles one recommended value-added item: a nested ValueAddedDesc, an update time kept as a
 * string, a list of SecBaseInfo entries, two int flags and three strings. WriteTo emits the eight
 * fields with tags 0 through 7 in declaration order. ReadFrom reads them back by the same tags,
 * and Display prints them with their property names. RecommValueAddedListRsp carries a list of
 * these, so a tag change here changes how every element of that list is encoded.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecommValueAdded : ProtocolStruct
    {
        public RecommValueAdded(){
        }
        /// <summary>
        /// Nested struct read through Read&lt;ValueAddedDesc&gt;(0, false), which is not handed the
        /// existing value; it stays null on a new instance.
        /// </summary>
        LANBENOR.Model.ValueAddedDesc _stValueAddedDesc;
        public LANBENOR.Model.ValueAddedDesc stValueAddedDesc
        {
            get
            {
                return _stValueAddedDesc;
            }
            set
            {
                _stValueAddedDesc = value;
            }
        }
        /// <summary>
        /// Time kept as text; this class neither parses nor checks its format.
        /// </summary>
        string _sUpdateTime = string.Empty;
        public string sUpdateTime
        {
            get
            {
                return _sUpdateTime;
            }
            set
            {
                _sUpdateTime = value;
            }
        }
        /// <summary>
        /// List of SecBaseInfo entries under tag 2; null until set, unlike the string fields, which
        /// start empty.
        /// </summary>
        System.Collections.Generic.List<LANBENOR.Model.SecBaseInfo> _vSecBaseInfo;
        public System.Collections.Generic.List<LANBENOR.Model.SecBaseInfo> vSecBaseInfo
        {
            get
            {
                return _vSecBaseInfo;
            }
            set
            {
                _vSecBaseInfo = value;
            }
        }
        /// <summary>
        /// Both flags are plain ints with no values defined in this class; they start at 0 and pass
        /// through unchanged.
        /// </summary>
        int _iNewFlag;
        public int iNewFlag
        {
            get
            {
                return _iNewFlag;
            }
            set
            {
                _iNewFlag = value;
            }
        }
        int _iBuyFlag;
        public int iBuyFlag
        {
            get
            {
                return _iBuyFlag;
            }
            set
            {
                _iBuyFlag = value;
            }
        }
        string _sUrl = string.Empty;
        public string sUrl
        {
            get
            {
                return _sUrl;
            }
            set
            {
                _sUrl = value;
            }
        }
        string _sSource = string.Empty;
        public string sSource
        {
            get
            {
                return _sSource;
            }
            set
            {
                _sSource = value;
            }
        }
        string _sDetailUrl = string.Empty;
        public string sDetailUrl
        {
            get
            {
                return _sDetailUrl;
            }
            set
            {
                _sDetailUrl = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stValueAddedDesc, 0);
            _os.Write(this.sUpdateTime, 1);
            _os.Write<LANBENOR.Model.SecBaseInfo>(this.vSecBaseInfo, 2);
            _os.Write(this.iNewFlag, 3);
            _os.Write(this.iBuyFlag, 4);
            _os.Write(this.sUrl, 5);
            _os.Write(this.sSource, 6);
            _os.Write(this.sDetailUrl, 7);
        }
        /// <summary>
        /// The tag given to each Read must equal the one WriteTo used for the same field. Swapping
        /// 5 and 6 in one method but not the other would put the sUrl text into sSource.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stValueAddedDesc = _is.Read<LANBENOR.Model.ValueAddedDesc>(0, false);
            sUpdateTime = _is.Read(sUpdateTime, 1, false);
            vSecBaseInfo = _is.Read<LANBENOR.Model.SecBaseInfo>(vSecBaseInfo, 2, false);
            iNewFlag = _is.Read(iNewFlag, 3, false);
            iBuyFlag = _is.Read(iBuyFlag, 4, false);
            sUrl = _is.Read(sUrl, 5, false);
            sSource = _is.Read(sSource, 6, false);
            sDetailUrl = _is.Read(sDetailUrl, 7, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<LANBENOR.Model.ValueAddedDesc>(stValueAddedDesc, "stValueAddedDesc");
            _ds.Display(sUpdateTime, "sUpdateTime");
            _ds.Display<LANBENOR.Model.SecBaseInfo>(vSecBaseInfo, "vSecBaseInfo");
            _ds.Display(iNewFlag, "iNewFlag");
            _ds.Display(iBuyFlag, "iBuyFlag");
            _ds.Display(sUrl, "sUrl");
            _ds.Display(sSource, "sSource");
            _ds.Display(sDetailUrl, "sDetailUrl");
        }
    }
}
