/*
 * Links an OssKey with two access URLs, one for the internal network and one for the external
 * network. The three fields are exchanged under tags 0 to 2 and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OssUrl : ProtocolStruct
    {

        //数据key值
        private OssKey _stOssKey;

        //访问URL  内网
        private string _sIntranetUrl = string.Empty;

        //访问URL 外网
        private string _sExtranetUrl = string.Empty;

        public OssUrl() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        /// <summary>
        /// Null by default; ReadFrom builds a new OssKey with Read&lt;OssKey&gt; at tag 0 rather
        /// than filling the existing one.
        /// </summary>
        public OssKey stOssKey
        {
            get { return _stOssKey; }
            set { _stOssKey = value; }
        } 

        /// <summary>
        /// Both URL strings start empty and are stored as given; nothing here checks their format.
        /// </summary>
        public string sIntranetUrl
        {
            get { return _sIntranetUrl; }
            set { _sIntranetUrl = value; }
        } 

        public string sExtranetUrl
        {
            get { return _sExtranetUrl; }
            set { _sExtranetUrl = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The nested key is written first as tag 0, followed by the intranet URL as tag 1 and
            // the extranet URL as tag 2.
            _os.Write(_stOssKey, 0);
            _os.Write(_sIntranetUrl, 1);
            _os.Write(_sExtranetUrl, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _stOssKey = _is.Read<OssKey>(0, false);
            _sIntranetUrl = _is.Read(_sIntranetUrl, 1, false);
            _sExtranetUrl = _is.Read(_sExtranetUrl, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_stOssKey, "stOssKey");
            _disp.Display(_sIntranetUrl, "sIntranetUrl");
            _disp.Display(_sExtranetUrl, "sExtranetUrl");
        }

        #endregion
    };
}
