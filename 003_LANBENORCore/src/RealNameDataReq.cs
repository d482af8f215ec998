/*
 * Request holding one integer, iType, which is written to and read from the protocol streams and
 * printed by name through ProtocolDisplayer.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Core
{
	public sealed class RealNameDataReq : Protocol.ProtocolStruct
	{
		/// <summary>
		/// 上传信息种类，0整张身份证；1证件号；2姓名；3手机号。
		/// </summary>
		private int _iType = default(int);
		public RealNameDataReq()
		{
		}
		/// <summary>
		/// 上传信息种类，0整张身份证；1证件号；2姓名；3手机号。
		/// </summary>
		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				this._iType = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// ReadFrom passes the same 0 as its second argument; keep the two methods in step
			// whenever fields are added or changed.
			_os.Write(iType, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iType = _is.Read(iType, 0, false);
		
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iType, "iType");
		}
	}

}
