/*
 * Holds a list of KLineDesc bars and the K-line type. WriteTo, ReadFrom and Display handle the
 * list under tag 0 and the type under tag 2.
 */
namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineRsp : ProtocolStruct
	{
		public KLineRsp()
		{
		}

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

       // Tag 2 here must match the tag ReadFrom uses; tag 1 is left unused in this struct.
       pes.Write(eKLineType,2);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       vKLineDesc=_is.Read(vKLineDesc,0,false);

       eKLineType=_is.Read(eKLineType,2,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(vKLineDesc, "vKLineDesc");

       _ds.Display(eKLineType, "eKLineType");
	}
	}


}
