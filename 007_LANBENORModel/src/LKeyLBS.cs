/*
 * Holds two location-service message structures: a wrapper around a list of CityInfo entries, and
 * a record with a scene number, two identifier strings, an operation command, a string, raw key
 * bytes and a parameter string. Both classes serialize with WriteTo and ReadFrom under matching
 * integer tags and print through ProtocolDisplayer in tag order.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using System.Collections.Generic;
	using LANBENOR.Core.Protocol;


	/// <summary>
	/// 城市列表
	/// </summary>
	public  sealed class LBSCityParam : ProtocolStruct
	{
		public LBSCityParam()
		{
		}

		public List<CityInfo> vcCityInfo
		{ 
			get { return _vcCityInfo; } 
			set { _vcCityInfo = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The city list is the only field, at tag 0, and it stays null until it is assigned or
			// read.
			_os.Write(this.vcCityInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vcCityInfo = _is.Read(this._vcCityInfo, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_vcCityInfo, "vcCityInfo");
		}

		private List<CityInfo> _vcCityInfo;
	}


	/// <summary>
	/// 基站锁证
	/// </summary>
	public  sealed class LBSInfo : ProtocolStruct
	{
		public LBSInfo()
		{
		}
		///<summary>
		///场景ID(用户自定义)
		///</summary>
		public int iScene
		{
			get { return _iScene; } 
			set { _iScene = value; }
		} 

		public string sGUID
		{
			get { return _sGUID; } 
			set { _sGUID = value; }
		} 

		public string sSessionID
		{
			get { return _sSessionID; } 
			set { _sSessionID = value; }
		} 

		/// <summary>
		/// 0 查询  1 锁定  2 解锁
		/// </summary>
		public int iOpCmd
		{ 
			get { return _iOpCmd; } 
			set { _iOpCmd = value; }
		} 

		public string sOStr
		{ 
			get { return _sOStr; } 
			set { _sOStr = value; }
		} 

		public byte[] vLBSKeyData
		{ 
			get { return _vLBSKeyData; } 
			set { _vLBSKeyData = value; }
		} 

		public string sParam
		{ 
			get { return _sParam; } 
			set { _sParam = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// Fields are written at tags 0 through 6 in declaration order, and ReadFrom reads the
			// same tags in the same order, so a new field needs a tag that is unused in both
			// methods.
			_os.Write(this.iScene, 0);
			_os.Write(this.sGUID, 1);
			_os.Write(this.sSessionID, 2);
			_os.Write(this.iOpCmd, 3);
			_os.Write(this.sOStr, 4);
			// vLBSKeyData is the only byte-array field; unlike the string fields it has no
			// initializer, so it stays null until it is set or read.
			_os.Write(this.vLBSKeyData, 5);
			_os.Write(this.sParam, 6);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes the current field value together with its tag, so the string fields
			// go in as empty strings and the byte array goes in as null on a fresh instance.
			this.iScene = _is.Read(this._iScene, 0, false);
			this.sGUID = _is.Read(this._sGUID, 1, false);
			this.sSessionID = _is.Read(this._sSessionID, 2, false);
			this.iOpCmd = _is.Read(this._iOpCmd, 3, false);
			this.sOStr = _is.Read(this._sOStr, 4, false);
			this.vLBSKeyData = _is.Read(this._vLBSKeyData, 5, false);
			this.sParam = _is.Read(this._sParam, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iScene, "iScene");
			_ds.Display(_sGUID, "sGUID");
			_ds.Display(_sSessionID, "sSessionID");
			_ds.Display(_iOpCmd, "iOpCmd");
			_ds.Display(_sOStr, "sOStr");
			_ds.Display(_vLBSKeyData, "vLBSKeyData");
			_ds.Display(_sParam, "sParam");
		}

		private int _iScene;
		private string _sGUID = string.Empty;
		private string _sSessionID = string.Empty;
		/// <summary>
		/// iOpCmd starts at 0, which the comment on its property lists as the query command.
		/// </summary>
		private int _iOpCmd;
		private string _sOStr = string.Empty;
		private byte[] _vLBSKeyData;
		private string _sParam = string.Empty;
	}
}
