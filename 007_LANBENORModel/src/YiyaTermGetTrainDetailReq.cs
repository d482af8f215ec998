/*
 * Carries a request for the details of one train: the train name, departure and arrival cities, a
 * time string and an operation type. WriteTo puts the five values on the wire under tags 0 to 4 in
 * declaration order. ReadFrom pulls them back under the same tags, and Display appends each one
 * with its name to a StringBuilder. The tag a field gets in WriteTo must match the tag used in
 * ReadFrom, or a value lands in the wrong property.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///获取某个车次的详情
    /// </summary>
	public sealed class YiyaTermGetTrainDetailReq : ProtocolStruct
	{

		/// <summary>
		/// All four string fields start as string.Empty, not null, so a request that sets only some
		/// properties still holds a non-null value for every string tag.
		/// </summary>
		private string __sTrainName = string.Empty;
		private string __sFromCity = string.Empty;
		private string __sToCity = string.Empty;
		private string __sTimeStr = string.Empty;
		private int __iOpType = 0;
		public YiyaTermGetTrainDetailReq()
		{
		}
		public string sTrainName
		{
			get{ return __sTrainName;}
			set{ __sTrainName = value;}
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
		public int iOpType
		{
			get{ return __iOpType;}
			set{ __iOpType = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sTrainName, 0);
			_os.Write(this.sFromCity, 1);
			_os.Write(this.sToCity, 2);
			_os.Write(this.sTimeStr, 3);
			_os.Write(this.iOpType, 4);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sTrainName = _is.Read(this.sTrainName, 0, false);
			this.sFromCity = _is.Read(this.sFromCity, 1, false);
			this.sToCity = _is.Read(this.sToCity, 2, false);
			this.sTimeStr = _is.Read(this.sTimeStr, 3, false);
			// iOpType pairs with tag 4 in WriteTo; moving this line leaves the tags intact, but
			// changing the number on only one side does not.
			this.iOpType = _is.Read(this.iOpType, 4, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sTrainName, @"sTrainName");
			_ds.Display(this.sFromCity, @"sFromCity");
			_ds.Display(this.sToCity, @"sToCity");
			_ds.Display(this.sTimeStr, @"sTimeStr");
			_ds.Display(this.iOpType, @"iOpType");

		}

	}
}
