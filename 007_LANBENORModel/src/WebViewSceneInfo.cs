/*
 * Describes a scene as a type number, a subcommand, a URL and two text payloads for content and
 * options. The five fields are written and read under tags 0 to 4 in declaration order, and
 * Display lists them the same way.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WebViewSceneInfo : ProtocolStruct
    {
        /// <summary>
        /// 场景类型列表 0：WebContents::OpenURLParams  1：ShowContent     2:ShowMultiChoice
        /// </summary>
        private int _iType = 0;
        /// <summary>
        /// 子类型 如果type=0，传siteId
        /// </summary>
        private int _iSubCmd = 0;
        /// <summary>
        /// 跳转url
        /// </summary>
        private string _sUrl = string.Empty;
        /// <summary>
        /// 内容
        /// </summary>
        private string _vcContent = string.Empty;
        /// <summary>
        /// 选项
        /// </summary>
        private string _vcMultiOption = string.Empty;

        /// <summary>
        /// 场景类型列表 0：WebContents::OpenURLParams  1：ShowContent     2:ShowMultiChoice
        /// </summary>
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        /// <summary>
        /// 子类型 如果type=0，传siteId
        /// </summary>
        public int iSubCmd
        {
            get { return _iSubCmd; }
            set { _iSubCmd = value; }
        }

        /// <summary>
        /// 跳转url
        /// </summary>
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string vcContent
        {
            get { return _vcContent; }
            set { _vcContent = value; }
        }

        /// <summary>
        /// 选项
        /// </summary>
        public string vcMultiOption
        {
            get { return _vcMultiOption; }
            set { _vcMultiOption = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The class stores iType and iSubCmd as given. It does no check against the scene list
            // or the siteId rule noted on the fields, so those rules are up to whoever fills and
            // reads the values.
            _os.Write(iType, 0);
            _os.Write(iSubCmd, 1);
            _os.Write(sUrl, 2);
            _os.Write(vcContent, 3);
            _os.Write(vcMultiOption, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(iType, 0, false);
            iSubCmd = _is.Read(iSubCmd, 1, false);
            sUrl = _is.Read(sUrl, 2, false);
            // vcContent and vcMultiOption are read and written as single strings under tags 3 and
            // 4, so any inner structure lives in the text itself.
            vcContent = _is.Read(vcContent, 3, false);
            vcMultiOption = _is.Read(vcMultiOption, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iType, l.ej(1628063021));
            _ds.Display(iSubCmd, l.ej(1628067558));
            // sUrl is displayed with the same l.ej argument that sUrl uses in WebSearchResult.
            _ds.Display(sUrl, l.ej(1628061789));
            _ds.Display(vcContent, l.ej(1628104083));
            _ds.Display(vcMultiOption, l.ej(1628176135));
        }
    }
}
