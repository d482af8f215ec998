using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 返回获取预警通知配置数据
	/// </summary>
	public sealed class GetUserAlertCfgDataRsp : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:AccountId</para>
		/// </summary>		
		private long _iAccountId = 0;
		/// <summary>
		/// <para>注释:用户预警数据</para>
		/// </summary>		
		private UserStockAlertCfgData _stUserStockAlertCfgData;
		/// <summary>
		/// <para>注释:返回错误码</para>
		/// </summary>		
		private int _iRetCode = 0;
	
		public GetUserAlertCfgDataRsp() 
		{
		}
		
		/// <summary>
		/// <para>注释:AccountId</para>
		/// </summary>
		public long iAccountId
		{
			get { return _iAccountId; }
			set { _iAccountId = value; }
		}
		/// <summary>
		/// <para>注释:用户预警数据</para>
		/// </summary>
		public UserStockAlertCfgData stUserStockAlertCfgData
		{
			get { return _stUserStockAlertCfgData; }
			set { _stUserStockAlertCfgData = value; }
		}
		/// <summary>
		/// <para>注释:返回错误码</para>
		/// </summary>
		public int iRetCode
		{
			get { return _iRetCode; }
			set { _iRetCode = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			// The account id takes tag 0 and is written as UInt32 even though the field is long.
			// The read at tag 0 must match both the tag and the encoding.
			_os.WriteUInt32(_iAccountId, 0);;
			_os.Write(_stUserStockAlertCfgData, 1);
			// The error code comes last at tag 2. Renumbering it would break readers that still
			// expect tag 2.
			_os.Write(_iRetCode, 2);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// If tag 0 is missing, the prior value is kept, which is 0 on a new object.
			_iAccountId = _is.ReadUInt32(_iAccountId, 0 , false);;
			_stUserStockAlertCfgData = _is.Read<UserStockAlertCfgData>(1 , false);
			_iRetCode = _is.Read(_iRetCode, 2 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iAccountId, "iAccountId");
			_ds.Display<UserStockAlertCfgData>(_stUserStockAlertCfgData, "stUserStockAlertCfgData");
			_ds.Display(_iRetCode, "iRetCode");
		}

	}
}
