/*
 * Carries one user's risk-assessment data across the tagged protocol stream. The data are a score,
 * a risk type held both as an int and as a string, the answers given, an investment variety and
 * period, a real name and an ID number. WriteTo and ReadFrom use tags 0 to 7 in declaration order,
 * and Display prints all eight fields by property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OrderUserEvalInfo : ProtocolStruct
    {
        //评测结果评测分数
        private int _iEvalResult = 0;

        //此次评测客户类型     这个是dpf带入的上次评测结果(入口动态客户匹配使用)
        private int _iUserRiskType = 0;

        //客户答题
        private string _sRiskAnswer = string.Empty;

        //此次评测客户类型
        private string _sUserRiskType = string.Empty;

        //投资品种     这个是dpf带入的上次评测结果(入口动态客户匹配使用)
        private string _sUserInvestVariety = string.Empty;

        //投资期限     这个是dpf带入的上次评测结果(入口动态客户匹配使用)
        private string _sUserInvestPeriod = string.Empty;

        //客户姓名
        private string _sRealName = string.Empty;

        //客户身份证
        private string _sIDNumber = string.Empty;

        /// <summary>
        /// Integer fields start at 0 and string fields at string.Empty, so an instance that is
        /// never filled writes zeros and empty strings to the stream.
        /// </summary>
        public OrderUserEvalInfo() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        public int iEvalResult
        {
            get { return _iEvalResult; }
            set { _iEvalResult = value; }
        } 

        /// <summary>
        /// The int iUserRiskType (tag 1) and the string sUserRiskType (tag 3) are separate fields,
        /// and setting one does not update the other.
        /// </summary>
        public int iUserRiskType
        {
            get { return _iUserRiskType; }
            set { _iUserRiskType = value; }
        } 

        /// <summary>
        /// The answers are stored as one string, and this class does not parse or validate it.
        /// </summary>
        public string sRiskAnswer
        {
            get { return _sRiskAnswer; }
            set { _sRiskAnswer = value; }
        } 

        public string sUserRiskType
        {
            get { return _sUserRiskType; }
            set { _sUserRiskType = value; }
        } 

        public string sUserInvestVariety
        {
            get { return _sUserInvestVariety; }
            set { _sUserInvestVariety = value; }
        } 

        public string sUserInvestPeriod
        {
            get { return _sUserInvestPeriod; }
            set { _sUserInvestPeriod = value; }
        } 

        public string sRealName
        {
            get { return _sRealName; }
            set { _sRealName = value; }
        } 

        public string sIDNumber
        {
            get { return _sIDNumber; }
            set { _sIDNumber = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The two integers take tags 0 and 1 and the six strings take tags 2 to 7; ReadFrom
            // must keep the same number for each field.
            _os.Write(_iEvalResult, 0);
            _os.Write(_iUserRiskType, 1);
            _os.Write(_sRiskAnswer, 2);
            _os.Write(_sUserRiskType, 3);
            _os.Write(_sUserInvestVariety, 4);
            _os.Write(_sUserInvestPeriod, 5);
            _os.Write(_sRealName, 6);
            _os.Write(_sIDNumber, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is passed the field's current value and its tag, and its result is stored
            // back into that field.
            _iEvalResult = _is.Read(_iEvalResult, 0, false);
            _iUserRiskType = _is.Read(_iUserRiskType, 1, false);
            _sRiskAnswer = _is.Read(_sRiskAnswer, 2, false);
            _sUserRiskType = _is.Read(_sUserRiskType, 3, false);
            _sUserInvestVariety = _is.Read(_sUserInvestVariety, 4, false);
            _sUserInvestPeriod = _is.Read(_sUserInvestPeriod, 5, false);
            _sRealName = _is.Read(_sRealName, 6, false);
            _sIDNumber = _is.Read(_sIDNumber, 7, false);
        }

        /// <summary>
        /// Display writes every field into the supplied StringBuilder, including sRealName and
        /// sIDNumber.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_iEvalResult, "iEvalResult");
            _disp.Display(_iUserRiskType, "iUserRiskType");
            _disp.Display(_sRiskAnswer, "sRiskAnswer");
            _disp.Display(_sUserRiskType, "sUserRiskType");
            _disp.Display(_sUserInvestVariety, "sUserInvestVariety");
            _disp.Display(_sUserInvestPeriod, "sUserInvestPeriod");
            _disp.Display(_sRealName, "sRealName");
            _disp.Display(_sIDNumber, "sIDNumber");
        }

        #endregion
    };
}
