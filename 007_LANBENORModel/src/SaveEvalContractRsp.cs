/*
 * Response carrying one int error code for the contract save, encoded and decoded at tag 0 and
 * shown by Display as iRetCode.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///SaveEvalContractRsp
	/// </summary>
	public sealed class SaveEvalContractRsp : ProtocolStruct
	{

		public SaveEvalContractRsp()
		{
		}
		
		/// <summary>
		///错误码
		/// </summary>
		int _iRetCode;
		/// <summary>
		/// The field starts at 0 and keeps that value if it is never set or read.
		/// </summary>
		public int iRetCode
		{
			get
			{
		 		return _iRetCode;
			}
			set
			{
				_iRetCode=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.iRetCode,0);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iRetCode=_is.Read(iRetCode,0,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRetCode,"iRetCode");
		}

#endregion
	}

}
