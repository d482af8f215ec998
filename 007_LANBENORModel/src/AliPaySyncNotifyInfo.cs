/*
 * Wraps a nested AliPaySyncNotifyResult together with a result status, a description and a
 * signature source string. WriteTo emits the nested struct at tag 0 and the three strings at tags
 * 1 to 3. ReadFrom rebuilds the nested struct through the generic Read and reads the strings back,
 * and Display prints all four.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 支付宝同步返回结果包
    /// </summary>
    public sealed class AliPaySyncNotifyInfo : ProtocolStruct
    {
        /// <summary>
        /// Unlike the string fields, this has no initializer, so it is null until it is assigned or
        /// read.
        /// </summary>
        private AliPaySyncNotifyResult m_stResult;
        private string m_sResultStatus = string.Empty;
        private string m_sResultDesc = string.Empty;
        private string m_src_sign_str = string.Empty;

        public AliPaySyncNotifyResult stResult
        {
            get { return m_stResult; }
            set { m_stResult = value; }
        }

        public string sResultStatus
        {
            get { return m_sResultStatus; }
            set { m_sResultStatus = value; }
        }

        public string sResultDesc
        {
            get { return m_sResultDesc; }
            set { m_sResultDesc = value; }
        }

        public string src_sign_str
        {
            get { return m_src_sign_str; }
            set { m_src_sign_str = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(stResult, 0);
            _es.Write(sResultStatus, 1);
            _es.Write(sResultDesc, 2);
            _es.Write(src_sign_str, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested result comes from the generic Read at tag 0 instead of being filled in
            // place, so any earlier stResult object is replaced by the returned one.
            stResult = _is.Read<AliPaySyncNotifyResult>(0, false);
            sResultStatus = _is.Read(sResultStatus, 1, false);
            sResultDesc = _is.Read(sResultDesc, 2, false);
            src_sign_str = _is.Read(src_sign_str, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stResult, "stResult");
            _ds.Display(sResultStatus, "sResultStatus");
            _ds.Display(sResultDesc, "sResultDesc");
            _ds.Display(src_sign_str, "src_sign_str");
        }
    };
};
