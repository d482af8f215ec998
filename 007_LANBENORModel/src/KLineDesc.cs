/*
 * Describes one K-line bar: date and minute, open/high/low/close, turnover, volume, advance and
 * decline counts, net flow, share totals, previous close, a bonus-share figure, restored amounts
 * and limit prices. WriteTo and ReadFrom handle the fields as two tag blocks, 0 to 12 for the core
 * bar and 200 to 207 for the rest. Each field must use the same tag in both methods. Display
 * prints every field under its property name, and ToString gives a short one-line form.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// K线结构
	/// </summary>
	public  sealed class KLineDesc : ProtocolStruct
	{
		public KLineDesc()
		{
		}

	/// <summary>
	/// lYmd and lDate are separate fields with their own tags, 0 and 202, so code that compares or
	/// sorts bars has to pick one of them.
	/// </summary>
	private    long	 _lYmd;			// 年月日，格式为 yyyymmdd	

	public long lYmd   	   
	{
	   get{
			  return _lYmd;
		  }
	      set{
			  _lYmd = value;
		  }
	}

	private    long	 _lMinute;			// 分钟

	public long lMinute   	   
	{
	   get{
			  return _lMinute;
		  }
	      set{
			  _lMinute = value;
		  }
	}

	private    float	 _fOpen;			// 开盘价	

	public float fOpen   	   
	{
	   get{
			  return _fOpen;
		  }
	      set{
			  _fOpen = value;
		  }
	}

	private    float	 _fHigh;			// 最高价	

	public float fHigh   	   
	{
	   get{
			  return _fHigh;
		  }
	      set{
			  _fHigh = value;
		  }
	}

	private    float	 _fLow;			// 最低价	

	public float fLow   	   
	{
	   get{
			  return _fLow;
		  }
	      set{
			  _fLow = value;
		  }
	}

	private    float	 _fClose;			// 收盘价	

	public float fClose   	   
	{
	   get{
			  return _fClose;
		  }
	      set{
			  _fClose = value;
		  }
	}

	/// <summary>
	/// Amounts and volumes are longs, so only whole numbers can be held.
	/// </summary>
	private    long	 _lAmout;			// 成交金额(万元)

	public long lAmout   	   
	{
	   get{
			  return _lAmout;
		  }
	      set{
			  _lAmout = value;
		  }
	}

	private    long	 _lVolume;	// 成交量（手）

	public long lVolume   	   
	{
	   get{
			  return _lVolume;
		  }
	      set{
			  _lVolume = value;
		  }
	}

	private    long	 _lUp;			// 涨家数	

	public long lUp   	   
	{
	   get{
			  return _lUp;
		  }
	      set{
			  _lUp = value;
		  }
	}

	private    long	 _lDown;			// 跌家数

	public long lDown   	   
	{
	   get{
			  return _lDown;
		  }
	      set{
			  _lDown = value;
		  }
	}

	private    float	 _fZjs;		// 资金净额	

	public float fZjs   	   
	{
	   get{
			  return _fZjs;
		  }
	      set{
			  _fZjs = value;
		  }
	}

	private    long	 _lTotalvol;		// 总股数

	public long lTotalvol   	   
	{
	   get{
			  return _lTotalvol;
		  }
	      set{
			  _lTotalvol = value;
		  }
	}

	/// <summary>
	/// Despite the f prefix this field is a long, so assigning a float needs an explicit cast,
	/// which drops the fraction.
	/// </summary>
	private    long	 _fTotalAmount;		// 总市值(万元）

	public long fTotalAmount   	   
	{
	   get{
			  return _fTotalAmount;
		  }
	      set{
			  _fTotalAmount = value;
		  }
	}

	private    float	 _fPreClose;		// 上一日收盘价

	public float fPreClose   	   
	{
	   get{
			  return _fPreClose;
		  }
	      set{
			  _fPreClose = value;
		  }
	}

	/// <summary>
	/// Held as a float, so a three-decimal ratio such as 1.234 is stored only approximately.
	/// </summary>
	private    float	 _fFhsl;		// 每10股所获得的红股股本资本公积、权证、认股权证、权利等送股数量，一般精确到小数点后3位

	public float fFhsl   	   
	{
	   get{
			  return _fFhsl;
		  }
	      set{
			  _fFhsl = value;
		  }
	}

	private    long	 _lDate;		// 日期

	public long lDate   	   
	{
	   get{
			  return _lDate;
		  }
	      set{
			  _lDate = value;
		  }
	}

	private    long	 _lAfterAmout;		// 后复权成交金额

	public long lAfterAmout   	   
	{
	   get{
			  return _lAfterAmout;
		  }
	      set{
			  _lAfterAmout = value;
		  }
	}

	private    long	 _lAfterVolume;		// 后复权成交量

	public long lAfterVolume   	   
	{
	   get{
			  return _lAfterVolume;
		  }
	      set{
			  _lAfterVolume = value;
		  }
	}

	/// <summary>
	/// The limit and average prices take tags 205 to 207, in the order fMaxLimit, fAverage,
	/// fMinLimit. Any added field needs a tag not already used here, and the same one in both
	/// WriteTo and ReadFrom.
	/// </summary>
	private    float	 _fMaxLimit;		// 涨停价
	
	public float fMaxLimit
	{
		get{
			return _fMaxLimit;
		}
		set{
			_fMaxLimit = value;
		}
	}

	private    float	 _fAverage;		// 当日均价

	public float fAverage
	{
		get
		{
			return _fAverage;
		}
		set{
			_fAverage = value;
		}
	}
	
	private float _fMinLimit;		// 跌停价

	public float fMinLimit
	{
		get
		{
			return _fMinLimit;
		}
		set{
			_fMinLimit = value;
		}
	}
	/// <summary>
	/// Writes the core bar under tags 0 to 12, then jumps to 200 for previous close through minimum
	/// limit; no tag between 13 and 199 is used here.
	/// </summary>
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(lYmd,0);
       pes.Write(lMinute,1);
       pes.Write(fOpen,2);
       pes.Write(fHigh,3);
       pes.Write(fLow,4);
       pes.Write(fClose,5);
       pes.Write(lAmout,6);
       pes.Write(lVolume,7);
       pes.Write(lUp,8);
       pes.Write(lDown,9);
       pes.Write(fZjs,10);
       pes.Write(lTotalvol,11);
       pes.Write(fTotalAmount,12);
       pes.Write(fPreClose,200);
       pes.Write(fFhsl,201);
       pes.Write(lDate,202);
       pes.Write(lAfterAmout,203);
       pes.Write(lAfterVolume,204);
       pes.Write(fMaxLimit,205);
       pes.Write(fAverage,206);
	   pes.Write(fMinLimit, 207);
	}

	/// <summary>
	/// Reads each field back under the tag it was written with. Passing the current value as the
	/// first argument selects the Read overload for that field's type, and the result is assigned
	/// back to the field.
	/// </summary>
	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       lYmd=_is.Read(lYmd,0,false);
       lMinute=_is.Read(lMinute,1,false);
       fOpen=_is.Read(fOpen,2,false);
       fHigh=_is.Read(fHigh,3,false);
       fLow=_is.Read(fLow,4,false);
       fClose=_is.Read(fClose,5,false);
       lAmout=_is.Read(lAmout,6,false);
       lVolume=_is.Read(lVolume,7,false);
       lUp=_is.Read(lUp,8,false);
       lDown=_is.Read(lDown,9,false);
       fZjs=_is.Read(fZjs,10,false);
       lTotalvol=_is.Read(lTotalvol,11,false);
       fTotalAmount=_is.Read(fTotalAmount,12,false);
       fPreClose=_is.Read(fPreClose,200,false);
       fFhsl=_is.Read(fFhsl,201,false);
       lDate=_is.Read(lDate,202,false);
       lAfterAmout=_is.Read(lAfterAmout,203,false);
       lAfterVolume=_is.Read(lAfterVolume,204,false);
       fMaxLimit=_is.Read(fMaxLimit,205,false);
       fAverage=_is.Read(fAverage,206,false);
	   fMinLimit = _is.Read(fMinLimit, 207, false);
	}

	/// <summary>
	/// Display follows the same order as the write order, so printed output reads in tag sequence.
	/// </summary>
	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(lYmd, "lYmd");
       _ds.Display(lMinute, "lMinute");
       _ds.Display(fOpen, "fOpen");
       _ds.Display(fHigh, "fHigh");
       _ds.Display(fLow, "fLow");
       _ds.Display(fClose, "fClose");
       _ds.Display(lAmout, "lAmout");
       _ds.Display(lVolume, "lVolume");
       _ds.Display(lUp, "lUp");
       _ds.Display(lDown, "lDown");
       _ds.Display(fZjs, "fZjs");
       _ds.Display(lTotalvol, "lTotalvol");
       _ds.Display(fTotalAmount, "fTotalAmount");
       _ds.Display(fPreClose, "fPreClose");
       _ds.Display(fFhsl, "fFhsl");
       _ds.Display(lDate, "lDate");
       _ds.Display(lAfterAmout, "lAfterAmout");
       _ds.Display(lAfterVolume, "lAfterVolume");
       _ds.Display(fMaxLimit, "fMaxLimit");
       _ds.Display(fAverage, "fAverage");
	   _ds.Display(fMinLimit, "fMinLimit");
	}


	#region	本地增加方法

	/// <summary>
	/// Formats lYmd, lDate, minute, high, open, low and close in that order, with high before open.
	/// A default instance prints date:0,0,0,0,0,0,0.
	/// </summary>
	public override string ToString()
	{
		return $"date:{lYmd},{lDate},{lMinute},{fHigh},{fOpen},{fLow},{fClose}";
	}


	#endregion
	}


}
