/*
 * Wire structure pairing a security code with its short name. WriteTo and ReadFrom exchange the
 * two strings under tags 0 and 1, and Display prints them for debug logs.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	
	/// <summary>
	/// 证券代码股票名称
	/// </summary>
	[System.Serializable]
	public sealed class SecCodeName : ProtocolStruct
	{
		/// <summary>
		/// Both fields start as string.Empty, so a new instance holds no null strings until a
		/// setter assigns one.
		/// </summary>
		private string _sDtSecCode = string.Empty;
		private string _sSecName = string.Empty;

		public SecCodeName()
		{
		}

		#region 属性
		/// <summary>
		/// 证券代码
		/// </summary>
		public string sDtSecCode
		{
			get
			{
				return this._sDtSecCode;
			}
			set
			{
				this._sDtSecCode = value;
			}
		}
		/// <summary>
		/// 简称
		/// </summary>
		public string sSecName
		{
			get
			{
				return this._sSecName;
			}
			set
			{
				this._sSecName = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sDtSecCode, 0);
			_os.Write(sSecName, 1);
		}
		
		/// <summary>
		/// Reads each field by the tag WriteTo used. Changing a tag on one side alone would put
		/// values into the wrong property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			sSecName = _is.Read(sSecName, 1, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, $"sDtSecCode");
			_ds.Display(sSecName, $"sSecName");
		}
		#endregion
		#endregion
	}
}
