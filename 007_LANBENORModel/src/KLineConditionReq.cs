/*
 * Request for a security's up/down condition data: user info, app id, security code, K-line period
 * and threshold. WriteTo emits them as tags 0 to 4 in declaration order, ReadFrom reads the same
 * tags back, and Display lists them. KLineConditionRsp carries code, period and threshold fields
 * too, but under different tag numbers.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineConditionReq : ProtocolStruct
	{
		public KLineConditionReq()
		{
		}

	/// <summary>
	/// Null until set. ReadFrom fills it through the generic Read&lt;UserInfo&gt; overload instead
	/// of passing the current value, as the other fields do.
	/// </summary>
	private    UserInfo	 _stUserInfo;			// 用户信息

	public UserInfo stUserInfo   	   
	{
	   get{
			  return _stUserInfo;
		  }
	      set{
			  _stUserInfo = value;
		  }
	}

	private    string	 _sAppId=string.Empty;			// 应用标识(填写Type常量的值)

	public string sAppId   	   
	{
	   get{
			  return _sAppId;
		  }
	      set{
			  _sAppId = value;
		  }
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

	/// <summary>
	/// Kept as a plain int; nothing in this class limits which threshold codes are sent.
	/// </summary>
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
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(stUserInfo,0);
       pes.Write(sAppId,1);
       pes.Write(sDtSecCode,2);
       pes.Write(ePeriod,3);
       pes.Write(eUpThreshold,4);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       stUserInfo=_is.Read<UserInfo>(0,false);
       sAppId=_is.Read(sAppId,1,false);
       sDtSecCode=_is.Read(sDtSecCode,2,false);
       ePeriod=_is.Read(ePeriod,3,false);
       eUpThreshold=_is.Read(eUpThreshold,4,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(stUserInfo, "stUserInfo");
       _ds.Display(sAppId, "sAppId");
       _ds.Display(sDtSecCode, "sDtSecCode");
       _ds.Display(ePeriod, "ePeriod");
       _ds.Display(eUpThreshold, "eUpThreshold");
	}
	}


}
