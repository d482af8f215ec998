/*
 * Carries a risk description struct, a return code, a message and a signed flag through the
 * protocol streams under tags 0 to 3, with ReadFrom using the tags of WriteTo and Display listing
 * the fields by name.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitRiskPaperRsp : ProtocolStruct
	{	
		public CommitRiskPaperRsp(){}

		public RiskAssessDescription stRiskDesc
		{
			get
			{
				return this._stRiskDesc;
			}
			set
			{
				this._stRiskDesc = value;
			}
		}
		
		public int iRetCode
		{
			get
			{
				return this._iRetCode;
			}
			set
			{
				this._iRetCode = value;
			}
		}
		
		public string sRetMsg
		{
			get
			{
				return this._sRetMsg;
			}
			set
			{
				this._sRetMsg = value;
			}
		}
		
		public bool bSigned
		{
			get
			{
				return this._bSigned;
			}
			set
			{
				this._bSigned = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.stRiskDesc, 0);
			_temp_1.Write(this.iRetCode, 1);
			_temp_1.Write(this.sRetMsg, 2);
			_temp_1.Write(this.bSigned, 3);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stRiskDesc = _is.Read<RiskAssessDescription>(0,false);
			this.iRetCode = _is.Read(this.iRetCode,1,false);
			this.sRetMsg = _is.Read(this.sRetMsg,2,false);
			// The flag is boxed to reach the object overload of Read and unboxed on return, so a
			// result that is not a boxed bool makes the cast throw.
			this.bSigned = (bool) _is.Read((object)this.bSigned,3,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.stRiskDesc,"stRiskDesc");
			_ds1.Display(this.iRetCode,"iRetCode");
			_ds1.Display(this.sRetMsg,"sRetMsg");
			_ds1.Display(this.bSigned,"bSigned");
		}
		
		/// <summary>
		/// The description starts null and bSigned false until set or read.
		/// </summary>
		private RiskAssessDescription _stRiskDesc = null;
		private int _iRetCode;
		private string _sRetMsg = string.Empty;
		private bool _bSigned;


	}

}
