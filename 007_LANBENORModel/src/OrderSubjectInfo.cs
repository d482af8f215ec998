/*
 * Holds seven text attributes of a product: name, period, fee, risk level, plan code, investment
 * variety and investment period. WriteTo and ReadFrom move these attributes through the tagged
 * protocol stream, and Display lists them under their property names. The tags run from 0 to 6 in
 * declaration order, and each field must keep the same number in both methods. Every field is a
 * string, so any numeric meaning, such as a fee or a period, has to be parsed outside this class.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OrderSubjectInfo : ProtocolStruct
    {
        //以上是后台提供产品名称，由于不同产品，其他产品在次基础上可调整
        private string _sSubjectName = string.Empty;

        //以上是后台提供产品期限，由于不同产品，其他产品在次基础上可调整
        private string _sSubjectPeriod = string.Empty;

        //以上是后台提供产品费用，由于不同产品，其他产品在次基础上可调整
        private string _sSubjectFee = string.Empty;

        //以上是后台提供评估风险等级
        private string _sSubjectRiskLevel = string.Empty;

        //以上是后台提供高端定制服务方案编码
        private string _sSubjectCode = string.Empty;

        //产品匹配和风险承受能力匹配以下这两个字段
        //投资品种
        private string _sSubjectInvestVariety = string.Empty;
        //投资期限
        private string _sSubjectInvestPeriod = string.Empty;

        /// <summary>
        /// Every backing field starts as string.Empty, so a newly constructed instance has no null
        /// strings until a setter assigns one.
        /// </summary>
        public OrderSubjectInfo() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        /// <summary>
        /// This setter and the ones below store the value as given, with no trimming, length check
        /// or null check.
        /// </summary>
        public string sSubjectName
        {
            get { return _sSubjectName; }
            set { _sSubjectName = value; }
        } 

        public string sSubjectPeriod
        {
            get { return _sSubjectPeriod; }
            set { _sSubjectPeriod = value; }
        } 

        public string sSubjectFee
        {
            get { return _sSubjectFee; }
            set { _sSubjectFee = value; }
        } 

        public string sSubjectRiskLevel
        {
            get { return _sSubjectRiskLevel; }
            set { _sSubjectRiskLevel = value; }
        } 

        public string sSubjectCode
        {
            get { return _sSubjectCode; }
            set { _sSubjectCode = value; }
        } 

        public string sSubjectInvestVariety
        {
            get { return _sSubjectInvestVariety; }
            set { _sSubjectInvestVariety = value; }
        } 

        public string sSubjectInvestPeriod
        {
            get { return _sSubjectInvestPeriod; }
            set { _sSubjectInvestPeriod = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 6 follow declaration order. A new field would take tag 7, and it has to be
            // added to WriteTo, ReadFrom and Display together so both ends of the stream keep
            // agreeing.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_sSubjectName, 0);
            _os.Write(_sSubjectPeriod, 1);
            _os.Write(_sSubjectFee, 2);
            _os.Write(_sSubjectRiskLevel, 3);
            _os.Write(_sSubjectCode, 4);
            _os.Write(_sSubjectInvestVariety, 5);
            _os.Write(_sSubjectInvestPeriod, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read assigns its result back to the field that WriteTo wrote under the same
            // tag; if any tag differed, a value would land in the wrong property.
            _sSubjectName = _is.Read(_sSubjectName, 0, false);
            _sSubjectPeriod = _is.Read(_sSubjectPeriod, 1, false);
            _sSubjectFee = _is.Read(_sSubjectFee, 2, false);
            _sSubjectRiskLevel = _is.Read(_sSubjectRiskLevel, 3, false);
            _sSubjectCode = _is.Read(_sSubjectCode, 4, false);
            _sSubjectInvestVariety = _is.Read(_sSubjectInvestVariety, 5, false);
            _sSubjectInvestPeriod = _is.Read(_sSubjectInvestPeriod, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Display labels use the property names, not the names of the backing fields.
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_sSubjectName, "sSubjectName");
            _disp.Display(_sSubjectPeriod, "sSubjectPeriod");
            _disp.Display(_sSubjectFee, "sSubjectFee");
            _disp.Display(_sSubjectRiskLevel, "sSubjectRiskLevel");
            _disp.Display(_sSubjectCode, "sSubjectCode");
            _disp.Display(_sSubjectInvestVariety, "sSubjectInvestVariety");
            _disp.Display(_sSubjectInvestPeriod, "sSubjectInvestPeriod");
        }

        #endregion
    };
}
