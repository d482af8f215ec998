/*
 * Response carrying one int result, eRet, which is written and read at tag 0 and printed by
 * Display.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///SaveFavorNewsRsp
	/// </summary>
	public sealed class SaveFavorNewsRsp : ProtocolStruct
	{

		public SaveFavorNewsRsp()
		{
		}
		
		/// <summary>
		///0成功 -1失败
		/// </summary>
		int _eRet;
		public int eRet
		{
			get
			{
		 		return _eRet;
			}
			set
			{
				_eRet=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.eRet,0);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Here the read passes false, while SaveFavorIndRsp reads its eRet with true.
			eRet=_is.Read(eRet,0,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.eRet,"eRet");
		}

#endregion
	}

}
