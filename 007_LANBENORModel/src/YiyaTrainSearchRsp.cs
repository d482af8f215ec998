/*
 * Holds a reply to a train search between two cities. It carries a default type, a list of
 * TrainBetweenTwoStationInfoNode entries, a time-period value, a result code, the from and to
 * cities, a time string and two URLs. WriteTo writes the nine values under tags 0 to 8 in
 * declaration order, ReadFrom reads them back from the same tags, and Display appends each with
 * its name. Some of these values also appear in YiyaTermGetTrainDetailReq and YiyaTrainQueryRsp,
 * but each class numbers its own tags: sFromCity is tag 4 here and tag 1 in that request.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///班次查询响应
    /// </summary>
	public sealed class YiyaTrainSearchRsp : ProtocolStruct
	{

		private int __iDefaultType = 0;
		/// <summary>
		/// vecTrainInfo has no initializer and stays null until set or read; the other eight fields
		/// start at 0 or string.Empty.
		/// </summary>
		private List<TrainBetweenTwoStationInfoNode> __vecTrainInfo;
		private int __iSpecifiedTimePeroid = 0;
		private int __iResult = 0;
		private string __sFromCity = string.Empty;
		private string __sToCity = string.Empty;
		private string __sTimeStr = string.Empty;
		private string __sBuyTicketUrl = string.Empty;
		private string __sQiangPiaoUrl = string.Empty;
		public YiyaTrainSearchRsp()
		{
		}
		public int iDefaultType
		{
			get{ return __iDefaultType;}
			set{ __iDefaultType = value;}
		}
		public List<TrainBetweenTwoStationInfoNode> vecTrainInfo
		{
			get{ return __vecTrainInfo;}
			set{ __vecTrainInfo = value;}
		}
		public int iSpecifiedTimePeroid
		{
			get{ return __iSpecifiedTimePeroid;}
			set{ __iSpecifiedTimePeroid = value;}
		}
		public int iResult
		{
			get{ return __iResult;}
			set{ __iResult = value;}
		}
		public string sFromCity
		{
			get{ return __sFromCity;}
			set{ __sFromCity = value;}
		}
		public string sToCity
		{
			get{ return __sToCity;}
			set{ __sToCity = value;}
		}
		public string sTimeStr
		{
			get{ return __sTimeStr;}
			set{ __sTimeStr = value;}
		}
		public string sBuyTicketUrl
		{
			get{ return __sBuyTicketUrl;}
			set{ __sBuyTicketUrl = value;}
		}
		public string sQiangPiaoUrl
		{
			get{ return __sQiangPiaoUrl;}
			set{ __sQiangPiaoUrl = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iDefaultType, 0);
			_os.Write(this.vecTrainInfo, 1);
			_os.Write(this.iSpecifiedTimePeroid, 2);
			// iResult takes tag 3 because tags follow the order of the field declarations, not any
			// grouping by meaning.
			_os.Write(this.iResult, 3);
			_os.Write(this.sFromCity, 4);
			_os.Write(this.sToCity, 5);
			_os.Write(this.sTimeStr, 6);
			_os.Write(this.sBuyTicketUrl, 7);
			_os.Write(this.sQiangPiaoUrl, 8);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read uses the same tag as the matching write in WriteTo; a new field needs one
			// unused tag, used on both sides.
			this.iDefaultType = _is.Read(this.iDefaultType, 0, false);
			this.vecTrainInfo = _is.Read(this.vecTrainInfo, 1, false);
			this.iSpecifiedTimePeroid = _is.Read(this.iSpecifiedTimePeroid, 2, false);
			this.iResult = _is.Read(this.iResult, 3, false);
			this.sFromCity = _is.Read(this.sFromCity, 4, false);
			this.sToCity = _is.Read(this.sToCity, 5, false);
			this.sTimeStr = _is.Read(this.sTimeStr, 6, false);
			this.sBuyTicketUrl = _is.Read(this.sBuyTicketUrl, 7, false);
			this.sQiangPiaoUrl = _is.Read(this.sQiangPiaoUrl, 8, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			// The Display labels are literal strings, so renaming a property does not change its
			// label unless the literal is edited too.
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iDefaultType, @"iDefaultType");
			_ds.Display(this.vecTrainInfo, @"vecTrainInfo");
			_ds.Display(this.iSpecifiedTimePeroid, @"iSpecifiedTimePeroid");
			_ds.Display(this.iResult, @"iResult");
			_ds.Display(this.sFromCity, @"sFromCity");
			_ds.Display(this.sToCity, @"sToCity");
			_ds.Display(this.sTimeStr, @"sTimeStr");
			_ds.Display(this.sBuyTicketUrl, @"sBuyTicketUrl");
			_ds.Display(this.sQiangPiaoUrl, @"sQiangPiaoUrl");

		}

	}
}
