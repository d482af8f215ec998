/*
 * Holds one request's fields and moves them to and from the tagged protocol stream. WriteTo emits
 * the security code, sDtSecCode, under tag 0, iStartxh under 1, iWantnum under 2 and vGuid under
 * 3. ReadFrom reads them back under those same tags, and Display prints them by name. The tag
 * number is what links the two directions, so WriteTo and ReadFrom must keep identical numbers.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 逐笔请求包
	/// </summary>
	public sealed class PriceTickReq : ProtocolStruct
	{
		public PriceTickReq()
		{
		}
		/// <summary>
		/// sDtSecCode
		/// </summary>
		private string _sDtSecCode = String.Empty;
		public string sDtSecCode
		{
			get { return _sDtSecCode;}
			set { _sDtSecCode = value;}
		}
		
		/// <summary>
		/// iStartxh
		/// </summary>
		private int _iStartxh;
		public int iStartxh
		{
			get { return _iStartxh;}
			set { _iStartxh = value;}
		}
		
		/// <summary>
		/// iWantnum
		/// </summary>
		private int _iWantnum;
		public int iWantnum
		{
			get { return _iWantnum;}
			set { _iWantnum = value;}
		}
		
		/// <summary>
		/// vGuid
		/// </summary>
		private byte[] _vGuid;
		/// <summary>
		/// Unlike the string field, vGuid has no initializer, so it stays null until a caller or
		/// ReadFrom assigns it.
		/// </summary>
		public byte[] vGuid
		{
			get { return _vGuid;}
			set { _vGuid = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(sDtSecCode, 0);
			_os.Write(iStartxh, 1);
			_os.Write(iWantnum, 2);
			_os.Write(vGuid, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			iStartxh = _is.Read(iStartxh, 1, false);
			iWantnum = _is.Read(iWantnum, 2, false);
			vGuid = _is.Read(vGuid, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(iStartxh, "iStartxh");
			_ds.Display(iWantnum, "iWantnum");
			_ds.Display(vGuid, "vGuid");
		}
	}
}
