/*
 * Carries one up/down condition entry, a trading-time count and a percentage change, and
 * serialises it by tag. WriteTo wraps the outgoing stream and writes tag 0 then tag 1, ReadFrom
 * reads the same tags back, and Display prints both fields by name.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLineConditionInfo : ProtocolStruct
	{
		public KLineConditionInfo()
		{
		}

	private    int	 _iTradingTime;	// 距离涨跌存储交易时间	

	public int iTradingTime   	   
	{
	   get{
			  return _iTradingTime;
		  }
	      set{
			  _iTradingTime = value;
		  }
	}

	private    float	 _fUpDownRate;	// 涨跌百分比	

	public float fUpDownRate   	   
	{
	   get{
			  return _fUpDownRate;
		  }
	      set{
			  _fUpDownRate = value;
		  }
	}
	/// <summary>
	/// The tags here must stay equal to the ones ReadFrom uses, or decoded values land in the wrong
	/// field.
	/// </summary>
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(iTradingTime,0);
       pes.Write(fUpDownRate,1);
	}

	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       iTradingTime=_is.Read(iTradingTime,0,false);
       fUpDownRate=_is.Read(fUpDownRate,1,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(iTradingTime, "iTradingTime");
       _ds.Display(fUpDownRate, "fUpDownRate");
	}
	}


}
