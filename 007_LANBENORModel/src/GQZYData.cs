using System;

namespace LANBENOR.Model
{
   /// <summary>
   /// Plain property bag for pledge and freeze rows with no wire methods. Every value, including
   /// dates, counts and ratios, is a string and starts null, so callers must handle null and parse
   /// text themselves.
   /// </summary>
   public class GQZYData
    {
        public GQZYData() { }

        /// <summary>
        /// 公告日期
        /// </summary>
        public String noticedate { get; set; }
        /// <summary>
        /// 更新日期
        /// </summary>
        public String updatedate { get; set; }

        /// <summary>
        /// 股东名称
        /// </summary>
        private string _sharehdname;
        public string sharehdname
        {
            set { _sharehdname = value; }
            get { return _sharehdname; }
        }
        /// <summary>
        /// 冻结股权情况　
        /// </summary>
        private string _sharehdnum;
        public string sharehdnum
        {
            set { _sharehdnum = value; }
            get { return _sharehdnum; }
        }
        /// <summary>
        /// 冻结股数（万股）
        /// </summary>
        private string _sharefrozennum;
        public string sharefrozennum
        {
            set { _sharefrozennum = value; }
            get { return _sharefrozennum; }
        }
        /// <summary>
        /// 累计冻结数占公司总股本比例%
        /// </summary>
        private string _frozenratio;
        public string frozenratio
        {
            set { _frozenratio = value; }
            get { return _frozenratio; }
        }


        /// <summary>
        /// 股东累计冻结占其总持股比例%　
        /// </summary>
        private string _frozenintotal;
        public string frozenintotal
        {
            set { _frozenintotal = value; }
            get { return _frozenintotal; }
        }

        /// <summary>
        /// 冻结开始日期
        /// </summary>
        private string _startdate;
        public string startdate
        {
            set { _startdate = value; }
            get { return _startdate; }
        }
        /// <summary>
        /// 冻结解冻日期
        /// </summary>
        private string _freedate;
        public string freedate
        {
            set { _freedate = value; }
            get { return _freedate; }
        }
        /// <summary>
        /// 冻结截至日期
        /// </summary>
        private string _enddate;
        public string enddate
        {
            set { _enddate = value; }
            get { return _enddate; }
        }


        /// <summary>
        /// 数据披露时间说明
        /// </summary>
        private string _frozendateexplain;
        public string frozendateexplain
        {
            set { _frozendateexplain = value; }
            get { return _frozendateexplain; }
        }
        /// <summary>
        /// 冻结机构
        /// </summary>
        private string _frozeninst;
        public string frozeninst
        {
            set { _frozeninst = value; }
            get { return _frozeninst; }
        }
        /// <summary>
        /// 冻结原因类型
        /// </summary>
        private string _frozentype;
        public string frozentype
        {
            set { _frozentype = value; }
            get { return _frozentype; }
        }
        
        /// <summary>
        /// 股份类型
        /// </summary>
        private string _sharetype;
        public string sharetype
        {
            set { _sharetype = value; }
            get { return _sharetype; }
        }
        /// <summary>
        /// 冻结日期
        /// </summary>
        private string _ghdate;
        public string ghdate
        {
            set { _ghdate = value; }
            get { return _ghdate; }
        }
        /// <summary>
        /// 质押股数
        /// </summary>
        private string _amtsharefrozen;
        /// <summary>
        /// Labelled as a pledged share count although its name and neighbours speak of frozen
        /// shares; go by how the data source fills it.
        /// </summary>
        public string amtsharefrozen
        {
            set { _amtsharefrozen = value; }
            get { return _amtsharefrozen; }
        }
        /// <summary>
        /// 累计冻结占公司总股本比例
        /// </summary>
        private string _amtfrozenratio;
        public string amtfrozenratio
        {
            set { _amtfrozenratio = value; }
            get { return _amtfrozenratio; }
        }
        /// <summary>
        /// Only field here without a description; its meaning rests on the data source that fills
        /// it.
        /// </summary>
        private string _pledgepur;
        public string pledgepur
        {
            set { _pledgepur = value; }
            get { return _pledgepur; }
        }
        /// <summary>
        /// 投资金额
        /// </summary>
        private string _invamount;
        public string invamount
        {
            set { _invamount = value; }
            get { return _invamount; }
        }
        /// <summary>
        /// 解冻股数
        /// </summary>
        private string _meunfrpled;
        public string meunfrpled
        {
            set { _meunfrpled = value; }
            get { return _meunfrpled; }
        }
        /// <summary>
        /// 当日平仓线%
        /// </summary>
        private string _ndateamtshatoeqra;
        public string ndateamtshatoeqra
        {
            set { _ndateamtshatoeqra = value; }
            get { return _ndateamtshatoeqra; }
        }
        /// <summary>
        /// 当日预警线%
        /// </summary>
        private string _ndateamtshratio;
        public string ndateamtshratio
        {
            set { _ndateamtshratio = value; }
            get { return _ndateamtshratio; }
        }
        /// <summary>
        /// 累计质押股数占比(%)(预警线)
        /// </summary>
        private string _amtshratio;
        public string amtshratio
        {
            set { _amtshratio = value; }
            get { return _amtshratio; }
        }
        /// <summary>
        /// 含延期回购的质押股数
        /// </summary>
        private string _ndateamtsharerepo;
        public string ndateamtsharerepo
        {
            set { _ndateamtsharerepo = value; }
            get { return _ndateamtsharerepo; }
        }
        /// <summary>
        /// 是否预警或平仓
        /// </summary>
        private string _istbreakunwindl;
        public string istbreakunwindl
        {
            set { _istbreakunwindl = value; }
            get { return _istbreakunwindl; }
        }

        /// <summary>
        /// 解冻前股票收盘价
        /// </summary>
        private string _lclose;
        public string lclose
        {
            set { _lclose = value; }
            get { return _lclose; }
        }

        /// <summary>
        /// 最新股票收盘价
        /// </summary>
        private string _closingprice;
        public string closingprice
        {
            set { _closingprice = value; }
            get { return _closingprice; }
        }

        /// <summary>
        /// 预警线
        /// </summary>
        private string _warningline;
        public string warningline
        {
            set { _warningline = value; }
            get { return _warningline; }
        }

        /// <summary>
        /// 平仓线
        /// </summary>
        private string _closeline;
        public string closeline
        {
            set { _closeline = value; }
            get { return _closeline; }
        }

        /// <summary>
        /// 冻结状态  
        /// 解冻/冻结
        /// </summary>
        private string _status;
        /// <summary>
        /// Holds the status text as given, expected to be one of the two states above; nothing here
        /// enforces that.
        /// </summary>
        public string status
        {
            set { _status = value; }
            get { return _status; }
        }

    }
}
