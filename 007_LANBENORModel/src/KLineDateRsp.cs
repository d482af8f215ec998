/*
 * Holds a list of KLineDesc bars with their K-line type. WriteTo and ReadFrom use tag 0 for the
 * list and tag 1 for the type, and Display prints the two fields.
 */
namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineDateRsp : ProtocolStruct
	{
		public KLineDateRsp()
		{
		}

	/// <summary>
	/// Not created by the constructor, so it stays null until a caller or ReadFrom assigns it.
	/// </summary>
	private    List<KLineDesc>	 _vKLineDesc;	// 数据集

	public List<KLineDesc> vKLineDesc   	   
	{
	   get{
			  return _vKLineDesc;
		  }
	      set{
			  _vKLineDesc = value;
		  }
	}

	private    int	 _eKLineType;	// K线类型	

	public int eKLineType   	   
	{
	   get{
			  return _eKLineType;
		  }
	      set{
			  _eKLineType = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(vKLineDesc,0);
       pes.Write(eKLineType,1);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       vKLineDesc=_is.Read(vKLineDesc,0,false);
       eKLineType=_is.Read(eKLineType,1,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(vKLineDesc, "vKLineDesc");
       _ds.Display(eKLineType, "eKLineType");
	}
	}


}
