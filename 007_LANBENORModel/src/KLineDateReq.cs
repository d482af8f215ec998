/*
 * Request for K-line data by date range: code, line type, wanted count, begin and end date
 * strings, and an extra flag. WriteTo sends tags 0 to 5 in field order, and ReadFrom restores them
 * from the same tags. Display prints each field under its property name.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineDateReq : ProtocolStruct
	{
		public KLineDateReq()
		{
		}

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

	private    int	 _iWantnum;	// 数据个数	

	public int iWantnum   	   
	{
	   get{
			  return _iWantnum;
		  }
	      set{
			  _iWantnum = value;
		  }
	}

	/// <summary>
	/// Neither date string is parsed or validated here, so whatever text is set is sent unchanged.
	/// </summary>
	private    string	 _sBeginDate=string.Empty;		// 开始日期范围 (YYYY-MM-DD)

	public string sBeginDate   	   
	{
	   get{
			  return _sBeginDate;
		  }
	      set{
			  _sBeginDate = value;
		  }
	}

	private    string	 _sEndDate=string.Empty;		// 结束日期范围

	public string sEndDate   	   
	{
	   get{
			  return _sEndDate;
		  }
	      set{
			  _sEndDate = value;
		  }
	}

	/// <summary>
	/// Starts true, unlike the other fields, so a fresh request sends true under tag 5 unless a
	/// caller clears it.
	/// </summary>
	private    bool	 _bTg=true;		// 沪港通附加数据

	public bool bTg   	   
	{
	   get{
			  return _bTg;
		  }
	      set{
			  _bTg = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(sDtSecCode,0);
       pes.Write(eKLineType,1);
       pes.Write(iWantnum,2);
       pes.Write(sBeginDate,3);
       pes.Write(sEndDate,4);
       pes.Write(bTg,5);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       sDtSecCode=_is.Read(sDtSecCode,0,false);
       eKLineType=_is.Read(eKLineType,1,false);
       iWantnum=_is.Read(iWantnum,2,false);
       sBeginDate=_is.Read(sBeginDate,3,false);
       sEndDate=_is.Read(sEndDate,4,false);
       // The bool goes through the object overload: the current value is boxed and passed in, and
       // the returned object is cast back to bool. That cast throws if the stream hands back
       // anything that is not a boxed bool.
       bTg=(bool)_is.Read((object)bTg,5,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(sDtSecCode, "sDtSecCode");
       _ds.Display(eKLineType, "eKLineType");
       _ds.Display(iWantnum, "iWantnum");
       _ds.Display(sBeginDate, "sBeginDate");
       _ds.Display(sEndDate, "sEndDate");
       _ds.Display(bTg, "bTg");
	}
	}


}
