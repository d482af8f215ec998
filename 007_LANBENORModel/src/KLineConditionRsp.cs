/*
 * Reply to a condition query: security code, period, threshold, a reference time and the list of
 * KLineConditionInfo entries, sent as tags 0 to 4. Numbering here starts at the code, whereas
 * KLineConditionReq puts the code at tag 2 after user info and app id. Tags are therefore per
 * struct and cannot be copied from one to the other.
 */
namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineConditionRsp : ProtocolStruct
	{
		public KLineConditionRsp()
		{
		}

	private    string	 _sDtSecCode=string.Empty;		// 代码

	public string sDtSecCode   	   
	{
	   get{
			  return _sDtSecCode;
		  }
	      set{
			  _sDtSecCode = value;
		  }
	}

	private    int	 _ePeriod;		// K线类型	

	public int ePeriod   	   
	{
	   get{
			  return _ePeriod;
		  }
	      set{
			  _ePeriod = value;
		  }
	}

	private    int	 _eUpThreshold;		// 涨跌条件	

	public int eUpThreshold   	   
	{
	   get{
			  return _eUpThreshold;
		  }
	      set{
			  _eUpThreshold = value;
		  }
	}

	/// <summary>
	/// Worked value: 9:30 in the morning is 9*3600 + 30*60 = 34200 seconds.
	/// </summary>
	private    int	 _iNowTime;		// Now时刻(相对0点的秒数，涨跌距今从该时刻往前计算)

	public int iNowTime   	   
	{
	   get{
			  return _iNowTime;
		  }
	      set{
			  _iNowTime = value;
		  }
	}

	/// <summary>
	/// Null unless assigned or filled by ReadFrom, so code iterating it must allow for that.
	/// </summary>
	private    List<KLineConditionInfo>	 _vtKLineConditionInfo;		// 所有涨幅

	public List<KLineConditionInfo> vtKLineConditionInfo   	   
	{
	   get{
			  return _vtKLineConditionInfo;
		  }
	      set{
			  _vtKLineConditionInfo = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(sDtSecCode,0);
       pes.Write(ePeriod,1);
       pes.Write(eUpThreshold,2);
       pes.Write(iNowTime,3);
       pes.Write(vtKLineConditionInfo,4);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       sDtSecCode=_is.Read(sDtSecCode,0,false);
       ePeriod=_is.Read(ePeriod,1,false);
       eUpThreshold=_is.Read(eUpThreshold,2,false);
       iNowTime=_is.Read(iNowTime,3,false);
       vtKLineConditionInfo=_is.Read(vtKLineConditionInfo,4,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(sDtSecCode, "sDtSecCode");
       _ds.Display(ePeriod, "ePeriod");
       _ds.Display(eUpThreshold, "eUpThreshold");
       _ds.Display(iNowTime, "iNowTime");
       _ds.Display(vtKLineConditionInfo, "vtKLineConditionInfo");
	}
	}


}
