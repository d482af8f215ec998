/*
 * Returns a single string, sUrl, carried under tag 0 in both WriteTo and ReadFrom and shown with
 * the label sUrl.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 保存手机头像应答
    /// </summary>
    public sealed class FaceImageSaveRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts as string.Empty, which is also the value handed to Read in ReadFrom.
        /// </summary>
        private string _sUrl = string.Empty;

        public FaceImageSaveRsp()
        {
        }

        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_sUrl, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sUrl = _is.Read(_sUrl, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_sUrl, "sUrl");
        }
    }
}
