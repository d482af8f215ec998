/*
 * Holds an evaluation result (return code, score, risk type as both a string and an int, and a
 * risk description) carried under tags 0 to 4. ReadFrom uses the tags of WriteTo, and Display
 * prints the fields by name.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitUserEvalRsp : ProtocolStruct
	{	
		public CommitUserEvalRsp(){}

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
		
		public int iGetScore
		{
			get
			{
				return this._iGetScore;
			}
			set
			{
				this._iGetScore = value;
			}
		}
		
		public string sRiskType
		{
			get
			{
				return this._sRiskType;
			}
			set
			{
				this._sRiskType = value;
			}
		}
		
		public string sRiskDesc
		{
			get
			{
				return this._sRiskDesc;
			}
			set
			{
				this._sRiskDesc = value;
			}
		}
		
		public int iRiskType
		{
			get
			{
				return this._iRiskType;
			}
			set
			{
				this._iRiskType = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.iRetCode, 0);
			_temp_1.Write(this.iGetScore, 1);
			_temp_1.Write(this.sRiskType, 2);
			_temp_1.Write(this.sRiskDesc, 3);
			// The int form of the risk type takes tag 4 while the string form takes tag 2; they
			// are separate fields and nothing here keeps them consistent.
			_temp_1.Write(this.iRiskType, 4);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRetCode = _is.Read(this.iRetCode,0,false);
			this.iGetScore = _is.Read(this.iGetScore,1,false);
			this.sRiskType = _is.Read(this.sRiskType,2,false);
			this.sRiskDesc = _is.Read(this.sRiskDesc,3,false);
			this.iRiskType = _is.Read(this.iRiskType,4,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.iRetCode,"iRetCode");
			_ds1.Display(this.iGetScore,"iGetScore");
			_ds1.Display(this.sRiskType,"sRiskType");
			_ds1.Display(this.sRiskDesc,"sRiskDesc");
			_ds1.Display(this.iRiskType,"iRiskType");
		}
		
		/// <summary>
		/// Ints start at 0 and strings at empty, which is what an untouched response writes.
		/// </summary>
		private int _iRetCode;
		private int _iGetScore;
		private string _sRiskType = string.Empty;
		private string _sRiskDesc = string.Empty;
		private int _iRiskType;


	}

}
