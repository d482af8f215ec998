/*
 * Groups point and day counts with a return code and message, carried through the protocol streams
 * under tags 0 to 3; ReadFrom mirrors the tags of WriteTo and Display lists the fields by name.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitAccuPointCodeRsp : ProtocolStruct
	{	
		public CommitAccuPointCodeRsp(){}

		public int iGetPoints
		{
			get
			{
				return this._iGetPoints;
			}
			set
			{
				this._iGetPoints = value;
			}
		}
		
		public int iGetPriviDays
		{
			get
			{
				return this._iGetPriviDays;
			}
			set
			{
				this._iGetPriviDays = value;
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
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.iGetPoints, 0);
			_temp_1.Write(this.iGetPriviDays, 1);
			_temp_1.Write(this.iRetCode, 2);
			_temp_1.Write(this.sRetMsg, 3);
		}
				
		/// <summary>
		/// Each read passes the field's current value, and the overload it reaches is chosen by
		/// that value's static type, int or string.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iGetPoints = _is.Read(this.iGetPoints,0,false);
			this.iGetPriviDays = _is.Read(this.iGetPriviDays,1,false);
			this.iRetCode = _is.Read(this.iRetCode,2,false);
			this.sRetMsg = _is.Read(this.sRetMsg,3,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.iGetPoints,"iGetPoints");
			_ds1.Display(this.iGetPriviDays,"iGetPriviDays");
			_ds1.Display(this.iRetCode,"iRetCode");
			_ds1.Display(this.sRetMsg,"sRetMsg");
		}
		
		/// <summary>
		/// The three counts start at 0 and the message at empty, which is what WriteTo sends from
		/// an untouched instance.
		/// </summary>
		private int _iGetPoints;
		private int _iGetPriviDays;
		private int _iRetCode;
		private string _sRetMsg = string.Empty;


	}

}
