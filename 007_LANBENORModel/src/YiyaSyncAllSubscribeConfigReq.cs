/*
 * Wraps the full list of subscription configuration entries as one record. The list is the only
 * field; it travels under tag 0, is read back by that tag and is printed as vecAllSubscribeInfo.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    ///（TM+N+1）次上报
    ///R2支持
    ///业务全量客户端配置同步接口
    ///（全量上传）
    /// </summary>
    public sealed class YiyaSyncAllSubscribeConfigReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned; each entry is a YiyaSubscribeConfigNode carrying its own tags 0 to
        /// 3.
        /// </summary>
        private List<YiyaSubscribeConfigNode> _vecAllSubscribeInfo = null;

        public YiyaSyncAllSubscribeConfigReq()
        {
        }

        public List<YiyaSubscribeConfigNode> vecAllSubscribeInfo
        {
            get
            {
                return this._vecAllSubscribeInfo;
            }
            set
            {
                this._vecAllSubscribeInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<YiyaSubscribeConfigNode>(this._vecAllSubscribeInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is passed to Read along with tag 0 and false, and the returned list
            // replaces it.
            this._vecAllSubscribeInfo = _is.Read<YiyaSubscribeConfigNode>(this._vecAllSubscribeInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<YiyaSubscribeConfigNode>(this._vecAllSubscribeInfo, "vecAllSubscribeInfo");
        }
    }
}
