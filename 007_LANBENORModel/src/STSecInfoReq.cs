/*
 * Request wrapper holding a single database security code, which is encoded and decoded at tag 0
 * and printed by Display under its property name.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///证券信息
	/// </summary>
	public sealed class STSecInfoReq : ProtocolStruct
	{

		public STSecInfoReq()
		{
		}
		
		/// <summary>
		///数据库证券id
		/// </summary>
		string _sDtSecCode = string.Empty;
		/// <summary>
		/// The code starts as an empty string rather than null, so WriteTo has a string to write
		/// even if the caller never sets it.
		/// </summary>
		public string sDtSecCode
		{
			get
			{
		 		return _sDtSecCode;
			}
			set
			{
				_sDtSecCode=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.sDtSecCode,0);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode=_is.Read(sDtSecCode,0,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sDtSecCode,"sDtSecCode");
		}

#endregion
	}

}
