/*
 * Holds the ten string fields of a payment response. It encodes them under tags 0 to 9 in
 * declaration order, reads them back from the same tags, and prints them by name. Every field, the
 * amount and timestamp included, is kept as text, so no number or date parsing happens here.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class AliPayTradeAppPayRsp : ProtocolStruct
    {
        private string m_code = string.Empty;
        private string m_msg = string.Empty;
        private string m_app_id = string.Empty;
        private string m_out_trade_no = string.Empty;
        private string m_trade_no = string.Empty;
        /// <summary>
        /// total_amount is text here, while AliPayTradeQueryResult keeps its total_amount as a
        /// float. Moving a value between the two needs an explicit conversion.
        /// </summary>
        private string m_total_amount = string.Empty;
        private string m_seller_id = string.Empty;
        private string m_charset = string.Empty;
        private string m_timestamp = string.Empty;
        private string m_auth_app_id = string.Empty;

        public string code
        {
            get { return m_code; }
            set { m_code = value; }
        }

        public string msg
        {
            get { return m_msg; }
            set { m_msg = value; }
        }

        public string app_id
        {
            get { return m_app_id; }
            set { m_app_id = value; }
        }

        public string out_trade_no
        {
            get { return m_out_trade_no; }
            set { m_out_trade_no = value; }
        }

        public string trade_no
        {
            get { return m_trade_no; }
            set { m_trade_no = value; }
        }

        public string total_amount
        {
            get { return m_total_amount; }
            set { m_total_amount = value; }
        }

        public string seller_id
        {
            get { return m_seller_id; }
            set { m_seller_id = value; }
        }

        public string charset
        {
            get { return m_charset; }
            set { m_charset = value; }
        }

        public string timestamp
        {
            get { return m_timestamp; }
            set { m_timestamp = value; }
        }

        public string auth_app_id
        {
            get { return m_auth_app_id; }
            set { m_auth_app_id = value; }
        }

        /// <summary>
        /// Writes tags 0 to 9 one per property. Since every value is a string, the same Write
        /// overload is used for each tag.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(code, 0);
            _es.Write(msg, 1);
            _es.Write(app_id, 2);
            _es.Write(out_trade_no, 3);
            _es.Write(trade_no, 4);
            _es.Write(total_amount, 5);
            _es.Write(seller_id, 6);
            _es.Write(charset, 7);
            _es.Write(timestamp, 8);
            _es.Write(auth_app_id, 9);
        }
        /// <summary>
        /// Reads tags 0 to 9 into the properties that WriteTo wrote from, each call starting from
        /// the property's current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            code = _is.Read(code, 0, false);
            msg = _is.Read(msg, 1, false);
            app_id = _is.Read(app_id, 2, false);
            out_trade_no = _is.Read(out_trade_no, 3, false);
            trade_no = _is.Read(trade_no, 4, false);
            total_amount = _is.Read(total_amount, 5, false);
            seller_id = _is.Read(seller_id, 6, false);
            charset = _is.Read(charset, 7, false);
            timestamp = _is.Read(timestamp, 8, false);
            auth_app_id = _is.Read(auth_app_id, 9, false);
        }
        /// <summary>
        /// Prints the ten values in tag order under literal labels that copy the property names.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(code, "code");
            _ds.Display(msg, "msg");
            _ds.Display(app_id, "app_id");
            _ds.Display(out_trade_no, "out_trade_no");
            _ds.Display(trade_no, "trade_no");
            _ds.Display(total_amount, "total_amount");
            _ds.Display(seller_id, "seller_id");
            _ds.Display(charset, "charset");
            _ds.Display(timestamp, "timestamp");
            _ds.Display(auth_app_id, "auth_app_id");
        }
    };
};
