/*
 * Groups an AliPayTradeAppPayRsp payload with a signature string and its type. Tag 0 carries the
 * nested payload and tags 1 and 2 carry the strings, with WriteTo, ReadFrom and Display handling
 * them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 支付宝处理状态通知结果包
    /// </summary>
    public sealed class AliPaySyncNotifyResult : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so it stays null until set or read, while the two strings start
        /// empty.
        /// </summary>
        private AliPayTradeAppPayRsp m_alipay_trade_app_pay_response;
        private string m_sign = string.Empty;
        private string m_sign_type = string.Empty;

        public AliPayTradeAppPayRsp alipay_trade_app_pay_response
        {
            get { return m_alipay_trade_app_pay_response; }
            set { m_alipay_trade_app_pay_response = value; }
        }

        public string sign
        {
            get { return m_sign; }
            set { m_sign = value; }
        }

        public string sign_type
        {
            get { return m_sign_type; }
            set { m_sign_type = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(alipay_trade_app_pay_response, 0);
            _es.Write(sign, 1);
            _es.Write(sign_type, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The generic Read returns the nested payload for tag 0, and its result replaces
            // whatever object the property held before.
            alipay_trade_app_pay_response = _is.Read<AliPayTradeAppPayRsp>(0, false);
            sign = _is.Read(sign, 1, false);
            sign_type = _is.Read(sign_type, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(alipay_trade_app_pay_response, "alipay_trade_app_pay_response");
            _ds.Display(sign, "sign");
            _ds.Display(sign_type, "sign_type");
        }
    };
};
