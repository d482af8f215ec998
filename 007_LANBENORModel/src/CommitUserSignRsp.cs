/*
 * Holds a single integer return code, written under tag 0, read back under the same tag and
 * displayed by name.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitUserSignRsp : ProtocolStruct
	{	
		public CommitUserSignRsp(){}

		public int iReturnCode
		{
			get
			{
				return this._iReturnCode;
			}
			set
			{
				this._iReturnCode = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.iReturnCode, 0);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iReturnCode = _is.Read(this.iReturnCode,0,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.iReturnCode,"iReturnCode");
		}
		
		/// <summary>
		/// No initializer, so the code is 0 until set or read.
		/// </summary>
		private int _iReturnCode;


	}

}
