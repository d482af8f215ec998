/*
 * Request carrying only a security code, written and read as one string field under tag 0 and
 * printed by Display under sDtSecCode.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class L25DTrendReq : ProtocolStruct
	{
		public L25DTrendReq()
		{
		}

	/// <summary>
	/// Starts as an empty string rather than null, so a fresh request encodes an empty code.
	/// </summary>
	private    string	 _sDtSecCode=string.Empty;	// 代码

	public string sDtSecCode   	   
	{
	   get{
			  return _sDtSecCode;
		  }
	      set{
			  _sDtSecCode = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(sDtSecCode,0);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       sDtSecCode=_is.Read(sDtSecCode,0,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(sDtSecCode, "sDtSecCode");
	}
	}


}
