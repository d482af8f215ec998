/*
 * Builds a request for one sDtSecCode with an iBsflag, a bRetDetailQueue flag, an iLevelStart to
 * iLevelEnd range and separate buy and sell detail levels. The seven fields are tagged 0 to 6 in
 * declaration order, and WriteTo, ReadFrom and Display walk them in that same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
public sealed class QueryThousandQuoteReq : ProtocolStruct
{
	string _sDtSecCode = string.Empty;
	int _iBsflag ;
	bool _bRetDetailQueue ;
    /// <summary>
    /// iLevelStart and iLevelEnd both start at 1, so an unset range encodes 1 to 1 at tags 3 and 4,
    /// while the other ints start at 0.
    /// </summary>
    int _iLevelStart = 1;
    int _iLevelEnd = 1;
    int _iBuyDetailLevel ;
    int _iSellDetailLevel ;

	public QueryThousandQuoteReq()
	{
	}

	public string sDtSecCode
	{
		get
		{
			return this._sDtSecCode;
		}
		set
		{
			this._sDtSecCode = value;
		}
	}

	public int iBsflag
	{
		get
		{
			return this._iBsflag;
		}
		set
		{
			this._iBsflag = value;
		}
	}

	public bool bRetDetailQueue
	{
		get
		{
			return this._bRetDetailQueue;
		}
		set
		{
			this._bRetDetailQueue = value;
		}
	}

	public int iLevelStart
	{
		get
		{
			return this._iLevelStart;
		}
		set
		{
			this._iLevelStart = value;
		}
	}

	public int iLevelEnd
	{
		get
		{
			return this._iLevelEnd;
		}
		set
		{
			this._iLevelEnd = value;
		}
	}

	public int iBuyDetailLevel
	{
		get
		{
			return this._iBuyDetailLevel;
		}
		set
		{
			this._iBuyDetailLevel = value;
		}
	}

	public int iSellDetailLevel
	{
		get
		{
			return this._iSellDetailLevel;
		}
		set
		{
			this._iSellDetailLevel = value;
		}
	}
	
	public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
	{
		ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(this.sDtSecCode, 0);
        _os.Write(this.iBsflag, 1);
        _os.Write(this.bRetDetailQueue, 2);
        _os.Write(this.iLevelStart, 3);
        _os.Write(this.iLevelEnd, 4);
        _os.Write(this.iBuyDetailLevel, 5);
        _os.Write(this.iSellDetailLevel, 6);
	}


    public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
	{
        this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
        this.iBsflag = _is.Read(this.iBsflag, 1, false);
        // The bool goes through the object overload of Read. It is boxed on the way in and unboxed
        // by the cast, which throws InvalidCastException if the returned object is not a boxed
        // bool.
        this.bRetDetailQueue = (bool)_is.Read((object)this.bRetDetailQueue, 2, false);
        this.iLevelStart = _is.Read(this.iLevelStart, 3, false);
        this.iLevelEnd = _is.Read(this.iLevelEnd, 4, false);
        this.iBuyDetailLevel = _is.Read(this.iBuyDetailLevel, 5, false);
        this.iSellDetailLevel = _is.Read(this.iSellDetailLevel, 6, false);
    }


public override void Display(StringBuilder _os, int _level)
	{
		ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(this.sDtSecCode, "sDtSecCode");
        _ds.Display(this.iBsflag, "iBsflag");
        _ds.Display(this.bRetDetailQueue, "bRetDetailQueue");
        _ds.Display(this.iLevelStart, "iLevelStart");
        _ds.Display(this.iLevelEnd, "iLevelEnd");
        _ds.Display(this.iBuyDetailLevel, "iBuyDetailLevel");
        _ds.Display(this.iSellDetailLevel, "iSellDetailLevel");
	}

}
}
