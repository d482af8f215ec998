/*
 * Holds one cash flow statement record for a single security and report period, entirely as
 * strings. Identifying fields come first, then the operating, investing and financing line items,
 * the exchange-rate effect and the cash balances, with each amount followed by a ratio field.
 * Every property reads and writes only its own private field, with no parsing, validation or
 * arithmetic between fields. Subtotals, net amounts and ratios therefore stay exactly as assigned
 * and are never checked against one another. Instances are built with the empty constructor,
 * filled through the setters and carried in pages by CashFlowData; the class also implements
 * IFinancialReportDate.
 */
namespace LANBENOR.Model.HttpModel
{
    //现金流量表数据
    public class CashFlow : IFinancialReportDate
    {
        /// <summary>
        /// Sets nothing, so every property reads null until its setter runs. The public
        /// parameterless form is what lets object initializers, generic new() constraints and
        /// reflection-based creators build the object.
        /// </summary>
        public CashFlow()
        { }
        #region Model
        /// <summary>
        /// Backing fields, one private string per property, each read or written only by that
        /// property. Because numbers are held as text, a blank, a placeholder or a non-numeric
        /// value is stored without error; any failure to parse it shows up later, in whichever
        /// caller converts it.
        /// </summary>
        private string _eitime;
        private string _reportdate;
        private string _dataajusttype;
        private string _reportsourcetype;
        private string _combinetype;
        private string _reporttimetype;
        private string _securitycode;
        private string _securitysname;
        private string _trademarket;
        /// <summary>
        /// From here the fields run in pairs, an amount then its ratio. The two are separate fields
        /// with separate setters, so assigning an amount leaves its ratio as it was, and a row can
        /// hold an amount with a null ratio or the reverse.
        /// </summary>
        private string _salegoodsservicerec;
        private string _salegoodsservicerecratio;
        private string _taxreturnrec;
        private string _taxreturnrecratio;
        private string _otheroperaterec;
        private string _otheroperaterecratio;
        /// <summary>
        /// The subtotal is its own field rather than a sum. If the three receipts above hold "70",
        /// "5" and "25", sumoperateflowin still returns whatever text was assigned to it, which
        /// need not be "100".
        /// </summary>
        private string _sumoperateflowin;
        private string _sumoperateflowinratio;
        private string _buygoodsservicepay;
        private string _buygoodsservicepayratio;
        private string _employeepay;
        private string _employeepayratio;
        private string _taxpay;
        private string _taxpayratio;
        private string _otheroperatepay;
        private string _otheroperatepayratio;
        private string _sumoperateflowout;
        private string _sumoperateflowoutratio;
        /// <summary>
        /// Nothing subtracts the outflow subtotal from the inflow subtotal. With "100" in and "80"
        /// out, this field returns its own assigned value, so a mismatch with "20" goes unnoticed
        /// here.
        /// </summary>
        private string _netoperatecashflow;
        private string _netoperatecashflowratio;
        /// <summary>
        /// Investing activities begin here, in the same amount-then-ratio layout, and end with
        /// their own inflow, outflow and net fields.
        /// </summary>
        private string _disposalinvrec;
        private string _disposalinvrecratio;
        private string _invincomerec;
        private string _invincomerecratio;
        private string _otherinvrec;
        private string _otherinvrecratio;
        private string _suminvflowin;
        private string _suminvflowinratio;
        private string _buyfilassetpay;
        private string _buyfilassetpayratio;
        private string _invpay;
        private string _invpayratio;
        private string _getsubsidiarypay;
        private string _getsubsidiarypayratio;
        private string _otherinvpay;
        private string _otherinvpayratio;
        private string _suminvflowout;
        private string _suminvflowoutratio;
        private string _netinvcashflow;
        private string _netinvcashflowratio;
        /// <summary>
        /// Financing activities, laid out like the investing block above, with their own subtotals
        /// and net amount.
        /// </summary>
        private string _acceptinvrec;
        private string _acceptinvrecratio;
        private string _loanrec;
        private string _loanrecratio;
        private string _otherfinarec;
        private string _otherfinarecratio;
        private string _sumfinaflowin;
        private string _sumfinaflowinratio;
        private string _repaydebtpay;
        private string _repaydebtpayratio;
        private string _diviprofitorintpay;
        private string _diviprofitorintpayratio;
        private string _otherfinapay;
        private string _otherfinapayratio;
        private string _sumfinaflowout;
        private string _sumfinaflowoutratio;
        private string _netfinacashflow;
        private string _netfinacashflowratio;
        /// <summary>
        /// Exchange-rate effect, net increase, and the opening and closing balances. The closing
        /// balance is not derived from the opening balance plus nicashequi; each is stored as
        /// assigned.
        /// </summary>
        private string _effectexchangerate;
        private string _effectexchangerateratio;
        private string _nicashequi;
        private string _nicashequiratio;
        private string _cashequibeginning;
        private string _cashequibeginningratio;
        private string _cashequiending;
        private string _cashequiendingratio;
        /// <summary>
        /// Every property below has this shape: the setter stores the given text in its own field
        /// and the getter returns it unchanged, or null if it was never set.
        /// </summary>
        public string eitime
        {
            // No conversion happens on assignment, so null, empty and whitespace values are all
            // kept distinct.
            set { _eitime = value; }
            get { return _eitime; }
        }
        /// <summary>
        /// 报告时间
        /// </summary>
        public string reportdate
        {
            // The date is kept as text, so whatever format is assigned comes back verbatim.
            // Sorting rows by this value without parsing it compares strings, not dates.
            set { _reportdate = value; }
            get { return _reportdate; }
        }
        /// <summary>
        /// 数据调整类型
        /// </summary>
        public string dataajusttype
        {
            // Type fields like this one accept any text; no list of allowed codes is checked in
            // this class.
            set { _dataajusttype = value; }
            get { return _dataajusttype; }
        }
        /// <summary>
        /// 报告来源类型
        /// </summary>
        public string reportsourcetype
        {
            set { _reportsourcetype = value; }
            get { return _reportsourcetype; }
        }
        /// <summary>
        /// 合型类型
        /// </summary>
        public string combinetype
        {
            set { _combinetype = value; }
            get { return _combinetype; }
        }
        /// <summary>
        /// 报告类型
        /// </summary>
        public string reporttimetype
        {
            set { _reporttimetype = value; }
            get { return _reporttimetype; }
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string securitycode
        {
            // As a string, the code keeps any leading zeros and letters exactly as assigned, which
            // a numeric field could not.
            set { _securitycode = value; }
            get { return _securitycode; }
        }
        /// <summary>
        /// 证券简称
        /// </summary>
        public string securitysname
        {
            // The name is returned exactly as set, with no trimming, so any surrounding spaces in
            // the assigned text are kept.
            set { _securitysname = value; }
            get { return _securitysname; }
        }
        /// <summary>
        /// 交易市场
        /// </summary>
        public string trademarket
        {
            set { _trademarket = value; }
            get { return _trademarket; }
        }
        /// <summary>
        /// 销售商品、提供劳务收到的现金
        /// </summary>
        public string salegoodsservicerec
        {
            // The amount is plain text in whatever units and format were assigned. This class
            // neither scales nor rounds it, so callers must parse it and handle empty or
            // non-numeric text themselves.
            set { _salegoodsservicerec = value; }
            get { return _salegoodsservicerec; }
        }
        /// <summary>
        /// 销售商品、提供劳务收到的现金/营业总收入
        /// </summary>
        public string salegoodsservicerecratio
        {
            // Stored on its own, not computed. With salegoodsservicerec at "50" and a total
            // revenue of "200", this returns 0.25 only if that value was assigned, and a later
            // change to the amount does not update it.
            set { _salegoodsservicerecratio = value; }
            get { return _salegoodsservicerecratio; }
        }
        /// <summary>
        /// 收到的税费返还
        /// </summary>
        public string taxreturnrec
        {
            set { _taxreturnrec = value; }
            get { return _taxreturnrec; }
        }
        /// <summary>
        /// 收到的税费返还/营业总收入
        /// </summary>
        public string taxreturnrecratio
        {
            set { _taxreturnrecratio = value; }
            get { return _taxreturnrecratio; }
        }
        /// <summary>
        /// 收到的其他与经营活动有关的现金
        /// </summary>
        public string otheroperaterec
        {
            set { _otheroperaterec = value; }
            get { return _otheroperaterec; }
        }
        /// <summary>
        /// 收到的其他与经营活动有关现金/营业总收入
        /// </summary>
        public string otheroperaterecratio
        {
            set { _otheroperaterecratio = value; }
            get { return _otheroperaterecratio; }
        }
        /// <summary>
        /// 经营活动现金流入小计
        /// </summary>
        public string sumoperateflowin
        {
            set { _sumoperateflowin = value; }
            get { return _sumoperateflowin; }
        }
        /// <summary>
        /// 经营活动现金流入小计/营业总收入
        /// </summary>
        public string sumoperateflowinratio
        {
            // The subtotal's ratio is a separate field too, so it need not equal the sum of the
            // three receipt ratios above.
            set { _sumoperateflowinratio = value; }
            get { return _sumoperateflowinratio; }
        }
        /// <summary>
        /// 购买商品、接受劳务支付的现金
        /// </summary>
        public string buygoodsservicepay
        {
            set { _buygoodsservicepay = value; }
            get { return _buygoodsservicepay; }
        }
        /// <summary>
        /// 购买商品、接受劳务支付的现金/营业总收入
        /// </summary>
        public string buygoodsservicepayratio
        {
            // No field in this record holds the total revenue that the ratio descriptions divide
            // by, so a ratio cannot be rechecked from this record alone.
            set { _buygoodsservicepayratio = value; }
            get { return _buygoodsservicepayratio; }
        }
        /// <summary>
        /// 支付给职工以及为职工支付的现金
        /// </summary>
        public string employeepay
        {
            set { _employeepay = value; }
            get { return _employeepay; }
        }
        /// <summary>
        /// 支付给职工以及为职工支付的现金/营业总收入
        /// </summary>
        public string employeepayratio
        {
            set { _employeepayratio = value; }
            get { return _employeepayratio; }
        }
        /// <summary>
        /// 支付的各项税费
        /// </summary>
        public string taxpay
        {
            // Taxes paid and taxes refunded are separate fields, and neither offsets the other
            // here.
            set { _taxpay = value; }
            get { return _taxpay; }
        }
        /// <summary>
        /// 支付的各项税费/营业总收入
        /// </summary>
        public string taxpayratio
        {
            set { _taxpayratio = value; }
            get { return _taxpayratio; }
        }
        /// <summary>
        /// 支付的其他与经营活动有关的现金
        /// </summary>
        public string otheroperatepay
        {
            set { _otheroperatepay = value; }
            get { return _otheroperatepay; }
        }
        /// <summary>
        /// 支付的其他与经营活动有关的现金/营业总收入
        /// </summary>
        public string otheroperatepayratio
        {
            set { _otheroperatepayratio = value; }
            get { return _otheroperatepayratio; }
        }
        /// <summary>
        /// 经营活动现金流出小计
        /// </summary>
        public string sumoperateflowout
        {
            // Like the inflow subtotal, this is not summed from the four payment fields above it.
            set { _sumoperateflowout = value; }
            get { return _sumoperateflowout; }
        }
        /// <summary>
        /// 经营活动现金流出小计/营业总收入
        /// </summary>
        public string sumoperateflowoutratio
        {
            set { _sumoperateflowoutratio = value; }
            get { return _sumoperateflowoutratio; }
        }
        /// <summary>
        /// 经营活动产生的现金流量净额
        /// </summary>
        public string netoperatecashflow
        {
            // A negative net amount is just text with a leading minus; the string type imposes no
            // sign or range limit.
            set { _netoperatecashflow = value; }
            get { return _netoperatecashflow; }
        }
        /// <summary>
        /// 经营活动产生的现金流量净额/营业总收入
        /// </summary>
        public string netoperatecashflowratio
        {
            set { _netoperatecashflowratio = value; }
            get { return _netoperatecashflowratio; }
        }
        /// <summary>
        /// 收回投资收到的现金
        /// </summary>
        public string disposalinvrec
        {
            set { _disposalinvrec = value; }
            get { return _disposalinvrec; }
        }
        /// <summary>
        /// 收回投资收到的现金/营业总收入
        /// </summary>
        public string disposalinvrecratio
        {
            // As with the operating ratios, the denominator is not held in this record.
            set { _disposalinvrecratio = value; }
            get { return _disposalinvrecratio; }
        }
        /// <summary>
        /// 取得投资收益收到的现金
        /// </summary>
        public string invincomerec
        {
            set { _invincomerec = value; }
            get { return _invincomerec; }
        }
        /// <summary>
        /// 取得投资收益收到的现金/营业总收入
        /// </summary>
        public string invincomerecratio
        {
            set { _invincomerecratio = value; }
            get { return _invincomerecratio; }
        }
        /// <summary>
        /// 收到的其他与投资活动有关的现金
        /// </summary>
        public string otherinvrec
        {
            set { _otherinvrec = value; }
            get { return _otherinvrec; }
        }
        /// <summary>
        /// 收到的其他与投资活动有关的现金/营业总收入
        /// </summary>
        public string otherinvrecratio
        {
            set { _otherinvrecratio = value; }
            get { return _otherinvrecratio; }
        }
        /// <summary>
        /// 投资活动现金流入小计
        /// </summary>
        public string suminvflowin
        {
            // Not summed from disposalinvrec, invincomerec and otherinvrec; it is stored as
            // assigned.
            set { _suminvflowin = value; }
            get { return _suminvflowin; }
        }
        /// <summary>
        /// 投资活动现金流入小计/营业总收入
        /// </summary>
        public string suminvflowinratio
        {
            set { _suminvflowinratio = value; }
            get { return _suminvflowinratio; }
        }
        /// <summary>
        /// 购建固定资产、无形资产和其他长期资产支付的现金
        /// </summary>
        public string buyfilassetpay
        {
            set { _buyfilassetpay = value; }
            get { return _buyfilassetpay; }
        }
        /// <summary>
        /// 购建固定资产、无形资产和其他长期资产支付的现金/营业总收入
        /// </summary>
        public string buyfilassetpayratio
        {
            set { _buyfilassetpayratio = value; }
            get { return _buyfilassetpayratio; }
        }
        /// <summary>
        /// 投资支付的现金
        /// </summary>
        public string invpay
        {
            // Each payment is kept as given, and nothing here requires outflows to be positive or
            // negative. The sign convention comes from whoever assigns the values.
            set { _invpay = value; }
            get { return _invpay; }
        }
        /// <summary>
        /// 投资支付的现金/营业总收入
        /// </summary>
        public string invpayratio
        {
            set { _invpayratio = value; }
            get { return _invpayratio; }
        }
        /// <summary>
        /// 取得子公司及其他营业单位支付的现金净额
        /// </summary>
        public string getsubsidiarypay
        {
            // Already a net figure per its description, yet stored like every other amount, with
            // no calculation.
            set { _getsubsidiarypay = value; }
            get { return _getsubsidiarypay; }
        }
        /// <summary>
        /// 取得子公司及其他营业单位支付的现金净额/营业总收入
        /// </summary>
        public string getsubsidiarypayratio
        {
            set { _getsubsidiarypayratio = value; }
            get { return _getsubsidiarypayratio; }
        }
        /// <summary>
        /// 支付的其他与投资活动有关的现金
        /// </summary>
        public string otherinvpay
        {
            set { _otherinvpay = value; }
            get { return _otherinvpay; }
        }
        /// <summary>
        /// 支付的其他与投资活动有关的现金/营业总收入
        /// </summary>
        public string otherinvpayratio
        {
            set { _otherinvpayratio = value; }
            get { return _otherinvpayratio; }
        }
        /// <summary>
        /// 投资活动现金流出小计
        /// </summary>
        public string suminvflowout
        {
            set { _suminvflowout = value; }
            get { return _suminvflowout; }
        }
        /// <summary>
        /// 投资活动现金流出小计/营业总收入
        /// </summary>
        public string suminvflowoutratio
        {
            set { _suminvflowoutratio = value; }
            get { return _suminvflowoutratio; }
        }
        /// <summary>
        /// 投资活动产生的现金流量净额
        /// </summary>
        public string netinvcashflow
        {
            // Not derived from suminvflowin minus suminvflowout. The class keeps both sides and
            // the net as three unrelated strings.
            set { _netinvcashflow = value; }
            get { return _netinvcashflow; }
        }
        /// <summary>
        /// 投资活动产生的现金流量净额/营业总收入
        /// </summary>
        public string netinvcashflowratio
        {
            set { _netinvcashflowratio = value; }
            get { return _netinvcashflowratio; }
        }
        /// <summary>
        /// 吸收投资收到的现金
        /// </summary>
        public string acceptinvrec
        {
            set { _acceptinvrec = value; }
            get { return _acceptinvrec; }
        }
        /// <summary>
        /// 吸收投资收到的现金/营业总收入
        /// </summary>
        public string acceptinvrecratio
        {
            set { _acceptinvrecratio = value; }
            get { return _acceptinvrecratio; }
        }
        /// <summary>
        /// 借款收到的现金
        /// </summary>
        public string loanrec
        {
            set { _loanrec = value; }
            get { return _loanrec; }
        }
        /// <summary>
        /// 借款收到的现金/营业总收入
        /// </summary>
        public string loanrecratio
        {
            set { _loanrecratio = value; }
            get { return _loanrecratio; }
        }
        /// <summary>
        /// 收到的其他与筹资活动有关的现金
        /// </summary>
        public string otherfinarec
        {
            set { _otherfinarec = value; }
            get { return _otherfinarec; }
        }
        /// <summary>
        /// 收到的其他与筹资活动有关的现金/营业总收入
        /// </summary>
        public string otherfinarecratio
        {
            set { _otherfinarecratio = value; }
            get { return _otherfinarecratio; }
        }
        /// <summary>
        /// 筹资活动现金流入小计
        /// </summary>
        public string sumfinaflowin
        {
            set { _sumfinaflowin = value; }
            get { return _sumfinaflowin; }
        }
        /// <summary>
        /// 筹资活动现金流入小计/营业总收入
        /// </summary>
        public string sumfinaflowinratio
        {
            set { _sumfinaflowinratio = value; }
            get { return _sumfinaflowinratio; }
        }
        /// <summary>
        /// 偿还债务支付的现金
        /// </summary>
        public string repaydebtpay
        {
            set { _repaydebtpay = value; }
            get { return _repaydebtpay; }
        }
        /// <summary>
        /// 偿还债务支付的现金/营业总收入
        /// </summary>
        public string repaydebtpayratio
        {
            set { _repaydebtpayratio = value; }
            get { return _repaydebtpayratio; }
        }
        /// <summary>
        /// 分配股利、利润或偿付利息支付的现金
        /// </summary>
        public string diviprofitorintpay
        {
            set { _diviprofitorintpay = value; }
            get { return _diviprofitorintpay; }
        }
        /// <summary>
        /// 分配股利、利润或偿付利息支付的现金/营业总收入
        /// </summary>
        public string diviprofitorintpayratio
        {
            set { _diviprofitorintpayratio = value; }
            get { return _diviprofitorintpayratio; }
        }
        /// <summary>
        /// 支付的其他与筹资活动有关的现金
        /// </summary>
        public string otherfinapay
        {
            set { _otherfinapay = value; }
            get { return _otherfinapay; }
        }
        /// <summary>
        /// 支付的其他与筹资活动有关的现金/营业总收入
        /// </summary>
        public string otherfinapayratio
        {
            set { _otherfinapayratio = value; }
            get { return _otherfinapayratio; }
        }
        /// <summary>
        /// 筹资活动现金流出小计
        /// </summary>
        public string sumfinaflowout
        {
            // This financing outflow subtotal is stored separately from repaydebtpay,
            // diviprofitorintpay and otherfinapay, and is not checked against them.
            set { _sumfinaflowout = value; }
            get { return _sumfinaflowout; }
        }
        /// <summary>
        /// 筹资活动现金流出小计/营业总收入
        /// </summary>
        public string sumfinaflowoutratio
        {
            set { _sumfinaflowoutratio = value; }
            get { return _sumfinaflowoutratio; }
        }
        /// <summary>
        /// 筹资活动产生的现金流量净额
        /// </summary>
        public string netfinacashflow
        {
            // Stored as assigned, with no link to sumfinaflowin or sumfinaflowout.
            set { _netfinacashflow = value; }
            get { return _netfinacashflow; }
        }
        /// <summary>
        /// 筹资活动产生的现金流量净额/营业总收入
        /// </summary>
        public string netfinacashflowratio
        {
            set { _netfinacashflowratio = value; }
            get { return _netfinacashflowratio; }
        }
        /// <summary>
        /// 汇率变动对现金及现金等价物的影响
        /// </summary>
        public string effectexchangerate
        {
            set { _effectexchangerate = value; }
            get { return _effectexchangerate; }
        }
        /// <summary>
        /// 汇率变动对现金及现金等价物的影响/营业总收入
        /// </summary>
        public string effectexchangerateratio
        {
            set { _effectexchangerateratio = value; }
            get { return _effectexchangerateratio; }
        }
        /// <summary>
        /// 现金及现金等价物净增加额
        /// </summary>
        public string nicashequi
        {
            // Not computed from the three net amounts and the exchange-rate effect. With nets of
            // "10", "-4" and "2" and an effect of "1", this still returns its own assigned text
            // rather than "9".
            set { _nicashequi = value; }
            get { return _nicashequi; }
        }
        /// <summary>
        /// 现金及现金等价物净增加额/营业总收入
        /// </summary>
        public string nicashequiratio
        {
            set { _nicashequiratio = value; }
            get { return _nicashequiratio; }
        }
        /// <summary>
        /// 期初现金及现金等价物余额
        /// </summary>
        public string cashequibeginning
        {
            // The opening balance is stored as text, with no tie to another record's closing
            // balance, so rows for consecutive periods are not linked.
            set { _cashequibeginning = value; }
            get { return _cashequibeginning; }
        }
        /// <summary>
        /// 期初现金及现金等价物余额/营业总收入
        /// </summary>
        public string cashequibeginningratio
        {
            set { _cashequibeginningratio = value; }
            get { return _cashequibeginningratio; }
        }
        /// <summary>
        /// 期末现金及现金等价物余额
        /// </summary>
        public string cashequiending
        {
            // With a beginning balance of "100" and a net increase of "9", this returns whatever
            // was assigned, not necessarily "109"; no balance check runs in this class.
            set { _cashequiending = value; }
            get { return _cashequiending; }
        }
        /// <summary>
        /// 期末现金及现金等价物余额/营业总收入
        /// </summary>
        public string cashequiendingratio
        {
            // Last field of the record. Adding a field means adding both a private string above
            // and a matching pass-through property here.
            set { _cashequiendingratio = value; }
            get { return _cashequiendingratio; }
        }
        #endregion Model
    }
}
