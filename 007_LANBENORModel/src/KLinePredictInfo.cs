/*
 * Wraps one list of float closing values for a similar-K-line series. WriteTo sends it as a single
 * field under tag 0, and ReadFrom reads it back from tag 0.
 */
namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLinePredictInfo : ProtocolStruct
	{
		public KLinePredictInfo()
		{
		}

	/// <summary>
	/// Null until assigned; nothing here fixes the list's length.
	/// </summary>
	private    List<float>	 _vtClose;		// 相似K线数据

	public List<float> vtClose   	   
	{
	   get{
			  return _vtClose;
		  }
	      set{
			  _vtClose = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(vtClose,0);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       vtClose=_is.Read(vtClose,0,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(vtClose, "vtClose");
	}
	}


}
