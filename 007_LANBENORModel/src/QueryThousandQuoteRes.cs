/*
 * Holds the reply: a buy list and a sell list of LevelInfo at tags 0 and 1, and iMaxLevelNum at
 * tag 2. WriteTo, ReadFrom and Display keep that order. The two lists share one element type, so
 * the tag alone tells them apart.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
public sealed class QueryThousandQuoteRes : ProtocolStruct
{
	/// <summary>
	/// Both lists are null until assigned or read, and nothing in this type ties their lengths to
	/// iMaxLevelNum.
	/// </summary>
	List<LevelInfo> _vBuyLevelInfo;
	List<LevelInfo> _vSellLevelInfo;
	int _iMaxLevelNum;

	public QueryThousandQuoteRes()
	{
	}

	public List<LevelInfo> vBuyLevelInfo
	{
		get
		{
			return this._vBuyLevelInfo;
		}
		set
		{
			this._vBuyLevelInfo = value;
		}
	}

	public List<LevelInfo> vSellLevelInfo
	{
		get
		{
			return this._vSellLevelInfo;
		}
		set
		{
			this._vSellLevelInfo = value;
		}
	}

	public int iMaxLevelNum
	{
		get
		{
			return this._iMaxLevelNum;
		}
		set
		{
			this._iMaxLevelNum = value;
		}
	}
	
	public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
	{
		ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(this.vBuyLevelInfo, 0);
        _os.Write(this.vSellLevelInfo, 1);
        _os.Write(this.iMaxLevelNum, 2);
	}


    public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
	{
        this.vBuyLevelInfo = _is.Read<LevelInfo>(this.vBuyLevelInfo, 0, false);
        this.vSellLevelInfo = _is.Read<LevelInfo>(this.vSellLevelInfo, 1, false);
        this.iMaxLevelNum = _is.Read(this.iMaxLevelNum, 2, false);
    }


public override void Display(StringBuilder _os, int _level)
	{
		ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display<LevelInfo>(this.vBuyLevelInfo, "vBuyLevelInfo");
        _ds.Display<LevelInfo>(this.vSellLevelInfo, "vSellLevelInfo");
        _ds.Display(this.iMaxLevelNum, "iMaxLevelNum");
	}

}
}
