/*
 * Wire structure for one point of discount and premium data. It holds a time value and two long
 * amounts under tags 0, 1 and 2, which ReadFrom reads back by the same tags and Display prints.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	
	/// <summary>
	/// 每日折溢价
	/// </summary>
	[System.Serializable]
	public sealed class SecDiscTrend : ProtocolStruct
	{
		/// <summary>
		/// All three are longs starting at zero. No unit or scale is applied here, so values pass
		/// through exactly as written.
		/// </summary>
		private long _lTime = 0;
		private long _lInside = 0;
		private long _lOutside = 0;

		public SecDiscTrend()
		{
		}

		#region 属性
		/// <summary>
		/// timestamp
		/// </summary>
		public long lTime
		{
			get
			{
				return this._lTime;
			}
			set
			{
				this._lTime = value;
			}
		}
		/// <summary>
		/// 折价
		/// </summary>
		public long lInside
		{
			get
			{
				return this._lInside;
			}
			set
			{
				this._lInside = value;
			}
		}
		/// <summary>
		/// 溢价
		/// </summary>
		public long lOutside
		{
			get
			{
				return this._lOutside;
			}
			set
			{
				this._lOutside = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(lTime, 0);
			_os.Write(lInside, 1);
			_os.Write(lOutside, 2);
		}
		
		/// <summary>
		/// Reads tags 0 to 2 as WriteTo writes them. A tag changed on one side only would move a
		/// value into the wrong property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			lTime = _is.Read(lTime, 0, false);
			lInside = _is.Read(lInside, 1, false);
			lOutside = _is.Read(lOutside, 2, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(lTime, $"lTime");
			_ds.Display(lInside, $"lInside");
			_ds.Display(lOutside, $"lOutside");
		}
		#endregion
		#endregion
	}
}
