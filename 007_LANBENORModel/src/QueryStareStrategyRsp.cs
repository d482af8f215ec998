/*
 * Carries two lists of StareStrategyClass, with vClass at tag 0 and vBroadcastTime at tag 1, and
 * WriteTo, ReadFrom and Display keep that same order. Both lists share one element type, so only
 * the tag keeps them apart in the encoded form.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
public sealed class QueryStareStrategyRsp : ProtocolStruct
{
    /// <summary>
    /// Both lists stay null until they are assigned or read.
    /// </summary>
    List<StareStrategyClass> _vClass;
    List<StareStrategyClass> _vBroadcastTime;

	public QueryStareStrategyRsp()
	{
	}

    public List<StareStrategyClass> vClass
	{
		get
		{
            return this._vClass;
		}
		set
		{
            this._vClass = value;
		}
	}

    public List<StareStrategyClass> vBroadcastTime
	{
		get
		{
            return this._vBroadcastTime;
		}
		set
		{
            this._vBroadcastTime = value;
		}
	}

    public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
	{
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(this.vClass, 0);
        _os.Write(this.vBroadcastTime, 1);
	}
    

    public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
	{
        this.vClass = _is.Read<StareStrategyClass>(this.vClass, 0, false);
        this.vBroadcastTime = _is.Read<StareStrategyClass>(this.vBroadcastTime, 1, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
	{
		ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display<StareStrategyClass>(this.vClass, "vClass");
        _ds.Display<StareStrategyClass>(this.vBroadcastTime, "vBroadcastTime");
	}

}
}
