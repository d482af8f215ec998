/*
 * Sends one app id string as a request. It is written under tag 0, read back from tag 0 and
 * printed by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  升级显示请求
    /// </summary>
    public sealed class UpdateDisplayReq : ProtocolStruct
    {
        /// <summary>
        ///  APP-ID,升级版本号
        /// </summary>
        private string _sAppId = string.Empty;
        ///<summary>
        ///APP-ID,升级版本号
        ///</summary>
        public string sAppId
        {
            // Returns the string as stored; no format or length check is applied.
            get
            {
                return _sAppId;
            }
            set
            {
                this._sAppId = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(sAppId, 0);
        }
        ///<summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read receives the current value, tag 0 as used by WriteTo, and false; its result
            // replaces sAppId.
            sAppId = _is.Read(sAppId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAppId, "sAppId");
        }
    }
}
