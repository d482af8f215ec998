/*
 * Holds string-keyed lists of KLineConditionInfo. WriteTo, ReadFrom and Display all pass the whole
 * dictionary to the protocol stream as a single field under tag 0.
 */
namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineConditionInfoCache : ProtocolStruct
	{
		public KLineConditionInfoCache()
		{
		}

	/// <summary>
	/// Starts null, since the constructor creates nothing, so the dictionary exists only after a
	/// caller or ReadFrom assigns it.
	/// </summary>
	private    Dictionary<string,List<KLineConditionInfo>>	 _mpKeyVtCondition;	// 所有涨幅

	public Dictionary<string,List<KLineConditionInfo>> mpKeyVtCondition   	   
	{
	   get{
			  return _mpKeyVtCondition;
		  }
	      set{
			  _mpKeyVtCondition = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(mpKeyVtCondition,0);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       mpKeyVtCondition=_is.Read(mpKeyVtCondition,0,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(mpKeyVtCondition, "mpKeyVtCondition");
	}
	}


}
