namespace LANBENOR.Model
{
    using System.Collections.Generic;                            
    using System.Text;
    using LANBENOR.Core.Protocol;

	/// <summary>
	/// 板块行情结果 
	/// </summary>
    public sealed class NFQuotePlateLevelRsp : ProtocolStruct
    {
        
        /// <summary>
		/// [Key=0] [Required=True]
		/// 总共请求记录数
		/// </summary>
		private int totalNum;

		/// <summary>
		/// [Key=1] [Required=True]
		/// 板块行情数据
		/// </summary>
		private System.Collections.Generic.List<NFQuoteSortDesc> quoteSortDescs;

		/// <summary>
		/// [Key=2] [Required=True]
		/// 板块股票列表
		/// </summary>
		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<NFQuoteSortDesc>> subPlateSortDesc;

		
        /// <summary>
        /// 构造函数
        /// </summary>
        public NFQuotePlateLevelRsp(){}

        /// <summary>
        /// [Key=0] [Required=True]
        /// 总共请求记录数
        /// </summary>
        /// <returns>返回:int</returns>
        public int iTotalNum
		{
			get{ return this.totalNum;}
			set{ this.totalNum = value;}
		}
        /// <summary>
        /// [Key=1] [Required=True]
        /// 板块行情数据
        /// </summary>
        /// <returns>返回:List<NFQuoteSortDesc></returns>
        public System.Collections.Generic.List<NFQuoteSortDesc> vNFQuoteSortDesc
		{
			get{ return this.quoteSortDescs;}
			set{ this.quoteSortDescs = value;}
		}
        /// <summary>
        /// [Key=2] [Required=True]
        /// 板块股票列表
        /// </summary>
        /// <returns>返回:Dictionary<string, List<NFQuoteSortDesc>></returns>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<NFQuoteSortDesc>> mSubPlateSortDesc
		{
			get{ return this.subPlateSortDesc;}
			set{ this.subPlateSortDesc = value;}
		}

		/// <summary>
		/// 序列化 
		/// </summary>
		/// <param name="es">  写入对象 </param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Writes go through a new stream built from the one passed in; tags 0, 1 and 2 must
			// match the tags read in ReadFrom, or a peer decodes values into the wrong fields.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iTotalNum, 0);
			// The null default of this list is passed straight to the encoder, so assign a list
			// before sending if the peer expects tag 1.
			_os.Write(this.vNFQuoteSortDesc, 1);
			_os.Write(this.mSubPlateSortDesc, 2);
		}

		/// <summary>
		/// 反序列化 
		/// </summary>
		/// <param name="_is">  读入对象 </param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Every field is decoded with the required flag set to false, even those documented as
			// Required=True, so an absent tag leaves the current value in place instead of failing
			// the decode.
			this.iTotalNum = _is.Read(this.iTotalNum, 0, false);
			// When tag 1 is absent the list keeps its previous value, which on a freshly
			// constructed object is null, so callers must check for null as well as for an empty
			// list.
			this.vNFQuoteSortDesc = _is.Read(this.vNFQuoteSortDesc, 1, false);
			// Same as tag 1: a missing map stays null; a map that is present may still hold keys
			// with empty lists.
			this.mSubPlateSortDesc = _is.Read(this.mSubPlateSortDesc, 2, false);
		}

		/// <summary>
		/// 输出到输出对象
		/// </summary>
		/// <param name="_os">StringBuilder对象</param>
		/// <param name="_level">缩进级别</param>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			// The labels given here are the property names, so renaming a property without
			// changing its label makes the printed output disagree with the code.
			_ds.Display(this.iTotalNum, "iTotalNum");
			_ds.Display(this.vNFQuoteSortDesc, "vNFQuoteSortDesc");
			_ds.Display(this.mSubPlateSortDesc, "mSubPlateSortDesc");
		}

	}


	/// <summary>
	/// 板块股票列表
	/// </summary>
    public sealed class NFQuotePlateStockListReq : ProtocolStruct
    {
        
        /// <summary>
		/// [Key=0] [Required=False]
		/// 板块代码
		/// </summary>
		private string plateCode = string.Empty;

		/// <summary>
		/// [Key=1] [Required=True]
		/// 排序字段, 参照NFQuoteSortFiled
		/// </summary>
		private int sortField;

		/// <summary>
		/// [Key=2] [Required=True]
		/// 排序方向, 1-升序, 2-降序
		/// </summary>
		private int sortDir;

		/// <summary>
		/// [Key=3] [Required=True]
		/// 起始
		/// </summary>
		private int startIdx;

		/// <summary>
		/// [Key=4] [Required=True]
		/// 数量
		/// </summary>
		private int wantNum;

		/// <summary>
		/// [Key=5] [Required=True]
		/// 返回字段
		/// </summary>
		private System.Collections.Generic.List<int> reqFields;

		/// <summary>
		/// [Key=6] [Required=False]
		/// </summary>
		private int plateType;

		
        /// <summary>
        /// 构造函数
        /// </summary>
        public NFQuotePlateStockListReq(){}

        /// <summary>
        /// [Key=0] [Required=False]
        /// 板块代码
        /// </summary>
        /// <returns>返回:string</returns>
        public string sPlateCode
		{
			get{ return this.plateCode;}
			set{ this.plateCode = value;}
		}
        /// <summary>
        /// [Key=1] [Required=True]
        /// 排序字段, 参照NFQuoteSortFiled
        /// </summary>
        /// <returns>返回:int</returns>
        public int eSortField
		{
			get{ return this.sortField;}
			set{ this.sortField = value;}
		}
        /// <summary>
        /// [Key=2] [Required=True]
        /// 排序方向, 1-升序, 2-降序
        /// </summary>
        /// <returns>返回:int</returns>
        public int eSortDir
		{
			get{ return this.sortDir;}
			set{ this.sortDir = value;}
		}
        /// <summary>
        /// [Key=3] [Required=True]
        /// 起始
        /// </summary>
        /// <returns>返回:int</returns>
        public int iStartIdx
		{
			get{ return this.startIdx;}
			set{ this.startIdx = value;}
		}
        /// <summary>
        /// [Key=4] [Required=True]
        /// 数量
        /// </summary>
        /// <returns>返回:int</returns>
        public int iWantNum
		{
			get{ return this.wantNum;}
			set{ this.wantNum = value;}
		}
        /// <summary>
        /// [Key=5] [Required=True]
        /// 返回字段
        /// </summary>
        /// <returns>返回:List<int></returns>
        public System.Collections.Generic.List<int> vReqField
		{
			get{ return this.reqFields;}
			set{ this.reqFields = value;}
		}
        /// <summary>
        /// [Key=6] [Required=False]
        /// </summary>
        /// <returns>返回:int</returns>
        public int iPlateType
		{
			get{ return this.plateType;}
			set{ this.plateType = value;}
		}

		/// <summary>
		/// 序列化 
		/// </summary>
		/// <param name="es">  写入对象 </param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tag order here follows the keys 0 to 6; a new field needs a new unused tag in both
			// WriteTo and ReadFrom so older peers can skip it.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The plate code starts as an empty string rather than null, so an unset code is still
			// encoded as a string value.
			_os.Write(this.sPlateCode, 0);
			_os.Write(this.eSortField, 1);
			_os.Write(this.eSortDir, 2);
			// Paging is by start index and count; the response iTotalNum reports the full record
			// count, so with a start index of 40, a count of 20 and a total of 45, only 5 rows
			// come back.
			_os.Write(this.iStartIdx, 3);
			_os.Write(this.iWantNum, 4);
			// The list of requested fields starts as null and is sent as is unless the caller
			// fills it.
			_os.Write(this.vReqField, 5);
			// Tag 6 has no description here; it is written like the other tags and, on a fresh
			// request, goes out as 0.
			_os.Write(this.iPlateType, 6);
		}

		/// <summary>
		/// 反序列化 
		/// </summary>
		/// <param name="_is">  读入对象 </param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// As in the other types, each tag is read as optional, so the current value stays as
			// the default when a tag is missing.
			this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
			this.eSortField = _is.Read(this.eSortField, 1, false);
			this.eSortDir = _is.Read(this.eSortDir, 2, false);
			this.iStartIdx = _is.Read(this.iStartIdx, 3, false);
			this.iWantNum = _is.Read(this.iWantNum, 4, false);
			this.vReqField = _is.Read(this.vReqField, 5, false);
			this.iPlateType = _is.Read(this.iPlateType, 6, false);
		}

		/// <summary>
		/// 输出到输出对象
		/// </summary>
		/// <param name="_os">StringBuilder对象</param>
		/// <param name="_level">缩进级别</param>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sPlateCode, "sPlateCode");
			_ds.Display(this.eSortField, "eSortField");
			_ds.Display(this.eSortDir, "eSortDir");
			_ds.Display(this.iStartIdx, "iStartIdx");
			_ds.Display(this.iWantNum, "iWantNum");
			_ds.Display(this.vReqField, "vReqField");
			_ds.Display(this.iPlateType, "iPlateType");
		}

	}


	/// <summary>
	/// 板块股票列表
	/// </summary>
    public sealed class NFQuotePlateStockListRsp : ProtocolStruct
    {
        
        /// <summary>
		/// [Key=0] [Required=True]
		/// 板块请求
		/// </summary>
		private System.Collections.Generic.List<NFQuoteSortDesc> quoteSortDescs;

		/// <summary>
		/// [Key=1] [Required=True]
		/// 总共请求记录数
		/// </summary>
		private int totalNum;

		
        /// <summary>
        /// 构造函数
        /// </summary>
        public NFQuotePlateStockListRsp(){}

        /// <summary>
        /// [Key=0] [Required=True]
        /// 板块请求
        /// </summary>
        /// <returns>返回:List<NFQuoteSortDesc></returns>
        public System.Collections.Generic.List<NFQuoteSortDesc> vNFQuoteSortDesc
		{
			get{ return this.quoteSortDescs;}
			set{ this.quoteSortDescs = value;}
		}
        /// <summary>
        /// [Key=1] [Required=True]
        /// 总共请求记录数
        /// </summary>
        /// <returns>返回:int</returns>
        public int iTotalNum
		{
			get{ return this.totalNum;}
			set{ this.totalNum = value;}
		}

		/// <summary>
		/// 序列化 
		/// </summary>
		/// <param name="es">  写入对象 </param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The tags in this response run the other way from NFQuotePlateLevelRsp: here the list
			// is tag 0 and the total is tag 1, so the two types cannot share decode code.
			_os.Write(this.vNFQuoteSortDesc, 0);
			_os.Write(this.iTotalNum, 1);
		}

		/// <summary>
		/// 反序列化 
		/// </summary>
		/// <param name="_is">  读入对象 </param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// If tag 0 is absent the list stays null, so an empty page and a missing list look
			// different to callers.
			this.vNFQuoteSortDesc = _is.Read(this.vNFQuoteSortDesc, 0, false);
			this.iTotalNum = _is.Read(this.iTotalNum, 1, false);
		}

		/// <summary>
		/// 输出到输出对象
		/// </summary>
		/// <param name="_os">StringBuilder对象</param>
		/// <param name="_level">缩进级别</param>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vNFQuoteSortDesc, "vNFQuoteSortDesc");
			_ds.Display(this.iTotalNum, "iTotalNum");
		}

	}


}
