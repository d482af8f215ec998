/*
 * Pairs a nested AliPayTradeQueryResult at tag 0 with a sign string at tag 1. WriteTo, ReadFrom
 * and Display each handle the two in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 支付宝查询订单
    /// </summary>
    public sealed class AliPayTradeQueryRsp : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so it is null until assigned. ReadFrom replaces it with the object
        /// returned by the generic Read for tag 0.
        /// </summary>
        private AliPayTradeQueryResult m_alipay_trade_query_response;
        private string m_sign = string.Empty;

        public AliPayTradeQueryResult alipay_trade_query_response
        {
            get { return m_alipay_trade_query_response; }
            set { m_alipay_trade_query_response = value; }
        }

        public string sign
        {
            get { return m_sign; }
            set { m_sign = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(alipay_trade_query_response, 0);
            _es.Write(sign, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            alipay_trade_query_response = _is.Read<AliPayTradeQueryResult>(0, false);
            sign = _is.Read(sign, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(alipay_trade_query_response, "alipay_trade_query_response");
            _ds.Display(sign, "sign");
        }
    };
};
