/*
 * Holds an iNeedInvite value, a code type and an end-day string, moved through the protocol
 * streams under tags 0, 1 and 2, with ReadFrom reading the tags WriteTo writes and Display
 * printing the fields by name.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitInvitePassRsp : ProtocolStruct
	{	
		public CommitInvitePassRsp(){}

		public int iNeedInvite
		{
			get
			{
				return this._iNeedInvite;
			}
			set
			{
				this._iNeedInvite = value;
			}
		}
		
		public int iCodeType
		{
			get
			{
				return this._iCodeType;
			}
			set
			{
				this._iCodeType = value;
			}
		}
		
		public string sPriviEndDay
		{
			get
			{
				return this._sPriviEndDay;
			}
			set
			{
				this._sPriviEndDay = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.iNeedInvite, 0);
			_temp_1.Write(this.iCodeType, 1);
			_temp_1.Write(this.sPriviEndDay, 2);
		}
				
		/// <summary>
		/// Reads run in tag order 0, 1, 2, matching the writes in WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iNeedInvite = _is.Read(this.iNeedInvite,0,false);
			this.iCodeType = _is.Read(this.iCodeType,1,false);
			this.sPriviEndDay = _is.Read(this.sPriviEndDay,2,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.iNeedInvite,"iNeedInvite");
			_ds1.Display(this.iCodeType,"iCodeType");
			_ds1.Display(this.sPriviEndDay,"sPriviEndDay");
		}
		
		/// <summary>
		/// Both ints start at 0 and the string at empty, so an untouched response writes those
		/// values.
		/// </summary>
		private int _iNeedInvite;
		private int _iCodeType;
		private string _sPriviEndDay = string.Empty;


	}

}
