/*
 * Request for a K-line prediction: user info, app id and a SimilarKLineKey index. These are
 * written as tags 0, 1 and 2 and read back from the same tags, and Display prints all three.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;

	public  sealed class KLinePredictReq : ProtocolStruct
	{
		public KLinePredictReq()
		{
		}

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

	private    string	 _sAppId=string.Empty;	// 应用标识(填写Type常量的值)

	public string sAppId   	   
	{
	   get{
			  return _sAppId;
		  }
	      set{
			  _sAppId = value;
		  }
	}

	private    SimilarKLineKey	 _stKey;		// 索引信息

	public SimilarKLineKey stKey   	   
	{
	   get{
			  return _stKey;
		  }
	      set{
			  _stKey = value;
		  }
	}
	public override void WriteTo(ProtocolEncodeStream es)
	{
		ProtocolEncodeStream pes = new ProtocolEncodeStream(es);
       pes.Write(stUserInfo,0);
       pes.Write(sAppId,1);
       pes.Write(stKey,2);
	}

	/// <summary>
	/// The two struct fields are read through the generic Read&lt;T&gt; overload, which takes only
	/// a tag and a flag, while the string passes its current value.
	/// </summary>
	public override void ReadFrom(ProtocolDecodeStream _is)
	{
       stUserInfo=_is.Read<UserInfo>(0,false);
       sAppId=_is.Read(sAppId,1,false);
       stKey=_is.Read<SimilarKLineKey>(2,false);
	}

	public override void Display(StringBuilder _os,int _level)
	{
       ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
       _ds.Display(stUserInfo, "stUserInfo");
       _ds.Display(sAppId, "sAppId");
       _ds.Display(stKey, "stKey");
	}
	}


}
