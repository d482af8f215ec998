/*
 * Response carrying one int result code, which is written and read at tag 0 and printed by Display
 * as iRet.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///保存配置Rsp
	/// </summary>
	public sealed class SaveConfigRsp : ProtocolStruct
	{

		public SaveConfigRsp()
		{
		}
		
		/// <summary>
		///正确否
		/// </summary>
		int _iRet;
		/// <summary>
		/// The code stays 0 when the object is built and no value is read or set.
		/// </summary>
		public int iRet
		{
			get
			{
		 		return _iRet;
			}
			set
			{
				_iRet=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.iRet,0);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iRet=_is.Read(iRet,0,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRet,"iRet");
		}

#endregion
	}

}
