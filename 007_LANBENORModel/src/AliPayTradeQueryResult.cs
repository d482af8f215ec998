/*
 * Holds an order query result: code and message, trade identifiers, status, amounts, pay date, a
 * nested AliPayFundBillList, and sub-code details. WriteTo writes the 13 properties under tags 0
 * to 12. ReadFrom reads the same tags, creating the nested struct at tag 9 through the generic
 * Read. Display prints everything, including the nested struct.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 支付宝查询订单结果
    /// </summary>
    public sealed class AliPayTradeQueryResult : ProtocolStruct
    {
        private string m_code = string.Empty;
        private string m_msg = string.Empty;
        private string m_out_trade_no = string.Empty;
        private string m_trade_no = string.Empty;
        private string m_buyer_logon_id = string.Empty;
        private string m_trade_status = string.Empty;
        /// <summary>
        /// total_amount is a float while receipt_amount below is a string, so the two cannot be
        /// compared or subtracted without first parsing receipt_amount.
        /// </summary>
        private float m_total_amount;
        private string m_receipt_amount = string.Empty;
        private string m_send_pay_date = string.Empty;
        /// <summary>
        /// Holds one AliPayFundBillList instance, not a collection of them. It has no initializer
        /// and is null until it is set or read.
        /// </summary>
        private AliPayFundBillList m_fund_bill_list;
        private string m_buyer_user_id = string.Empty;
        private string m_sub_code = string.Empty;
        private string m_sub_msg = string.Empty;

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

        public string buyer_logon_id
        {
            get { return m_buyer_logon_id; }
            set { m_buyer_logon_id = value; }
        }

        public string trade_status
        {
            get { return m_trade_status; }
            set { m_trade_status = value; }
        }

        public float total_amount
        {
            get { return m_total_amount; }
            set { m_total_amount = value; }
        }

        public string receipt_amount
        {
            get { return m_receipt_amount; }
            set { m_receipt_amount = value; }
        }

        public string send_pay_date
        {
            get { return m_send_pay_date; }
            set { m_send_pay_date = value; }
        }

        public AliPayFundBillList fund_bill_list
        {
            get { return m_fund_bill_list; }
            set { m_fund_bill_list = value; }
        }

        public string buyer_user_id
        {
            get { return m_buyer_user_id; }
            set { m_buyer_user_id = value; }
        }

        public string sub_code
        {
            get { return m_sub_code; }
            set { m_sub_code = value; }
        }

        public string sub_msg
        {
            get { return m_sub_msg; }
            set { m_sub_msg = value; }
        }

        /// <summary>
        /// Writes the 13 properties in declaration order. Tag 6 carries a float, tag 9 a nested
        /// struct, and the rest carry strings.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(code, 0);
            _es.Write(msg, 1);
            _es.Write(out_trade_no, 2);
            _es.Write(trade_no, 3);
            _es.Write(buyer_logon_id, 4);
            _es.Write(trade_status, 5);
            // Tag 6 carries a float, so the Read at tag 6 must keep assigning a float property.
            _es.Write(total_amount, 6);
            _es.Write(receipt_amount, 7);
            _es.Write(send_pay_date, 8);
            _es.Write(fund_bill_list, 9);
            _es.Write(buyer_user_id, 10);
            _es.Write(sub_code, 11);
            _es.Write(sub_msg, 12);
        }
        /// <summary>
        /// Reads tags 0 to 12 back in the same order. Each scalar Read gets the property's current
        /// value and false, while the nested struct uses the generic form.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            code = _is.Read(code, 0, false);
            msg = _is.Read(msg, 1, false);
            out_trade_no = _is.Read(out_trade_no, 2, false);
            trade_no = _is.Read(trade_no, 3, false);
            buyer_logon_id = _is.Read(buyer_logon_id, 4, false);
            trade_status = _is.Read(trade_status, 5, false);
            total_amount = _is.Read(total_amount, 6, false);
            receipt_amount = _is.Read(receipt_amount, 7, false);
            send_pay_date = _is.Read(send_pay_date, 8, false);
            // The generic Read produces the nested struct for tag 9, and the result replaces any
            // earlier fund_bill_list object.
            fund_bill_list = _is.Read<AliPayFundBillList>(9, false);
            buyer_user_id = _is.Read(buyer_user_id, 10, false);
            sub_code = _is.Read(sub_code, 11, false);
            sub_msg = _is.Read(sub_msg, 12, false);
        }
        /// <summary>
        /// Prints all 13 properties under literal name labels, passing the nested struct to the
        /// displayer like any other value.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(code, "code");
            _ds.Display(msg, "msg");
            _ds.Display(out_trade_no, "out_trade_no");
            _ds.Display(trade_no, "trade_no");
            _ds.Display(buyer_logon_id, "buyer_logon_id");
            _ds.Display(trade_status, "trade_status");
            _ds.Display(total_amount, "total_amount");
            _ds.Display(receipt_amount, "receipt_amount");
            _ds.Display(send_pay_date, "send_pay_date");
            _ds.Display(fund_bill_list, "fund_bill_list");
            _ds.Display(buyer_user_id, "buyer_user_id");
            _ds.Display(sub_code, "sub_code");
            _ds.Display(sub_msg, "sub_msg");
        }
    };
};
