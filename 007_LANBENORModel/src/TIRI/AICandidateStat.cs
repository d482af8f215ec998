/*
 * Declares three tagged protocol structures: an AI candidate statistics result with a text and a
 * string map, a city record with location names and a weather list, and a news content reply with
 * a sub-command and a content list. Each class inherits ProtocolStruct, and its WriteTo, ReadFrom
 * and Display walk the fields in one fixed order. Tags are numbered from 0 in declaration order.
 * The two serialization methods stay compatible only while each field keeps the same tag on both
 * sides.
 */
#region Using directives

using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
#endregion

// 此源代码是由TAF的JCE动态编译器之远程过程调用服务编译器生成

namespace LANBENOR.Model.TIRI
{
	/// <summary>
	/// AI候选股票推荐理由统计结果
	/// </summary>
	public  sealed class AICandidateStat : ProtocolStruct
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public AICandidateStat()
		{
		}


		#region 成员sStat
		/// <summary>
		/// Starts as an empty string, so an unset statistic still has a non-null string to encode
		/// at tag 0.
		/// </summary>
		string _sStat = string.Empty;
		/// <summary>
		/// 统计结果，文本
		/// </summary>
		/// <value></value>
		public  string sStat
		{
			get { return _sStat; }
			set { _sStat = value; }
		}
		#endregion

		#region 成员mpResultParam
		/// <summary>
		/// Has no initializer, so it stays null until it is assigned or decoded from tag 1.
		/// </summary>
		Dictionary<string,string> _mpResultParam;
		/// <summary>
		/// 用于证券的参数结果，key是"sec=10001" 这样的字符串，value是统计结果的文本
		/// </summary>
		/// <value></value>
		public  Dictionary<string, string> mpResultParam
		{
			get { return _mpResultParam; }
			set { _mpResultParam = value; }
		}
		#endregion


		/// <summary>
		/// 对象序列化，由JCE调用
		/// 
		/// </summary>
		/// <param name="es">序列化数据流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream( es );

			    // Tag 0 holds the text and tag 1 the map. ReadFrom reads the same two tags, so any
			    // change of order here must be matched there.
			    _os.Write( this.sStat  , 0 );
			    _os.Write( this.mpResultParam  , 1 );
		}

		/// <summary>
		/// 对象反序列化，由JCE调用
		/// </summary>
		/// <param name="_is">反序列化数据流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Reads the same tags in the same order as WriteTo and assigns each result back to its
			// property.
			this.sStat = _is.Read( this.sStat , 0, false );
			this.mpResultParam = _is.Read( this.mpResultParam , 1, false );
		}


        /// <summary>  
        /// 获取格式化输出字符串  
        /// </summary>  
        /// <param name="_os">输出流</param>  
        /// <param name="_level">格式化级别</param>  
        public override void Display(StringBuilder _os, int _level)
        {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display( this.sStat, "sStat");
			_ds.Display( this.mpResultParam, "mpResultParam");
		}

	}
    /// <summary>
	/// 城市信息
	/// </summary>
	public  sealed class CityInfo : ProtocolStruct
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CityInfo()
		{
		}


		#region 成员sCityID
		/// <summary>
		/// The four location strings start empty rather than null, while the weather list starts
		/// null.
		/// </summary>
		string _sCityID = string.Empty;
		/// <summary>
		/// 长整型城市编码
		/// </summary>
		/// <value></value>
		public  string sCityID
		{
			get { return _sCityID; }
			set { _sCityID = value; }
		}
		#endregion

		#region 成员sProvince
		string _sProvince = string.Empty;
		/// <summary>
		/// 省份
		/// </summary>
		/// <value></value>
		public  string sProvince
		{
			get { return _sProvince; }
			set { _sProvince = value; }
		}
		#endregion

		#region 成员sDistrict
		string _sDistrict = string.Empty;
		/// <summary>
		/// 市、州名称
		/// </summary>
		/// <value></value>
		public  string sDistrict
		{
			get { return _sDistrict; }
			set { _sDistrict = value; }
		}
		#endregion

		#region 成员sCounty
		string _sCounty = string.Empty;
		/// <summary>
		/// 区、县名称
		/// </summary>
		/// <value></value>
		public  string sCounty
		{
			get { return _sCounty; }
			set { _sCounty = value; }
		}
		#endregion

		#region 成员vcWeatherInfo
		List<WeatherSimple> _vcWeatherInfo;
		/// <summary>
		/// 近两日天气信息
		/// </summary>
		/// <value></value>
		public  List<WeatherSimple> vcWeatherInfo
		{
			get { return _vcWeatherInfo; }
			set { _vcWeatherInfo = value; }
		}
		#endregion

		/// <summary>
		/// 对象序列化，由JCE调用
		/// 
		/// </summary>
		/// <param name="es">序列化数据流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tags 0 to 3 carry the location fields from city id down to county, and tag 4 carries
			// the weather list; ReadFrom uses the same numbering.
			ProtocolEncodeStream _os = new ProtocolEncodeStream( es );

			    _os.Write( this.sCityID  , 0 );
			    _os.Write( this.sProvince  , 1 );
			    _os.Write( this.sDistrict  , 2 );
			    _os.Write( this.sCounty  , 3 );
			    _os.Write( this.vcWeatherInfo  , 4 );
		}

		/// <summary>
		/// 对象反序列化，由JCE调用
		/// </summary>
		/// <param name="_is">反序列化数据流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sCityID = _is.Read( this.sCityID , 0, false );
			this.sProvince = _is.Read( this.sProvince , 1, false );
			this.sDistrict = _is.Read( this.sDistrict , 2, false );
			this.sCounty = _is.Read( this.sCounty , 3, false );
			this.vcWeatherInfo = _is.Read( this.vcWeatherInfo , 4, false );
		}


        /// <summary>  
        /// 获取格式化输出字符串  
        /// </summary>  
        /// <param name="_os">输出流</param>  
        /// <param name="_level">格式化级别</param>  
        public override void Display(StringBuilder _os, int _level)
        {
			// Writes the same fields as WriteTo, each labelled by its name and indented by _level.
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display( this.sCityID, "sCityID");
			_ds.Display( this.sProvince, "sProvince");
			_ds.Display( this.sDistrict, "sDistrict");
			_ds.Display( this.sCounty, "sCounty");
			_ds.Display( this.vcWeatherInfo, "vcWeatherInfo");
		}

	}
     /// <summary>
	///  Iris的消息内容应答
	/// </summary>
	public  sealed class NewsContentRsp : ProtocolStruct
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public NewsContentRsp()
		{
		}


		#region 成员iSubCmd
		/// <summary>
		/// Starts at 0, which by its description selects the latest news rather than history.
		/// </summary>
		int _iSubCmd = 0;
		/// <summary>
		/// 应答子类型 0 查询最新的资讯 1 查询历史资讯
		/// </summary>
		/// <value></value>
		public  int iSubCmd
		{
			get { return _iSubCmd; }
			set { _iSubCmd = value; }
		}
		#endregion

		#region 成员vNewsContentHW
		/// <summary>
		/// Has no initializer, so it is null until it is assigned or decoded from tag 1.
		/// </summary>
		List<NewsContentHW> _vNewsContentHW;
		/// <summary>
		/// 内容列表
		/// </summary>
		/// <value></value>
		public  List<NewsContentHW> vNewsContentHW
		{
			get { return _vNewsContentHW; }
			set { _vNewsContentHW = value; }
		}
		#endregion

		/// <summary>
		/// 对象序列化，由JCE调用
		/// 
		/// </summary>
		/// <param name="es">序列化数据流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream( es );

			    // The sub-command is written at tag 0 before the list at tag 1, matching the tags
			    // ReadFrom expects.
			    _os.Write( this.iSubCmd , 0 );
			    _os.Write( this.vNewsContentHW  , 1 );
		}

		/// <summary>
		/// 对象反序列化，由JCE调用
		/// </summary>
		/// <param name="_is">反序列化数据流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iSubCmd = _is.Read( this.iSubCmd , 0, false );
			this.vNewsContentHW = _is.Read( this.vNewsContentHW , 1, false );
		}


        /// <summary>  
        /// 获取格式化输出字符串  
        /// </summary>  
        /// <param name="_os">输出流</param>  
        /// <param name="_level">格式化级别</param>  
        public override void Display(StringBuilder _os, int _level)
        {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display( this.iSubCmd, "iSubCmd");
			_ds.Display( this.vNewsContentHW, "vNewsContentHW");
		}

	}
}
