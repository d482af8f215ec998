/*
 * Response with a return code and four strings for the risk level, investment type, period and
 * product name. All three methods use tags 0 to 4 in the same order. Before ReadFrom runs, each
 * string reads as empty rather than null.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 检查用户风险确认返回
    */

    public sealed  class CheckRiskConfirmationRsp : ProtocolStruct
    {
        //返回码
        private int _iReturnCode;

        /// <summary>
        /// Only carried here; this class does not interpret the code.
        /// </summary>
        public int iReturnCode
        {
            get { return _iReturnCode; }
            set { _iReturnCode = value; }
        }

        //风险等级 C1-C3
        private string _sRiskLevel = string.Empty;

        /// <summary>
        /// Kept as text, so comparing levels means comparing strings, and the C1 to C3 range in the
        /// comment is not enforced.
        /// </summary>
        public string sRiskLevel
        {
            get { return _sRiskLevel; }
            set { _sRiskLevel = value; }
        }

        //投资类型
        private string _sInvestType = string.Empty;

        public string sInvestType
        {
            get { return _sInvestType; }
            set { _sInvestType = value; }
        }

        //投资期限 短期/中线/
        private string _sInvestPeriod = string.Empty;

        public string sInvestPeriod
        {
            get { return _sInvestPeriod; }
            set { _sInvestPeriod = value; }
        }

        //产品名称
        private string _sProductName = string.Empty;

        public string sProductName
        {
            get { return _sProductName; }
            set { _sProductName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iReturnCode, 0);
            _os.Write(sRiskLevel, 1);
            _os.Write(sInvestType, 2);
            _os.Write(sInvestPeriod, 3);
            _os.Write(sProductName, 4);
        }


        /// <summary>
        /// Each read passes the field's current value to pick the overload, under the same tags
        /// WriteTo used.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iReturnCode = _is.Read(iReturnCode, 0, false);
            sRiskLevel = _is.Read(sRiskLevel, 1, false);
            sInvestType = _is.Read(sInvestType, 2, false);
            sInvestPeriod = _is.Read(sInvestPeriod, 3, false);
            sProductName = _is.Read(sProductName, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iReturnCode, "iReturnCode");
            _ds.Display(sRiskLevel, "sRiskLevel");
            _ds.Display(sInvestType, "sInvestType");
            _ds.Display(sInvestPeriod, "sInvestPeriod");
            _ds.Display(sProductName, "sProductName");
        }
    }

}
