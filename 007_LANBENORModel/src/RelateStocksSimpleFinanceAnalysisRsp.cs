/*
 * Response holding a list of SimpleFinancialAnalysis entries, an integer update time and two
 * strings, under tags 0 to 3. Its scalar fields repeat those of RelaSecValuationRsp but sit at
 * tags 1 to 3 here instead of 3 to 5, so the two types are not interchangeable on the wire.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelateStocksSimpleFinanceAnalysisRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until set or decoded.
		/// </summary>
		private System.Collections.Generic.List<SimpleFinancialAnalysis> financialAnalyses;
		private int updateTime;
		private string platePb = string.Empty;
		private string platePe = string.Empty;
		public RelateStocksSimpleFinanceAnalysisRsp()
		{
		}
		public System.Collections.Generic.List<SimpleFinancialAnalysis> vtFinancialAnalysis
		{
			get
			{
				return this.financialAnalyses;
			}
			set
			{
				this.financialAnalyses = value;
			}
		}
		public int iUpdateTime
		{
			get
			{
				return this.updateTime;
			}
			set
			{
				this.updateTime = value;
			}
		}
		public string sPlatePb
		{
			get
			{
				return this.platePb;
			}
			set
			{
				this.platePb = value;
			}
		}
		public string sPlatePe
		{
			get
			{
				return this.platePe;
			}
			set
			{
				this.platePe = value;
			}
		}
		/// <summary>
		/// Write order is list, iUpdateTime, sPlatePb, sPlatePe under tags 0 to 3.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write<SimpleFinancialAnalysis>(this.vtFinancialAnalysis, 0);
			_os.Write(this.iUpdateTime, 1);
			_os.Write(this.sPlatePb, 2);
			_os.Write(this.sPlatePe, 3);
		}
		/// <summary>
		/// ReadFrom mirrors those tags; the decoded list replaces the field.
		/// </summary>
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.vtFinancialAnalysis = _is.Read<SimpleFinancialAnalysis>(this.vtFinancialAnalysis, 0, false);
			this.iUpdateTime = _is.Read(this.iUpdateTime, 1, false);
			this.sPlatePb = _is.Read(this.sPlatePb, 2, false);
			this.sPlatePe = _is.Read(this.sPlatePe, 3, false);
		}
		/// <summary>
		/// Display uses the same l.ej arguments for the update time and the two plate strings as
		/// RelaSecValuationRsp does.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<SimpleFinancialAnalysis>(this.vtFinancialAnalysis, l.ej(1628122590));
			protocolDisplayer.Display(this.iUpdateTime, l.ej(1628064615));
			protocolDisplayer.Display(this.sPlatePb, l.ej(1628122479));
			protocolDisplayer.Display(this.sPlatePe, l.ej(1628122464));
		}
	}
}
