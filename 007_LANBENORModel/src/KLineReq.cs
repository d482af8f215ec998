/*
 * Request for K-line bars for one security, carrying a type, counts, a start index, a GUID and a
 * restoration choice. The public iRestorationType is not written itself. WriteTo first turns it
 * into two private flags and sends those under tags 5 and 200, and ReadFrom fills only those flags
 * back. Display shows the flags rather than the enum.
 */
namespace LANBENOR.Model
{
	using System;
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineReq : ProtocolStruct
	{
		public KLineReq()
		{
			
			// Starts at Forward, which matches the _isForwardRestoration=true initializer, so a
			// new request's state is consistent before WriteTo runs.
			iRestorationType = E_RESTORATION_TYPE.Forward;
			
		}

	private    E_RESTORATION_TYPE	 _iRestorationType;	// 向前复权/向后复权	

	public E_RESTORATION_TYPE iRestorationType   	   
	{
	   get{
			  return _iRestorationType;
		  }
	      set{
			  _iRestorationType = value;
		  }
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

	private    int	 _iMulnum;	// 数据个数	

	public int iMulnum   	   
	{
	   get{
			  return _iMulnum;
		  }
	      set{
			  _iMulnum = value;
		  }
	}

	private    int	 _iStartxh;	// 起始序号	

	public int iStartxh   	   
	{
	   get{
			  return _iStartxh;
		  }
	      set{
			  _iStartxh = value;
		  }
	}

	/// <summary>
	/// iMulnum and iWantnum carry the same note but are separate fields, sent at tags 2 and 4.
	/// </summary>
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
	/// A private flag reached only through the overloaded iisForwardRestoration getter and setter
	/// methods; WriteTo and ReadFrom set it.
	/// </summary>
	private    bool	 _isForwardRestoration=true;		// 是否前复权

	private    bool iisForwardRestoration()
	{
	   return _isForwardRestoration;
	}
	private    void iisForwardRestoration(bool _t)
	{
	   _isForwardRestoration = _t;
	}

	/// <summary>
	/// Not created or checked here, so meeting the 16-byte requirement rests on the caller.
	/// </summary>
	private    byte[]	 _vGuid;		// 请求唯一标识，填写时必须是GUID标准化后的16个字节 Guid.NewGuid().ToByteArray()

	public byte[] vGuid   	   
	{
	   get{
			  return _vGuid;
		  }
	      set{
			  _vGuid = value;
		  }
	}

	private    bool	 _isForwardIndex;		// 是否后复权

	private    bool iisForwardIndex()
	{
	   return _isForwardIndex;
	}
	private    void iisForwardIndex(bool _t)
	{
	   _isForwardIndex = _t;
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		// Maps the enum to the flags before encoding: None gives false/false, Forward gives
		// true/false, and Back gives false/true. For example, Back sends false under tag 5 and
		// true under tag 200. Any other value leaves the flags as they were.
		switch (iRestorationType) {
		    case E_RESTORATION_TYPE.None:
		         _isForwardRestoration = false;
		         _isForwardIndex = false;
		        break;
		    case E_RESTORATION_TYPE.Forward:
		         _isForwardRestoration = true;
		        _isForwardIndex = false;
		        break;
		    case E_RESTORATION_TYPE.Back:
		        _isForwardRestoration = false;
		        _isForwardIndex = true;
		        break;
		}
		
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(sDtSecCode,0);
       pes.Write(eKLineType,1);
       pes.Write(iMulnum,2);
       pes.Write(iStartxh,3);
       pes.Write(iWantnum,4);
       pes.Write(iisForwardRestoration(),5);
       pes.Write(vGuid,6);
       pes.Write(iisForwardIndex(),200);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       sDtSecCode=_is.Read(sDtSecCode,0,false);
       eKLineType=_is.Read(eKLineType,1,false);
       iMulnum=_is.Read(iMulnum,2,false);
       iStartxh=_is.Read(iStartxh,3,false);
       iWantnum=_is.Read(iWantnum,4,false);
       iisForwardRestoration((bool)_is.Read((object)iisForwardRestoration(),5,false));
       vGuid=_is.Read(vGuid,6,false);
       iisForwardIndex((bool)_is.Read((object)iisForwardIndex(),200,false));
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(sDtSecCode, "sDtSecCode");
       _ds.Display(eKLineType, "eKLineType");
       _ds.Display(iMulnum, "iMulnum");
       _ds.Display(iStartxh, "iStartxh");
       _ds.Display(iWantnum, "iWantnum");
       _ds.Display(iisForwardRestoration(), "isForwardRestoration");
       _ds.Display(vGuid, "vGuid");
       _ds.Display(iisForwardIndex(), "isForwardIndex");
	}
	}


}
