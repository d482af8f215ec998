/*
 * Request structure naming a security and a window of days with an offset. The three values are
 * sent as tags 0, 1 and 2 and read back by the same tags.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	
	/// <summary>
	/// ETF折溢价请求
	/// </summary>
	[System.Serializable]
	public sealed class SecDiscTrendReq : ProtocolStruct
	{
		private string _sSecCode = string.Empty;
		/// <summary>
		/// iDays defaults to 5 and iOffset to 0. A request that sets only sSecCode still sends a
		/// 5-day window with no offset. No range check is made on either value.
		/// </summary>
		private int _iDays = 5;
		private int _iOffset = 0;

		public SecDiscTrendReq()
		{
		}

		#region 属性
		/// <summary>
		/// 证券代码
		/// </summary>
		public string sSecCode
		{
			get
			{
				return this._sSecCode;
			}
			set
			{
				this._sSecCode = value;
			}
		}
		/// <summary>
		/// 请求天数
		/// </summary>
		public int iDays
		{
			get
			{
				return this._iDays;
			}
			set
			{
				this._iDays = value;
			}
		}
		/// <summary>
		/// 请求偏移
		/// </summary>
		public int iOffset
		{
			get
			{
				return this._iOffset;
			}
			set
			{
				this._iOffset = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sSecCode, 0);
			_os.Write(iDays, 1);
			_os.Write(iOffset, 2);
		}
		
		/// <summary>
		/// Reads the same three tags that WriteTo writes, so the request survives a round trip
		/// unchanged.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSecCode = _is.Read(sSecCode, 0, false);
			iDays = _is.Read(iDays, 1, false);
			iOffset = _is.Read(iOffset, 2, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, $"sSecCode");
			_ds.Display(iDays, $"iDays");
			_ds.Display(iOffset, $"iOffset");
		}
		#endregion
		#endregion
	}
}
