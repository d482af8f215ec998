/*
 * Prediction reply holding a list of the best historical KLinePredictInfo series and one current
 * KLinePredictInfo, under tags 0 and 1. ReadFrom reads the list with the value-passing overload
 * and the single struct with Read<KLinePredictInfo>.
 */
namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLinePredictRsp : ProtocolStruct
	{
		public KLinePredictRsp()
		{
		}

	/// <summary>
	/// The limit of 20 in its note is not enforced by this class; a longer list is written as is.
	/// </summary>
	private    List<KLinePredictInfo>	 _vKLineTopBest;		// 历史最优预测数据，最多20个

	public List<KLinePredictInfo> vKLineTopBest   	   
	{
	   get{
			  return _vKLineTopBest;
		  }
	      set{
			  _vKLineTopBest = value;
		  }
	}

	private    KLinePredictInfo	 _stKLinePredictInfo;		// 当前多空预测信息

	public KLinePredictInfo stKLinePredictInfo   	   
	{
	   get{
			  return _stKLinePredictInfo;
		  }
	      set{
			  _stKLinePredictInfo = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(vKLineTopBest,0);
       pes.Write(stKLinePredictInfo,1);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       vKLineTopBest=_is.Read(vKLineTopBest,0,false);
       stKLinePredictInfo=_is.Read<KLinePredictInfo>(1,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(vKLineTopBest, "vKLineTopBest");
       _ds.Display(stKLinePredictInfo, "stKLinePredictInfo");
	}
	}


}
