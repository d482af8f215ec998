using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A reply with two nested structs: FinancePerformance at tag 0 and FinancialAnalysis at tag 1.
    /// </summary>
    public sealed class FinanceRsp : ProtocolStruct
    {
    	private FinancePerformance _stFinancePerformance;
    	public FinancePerformance stFinancePerformance
    	{
    		get
    		{
    			return _stFinancePerformance;
    		}
    		set
    		{
    			_stFinancePerformance = value;
    		}
    	}
    	private FinancialAnalysis _stFinancialAnalysis;
    	public FinancialAnalysis stFinancialAnalysis
    	{
    		get
    		{
    			return _stFinancialAnalysis;
    		}
    		set
    		{
    			_stFinancialAnalysis = value;
    		}
    	}
    	public FinanceRsp()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // Both fields are cast to ProtocolStruct so each is written as a nested struct under
            // its own tag.
            _this.Write((ProtocolStruct)_stFinancePerformance, 0);
            _this.Write((ProtocolStruct)_stFinancialAnalysis, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            // Each struct is read through the generic overload with its tag. The order follows
            // WriteTo.
            _stFinancePerformance = _this.Read<FinancePerformance>(0, false);

            _stFinancialAnalysis = _this.Read<FinancialAnalysis>(1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            // Each nested struct is displayed through its own generic Display call and its label.
            _this.Display<FinancePerformance>(_stFinancePerformance, "stFinancePerformance");
            _this.Display<FinancialAnalysis>(_stFinancialAnalysis, "stFinancialAnalysis");
        }
    }
}
