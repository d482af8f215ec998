/*
 * Request pairing user info with a string of indicator data, written at tags 0 and 1 and read back
 * in the same order.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///SaveFavorIndReq
	/// </summary>
	public sealed class SaveFavorIndReq : ProtocolStruct
	{

		public SaveFavorIndReq()
		{
		}
		
		/// <summary>
		///uuid 用户ID
		/// </summary>
		UserInfo _stUserInfo;
		public UserInfo stUserInfo
		{
			get
			{
		 		return _stUserInfo;
			}
			set
			{
				_stUserInfo=value;
			}
		}
		/// <summary>
		///sIndiData  指标Data 序列化json
		/// </summary>
		string _sIndiData = string.Empty;
		public string sIndiData
		{
			get
			{
		 		return _sIndiData;
			}
			set
			{
				_sIndiData=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.stUserInfo,0);
			_es.Write(this.sIndiData,1);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Tag 0 is read with true as the last argument while tag 1 uses false; keep that
			// distinction if fields are added or reordered.
			stUserInfo=_is.Read<UserInfo>(0,true);
			sIndiData=_is.Read(sIndiData,1,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo,"stUserInfo");
			_ds.Display(this.sIndiData,"sIndiData");
		}

#endregion
	}

}
